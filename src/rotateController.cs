/*
 * Spawns a projectile clone at this object's pose for every touch that begins in a frame; clone
 * holds only the latest one.
 */
using UnityEngine;

public class rotateController : MonoBehaviour {

	public GameObject projectile;
	private GameObject clone;

	// Update is called once per frame
	void Update () {
		for (var i = 0; i < Input.touchCount; ++i) {
			if(Input.GetTouch(i).phase == TouchPhase.Began){
				clone = Instantiate(projectile,transform.position,transform.rotation) as GameObject;
			}
		}
	}
}
