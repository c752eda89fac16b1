/*
 * Switches between two canvases, Canva4 and Canva5, from the static number tNum, which
 * UI_set_Ar_cam_On or Open_m_menu set. Update compares tNum with the last applied value and calls
 * forceUPdate only on a change; Open_m_menu can also load the be2 scene.
 */
using UnityEngine;
using System.Collections;

public class Ar_Cam_UI : MonoBehaviour
{
	/// <summary>
	/// Starts at -1, which no case sets, so the first Update always applies tNum (0 by default,
	/// showing Canva5).
	/// </summary>
	static int currentTNum=-1;
	static string scene_set_ui="on";
	public GameObject Canva4;
	public GameObject Canva5;
    public static int tNum;
    // Use this for initialization
    void Start()
    {}
    /// <summary>
    /// Only 0, 1 and 2 change anything; other values leave tNum and scene_set_ui as they were.
    /// </summary>
    public static void UI_set_Ar_cam_On(int sceneUI)
    {
       switch (sceneUI)
        {
        case 0:
            tNum = 0;
            scene_set_ui = "off";
		    break;
	        case 1:
            tNum = 1;
            scene_set_ui = "on";
           	break;
           case 2:
            tNum = 2;
            scene_set_ui = "2Off";
           break;

        }
    }
    public void Open_m_menu(int sceneUI)
    {
        if (sceneUI == 1)
        {
            Load_m_Menu();
        }
        if (sceneUI == 2)
        {
            tNum = 0;
            // Applies state 0 at once instead of waiting for Update's change check.
            forceUPdate(0);
        }
        if (sceneUI == 3)
        {
            // Starting by name needs the string to match the coroutine's method name, with t
            // passed as its argument.
            StartCoroutine("timer", 2.0f);
            Debug.Log("timer fired sceneui");
        }
    }
    IEnumerator timer(float t)
    {
              yield return new WaitForSeconds(t);
    }



    void Update()
    {
		if (currentTNum == tNum)
			return;
		
		currentTNum = tNum;
        Debug.Log("currentTNum" + currentTNum);
        forceUPdate(currentTNum);
    }

	void forceUPdate(int fnum)
	{
		// 0 shows only Canva5, 1 shows only Canva4 and 2 hides both; other values change nothing.
		switch( fnum )
		{					
		case 0: 
			Debug.Log("UPDATE Canva4 STATE OFF");
			Canva4.SetActive(false);
			Canva5.SetActive(true);
			break;
		case 1: 
			
			Debug.Log("UPDATE Canva4 STATE ON");
			Canva4.SetActive(true);
			Canva5.SetActive(false);
			break;
		case 2: 
			
			Debug.Log("UPDATE Canva4 STATE ON");
			Canva4.SetActive(false);
			Canva5.SetActive(false);
			break;
		}
	}

	IEnumerator loadScene() 
	{
		//This is a coroutine
		AsyncOperation async = Application.LoadLevelAsync("be2");
		yield return async;
		Debug.Log("Loading complete");
	}

	public void Load_m_Menu()
	{
		StartCoroutine("loadScene");
		Debug.Log("loadScene");


		
	}


  

}
