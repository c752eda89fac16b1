/*
 * Logs touches on scene objects. A first-finger touch start is tested against 2D colliders. Every
 * new touch is raycast into the 3D scene, and the hit object is sent OnMouseDown. If that object
 * is named "exit", its TouchObjectScript.ApplyForce is also called.
 */
using UnityEngine;


public class OnTouchDown : MonoBehaviour {
	
	void OnMouseDown()
	{
		Debug.Log("TOUCH onMouse");
	}
	
	void Update() {

		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) {
			Vector2 touchPos = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			// A zero direction makes this a point test at the touch position, not a sweep.
			RaycastHit2D hit = Physics2D.Raycast(touchPos, Vector2.zero);
			if (hit.collider != null) {
				Debug.Log("Touched it");
			}
		}


		RaycastHit hit2 = new RaycastHit();
		
		for (int i = 0; i < Input.touchCount; ++i) {
			if (Input.GetTouch(i).phase.Equals(TouchPhase.Began)) {
				// Construct a ray from the current touch coordinates
				var ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				if (Physics.Raycast(ray, out hit2)){
					hit2.transform.gameObject.SendMessage("OnMouseDown");
				}
				
				
				// The ray is cast again and hit2 refilled; the exit object is expected to carry a
				// TouchObjectScript.
				if(Physics.Raycast(ray, out hit2) && hit2.transform.gameObject.name == "exit"){
					
					hit2.transform.GetComponent<TouchObjectScript>().ApplyForce();
					
				}
			}
		}
	}

}
