/*
 * Mirrors SpaceTimeBubble.catcall onto Kilflickd every frame. A value of 1 activates it, 0
 * deactivates it, and any other value leaves it unchanged.
 */
using UnityEngine;

public class killScript : MonoBehaviour {


	public int Kilflick=0;

	void Start () {
	}

	public GameObject Kilflickd;



	// Update is called once per frame
	void Update () {

		if(SpaceTimeBubble.catcall == 1){

			Kilflickd.SetActive(true);
			Debug.Log("called");
		
		}
				if(SpaceTimeBubble.catcall == 0){
			
			Kilflickd.SetActive(false);
			Debug.Log("di called");
		}

		Debug.Log ("un-called");


	
	}
   
}
