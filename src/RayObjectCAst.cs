/*
 * Reports trigger contacts. When this object enters a collider named with a whole number, that
 * number goes to dHits.NotedHits. The numbers 13, 15 and 17 set the static warpInt to 10. Entering
 * the card object stores a found flag and a player name in PlayerPrefs. Each frame it draws a
 * debug line to whatever lies straight below.
 */
using UnityEngine;


public class RayObjectCAst : MonoBehaviour {
	public int score;
	int flightDecision;
	int destination;
	float distance = 400;
	public static int warpInt = 0;
	
	void OnTriggerEnter(Collider other)  
	{
		bool isNumeric = int.TryParse(other.gameObject.name, out score);
		
		if(isNumeric){
			flightDecision = int.Parse(other.gameObject.name);
			dHits.NotedHits(flightDecision);
		}

		// flightDecision keeps its last parsed value, so a non-numeric collider still sets warpInt
		// if the previous number was 13, 15 or 17.
		if (flightDecision ==  17 || flightDecision == 15 || flightDecision == 13){
			warpInt = 10;
		}

		if(other.transform.name == "ColiderONCyl"){
		}


		if(other.transform.name == "nakey lady card"){

			PlayerPrefs.SetInt("QueenFound", 1);
			PlayerPrefs.SetString("PlayerName","arEgg");
			PlayerPrefs.Save();

		}
	}


	void Update () {
		RaycastHit hit;
		
		if (Physics.Raycast(this.transform.position, -Vector3.up, out hit)) {
			Debug.DrawLine (this.transform.position, hit.point);
		}
	}
}
