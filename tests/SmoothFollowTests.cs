using UnityEngine;
using Xunit;

// Time.deltaTime is shared, so every test that sets it sits here
public class SmoothFollowTests {
	readonly GameObject ball = new GameObject("manna(Clone)");
	readonly GameObject cam = new GameObject("Main Camera");
	readonly SmoothFollow follow;

	public SmoothFollowTests () {
		follow = cam.AddComponent<SmoothFollow>();
		follow.target = ball.transform;
		Time.deltaTime = 1f / 60f;
	}

	[Fact]
	public void SitsBehindAndAboveTheTargetLookingAtIt () {
		ball.transform.position = new Vector3(5f, -1.5f, 2f);
		ball.transform.eulerAngles = new Vector3(0f, 90f, 0f);
		for (int i = 0; i < 600; i++)
			cam.SendMessage("LateUpdate");
		// 10 behind along +x, 5 above: the camera looks along +x and down at it
		Vector3 p = cam.transform.position;
		Assert.Equal(-5f, p.x, 3);
		Assert.Equal(3.5f, p.y, 3);
		Assert.Equal(2f, p.z, 3);
		Assert.Equal(90f, cam.transform.eulerAngles.y, 2);
		Assert.Equal(26.57f, cam.transform.eulerAngles.x, 2);
	}

	[Fact]
	public void OneFrameClosesDampingTimesDeltaTimeOfTheGap () {
		ball.transform.position = new Vector3(0f, 25f, 0f);
		ball.transform.eulerAngles = new Vector3(0f, 100f, 0f);
		cam.SendMessage("LateUpdate");
		// at 60 fps height damping 2 closes 1/30 of the 30 units, rotation damping 3 5% of the 100 degrees
		Assert.Equal(1f, cam.transform.position.y, 4);
		Assert.Equal(5f, cam.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void YawTurnsTheShortWayRound () {
		cam.transform.eulerAngles = new Vector3(0f, 350f, 0f);
		ball.transform.eulerAngles = new Vector3(0f, 10f, 0f);
		follow.rotationDamping = 15f;
		cam.SendMessage("LateUpdate");
		// a quarter of the 20 degrees across 0, not of the 340 the long way
		Assert.Equal(355f, cam.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void NoTargetOrADestroyedOneLeavesTheCameraAlone () {
		cam.transform.position = new Vector3(1f, 2f, 3f);
		Object.Destroy(ball);
		cam.SendMessage("LateUpdate");
		follow.target = null;
		cam.SendMessage("LateUpdate");
		Assert.Equal(new Vector3(1f, 2f, 3f), cam.transform.position);
	}
}
