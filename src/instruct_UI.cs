/*
 * Drives the instruction images from the shared static code interactionU. Buttons and other
 * scripts write the code, and Update reads it every frame to show or hide instruct_1, instruct_2,
 * instruct_3 and shot, to load scene 0, or to leave things alone. Pressing Escape loads be2
 * instead. Because the code is static, every instance shares one state.
 */
using UnityEngine;
using System.Collections;

public class instruct_UI : MonoBehaviour {
    
	[SerializeField]
	public GameObject instruct_1; // png

	[SerializeField]
	public GameObject instruct_2; // png

	[SerializeField]
	public GameObject instruct_3; // png

	[SerializeField]
	public GameObject shot; // png
	
	int sequence;
	/// <summary>
	/// Starts at 1, so the first Update shows instruct_1 and hides the other images, including
	/// shot.
	/// </summary>
	public static int interactionU = 1;
	// Use this for initialization
	void Start () {

	
	}
    
    public static void UI_Button_State_ImageSharing() {

    	// Sets code 29 only once screenshot data exists; Update takes no action for 29.
    	if(Screenshot.screenshotData!=null){
			interactionU = 29;
    	}
    }
	
    public void UI_Button_State(int choice)
    {
    	// Only the listed codes are accepted here. Any other value, such as 15, leaves
    	// interactionU unchanged.
    	switch (choice)
        {
    	case 21:
    	case 22:
    	case 23:
    	case 24:
    	case 29:// dialog
    	case 30:// dialog
    	case 31:// dialog
    	case 32:// dialog
    	case 33:// dialog
    	case 0:
    	case 1:
    	case 3:
    	case 4:
    	case 5:
    		interactionU = choice;
    		Debug.Log("choice"+interactionU);
    		break;
    	default:
    		break;
    	}
    }
    



	IEnumerator screenButCoroutine(float t) {
		removeAllButtons();
		yield return new WaitForSeconds(t);
	}

	IEnumerator sceneCoroutine(float t) {
		yield return new WaitForSeconds(t);
		Application.LoadLevelAsync("Neu2");
	}

	/// <summary>
	/// Hides only the three instruction images; shot keeps whatever state it had.
	/// </summary>
	void removeAllButtons(){
		Debug.Log("removeAllButtons "+interactionU);
		instruct_1.SetActive(false);
		instruct_2.SetActive(false);
		instruct_3.SetActive(false);

	}
	// Update is called once per frame
	void Update () {

		/// keycodes only
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel("be2");
		}



		Debug.Log("interactionU"+interactionU);
		// The current case runs again on every frame while the code holds, so its SetActive calls
		// repeat.
		switch (interactionU) {

		case 0:// No Interaction

			break;



		case 1:
			
			instruct_1.SetActive(true);
			instruct_2.SetActive(false);
			instruct_3.SetActive(false);
			shot.SetActive(false);
			
			break;

		case 4:
			
			instruct_1.SetActive(false);
			instruct_2.SetActive(false);
			instruct_3.SetActive(false);
			shot.SetActive(true);
		
			break;
		case 15:
			
			instruct_1.SetActive(false);
			instruct_2.SetActive(false);
			instruct_3.SetActive(true);
			
			break;

		case 5:

			Debug.Log("HIT %");

		break;

		case 6:// No Interaction
			
			break;

		case 9:// No Interaction

		break;
		case 17:
				Debug.Log("HIT");
		break;

		case 21:
			
			

			break;
		case 22:
			instruct_1.SetActive(true);
			instruct_2.SetActive(false);
			instruct_3.SetActive(false);
			
			break;
		case 23:
			instruct_1.SetActive(false);
			instruct_2.SetActive(true);
			instruct_3.SetActive(false);
			
			break;
		case 24:
			instruct_1.SetActive(false);
			instruct_2.SetActive(false);
			instruct_3.SetActive(true);
			
			break;

		case 29:// DIALOG

			break;
		case 30:// DIALOG

			// The code stays 30 until something changes it, so loadMain is started again on each
			// frame until the level switches.
			StartCoroutine(loadMain());

			break;

		case 31:// DIALOG

			break;

		case 32:// DIALOG
		
			break;
		case 33:// DIALOG
		
			break;

		default:
			break;
		}
		
	}

	/// <summary>
	/// Asynchronously loads the level at build index 0, then logs once the operation completes.
	/// </summary>
	IEnumerator loadMain() {
		AsyncOperation async = Application.LoadLevelAsync(0);
		
		yield return async;
		Debug.Log("Loading complete");
		
	}
}
