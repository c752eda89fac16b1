/*
 * At start, logs "tapped" once if InputController's static tap flag is already true; nothing runs
 * per frame.
 */
using UnityEngine;

public class MessageListener : MonoBehaviour {
	void Start(){
			
				MessageListener.RegisteredEvent();
			}
	
	
	// Update is called once per frame
	void Update () {

	}
	
	
	
	
	public  static void RegisteredEvent()
	{       

		if (InputController.tapPEventDispatched == true){
			
			Debug.Log("tapped");
		}
	}

}
