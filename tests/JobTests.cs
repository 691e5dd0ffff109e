using UnityEngine;
using Xunit;

// One test for each job of shared/jobs.md, in its order.
public class JobTests : GameTest {

	[Fact]
	public void TapJumpsWithTheJumpSound () {
		AudioSource sounds = Sounds ();
		GameObject player = Make ("Player", "Player");
		Rigidbody2D body = player.AddComponent<Rigidbody2D> ();
		PlayerEffect effect = player.AddComponent<PlayerEffect> ();
		effect.Player = player;
		PlayerController controller = player.AddComponent<PlayerController> ();
		Engine.Step (0.1f);
		body.velocity = new Vector2 (2f, -7f);
		effect.Jump ();
		Assert.Equal (new Vector2 (0f, 10f), body.velocity);
		Assert.Equal ("Jump", Heard (sounds));
		controller.jumpVelocity = 12f;
		controller.Jump ();
		Assert.Equal (new Vector2 (0f, 12f), body.velocity);
	}

}
