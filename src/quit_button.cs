using UnityEngine;

public class quit_button : MonoBehaviour {

	public bool quit = false;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Reloads the scene every frame while quit stays true.
		if(quit){
		Application.LoadLevel("bezNeu2");
		}
	}
}
