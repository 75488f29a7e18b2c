using System.Linq;
using admob;
using UnityEngine;
using Xunit;

public class RunningTests : GameTest {
	[Fact]
	public void HeroRunsRightAtSpeedTimesDifficultyUpToTwo() {
		var hero = StartGame();
		Step("0.35");
		// After 0.35 s the hero is near x 0.35 and difficulty near 1.0105, which is about 0.03
		// gained a second from 1; the Difficulty text rounds that to "1.01".
		Assert.InRange(hero.transform.position.x, 0.34f, 0.36f);
		Assert.InRange(hero.difficulty, 1.0104f, 1.0106f);
		Assert.Equal("1.01", Get<TextMesh>("Difficulty").text);
		Assert.Equal("1.00", Get<TextMesh>("Embalo").text);
		Step("Space");
		Assert.True(hero.GetComponent<Animator>().GetBool("Grab"));
		Step("3");
		// Three more seconds would carry the hero to about 3.35, but it stops at exactly 2.
		Assert.Equal(2f, hero.transform.position.x);
		hero.difficulty = 10.5f;
		// One 0.02 step brings a difficulty set to 10.5 back to 10.
		Step("0.02");
		Assert.Equal(10f, hero.difficulty);
	}
}

public class LaneTests : GameTest {
	[Fact]
	public void ArrowsAndButtonsMoveOneLaneAPress() {
		var lanes = StartGame().GetComponent<CharacterControl>();
		// One frame runs before the first press so the scene is live.
		Step("0.02");
		Step("Up");
		Step("Up");
		// The lanes are (-2.95, 0), (-0.49, 1) and (2.1, 2) as target y and lane; from lane 1 the
		// first Up reaches 2 and the second is ignored at the top.
		Assert.Equal((2.1f, 2f), (lanes.position0, lanes.zLinha));
		Step("Down");
		Assert.Equal((-0.49f, 1f), (lanes.position0, lanes.zLinha));
		Step("click ButtonDown");
		Assert.Equal((-2.95f, 0f), (lanes.position0, lanes.zLinha));
		Step("click ButtonUp");
		Step("0.02");
		// One frame after the target changes, the transform's y and z match lane 1.
		Assert.Equal((-0.49f, 1f), (lanes.transform.position.y, lanes.transform.position.z));
	}

	[Fact]
	public void ALaneChangeWaitsWhileTheArmsAreOut() {
		var lanes = StartGame().GetComponent<CharacterControl>();
		Step("Space");
		Step("Up");
		Step("click ButtonUp");
		// While the arms are out, neither press moves the target; mouseUp holds the pending button
		// press.
		Assert.Equal(-0.49f, lanes.position0);
		Assert.True(lanes.mouseUp);
		Step("0.5");
		// Once the arms close, the held press moves just one lane, to 2.1, even though both Up and
		// ButtonUp were pressed.
		Assert.Equal(2.1f, lanes.position0);
		Assert.False(lanes.mouseUp);
	}
}

public class GrabTests : GameTest {
	[Fact]
	public void SpaceOpensTheArmsOnceForArmsTime() {
		var arms = StartGame().GetComponent<CharacterArms>();
		Assert.Contains("sound: grab", Step("Space"));
		Assert.True(arms.arms.activeSelf);
		Step("0.25");
		// Another key pressed while the arms are out prints no grab sound.
		Assert.DoesNotContain("grab", Step("Left"));
		Step("0.3");
		// At 0.55 s the arms are closed again, so they last between 0.25 and 0.55 s.
		Assert.False(arms.activingArms || arms.arms.activeSelf);
		Assert.Contains("sound: grab", Step("click ButtonGrab"));
		Assert.True(arms.activingArms);
	}
}

public class CatchTests : GameTest {
	[Fact]
	public void ArmsOutCatchAFigureAndArmsClosedMissOne() {
		var hero = StartGame();
		Step("Space");
		// Meet puts the figure on the hero, so the contact happens in the next step.
		var caught = Meet("z1");
		string heard = Step("0.05");
		Assert.Equal(1, hero.score);
		Assert.Equal("dropped", caught.tag);
		// A caught figure is retagged dropped and moved under MainFast, which the motion test
		// shows scrolling about four times as fast as Main.
		Assert.Same(Find("MainFast").transform, caught.transform.parent);
		Assert.True(caught.GetComponent<Animator>().GetBool("Drop"));
		Assert.True(hero.turbo && hero.GetComponent<Animator>().GetBool("Turbo") && hero.GetComponent<Animator>().GetBool("Throw"));
		Assert.InRange(hero.embalo, 1.9f, 2f);
		Assert.Contains("sound: throw", heard);
		Assert.Contains("sound: drop", heard);
		Assert.False(Get<AudioSource>("Throw").isPlaying);
		// The retagged figure makes no second drop sound.
		Assert.DoesNotContain("drop", Step("0.5"));

		var missed = Meet("z2");
		// By now 0.6 s have passed since Space, so the arms are closed and z2 counts as missed.
		heard = Step("0.05");
		Assert.True(hero.slow && hero.GetComponent<Animator>().GetBool("Slow"));
		// A miss sets embalo back to exactly 1 from the near-2 the catch gave.
		Assert.Equal(1f, hero.embalo);
		Assert.Equal("dropped", missed.tag);
		Assert.True(missed.GetComponent<Animator>().GetBool("Die"));
		Assert.Contains("sound: slow", heard);
		Assert.Contains("sound: die 2", heard);

		// Slow counts 10 x difficulty up at 1 + difficulty a second, turbo 20 up at embalo a second.
		Step("4.5");
		// Slow is still on 4.5 s after the miss and off half a second later; turbo outlasts it and
		// ends within the last second, taking Throw off with it.
		Assert.True(hero.slow && hero.turbo);
		Step("0.5");
		Assert.False(hero.slow);
		Step("13.5");
		Assert.True(hero.turbo);
		Step("1");
		Assert.False(hero.turbo || hero.GetComponent<Animator>().GetBool("Throw"));
	}

	[Fact]
	public void ACatchInTurboPlaysTheTurboSound() {
		var hero = StartGame();
		Step("Space");
		Meet("z1");
		// The first catch starts turbo and so plays no turbo sound; the second, 0.1 s after Space
		// with the arms still out, does.
		Assert.DoesNotContain("turbo", Step("0.05"));
		Meet("zWB");
		Assert.Contains("sound: turbo", Step("0.05"));
		Assert.Equal(2, hero.score);
	}

	[Fact]
	public void AWomanBabyMetWithArmsClosedPassesBy() {
		var hero = StartGame();
		var figure = Meet("zWB");
		Step("0.05");
		// Unlike z2, a zWB met with closed arms keeps its tag, brings no slow and scores nothing.
		Assert.Equal("zWB", figure.tag);
		Assert.False(hero.slow);
		Assert.Equal(0, hero.score);
	}
}

public class DeathTests : GameTest {
	[Fact]
	public void FallingBehindEndsTheRunAndSavesTheRecord() {
		var hero = StartGame();
		Step("0.02");
		hero.score = 3;
		// Setting x to -9.5 puts the hero far behind the start.
		hero.transform.position = new Vector3(-9.5f, -0.49f, 1);
		string heard = Step("0.02");
		Assert.Contains("sound: scream", heard);
		Assert.Contains("sound: death", heard);
		Assert.False(Get<AudioSource>("Music").isPlaying);
		Assert.Null(Find("Controls"));
		// A score of 3 above the cleared best of 0 is saved as the best, with the save flag at 1.
		Assert.Equal((3, 1), (PlayerPrefs.GetInt("Mal_Score_War3"), PlayerPrefs.GetInt("Mal_Save_War3")));
		Assert.NotNull(Find("NewRecord"));
		Assert.Equal(("3", "3", "3"), (hero.recordUI.text, hero.recordUIG.text, hero.atual.text));
		Assert.Equal(Color.yellow, hero.recordUI.color);
		Step("5.9");
		// At 5.92 s after death there are six blood clones and no GameOver; by 6.07 s there are
		// seven and GameOver is shown.
		Assert.Equal(6, Count("Blood(Clone)"));
		Assert.Null(Find("GameOver"));
		heard = Step("0.15");
		Assert.Equal(7, Count("Blood(Clone)"));
		Assert.NotNull(Find("GameOver"));
		Assert.Contains("sound: game over theme", heard);
	}

	[Fact]
	public void AScoreNotAboveTheBestIsNoRecord() {
		PlayerPrefs.SetInt("Mal_Score_War3", 5);
		var hero = StartGame();
		Step("0.02");
		hero.score = 5;
		hero.transform.position = new Vector3(-9.5f, -0.49f, 1);
		Step("0.02");
		// A score equal to the stored best leaves the best at 5 and the save flag at 0.
		Assert.Equal((5, 0), (PlayerPrefs.GetInt("Mal_Score_War3"), PlayerPrefs.GetInt("Mal_Save_War3")));
		Assert.Null(Find("NewRecord"));
		Assert.Equal(("5", "5"), (hero.atual.text, hero.recordUI.text));
	}

	[Fact]
	public void GameOverShowsItsTextsThenBothButtons() {
		StartGame().gameOver.SetActive(true);
		Step("0.02");
		Assert.NotNull(Find("GameOverText"));
		Assert.Null(Find("Atual"));
		// GameOverText shows at once, Atual within 0.32 s, RecordG by 1.17 s, and both buttons
		// only after 1.17 s, by 1.27 s.
		Step("0.3");
		Assert.NotNull(Find("Atual"));
		Step("0.85");
		Assert.NotNull(Find("RecordG"));
		Assert.Null(Find("Button"));
		Step("0.1");
		Assert.NotNull(Find("Button"));
		Assert.NotNull(Find("Button2"));
	}
}

public class ScoreTests : GameTest {
	[Fact]
	public void TheScoreShowsGroupedAndDroppedFiguresCount() {
		var hero = StartGame();
		hero.score = 1234;
		Step("0.02");
		// The comma grouping relies on the invariant culture GameTest sets.
		Assert.Equal("1,234", Get<TextMesh>("Score").text);
		var zone = Find("ScoreZone");
		foreach (string tag in new[] { "z1", "z2", "zWB" }) {
			var figure = Meet(tag);
			figure.transform.position = zone.transform.position;
			if (tag != "z1") figure.tag = "dropped";
		}
		Step("0.02");
		// Only the two figures retagged dropped count in the zone; z1 keeps its tag and adds
		// nothing.
		Assert.Equal(2f, zone.GetComponent<Score>().score);
	}
}

public class SpawnTests : GameTest {
	[Fact]
	public void OneFigureACycleInARandomLaneSoonerWithDifficulty() {
		var hero = StartGame(calm: false);
		var spawner = Get<SpawnObject>("Spawner z1");
		spawner.randomWait = false;
		spawner.startWait = false;
		spawner.seconds = 2;
		// Fixed timing and a stopped Main keep clones where they spawn, so they can be counted and
		// their lanes read.
		Get<MovingLeft>("Main").speed = 0;
		Step("0.02");
		var figure = Find("Figure z1(Clone)");
		Assert.Same(Find("Main").transform, figure.transform.parent);
		Assert.Equal(12.21f, figure.transform.position.x);
		hero.difficulty = 5;
		Step("1.55");
		Assert.Equal(1, Count("Figure z1(Clone)"));
		Step("0.1");
		// With seconds 2 and difficulty 5, figures come about 0.8 s apart: the second between 1.57
		// and 1.67 s, the third between 2.37 and 2.47 s.
		Assert.Equal(2, Count("Figure z1(Clone)"));
		Step("0.7");
		Assert.Equal(2, Count("Figure z1(Clone)"));
		Step("0.1");
		Assert.Equal(3, Count("Figure z1(Clone)"));
		spawner.seconds = 0.41f;
		Step("1");
		var lanes = Engine.Active().Where(g => g.name == "Figure z1(Clone)").Select(g => (g.transform.position.y, g.transform.position.z));
		// Over one second with seconds at 0.41, the figures fill all three lanes.
		Assert.Equal(new[] { (-2.95f, 0f), (-0.49f, 1f), (2.1f, 2f) }, lanes.Distinct().OrderBy(l => l.y));
	}

	[Fact]
	public void OnlyTheFirstCycleWaitsForTheStart() {
		StartGame(calm: false);
		Get<MovingLeft>("Main").speed = 0;
		var spawner = Get<SpawnObject>("Spawner z2");
		spawner.randomWait = false;
		Step("1.95");
		// With startWait left on, the first z2 arrives between 1.95 and 3.05 s, and the next comes
		// by 5.2 s.
		Assert.Equal(0, Count("Figure z2(Clone)"));
		Step("1.1");
		Assert.Equal(1, Count("Figure z2(Clone)"));
		Assert.InRange(spawner.startRandomTime, 0f, 1f);
		Step("2.15");
		Assert.Equal(2, Count("Figure z2(Clone)"));
	}
}

public class MotionTests : GameTest {
	[Fact]
	public void TheWorldScrollsLeftWithDifficulty() {
		StartGame();
		Step("1");
		// After one second Main is near -3.05 and MainFast near -12.15, and the background texture
		// has moved about 0.09.
		Assert.InRange(Find("Main").transform.position.x, -3.06f, -3.03f);
		Assert.InRange(Find("MainFast").transform.position.x, -12.2f, -12.1f);
		var background = Engine.Active().Single(g => g.name.StartsWith("Background") && g.name != "Backgrounds");
		Assert.InRange(background.GetComponent<Renderer>().material.mainTextureOffset.x, 0.0895f, 0.0905f);
	}

	[Fact]
	public void ObstacleBobsDestroyerClearsAndRotateTurnsOnceDropped() {
		StartGame(calm: false);
		var bob = Get<MovingObstacle>("Obstacle");
		bob.randomize = false;
		bob.minHeight = -1;
		bob.maxHeight = 1;
		float low = 0, high = 0;
		for (int i = 0; i < 300; i++) {
			Step("0.02");
			float y = bob.transform.position.y;
			(low, high) = (System.Math.Min(low, y), System.Math.Max(high, y));
		}
		// Over 6 s the obstacle reaches at least -1 and 0.9, its set range, and stays within about
		// 2.1 either way.
		Assert.InRange(low, -2.1f, -1f);
		Assert.InRange(high, 0.9f, 2.1f);

		var baby = Find("Baby").transform;
		Assert.Equal(Quaternion.identity, baby.rotation);
		Find("WomanBaby").tag = "dropped";
		Step("0.02");
		// The baby turns only once WomanBaby is tagged dropped.
		Assert.NotEqual(Quaternion.identity, baby.rotation);

		var figure = Meet("z1");
		figure.transform.position = Find("Destroyer").transform.position;
		Step("0.02");
		// A figure placed on the Destroyer is gone after one frame.
		Assert.DoesNotContain(figure, Engine.Active());
	}

	[Fact]
	public void TheTitleSwingsBackAndForth() {
		var title = Get<Rolate>("Title");
		int low = 0, high = 0;
		for (int i = 0; i < 40; i++) {
			Step("0.02");
			(low, high) = (System.Math.Min(low, title.gSpeed), System.Math.Max(high, title.gSpeed));
		}
		Assert.NotEqual(Quaternion.identity, title.transform.rotation);
		// Within 40 frames gSpeed swings between about -10 and 10.
		Assert.InRange(low, -10, -9);
		Assert.InRange(high, 9, 10);
	}
}

public class EffectTests : GameTest {
	[Fact]
	public void TheTitleCyclesThroughHsbColours() {
		var title = Get<CycleMaterialColors>("Title");
		// Speed 0 keeps the hue where each case puts it.
		title.speed = 0;
		// Hue wraps above 1: 1.25 acts as 0.25, giving (0.5, 1, 0). For hue 0.5, saturation 0.5
		// and brightness 0.8, the top channel is 0.8 and the bottom is 0.8 × (1 - 0.5) = 0.4, and
		// cyan puts red at the bottom, giving (0.4, 0.8, 0.8).
		var cases = new[] { (1f / 3, 1f, 1f, new Color(0, 1, 0)), (2f / 3, 1f, 1f, new Color(0, 0, 1)), (1.25f, 1f, 1f, new Color(0.5f, 1, 0)), (0.5f, 0.5f, 0.8f, new Color(0.4f, 0.8f, 0.8f)) };
		foreach (var (hue, saturation, brightness, expected) in cases) {
			(title.hue, title.saturation, title.brightness) = (hue, saturation, brightness);
			Step("0.02");
			Color shown = title.GetComponent<Renderer>().material.color;
			// Rounding to four places absorbs float error.
			Assert.Equal((expected.r, expected.g, expected.b, 1f), ((float)System.Math.Round(shown.r, 4), (float)System.Math.Round(shown.g, 4), (float)System.Math.Round(shown.b, 4), shown.a));
		}
	}

	[Fact]
	public void NewRecordBlinksOneBackgroundShowsAndTheHintGoes() {
		var hero = StartGame();
		Step("0.02");
		Assert.Equal(1, Engine.Active().Count(g => g.name.StartsWith("Background") && g.name != "Backgrounds"));
		hero.newRecord.SetActive(true);
		Step("0.02");
		var material = hero.newRecord.GetComponent<Renderer>().material;
		Assert.Equal(Color.yellow, material.color);
		Step("0.4");
		// NewRecord swaps yellow and red every 0.4 s.
		Assert.Equal(new Color(1, 0, 0), material.color);
		Step("0.4");
		Assert.Equal(Color.yellow, material.color);
		Step("4");
		// Counted from the start, the hint is still there at 4.86 s and gone by 5.06 s.
		Assert.NotNull(Find("Hint"));
		Step("0.2");
		Assert.Null(Find("Hint"));
	}

	[Fact]
	public void OnlyLayerEightBleedsAtTheContact() {
		var hero = StartGame(calm: false);
		Step("0.02");
		var obstacle = Find("Obstacle");
		obstacle.transform.position = hero.transform.position + new Vector3(0.5f, 0, 0);
		Vector3 at = hero.transform.position + new Vector3(0.25f, 0, 0);
		Step("0.02");
		var blood = Engine.Active().Single(g => g.name == "Blood(Clone)").transform;
		// With the obstacle 0.5 right of the hero, the blood appears halfway at 0.25, turned so
		// its up axis points along -x.
		Assert.Equal(at.x, blood.position.x, 4);
		Assert.Equal(at.y, blood.position.y, 4);
		Assert.Equal(-1f, (blood.rotation * Vector3.up).x, 4);

		obstacle.transform.position = new Vector3(50, 50, 0);
		Step("0.02");
		obstacle.layer = 0;
		obstacle.transform.position = hero.transform.position;
		Step("0.02");
		// On layer 0, an overlapping obstacle adds no blood.
		Assert.Equal(1, Count("Blood(Clone)"));
	}
}

public class SoundTests : GameTest {
	[Fact]
	public void SoundsPlayByIndexOrAtRandomInTheirRange() {
		Assert.True(Get<AudioSource>("_MenuMusic").isPlaying);
		var click = Get<Audio>("ClickSound");
		// tocar(1) prints "click 2", so the number printed is the index plus one.
		Assert.Equal("sound: click 2\n", Heard(() => click.tocar(1)));
		(click.randomStart, click.randomEnd) = (1, 2);
		// The range 1 to 2 always prints click 2, so the random pick uses only index 1.
		Assert.All(Enumerable.Range(0, 10), i => Assert.Contains("click 2", Heard(click.tocar)));

		StartGame();
		Assert.Contains("sound: game theme", Step("0.02"));
		var scream = Get<AudioPlay>("Scream");
		Assert.Contains("scream 1", Heard(() => scream.Tocar(0)));
		var heard = string.Concat(Enumerable.Range(0, 40).Select(i => Heard(scream.Tocar)));
		// Forty random picks reach both scream 1 and scream 2.
		Assert.Contains("scream 1", heard);
		Assert.Contains("scream 2", heard);
		(scream.interval, scream.randomStart, scream.randomEnd) = (true, 1, 2);
		// With interval set, the range 1 to 2 prints only scream 2.
		Assert.All(Enumerable.Range(0, 10), i => Assert.Contains("scream 2", Heard(scream.Tocar)));
	}
}

public class RecordEntryTests : GameTest {
	/// <summary>
	/// Points _Options at a local LeaderboardServer on a free port; each caller stops it in finally
	/// so the port is freed even when an assert fails.
	/// </summary>
	static LeaderboardServer Board() {
		string address = FreeAddress();
		Get<Highscores>("_Options").webURL = address;
		return new LeaderboardServer(address);
	}

	/// <summary>
	/// A best of 7 with the save flag at 1, plus one Menu frame, brings up NameEntry.
	/// </summary>
	static void RecordPending() {
		PlayerPrefs.SetInt("Mal_Score_War3", 7);
		PlayerPrefs.SetInt("Mal_Save_War3", 1);
		Application.LoadLevel("Menu");
		Step("0.02");
	}

	[Fact]
	public void ANewRecordsNameGoesToTheLeaderboard() {
		var board = Board();
		try {
			Assert.Null(Find("NameEntry"));
			RecordPending();
			Assert.NotNull(Find("NameEntry"));
			Step("type Ana");
			Step("click Submit");
			Assert.Equal((7, 0), board.best["Ana"]);
			// Submitting uploads (7, 0), stores the name, clears the save flag and closes the
			// entry.
			Assert.Equal(("Ana", 0), (PlayerPrefs.GetString("Mal_Name_War3"), PlayerPrefs.GetInt("Mal_Save_War3")));
			Assert.Null(Find("NameEntry"));
			board.best.Clear();
			Step("Shift+R");
			// Shift+R uploads the stored name's record again after the board was emptied.
			Assert.Equal((7, 0), board.best["Ana"]);
		} finally {
			board.Stop();
		}
	}

	[Fact]
	public void AnEmptyNameUploadsNothing() {
		var board = Board();
		try {
			RecordPending();
			Step("click Submit");
			Assert.Empty(board.best);
			// An empty name leaves the flag at 1 and the entry open.
			Assert.Equal(1, PlayerPrefs.GetInt("Mal_Save_War3"));
			Assert.NotNull(Find("NameEntry"));
		} finally {
			board.Stop();
		}
	}
}

public class AdTests : GameTest {
	[Fact]
	public void TheBannerShowsAndOneVideoFollowsAGame() {
		var ads = Admob.Instance();
		// The video is loaded at boot, and the banner shows by 1.05 s.
		Assert.True(ads.videoLoaded);
		Step("1.05");
		Assert.Equal(AdPosition.BOTTOM_LEFT, ads.banner);
		StartGame();
		Step("0.02");
		Assert.True(Get<PlayerOptions>("_Options").ads);
		// In Game the banner is removed and the ads flag is set.
		Assert.Null(ads.banner);
		Get<ChangeToScene>("HUD").ChangeTo("Menu");
		// Leaving through ChangeTo shows the video and clears the flag.
		Assert.Contains("ad: video", Step("0.02"));
		Assert.False(Get<PlayerOptions>("_Options").ads);
		Application.LoadLevel("Menu");
		// Loading Menu directly shows no video.
		Assert.DoesNotContain("ad: video", Step("0.02"));
	}

	[Theory]
	[InlineData(0, "BOTTOM_LEFT")]
	[InlineData(4, "TOP_RIGHT")]
	[InlineData(7, "")]
	public void TheBannerFollowsItsPosition(int position, string shown) {
		Application.LoadLevel("Menu");
		Get<AdManagerShow>("UI").position = position;
		Step("1.05");
		// Position 0 gives BOTTOM_LEFT, 4 gives TOP_RIGHT, and 7 gives no banner, which reads as
		// the empty string.
		Assert.Equal(shown, Admob.Instance().banner?.ToString() ?? "");
	}
}

public class MenuTests : GameTest {
	[Fact]
	public void ClicksReachTheMenusObjects() {
		string heard = Step("click Support");
		Assert.NotNull(Find("SupportPanel"));
		// Each Support click toggles the panel; opening it plays both beg sounds.
		Assert.Contains("sound: beg en", heard);
		Assert.Contains("sound: beg br", heard);
		Step("click Support");
		Assert.Null(Find("SupportPanel"));
		Assert.Contains("url opened: javascript:void(window.open('https://www.patreon.com/examplestudio'))", Step("click Patreon"));
		Step("click Start");
		Assert.Equal("Game", Application.loadedLevelName);
		Get<ChangeToScene>("HUD").ChangeTo("Menu");
		Assert.Equal("Menu", Application.loadedLevelName);
		Step("click Exit");
		// Exit asks the engine to quit.
		Assert.True(Engine.quitRequested);
	}

	[Fact]
	public void BegSoundsStayMutedWhenSoundsAreOffOrActiveIsSet() {
		var options = Get<PlayerOptions>("_Options");
		options.activeSounds = false;
		Step("click Support");
		// With sounds off, both beg sources stay muted.
		Assert.True(Get<AudioSource>("BegEN").mute && Get<AudioSource>("BegBR").mute);
		options.activeSounds = true;
		Get<ClickToActive>("Support").active = true;
		Step("click Support");
		Step("click Support");
		// With sounds on but active set on Support, closing and reopening the panel still leaves
		// both muted.
		Assert.True(Get<AudioSource>("BegEN").mute && Get<AudioSource>("BegBR").mute);
	}
}
