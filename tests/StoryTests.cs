using UnityEngine;
using Xunit;

public class StoryTests : Game {

	SpaceTimeBubble Routes() {
		Curve("BezierCurve", 30, V(0, 0, 0), V(30, 0, 0));
		Curve("BezierCurve2", 30, V(0, 10, 0), V(30, 10, 0));
		Curve("BezierCurve2L", 30, V(0, 20, 0), V(30, 20, 0));
		Curve("BezierCurve3AL", 30, V(0, 30, 0), V(30, 30, 0));
		Curve("BezierCurve3AM", 30, V(0, 40, 0), V(30, 40, 0));
		Curve("BezierCurve3AR", 30, V(0, 50, 0), V(30, 50, 0));
		return Add<SpaceTimeBubble>("camroot");
	}

	[Fact]
	public void StoryTravelsFromSceneOneToTheEndOfTheRoute() {
		SpaceTimeBubble camroot = Routes();
		changeSceneManager.sceneInt = 1;
		SpaceTimeBubble.videoCll = true;
		Run(0.5f);
		Assert.Equal(0, SpaceTimeBubble.ccount);
		Near(V(0, 0, 0), camroot.transform.position);

		camroot.Static(0);
		Run(1);
		// At ccount 0 the loop slows to a step each 0.05 s: every second frame at 30 fps.
		Assert.Equal(15 * 0.005f, SpaceTimeBubble.ccount, 4);
		Near(V(SpaceTimeBubble.ccount, 0, 0), camroot.transform.position);
		camroot.Static(1);
		float held = SpaceTimeBubble.ccount;
		Run(0.5f);
		Assert.Equal(held, SpaceTimeBubble.ccount);

		camroot.Static(0);
		SpaceTimeBubble.ccount = 21.26f;
		Run(0.2f);
		Assert.Equal(2, changeSceneManager.sceneInt);
		Assert.Equal(2, SpaceTimeBubble.RouteB);
		Near(V(SpaceTimeBubble.ccount, 10, 0), camroot.transform.position);

		SpaceTimeBubble.ccount = 19.0f;
		Run(0.2f);
		Assert.Equal(7, SpaceTimeBubble.RouteB);
		Assert.True(SpaceTimeBubble.ccount < 0.1f);
		Assert.Equal(2, PlayerPrefs.GetInt("foundQueenTwo"));
		Near(V(SpaceTimeBubble.ccount, 30, 0), camroot.transform.position);

		SpaceTimeBubble.ccount = 19.31f;
		Run(0.1f);
		Assert.True(SpaceTimeBubble.Statis);
		Assert.True(bird_flight_behaviour.within_range_queen);
		Run(4);
		Assert.Equal(1, SpaceTimeBubble.catcall);
		Assert.Equal(1, changeSceneManager.sceneInt);
		Assert.Equal(1, SpaceTimeBubble.RouteB);
		Run(9);
		Assert.Equal(49, UI_Select.monoORSter);
		Run(7);
		Assert.Equal(60, UI_Select.monoORSter);
		Assert.Equal(0, SpaceTimeBubble.catcall);
		Assert.False(SpaceTimeBubble.Statis);
	}
}
