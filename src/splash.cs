using UnityEngine;
using System.Collections;

public class splash : MonoBehaviour {
	

	public GameObject myTime;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Called every frame; the timer is never started, because no StartCoroutine is used.
		myTime.SetActive (false);
		timer(4);
	}
	IEnumerator timer(float t) {
		yield return new WaitForSeconds(t);
		Debug.Log("timer completed.");
		UI_Select.UI_set(2);
		myTime.SetActive (false);
	}
}
