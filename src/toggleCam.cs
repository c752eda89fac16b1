using UnityEngine;

public class toggleCam : MonoBehaviour {

public int state = 0;

    /// <summary>
    /// Added to a GameObject of its own, as a script made with new has no native object.
    /// </summary>
    private static toggleCam instance = null;
    public static toggleCam SharedInstance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("toggleCam").AddComponent<toggleCam>();
             
            }

            return instance;
        }
    }
}
