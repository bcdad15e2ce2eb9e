/*
 * Tests send restrict's engine messages to a ball named red1 that has a Rigidbody. FixedUpdate
 * holds y at -1.5 and puts a ball that has fallen far below back at -20. Hitting pborder, Leather
 * or Pocket Net quarters x and z but keeps y, so 8 becomes 2, while hitting another ball leaves
 * the velocity as it was.
 */
using UnityEngine;
using Xunit;

public class RestrictTests {
	readonly GameObject ball = new GameObject("red1");
	readonly Rigidbody body;

	public RestrictTests () {
		body = ball.AddComponent<Rigidbody>();
		ball.AddComponent<restrict>();
	}

	[Fact]
	public void HoldsTheBallDownAndSlowsItAtTheBorder () {
		ball.transform.position = new Vector3(1f, -1.2f, 2f);
		ball.SendMessage("FixedUpdate");
		Assert.Equal(new Vector3(1f, -1.5f, 2f), ball.transform.position);
		body.velocity = new Vector3(8f, 3f, -4f);
		ball.SendMessage("OnCollisionEnter", new Collision(new GameObject("pborder")));
		Assert.Equal(new Vector3(2f, 3f, -1f), body.velocity);
	}

	[Fact]
	public void BelowTheFloorIsPutBackAtMinus20 () {
		ball.transform.position = new Vector3(0f, -30f, 0f);
		ball.SendMessage("FixedUpdate");
		Assert.Equal(-20f, ball.transform.position.y);
	}

	[Theory]
	[InlineData("Leather", 2f)]
	[InlineData("Pocket Net", 2f)]
	[InlineData("red2", 8f)]
	public void OnlyTheWallsSlowIt (string wall, float x) {
		body.velocity = new Vector3(8f, 0f, 0f);
		ball.SendMessage("OnCollisionEnter", new Collision(new GameObject(wall)));
		Assert.Equal(x, body.velocity.x);
	}
}
