/*
 * The constructor compares its save type with "local" and "FB" but acts on neither.
 */
using UnityEngine; 


public class ScreenCaptureSave : MonoBehaviour {
	

	
	public ScreenCaptureSave(string saveType){
		if(saveType == "local"){
		}
		if(saveType == "FB"){
		}
		
	}
	
	
	

}
