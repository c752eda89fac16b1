/*
 * Drives the AR screen's buttons and hint overlays as a small state machine keyed by the static
 * integer interactionU. Button handlers and other scripts write a state number. Update notices
 * when it differs from currentUIState, hides the shared overlay set with removeAllButtons, then
 * shows the objects that state needs. For sharing states it also hands Screenshot.screenshotData
 * to the Instagram or ActivityView share calls. State 9 hides the capture controls, waits a second
 * and then moves itself to state 60, while a separate flag, togglNum, decides viewTutorial on
 * every frame.
 */
using UnityEngine;
using System.Collections;
 


public class AR_Button_State : MonoBehaviour
{
    /// <summary>
    /// Last state rendered by Update. Being static, it is shared by all instances and, like
    /// interactionU, starts at 0, so nothing is rebuilt until some code requests a different
    /// number.
    /// </summary>
    static int currentUIState;
    /// <summary>
    /// Requested state, written by UI_Button_State, UI_Button_State_ImageSharing and
    /// delayedContent, and open to any other script because it is public static.
    /// </summary>
    public static int interactionU = 0;
    
	public GameObject loginTW;
	public GameObject share;
	public GameObject reTake;
	public GameObject reTakeB;
	public GameObject reM;
	public GameObject reMB;
	public GameObject shot;
	public GameObject dragInf;
	public GameObject twistInf;
	public GameObject pinchInf;
	public GameObject taplace;
	public GameObject twText;
	public GameObject fbText;
	public GameObject end;
	public GameObject tut;
	public GameObject ptut;
    bool trueTog;
    /// <summary>
    /// Tutorial flag read by toggleTutState: 12 hides viewTutorial and any other value shows it.
    /// </summary>
    int togglNum;
    void Start()
    {
        trueTog = true;
        togglNum = 12;
    }
    //// share title button 
	public static void UI_Button_State_ImageSharing()
	{
		// Without a captured screenshot the request is ignored and the current state stays.
		if (Screenshot.screenshotData != null) 
		{
			interactionU = 60;
			Debug.Log("choice"+interactionU);
		}
	}
    public GameObject postToOtherE;
	public GameObject backSocial;
	public GameObject postToInstagram;
	public GameObject postToTwitter;
	public GameObject postToFacebook;
	public GameObject postToOther;
	public GameObject cancelSharing;
	public GameObject graphicIcon;
	public GameObject viewTutorial;
	public GameObject shoootButton;
	public GameObject tutbanertwo;
	public GameObject tutbanerone;
	public GameObject leaveSharing;
	public GameObject backToShot;
       /// <summary>
       /// Vibrates the device as tap feedback and changes no state.
       /// </summary>
       public void ButtonSelect()
    {
        Handheld.Vibrate();
    }

	/// <summary>
	/// Stores choice as the requested state whatever its value, since the first line assigns it
	/// before the switch runs; Update acts on it in its next frame.
	/// </summary>
	public void UI_Button_State(int choice)
	{
		interactionU=choice;
		switch( choice )
		{					
		case 0: 
		case 1: 
		case 2: 
		case 3:
   
		case 4: 
		case 5: 
		case 9:
		
		case 11: 
		case 12: 
		case 13:  

		case 21: 
		case 22: 
		case 23: 

		case 29: 
		case 30:
		case 31: 
		case 32:
		case 33:
        case 52:
            interactionU=choice;
        break;
		default: 
		break;
		}
	}


	/// <summary>
	/// Used by state 9: hides the overlays at once, then after t seconds (1.0 in state 9) calls
	/// delayedContent, which requests state 60.
	/// </summary>
	IEnumerator screenButCoroutine (float t)
	{
		removeAllButtons ();
		yield return new WaitForSeconds (t);
		delayedContent ();

	}

	/// <summary>
	/// Waits t seconds, then starts loading the be2 scene in the background.
	/// </summary>
	IEnumerator sceneCoroutine (float t)
    {
		yield return new WaitForSeconds(t);
        Application.LoadLevelAsync("be2");
    }

	/// <summary>
	/// Leaves ptut untouched, so a case that turns it on keeps it on across later states.
	/// </summary>
	void removeAllButtons()
	{
		Debug.Log("removeAllButtons "+ interactionU);
			backSocial.SetActive(false);
			postToInstagram.SetActive(false);
			postToTwitter.SetActive(false);
			postToFacebook.SetActive(false);
			postToOther.SetActive(false);
			postToOtherE.SetActive(false);
			cancelSharing.SetActive(false);
			graphicIcon.SetActive(false);
			backToShot.SetActive(false);
			leaveSharing.SetActive(false);

				loginTW.SetActive(false);
				leaveSharing.SetActive(false);
                reTake.SetActive(false);
				reTakeB.SetActive(false);
		        shot.SetActive(false);
                taplace.SetActive(false);
                dragInf.SetActive(false);
                pinchInf.SetActive(false);                                 
				twistInf.SetActive(false);
                share.SetActive(false);
                end.SetActive(false);
                reM.SetActive(false);
                reMB.SetActive(false);
                tut.SetActive(false);

                fbText.SetActive(false);
                twText.SetActive(false);
			    viewTutorial.SetActive(false);
            
                // Because toggleTutState runs at the start of every Update, this reset, not the
                // switch cases, decides viewTutorial from the next frame on, until toggleTut
                // changes it.
                togglNum = 12;
                tutbanertwo.SetActive(false);
                tutbanerone.SetActive(false);
			    shoootButton.SetActive(false);
	}

	void delayedContent ()
	{
		// Requests the state 60 layout, which Update applies on its next frame.
		interactionU = 60;
	}
    void Update()
    {
        Debug.Log("togglNum "+ togglNum);
        // Runs before the change check so viewTutorial follows togglNum every frame, even while
        // the state is unchanged.
        toggleTutState();
        Debug.Log("toggletrue " + trueTog);
			// Escape reloads be2 synchronously, checked before and regardless of the current
			// state.
			if (Input.GetKeyDown(KeyCode.Escape))
				{
                Application.LoadLevel ("be2");
			}
         // Only a changed request rebuilds the UI; the early return keeps the switch below from
         // re-running every frame.
         if (currentUIState == interactionU)
            return;        
          currentUIState = interactionU;


		// Every state starts from all overlays hidden, so each case turns on only what it needs;
		// ptut is the exception and keeps its last setting.
		removeAllButtons ();

        switch (currentUIState)
        {
        	case 0: 
        	removeAllButtons ();
        	break;

	        case 1:
                shot.SetActive(false);
                dragInf.SetActive(true);
			break;

	        case 2:
			loginTW.SetActive(false);
            reTake.SetActive(false);
			reTakeB.SetActive(false);
            shot.SetActive(true);
			taplace.SetActive(true);
                
            share.SetActive(false);
            end.SetActive(false);
            reM.SetActive(false);
            reMB.SetActive(false);
			fbText.SetActive(false);
			twText.SetActive(false);
            tut.SetActive(true);
			ptut.SetActive(true);
			tutbanertwo.SetActive(true);
			shoootButton.SetActive(true);
            break;

	        case 3:
            shot.SetActive(true);
			taplace.SetActive(true);
			tut.SetActive(true);
			ptut.SetActive(true);
			tutbanertwo.SetActive(true);
			shoootButton.SetActive(true);

			 break;

	        case 4:
			postToFacebook.SetActive(true);
			reMB.SetActive(true);
			fbText.SetActive(true);
			 break;

	        case 5:
            reTakeB.SetActive(true);
            share.SetActive(true);
			 tut.SetActive(true);
			 tutbanerone.SetActive(true);
			 break;

        	case 6:
            end.SetActive(true);
        	break;
        	case 9:
            shot.SetActive(false);
            tut.SetActive(false);
            ptut.SetActive(false);
			tutbanertwo.SetActive(false);
			shoootButton.SetActive(false);
            // Example: choice 9 hides the capture controls now; after 1.0 s the coroutine sets
            // interactionU to 60, and the next Update shows tut, loginTW and reTakeB.
            StartCoroutine (screenButCoroutine (1.0f));

			 break;

	        case 10:
            reM.SetActive(true);
			 break;

	        case 11:
	        tut.SetActive(true);
			ptut.SetActive(true);
	        taplace.SetActive(true);
			tutbanertwo.SetActive(true);
			shoootButton.SetActive(true);

            Debug.Log("TUT");
			 break;

	        case 12:
	        tut.SetActive(true);
			ptut.SetActive(true);
	        taplace.SetActive(true);
			viewTutorial.SetActive(true);
			tutbanertwo.SetActive(true);
			shoootButton.SetActive(true);

            break;

	        case 13:
			tut.SetActive(true);
			ptut.SetActive(true);
			taplace.SetActive(true);
			viewTutorial.SetActive(false);
			tutbanertwo.SetActive(true);
			shoootButton.SetActive(true);
			 break;


			 case 21:
			dragInf.SetActive(true);

			 break;

	        case 22:
			pinchInf.SetActive(true);

			 break;

	        case 23:
			twistInf.SetActive(true);

			 break;




			case 29:
			postToInstagram.SetActive(true);
			postToFacebook.SetActive(true);
			postToTwitter.SetActive(true);
			postToOther.SetActive(true);
			postToOtherE.SetActive(true);
			cancelSharing.SetActive(true);
			graphicIcon.SetActive(true);
			backToShot.SetActive(false);
			leaveSharing.SetActive(false);
			backSocial.SetActive(true);
			viewTutorial.SetActive(false);
			tut.SetActive(false);

			 break;
 		case 30:
			tut.SetActive(true);
			loginTW.SetActive(true);
			reTakeB.SetActive(true);
			// Cases 30 to 33 call out only when a screenshot has been captured; the overlay
			// changes in each case run either way.
			if (Screenshot.screenshotData != null) 
			{
				Chocolapps_instagram.PostInstagram ();
			}

			 break;

			 case 31:
			if (Screenshot.screenshotData != null) 
			{
				// Sends the screenshot bytes and their length, cast to uint, to Facebook through
				// ActivityView; the empty string and the two nulls fill the remaining arguments.
				ActivityView.ShareToService(string.Empty,ActivityView.socialService.Facebook,Screenshot.screenshotData, (uint)Screenshot.screenshotData.Length,
					"Please, log in to Facebook!",
					null, null);
			}

			tut.SetActive(true);
			loginTW.SetActive(true);
			reTakeB.SetActive(true);
			 break;

	        case 32:
			if (Screenshot.screenshotData != null) {
			ActivityView.ShareToService(string.Empty,ActivityView.socialService.Twitter,Screenshot.screenshotData, (uint)Screenshot.screenshotData.Length,
					"Please, log in to Twitter!",
					null, null);
			}
			tut.SetActive(true);
			 loginTW.SetActive(true);
			 reTakeB.SetActive(true);
			 break;

	        case 33:
			if (Screenshot.screenshotData != null) 
			{
				ActivityView.UIActivityType[] filter = new ActivityView.UIActivityType[] {
					ActivityView.UIActivityType.AssignToContact, 
					ActivityView.UIActivityType.AddToReadingList	// filter actions: never show "assignt to contact" and "add to reading list" on activity view
				};
				ActivityView.Share(string.Empty, "title", 
					Screenshot.screenshotData, (uint)Screenshot.screenshotData.Length,
					filter);

			}
			tut.SetActive(true);
			loginTW.SetActive(true);
			reTakeB.SetActive(true);
			 break;

             case 52:
            // Loads be2 asynchronously through loadMain, unlike the synchronous load used for
            // Escape.
            StartCoroutine (loadMain ());
             break;
				
		case 60:

			tut.SetActive(true);
			loginTW.SetActive(true);
			reTakeB.SetActive(true);
			break;


        case 62:

            tut.SetActive(true);
			loginTW.SetActive(true);
			reTakeB.SetActive(true);
			// Posts to Instagram on every entry into state 62, with no screenshot check.
			Chocolapps_instagram.PostInstagram ();
                break;
        }
        Debug.Log("currentUIState "+ currentUIState);
    }
    /// <summary>
    /// Maps togglNum to viewTutorial: 12 hides it, while 11 or any other value shows it.
    /// </summary>
    public  void toggleTutState()
    {
        
            if(togglNum==11)
        {
            viewTutorial.SetActive(true);
        }
        else if (togglNum==12)
        {
            viewTutorial.SetActive(false);
        }
        else 
        {
            viewTutorial.SetActive(true);
        }
        Debug.Log("togglNum " + togglNum);
    }
	/// <summary>
	/// Flips togglNum between 11 and 12, and any other value becomes 11. Example: after a state
	/// change it is 12, one call makes it 11, and viewTutorial appears on the next Update.
	/// </summary>
	public  void toggleTut()
	{
        if(togglNum==11)
        {
                togglNum=12;
        }
        else if (togglNum==12)
        {
            togglNum=11;
        }
        else 
        {
            togglNum=11;
        }
        Debug.Log("togglNum " + togglNum);
            
    }
    /// <summary>
    /// Starts loading be2 and yields on the AsyncOperation, so the log line runs only once the load
    /// reports completion.
    /// </summary>
    IEnumerator loadMain() 
    {
    //This is a coroutine
    AsyncOperation async = Application.LoadLevelAsync("be2");
    yield return async;
     Debug.Log("Loading complete");
    }
}
