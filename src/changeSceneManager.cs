/*
 * Turns the shared scene number into a flight route and a story prefab. Other scripts write
 * sceneInt, and Update spots the change against currentScene and calls ChangeToScene once.
 * ChangeToScene hands the matching waypoint array to followWayp and points the shared current
 * waypoint at its first element. For positive numbers it then swaps in the prefab found through
 * PrefabList. followWayp only moves the bird on frames where the two numbers agree.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


//Scripts attatched to PreSetScene Prefabs to be added to collection, triggered by advanced tickmark levels
//Each of these Waypoints will dictate where the bird will travel and it is dynamic to the follow Wp scene 
public class changeSceneManager : MonoBehaviour {

	public GameObject prefab; //The button in the game viewport that starts the transitioning mechanic and text
	public static int sceneInt = 0;
	public static int currentScene;
	public Transform[] OutWaypArr;
	public Transform[] TunWaypArr;
	public Transform[] MazeOWaypArr;
	public Transform[] MazeTWaypArr;
	public Transform[] MazeTHWaypArr;
	public Transform[] QueenWaypArr;
	public static Transform currentWaypoint;

	private GameObject activeSceneObj;

	public bool StartEX = true;

	/// <summary>
	/// TryLoadScene casts the scene number to StorySceneID for this lookup. The numeric value of
	/// each enum member therefore decides which scene number loads which resource.
	/// </summary>
	public static readonly Dictionary<StorySceneID, string> PrefabList;

	static changeSceneManager()
	{
		PrefabList = new Dictionary<StorySceneID, string>
		{
			{StorySceneID.OUTSIDE, "OUTSTORY"},
			{StorySceneID.A_TUNNEL, "A_TUNNEL"},
			{StorySceneID.MAZE1, "TUNNELF2A"},
			{StorySceneID.MAZE2, "TUNNELF2L"},
			{StorySceneID.MAZE3, "MAZE3"},
			{StorySceneID.AR, "AR"},
			{StorySceneID.SOCIAL, "SOCIALSHARE"}
		};
	}

	// Use this for initialization
	void Start () {
		StopCoroutine("loadScene");
		// Scene 0 still needs a current waypoint, because followWayp measures its distance to this
		// waypoint every frame.
		currentWaypoint = OutWaypArr [0];
	}

	// Update is called once per frame
	void Update () {
		// A write to sceneInt, such as camera_select setting 1, differs from currentScene for one
		// frame. That triggers a single ChangeToScene, and the line after the block syncs the two
		// numbers.
		if ((sceneInt != currentScene)) {
			ChangeToScene (sceneInt);
			followWayp.destination = 0;
			Debug.Log ("sceneInt" + sceneInt);
		}
		currentScene = sceneInt;
	}
	public static void CallScene(int scene){
		sceneInt = scene;
	}


	public void ChangeToScene(int sceneToChangeTo)
	{
		UI_Select.selectable = true;

		// Each route case reads element 0 of its array, so an empty array throws
		// IndexOutOfRangeException here.
		switch (sceneToChangeTo)
		{
			case 1:
				currentWaypoint = OutWaypArr [0];
				followWayp.ConWArr = OutWaypArr;
			break;
			
			case 2:
			currentWaypoint = TunWaypArr [0];
			followWayp.ConWArr = TunWaypArr;
			break;
			
			case 3:
			currentWaypoint = MazeOWaypArr [0];
			followWayp.ConWArr = MazeOWaypArr;
			break;
			case 4:
			currentWaypoint = MazeTWaypArr [0];
			followWayp.ConWArr = MazeTWaypArr;
			break;
			case 5:
			currentWaypoint = MazeTHWaypArr [0];
			followWayp.ConWArr = MazeTHWaypArr;
			break;

			case 6:
				currentWaypoint = QueenWaypArr [0];
				followWayp.ConWArr = QueenWaypArr;
			break;
			
			default:
			Debug.Log("No scene loaded");
			break;

		}

		// Scene 0 and negative numbers load no prefab and keep the previous waypoints. Positive
		// numbers outside 1 to 6 still attempt a prefab load after the default log.
		if (sceneToChangeTo > 0)
		{
			
			currentScene = sceneToChangeTo;
			sceneInt = sceneToChangeTo;
			TryLoadScene((StorySceneID)sceneInt, true);
		}
	}
	/// <summary>
	/// Waits one second and then loads build index 1.
	/// </summary>
	IEnumerator loadScene()
	{
		
		yield return new WaitForSeconds(1);
		Application.LoadLevel (1);
		Debug.Log("Loading complete");
	}

	public void LoadAR(){
			StartCoroutine (loadScene());
			Debug.Log("loadScene");
			StopCoroutine ("sceneCoroutine");
		}

	private void TryLoadScene(StorySceneID id, bool playImmediately)
	{
		try
		{
			string strPath;

			if (PrefabList.TryGetValue(id, out strPath))
			{
				// Only one story prefab is alive at a time. The previous instance is destroyed
				// before the next one is created, and unused assets are released both before and
				// after.
				if (activeSceneObj != null)
				{
					Destroy(activeSceneObj);
					Resources.UnloadUnusedAssets();
				}
				activeSceneObj = Instantiate(Resources.Load(SceneHelper.CombineResourcePath(SceneHelper.StoriesBasePath, strPath), typeof(GameObject))) as GameObject;
				Resources.UnloadUnusedAssets();

			}
			else
			{
				Debug.Log("Scene " + id + " not available");
			}
		}
		catch (System.Exception ex)
		{
			Debug.Log("Scene creation Exception " + ex.Message);
		}
	}
}
