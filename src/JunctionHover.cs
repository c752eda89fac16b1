/*
 * Acts as a one-shot hotspot: on its first trigger entry it deactivates itself, sets
 * SpaceTimeBubble route values according to its own name, and retunes hare2 when the other
 * collider is named Hare2.
 */
using UnityEngine;

public class JunctionHover : MonoBehaviour
{




    void OnTriggerEnter(Collider other)
    {
         // Deactivating first means later contacts are not received, though the rest of this call
         // still runs.
         this.gameObject.active=false;
         
         /////////////////ghost flock speed change ////
        if(other.name=="Hare2")
        {
            hare2.H2delay=0;
            hare2.TimeAhead=19;
        }
        
         if(this.transform.name=="Hotspot1B")
        {
            
            SpaceTimeBubble.tgRoute = true;
            SpaceTimeBubble.RouteB = 3;
            SpaceTimeBubble.ccount = 0;
        }
        
         if(this.transform.name=="Hotspot1A")
        {

            SpaceTimeBubble.tgRoute = true;
        }

        // Each Hotspot2 name sets RouteB to 7, 8 or 9 and resets ccount, which meets the RouteB
        // above 6 test used for scene 2 fog; Hotspot1B's 3 does not.
        if (this.name=="Hotspot2RB")
        {
            SpaceTimeBubble.tgRoute = true;
            SpaceTimeBubble.Statis = false;
            SpaceTimeBubble.RouteB = 8;
            SpaceTimeBubble.ccount = 0;
        }
        
        if (this.name=="Hotspot2RA")
        {
            SpaceTimeBubble.tgRoute = true;
            SpaceTimeBubble.Statis = false;
            SpaceTimeBubble.RouteB = 9;
            SpaceTimeBubble.ccount = 0;
        }

        if (this.name=="Hotspot2LB")
        {
            SpaceTimeBubble.tgRoute = true;
            SpaceTimeBubble.Statis = false;
            SpaceTimeBubble.RouteB = 7;
            SpaceTimeBubble.ccount = 0;
        }
        
        if (this.name=="Hotspot2LA")
        {
            SpaceTimeBubble.tgRoute = true;
            SpaceTimeBubble.Statis = false;
            SpaceTimeBubble.RouteB = 8;
            SpaceTimeBubble.ccount = 0;
        }


    }

    void OnTriggerStay(Collider other)
    {

    }
    void OnTriggerExit(Collider other)
    {
        
    }
}
