/*
 * Picks the next destination from the scene, the hit code in dHits.hitD and the stage. As side
 * effects it sets the shared flight speed and scene number. Callers get the static destination,
 * which keeps its last value between calls.
 */
using UnityEngine;

public class mileStone : MonoBehaviour {

	
	public static int destination = 0;
	public static int second = 0;


	public static int MileS_Progress (int scene,int currentStage, float speed){

	float baseSpd = 9.0f;
	float reducedSpd = 0.5f;

	//reset
	if (scene != changeSceneManager.sceneInt) {
		scene = changeSceneManager.sceneInt;
		changeSceneManager.sceneInt = 1;
	}

	if (scene == 1 && dHits.hitD == 17) {
		destination = 16;
		followWayp.flightSpeed = baseSpd;
		
		changeSceneManager.sceneInt = 2;
		Sync_HareCam.NextSceneTwo();


	}
	if (scene == 1 && dHits.hitD == 13) {
		destination = 16;
		followWayp.flightSpeed = baseSpd;
		changeSceneManager.sceneInt = 2;
		Sync_HareCam.NextSceneTwo();

	}
		// Unlike codes 17 and 13, code 15 leaves sceneInt unchanged.
		if (scene == 1 && dHits.hitD == 15) {
		destination = 16;
		followWayp.flightSpeed = baseSpd;
		Sync_HareCam.NextSceneTwo();


	}


	// In scene 2 at stage 13, the flight speed drops from 9 to 0.5.
	if(scene == 2 && currentStage == 13) {
		Debug.Log("currentStage"+currentStage);

		followWayp.flightSpeed = reducedSpd;

	}

	return destination;
	}


	public void changeScen(){

		changeSceneManager.CallScene(2);

	}

}
