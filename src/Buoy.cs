using UnityEngine;
using System.Collections.Generic;

public class Buoy : MonoBehaviour
{

    int wBuoy;

    public static List<Waypos> waylist = new List<Waypos>();


    // Use this for initialization
    void Start()
    {

        // The object's name must be an integer; int.Parse throws a FormatException otherwise.
        wBuoy = int.Parse(this.name);
       waylist.Add(new Waypos(this.name, wBuoy, this.transform.position));

    }

    // Update is called once per frame
    void Update()
    {

    }
}
