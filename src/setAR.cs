/*
 * Records in PlayerPrefs that an AR egg was found. Values 2 and 3 write and save identical keys,
 * and any other value writes nothing.
 */
using UnityEngine;

public class setAR : MonoBehaviour {
    
    public static void setARegg(int setEgg) {
        switch (setEgg)
        {
            case 2:
                PlayerPrefs.SetInt ("foundQueenTwo", 2);
                PlayerPrefs.SetString ("RensaTo", "arEgg");
                PlayerPrefs.Save ();
                break;
            case 3:
                PlayerPrefs.SetInt ("foundQueenTwo", 2);
                PlayerPrefs.SetString ("RensaTo", "arEgg");
                PlayerPrefs.Save ();
                break;
            default:
                break;
        }
    }
}
