/*
 * Tests drive the pocket component through the stub engine. xUnit builds a new instance for each
 * test, so each test gets its own Pocket object with a collider, an audio source and a pocket
 * whose clip is poot, then pots a ball by sending OnTriggerEnter with that ball's collider. The
 * asserts read pocket's static naam, pot and fal, whether the ball still counts as alive, and
 * which clips the source recorded.
 */
using UnityEngine;
using Xunit;

// pocket's fields, Controller's flags and PlayerPrefs are shared, so every test of them sits here
public class PocketTests {
	readonly GameObject hole = new GameObject("Pocket");
	readonly AudioSource source;
	readonly AudioClip poot = new AudioClip();

	public PocketTests () {
		hole.AddComponent<Collider>();
		source = hole.AddComponent<AudioSource>();
		hole.AddComponent<pocket>().poot = poot;
		// Sound 0 lets poot play; SoundOffPlaysNothing shows that 1 silences it.
		PlayerPrefs.SetInt("sound", 0);
		// Reflection clears every public static flag, including any added later, since a flag left
		// on by an earlier test would change which pots count as fouls.
		foreach (var flag in typeof(Controller).GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public))
			flag.SetValue(null, false);
		// Start is sent only after the reset, so the pocket fields an earlier test left set are
		// cleared before this test pots anything.
		hole.SendMessage("Start");
	}

	GameObject Pot (string name) {
		var ball = new GameObject(name);
		hole.SendMessage("OnTriggerEnter", ball.AddComponent<Collider>());
		return ball;
	}

	[Fact]
	public void RecordsAPottedRedAndDestroysIt () {
		Controller.red = true;
		var ball = Pot("red3");
		Assert.Equal("red3", pocket.naam);
		Assert.True(pocket.pot);
		Assert.False(pocket.fal);
		// This passes only if the ball was destroyed, because the implicit bool is false for a
		// destroyed object.
		Assert.False(ball);
		Assert.Equal(new[] { poot }, source.played);
	}

	[Theory]
	[InlineData("red", "yellow(Clone)", true)]
	[InlineData("red", "red2", false)]
	[InlineData("red", "manna(Clone)", false)]
	[InlineData("any", "red10", true)]
	[InlineData("any", "pink(Clone)", false)]
	[InlineData("yel", "yellow(Clone)", false)]
	[InlineData("yel", "green(Clone)", true)]
	[InlineData("gre", "green(Clone)", false)]
	[InlineData("gre", "brown(Clone)", true)]
	[InlineData("bro", "brown(Clone)", false)]
	[InlineData("bro", "blue(Clone)", true)]
	[InlineData("blu", "blue(Clone)", false)]
	[InlineData("blu", "pink(Clone)", true)]
	[InlineData("pin", "pink(Clone)", false)]
	[InlineData("pin", "black(Clone)", true)]
	[InlineData("bla", "black(Clone)", false)]
	[InlineData("bla", "yellow(Clone)", true)]
	[InlineData("bla", "red1", true)]
	[InlineData("red yel", "red4", false)]
	public void AFoulIsAnyBallButTheOneOn (string on, string ball, bool foul) {
		// Splitting on spaces lets one row set several flags; with red and yel both set, red4 is
		// no foul.
		foreach (var flag in on.Split(' '))
			typeof(Controller).GetField(flag).SetValue(null, true);
		Pot(ball);
		Assert.Equal(foul, pocket.fal);
		Assert.Equal(ball, pocket.naam);
	}

	[Fact]
	public void SoundOffPlaysNothing () {
		PlayerPrefs.SetInt("sound", 1);
		Pot("red1");
		Assert.Empty(source.played);
		Assert.True(pocket.pot);
	}

	[Fact]
	public void AnotherObjectIsLeftAlone () {
		// A name without "(Clone)" is not taken as a ball, so nothing is recorded, destroyed or
		// played.
		var cue = Pot("yellow");
		Assert.Null(pocket.naam);
		Assert.False(pocket.pot);
		Assert.True(cue);
		Assert.Empty(source.played);
	}

	[Fact]
	public void StartClearsTheSharedFields () {
		Pot("black(Clone)");
		hole.SendMessage("Start");
		Assert.Null(pocket.naam);
		Assert.False(pocket.pot);
		Assert.False(pocket.fal);
	}
}
