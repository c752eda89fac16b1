using UnityEngine;

public class shoppable : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Opens the shop page only when visit is 1.
	/// </summary>
	public void shopUrl(int visit) {
		if(visit==1){
			Application.OpenURL("http://www.fashionshop.example/women/design-forum");
		}
		
	}
}
