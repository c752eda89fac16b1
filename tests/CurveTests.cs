/*
 * Lays two straight ten-second curves and checks where six kinds of follower stand after two
 * frames, each placed by its own rule. The rules are set through public fields and the static
 * hare2.H2delay.
 */
using UnityEngine;
using Xunit;

public class CurveTests : Game {

	[Fact]
	public void FollowersSitWhereTheirRulePutsThemOnTheCurve() {
		Curve("BezierCurve", 10, V(0, 0, 0), V(10, 0, 0));
		Curve("BezierCurve2", 10, V(0, 5, 0), V(10, 5, 0));
		FastSphere fast = Add<FastSphere>("fast");
		SphereDistance ahead = Add<SphereDistance>("ahead");
		ahead.DistanceAhead = 2;
		RouteW_2 route = Add<RouteW_2>("route");
		route.TimeAhead = 1;
		hare1 still = Add<hare1>("still");
		hare1 running = Add<hare1>("running");
		running.stationary = false;
		hare2 lead = Add<hare2>("lead");
		hare2 idle = Add<hare2>("idle");
		hare2.H2delay = 2;
		idle.transform.position = V(0, 9, 0);
		// Both frames last a tenth of a second, and the static delay is cleared between them, so
		// only the first frame sees a delay of 2.
		Engine.Frame(0.1f);
		hare2.H2delay = 0;
		Engine.Frame(0.1f);

		Near(V(1, 0, 0), fast.transform.position);
		// The first frame eases 20% toward 2.1, the second 20% of the rest toward 2.2.
		Near(V(0.42f + 0.2f * (2.2f - 0.42f), 0, 0), ahead.transform.position);
		Near(V(1.2f, 5, 0), route.transform.position);
		Near(V(0, 0, 0), still.transform.position);
		// Start steps once from 0.01, then one step a frame.
		Near(V(0.025f, 0, 0), running.transform.position);
		Near(V(1.2f, 0, 0), lead.transform.position);
	}
}
