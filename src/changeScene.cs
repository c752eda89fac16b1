using UnityEngine;

/// <summary>
/// This sceneInt is private and apart from changeSceneManager.sceneInt, and ChangeToScene here does
/// nothing.
/// </summary>
public class changeScene : MonoBehaviour {
	public GameObject prefab; //The button in the game viewport that starts the transitioning mechanic and text
		static int sceneInt = 0;
		public static void ChangeToScene(int sceneToChangeTo)
		{
		}

	// Update is called once per frame
	void Update () {
		}

}
