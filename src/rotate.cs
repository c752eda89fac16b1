using UnityEngine;

public class rotate : MonoBehaviour {

	private float baseAngle = 0f;
	
	void OnMouseDown() {
		Vector3 screenPos = Camera.main.WorldToScreenPoint (transform.position); 
		screenPos = Input.mousePosition - screenPos;
		//set angle and let it go
		baseAngle = Mathf.Atan2(screenPos.y, screenPos.x) * Mathf.Rad2Deg;
		
		// Removes the object's current facing from the grab angle, giving the offset between them.
		baseAngle -= Mathf.Atan2(transform.right.y, transform.right.x) * Mathf.Rad2Deg;
	}

	void OnMouseDrag() {
		Vector3 screenPos = Camera.main.WorldToScreenPoint (transform.position);
		screenPos = Input.mousePosition - screenPos;
		float curAngle = Mathf.Atan2(screenPos.y, screenPos.x) * Mathf.Rad2Deg;
		// Turns with the pointer, keeping the offset taken when it was grabbed.
		transform.rotation = Quaternion.AngleAxis(curAngle - baseAngle, Vector3.forward);
	}


}
