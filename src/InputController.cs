using UnityEngine;

/// <summary>
/// Watches the touches; a tap, a touch that ends, sets tapPEventDispatched for MessageListener.
/// </summary>
public class InputController : MonoBehaviour {

	public static bool tapPEventDispatched;

	// Update is called once per frame
	void Update () {
		for (int i = 0; i < Input.touchCount; ++i) {
			if (Input.GetTouch(i).phase == TouchPhase.Ended) {
				tapPEventDispatched = true;
			}
		}
	}
}
