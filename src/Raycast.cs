/*
 * Each frame casts a ray from the centre of this object's camera, up to 200200 units. A hit object
 * named with a whole number is reported to dHits.NotedHits. The numbers 17, 15 and 13 call
 * mileStone and reset SpaceTimeBubble.count.
 */
using UnityEngine;

public class Raycast : MonoBehaviour
{
	public int score;
	RaycastHit hit;
	int flightDecision;
	int destination;
	float distance = 200200;
	void Update()
	{
		// camera is the Component shortcut to this GameObject's Camera; on a 1920x1080 screen the
		// ray passes through pixel (960, 540).
		Ray ray = camera.ScreenPointToRay (new Vector3(Screen.width/2, Screen.height/2, 0));
		Debug.DrawRay (ray.origin,ray.direction,Color.yellow);
		
		if (Physics.Raycast(ray, out hit, distance)) {

			bool isNumeric = int.TryParse(hit.transform.name, out score);
			
			if(isNumeric){
				flightDecision = int.Parse(hit.transform.name);
				dHits.NotedHits(flightDecision);
			}

			// flightDecision persists between frames, so after 13, 15 or 17 the milestone call
			// repeats on every later hit until another number is parsed.
			if (flightDecision ==  17){
				destination = mileStone.MileS_Progress( 2,16,10.0f);
				SpaceTimeBubble.count = 0;
			}

			if (flightDecision ==  15){
				destination = mileStone.MileS_Progress( 2,16,10.0f);
				SpaceTimeBubble.count = 0;
			}

			if (flightDecision ==  13){
				destination = mileStone.MileS_Progress( 2,16,10.0f);
				SpaceTimeBubble.count = 0;
			}

			if(hit.transform.name == "ColiderONCyl"){
			}
			
		}
		
	}
	
	void OnDrawGizmos()
	{
		// hit holds the last successful hit, so the line ends at the old hit point, or at the
		// world origin before any hit.
		Gizmos.DrawLine(transform.position, hit.point);
	}
}
