/*
 * Runs the example scene frame by frame, asserting on the state of its objects and on the lines
 * the stub renderer printed. Play captures those lines by redirecting the console, and Touch and
 * Swipe queue taps for it. PlayerPrefs, Score.count, PlayerMovment.D and Input are static, so they
 * carry over from one test to the next, and the assembly attribute makes the tests run one at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The jobs of shared/jobs.md, a test each, on a freshly laid example scene; then the branches they rest on.
public class JobTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so every test starts from a freshly laid scene;
	/// Lay empties the Host before it builds.
	/// </summary>
	StartGame buttons = Program.Lay(false);
	GameObject player = GameObject.Find("Player");

	// Runs frames with keys held and the touches set; returns what the player saw.
	static string Play (int frames, params string[] keys) {
		// The same keys stay held for every frame of the run, and each Frame copies held into
		// before, so GetKeyDown is true only in the first frame.
		Input.held = new HashSet<string>(keys);
		StringWriter seen = new StringWriter();
		// Host.Show writes to the console, so each run returns only the lines that run printed.
		Console.SetOut(seen);
		for (int i = 0; i < frames; i++) Host.Frame(0.02f);
		// Touches are cleared after the run, so a tap counts only for the frames of the call that
		// followed it.
		Input.touches = new Touch[0];
		return seen.ToString();
	}

	static void Touch (TouchPhase phase, float x) {
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2 { x = x } } };
	}

	/// <summary>
	/// The touch begins in one frame and ends in the next, which is the order Swipe's frames need.
	/// </summary>
	static void Swipe (float from, float to) {
		Touch(TouchPhase.Began, from);
		Play(1);
		Touch(TouchPhase.Ended, to);
		Play(1);
	}

	static bool Has<T> () => Host.objects.Any(o => o.GetComponent<T>() != null);
	static Transform With<T> () => Host.objects.First(o => o.GetComponent<T>() != null).transform;

	void Put (float x, float y) { player.transform.position = new Vector3(x, y, 0); }

	[Fact]
	public void BannerAdIsRequestedOnStart () {
		string seen = Play(1);
		Assert.Contains("work", seen);
		Assert.Contains("banner ad requested: unit YOUR_AD_UNIT_ID, 320x50 at the Bottom; no ad served", seen);
	}

	[Fact]
	public void PlayerRunsTowardTheTargetUnderGravity () {
		Play(1);
		Assert.Equal(0.1, player.transform.position.x, 3);
		Assert.True(player.transform.position.y < 1);
	}

	[Fact]
	public void SpaceOrATapInACloudPushesUp () {
		Play(1);
		// The player is 0.5 from the cloud at (0, 0), and two radii of 0.5 sum to 1, so they
		// overlap.
		Put(0, 0.5f);
		Play(1, "space");
		Assert.True(player.rigidbody.velocity.y > 0);
		player.rigidbody.velocity = new Vector3();
		Touch(TouchPhase.Began, 0);
		Play(1);
		Assert.True(player.rigidbody.velocity.y > 0);
	}

	[Fact]
	public void NoPushOffACloudOrWhilePaused () {
		Play(1);
		// The nearest cloud, at (5, 0), is about 2.24 away, more than the 1 needed for contact.
		Put(3, 1);
		Play(1, "space");
		Assert.True(player.rigidbody.velocity.y < 0);
		buttons.pause(0);
		Put(0, 0.5f);
		Play(1, "space");
		Assert.True(player.rigidbody.velocity.y < 0);
	}

	[Fact]
	public void FallingInALevelRespawns () {
		Play(1);
		// At y -3 the player is below every cloud, so this counts as a fall.
		Put(3, -3);
		Score.count = 4;
		PlayerMovment.D = false;
		Play(1);
		Assert.Equal(new Vector3(0, 1, 0), player.transform.position);
		Assert.Equal(0, Score.count);
		Assert.True(PlayerMovment.D);
	}

	[Fact]
	public void FallingInEndlessModeLoadsLevel7 () {
		Program.Lay(true);
		player = GameObject.Find("Player");
		Play(1);
		Put(3, -3);
		Score.count = 4;
		Assert.Contains("level 7 loaded", Play(1));
		Assert.Equal(0, Score.count);
	}

	[Fact]
	public void TheGoalShowsWinThenLoadsLevel1 () {
		Play(1);
		Put(20, 1);
		Assert.Contains("win shown", Play(1));
		// At 0.02 s a frame, 140 frames are 2.8 s and 20 more make 3.2 s, so the load must come
		// within that window after the win.
		Assert.DoesNotContain("loaded", Play(140));
		Assert.Contains("level 1 loaded", Play(20));
	}

	[Fact]
	public void ACompletedLevelShowsAfterTheLoad () {
		PlayerPrefs.SetString("C1", "");
		Play(1);
		Put(20, 1);
		Play(1);
		Assert.Equal("Complete", PlayerPrefs.GetString("C1"));
		Program.Lay(false);
		Assert.Contains("CompleteL1: Complete", Play(1));
	}

	[Fact]
	public void CloudsCountDistanceAndTheBestStays () {
		PlayerPrefs.SetInt("highscore", 0);
		Put(0, 0.5f);
		string seen = Play(1);
		Assert.Contains("counttext: Distance: 1", seen);
		Assert.Contains("highscoretext: Most Distance Gotten: 1", seen);
		Put(3, -3);
		Play(1);
		Program.Lay(false);
		Assert.Contains("highscoretext: Most Distance Gotten: 1", Play(1));
	}

	[Fact]
	public void ACloudSoundsWhenThePlayerEnters () {
		Put(0, 0.5f);
		Assert.Contains("Cloud plays its sound", Play(1));
	}

	[Fact]
	public void APausedPlayerInACloudScoresAndSoundsNothing () {
		buttons.pause(0);
		Put(0, 0.5f);
		string seen = Play(1);
		Assert.DoesNotContain("Distance: 1", seen);
		Assert.DoesNotContain("sound", seen);
	}

	[Fact]
	public void TheSpawnerPlacesCloudsAtItsPoints () {
		Play(1);
		// The player sits exactly on the Spawner, at distance 0. The P points lie at x 10 to 16,
		// which is 9 + i for i from 1 to 7, hence the range in the pattern.
		Put(5, 2);
		Assert.Matches(@"\(Clone\) created at \(1[0-6]\.0, 0\.0, 0\.0\)", Play(1));
		Boundless spawner = GameObject.Find("Spawner").GetComponent<Boundless>();
		spawner.R = 3;
		spawner.transform.position = new Vector3(5, 11, 0);
		Assert.Contains("CloudB(Clone) created at (12.0, 0.0, 0.0)", Play(1));
		spawner.R = 7;
		spawner.transform.position = new Vector3(5, 9, 0);
		Assert.Contains("CloudB(Clone) created at (10.0, 0.0, 0.0)", Play(1));
	}

	[Fact]
	public void CloudsMoveBackAndForthAndTurn () {
		Transform moving = With<CloudMove>();
		// 150 frames are 3 s.
		Play(150);
		Assert.Equal(15, moving.position.x, 1);
		Play(150);
		Assert.Equal(10, moving.position.x, 1);
		Assert.Equal(300, With<Rotate1>().eulerAngles.z);
	}

	[Fact]
	public void CloudsExpireWhileThePlayerIsNotPaused () {
		buttons.pause(0);
		// Six paused seconds must not count. After play, 195 frames (3.9 s) leave the first cloud,
		// and the next 10 frames (0.2 s) must remove it.
		Play(300);
		Assert.True(Has<Destroy>() && Has<Destroy1>());
		buttons.play(0);
		Play(195);
		Assert.True(Has<Destroy>());
		Assert.Contains("Cloud destroyed", Play(10));
		Assert.True(!Has<Destroy>() && Has<Destroy1>());
		Play(50);
		Assert.False(Has<Destroy1>());
	}

	[Fact]
	public void MenuButtonsPausePlayAndChangeScene () {
		PlayerMovment mover = player.GetComponent<PlayerMovment>();
		Play(1);
		buttons.pause(0);
		Play(1);
		Assert.True(buttons.Play.active && !buttons.Pause.active && mover.MM.active);
		Assert.Equal(("Pause", 0f, 100f), (player.tag, mover.speed, player.rigidbody.drag));
		buttons.play(0);
		Play(1);
		Assert.True(!buttons.Play.active && buttons.Pause.active && !mover.MM.active);
		Assert.Equal((5f, 0f), (mover.speed, player.rigidbody.drag));
		buttons.ChangeToScene(4);
		Assert.Contains("level 4 loaded", Play(1));
	}

	[Fact]
	public void SwipesAndKeysMoveThePanel () {
		Transform panel = With<Swipe>();
		// A swipe of 100 clears minSwipeDistX, which is 50. The 20 of the next swipe does not, so
		// the panel stays put.
		Swipe(100, 200);
		Assert.Equal(410, panel.position.x);
		Swipe(100, 120);
		Assert.Equal(410, panel.position.x);
		Swipe(200, 100);
		Assert.Equal(0, panel.position.x);
		Play(1, "a");
		Assert.Equal(410, panel.position.x);
		Play(1, "d");
		Assert.Equal(0, panel.position.x);
	}
}
