using UnityEngine;

public class toggleCam : MonoBehaviour {

public int state = 0;

    /// <summary>
    /// Built with new instead of AddComponent, so the instance is not attached to any GameObject.
    /// </summary>
    private static toggleCam instance = null;
    public static toggleCam SharedInstance
    {
        get
        {
            if (instance == null)
            {
                instance = new toggleCam();
             
            }

            return instance;
        }
    }
}
