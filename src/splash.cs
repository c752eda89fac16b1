using UnityEngine;
using System.Collections;

public class splash : MonoBehaviour {
	

	public GameObject myTime;
	// Use this for initialization
	void Start () {
		StartCoroutine(timer(4));
	}
	
	// Update is called once per frame
	void Update () {
		myTime.SetActive (false);
	}
	IEnumerator timer(float t) {
		yield return new WaitForSeconds(t);
		Debug.Log("timer completed.");
		UI_Select.UI_set(2);
		myTime.SetActive (false);
	}
}
