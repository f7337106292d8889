/*
 * Plays the game level, level 4, through the example's commands and checks the round's rules:
 * starting coins, timer and health, pausing, losing on time or on health, the seven waves and the
 * two enemies. Tests set game_manager's static count and health directly to start waves or check
 * refills. Results are read from scene objects and printed lines. Each test begins from a fresh
 * run at level 0.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
	static string Timer()
	{
		return Find("timer").GetComponent<Text>().text;
	}

	/// <summary>
	/// True only when the pause button, both guns and the player's controller and radar are all on.
	/// The tests expect all five to switch together.
	/// </summary>
	static bool ControlsOn()
	{
		GameObject player = Find("player");
		return Find("pause_btn").activeSelf && Find("gun1").activeSelf && Find("gun2").activeSelf
			&& player.GetComponent<FPSInputControllerMobile>().enabled && player.GetComponent<RadarSystem>().enabled;
	}

	[Fact]
	public void LevelOpensWithCoinsTimerFullHealthAndNoFailurePanel()
	{
		// Preferences set before Open survive the level loads: my_points 250 shows as " $250", and
		// Music 1 pauses audio.
		Run("pref my_points 250", "pref Music 1");
		Open(4);

		Assert.True(AudioListener.pause);
		Assert.Equal(1, Printed("Unity Ads initialised"));
		Assert.Equal(" $250", Find("coin_show").GetComponent<Text>().text);
		Assert.Equal("40", Timer());
		Assert.Equal(1f, Find("health_fill").GetComponent<Image>().fillAmount);
		Assert.False(Find("main_panel").activeSelf);
		// One second is 60 frames and takes the timer from 40 to 39.
		Run("wait 1");
		Assert.Equal("39", Timer());
	}

	[Fact]
	public void PauseStopsTheRoundUntilResumeAndRestartOrMenuLeaveIt()
	{
		Open(4);
		// The timer is read 0.2 s after pausing and must be unchanged a second later.
		Run("click pause", "wait 0.2");
		string stopped = Timer();
		Run("wait 1");

		Assert.Equal(1, Printed("Unity Ads ad shown"));
		Assert.False(ControlsOn());
		Assert.Equal(new Vector3(2700, 0, 0), Ui("pause_panel"));
		Assert.Equal(stopped, Timer());

		Run("click paused_resume", "wait 1");
		Assert.True(ControlsOn());
		Assert.Equal(new Vector3(0, 0, 0), Ui("pause_panel"));
		Assert.NotEqual(stopped, Timer());
		// Pausing and resuming with no frame in between must still leave the panel at 0.
		Run("click pause", "click paused_resume", "wait 1");
		Assert.Equal(new Vector3(0, 0, 0), Ui("pause_panel"));

		Run("click pause", "wait 1", "click paused_restart");
		// Clicking paused_restart only requests level 4. FirstFrame applies the load and runs its
		// first frame, after which the round must be unpaused with a fresh timer of 40.
		FirstFrame();
		Assert.Equal(4, Application.loadedLevel);
		Assert.False(game_manager.paused);
		Assert.True(ControlsOn());
		Assert.Equal(new Vector3(0, 0, 0), Ui("pause_panel"));
		Assert.Equal("40", Timer());

		Run("click paused_menu", "wait 0.05");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void RoundIsLostWhenTheTimeRunsOutWithOneInterstitial()
	{
		Open(4);

		// 41 seconds outlasts the 40-second timer by one second.
		Run("wait 41");

		Assert.False(ControlsOn());
		Assert.True(Find("main_panel").activeSelf);
		Assert.Equal(1, Printed("StartApp ad shown"));
		Run("click Restart", "wait 0.05");
		Assert.Equal(4, Application.loadedLevel);
		Assert.False(Find("main_panel").activeSelf);
		Run("click manu", "wait 0.05");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void EachWaveShowsItsBannerThenRefillsHealthAndSetsTheTimer()
	{
		Open(4);
		string[] banners = { "wave_text", "wave1_text", "wave3_text", "wave4_text", "wave5_text", "wave6_text", "wave7_text" };
		// These are the count values at which each wave begins. One below a value must leave that
		// wave's banner hidden.
		int[] thresholds = { 2, 5, 9, 14, 20, 27, 35 };
		for (int wave = 0; wave < 7; wave++)
		{
			game_manager.count = thresholds[wave] - 1;
			Run("wait 0.05");
			Assert.False(Find(banners[wave]).activeSelf);

			game_manager.count = thresholds[wave];
			Run("wait 0.05");
			Assert.True(Find(banners[wave]).activeSelf);
			game_manager.health = 50;
			Run("wait 3");
			Assert.False(Find(banners[wave]).activeSelf);
			Assert.Equal(100f, game_manager.health);
			// Three seconds after a wave starts, the timer reads 44 plus 5 per earlier wave: 44
			// for the first wave, up to 74 for the seventh.
			Assert.Equal((44 + 5 * wave).ToString(), Timer());
		}
	}

	[Fact]
	public void ACountMeetingThreeThresholdsStartsThreeWavesAndRefillsOnlyOncePerWave()
	{
		Open(4);
		// A count of 9 meets the thresholds 2, 5 and 9 at once.
		game_manager.count = 9;
		Run("wait 0.05");
		Assert.True(Find("wave_text").activeSelf && Find("wave1_text").activeSelf && Find("wave3_text").activeSelf);
		Assert.False(Find("wave4_text").activeSelf);

		Run("wait 3");
		Assert.Equal("54", Timer());
		game_manager.health = 50;
		Run("wait 4");
		// Health set to 50 after the refills stays at 50, so no later refill happens, while the
		// timer falls from 54 to 50 in four seconds.
		Assert.Equal(50f, game_manager.health);
		Assert.Equal("50", Timer());
	}

	[Fact]
	public void EnemyCarPatrolsThenStopsFacesAndShootsThePlayerToDefeat()
	{
		Open(4);
		Transform car = Find("enemy_car").transform;
		Vector3 point1 = Find("wavepoint1").transform.position, point2 = Find("wavepoint2").transform.position;
		List<int> reached = new List<int>();
		for (int frame = 0; frame < 60 * 16; frame++)
		{
			Host.Frame();
			// Records each arrival within 0.1 of waypoint 1 or 2, skipping repeats, so over 16
			// seconds the car must go 1, then 2, then back to 1.
			int at = Vector3.Distance(car.position, point1) < 0.1f ? 1 : Vector3.Distance(car.position, point2) < 0.1f ? 2 : 0;
			if (at != 0 && (reached.Count == 0 || reached[reached.Count - 1] != at))
				reached.Add(at);
		}
		Assert.Equal(new[] { 1, 2, 1 }, reached);

		Run("enter enemy_car Player", "wait 0.1");
		Vector3 stoppedAt = car.position;
		Vector3 toPlayer = (Find("player").transform.position - car.position).normalized;
		Assert.NotEqual(toPlayer, car.forward);
		Run("wait 0.5");
		Assert.Equal(stoppedAt, car.position);
		AssertNear(toPlayer, car.forward);
		// Shot_on_Player takes 10 health a second, so the 0.6 s since the trigger costs about 6
		// and leaves health below 95.
		Assert.True(game_manager.health < 95);

		Run("wait 10");
		// Ten more seconds at 10 a second remove the rest of the health, which must end the round.
		Assert.True(game_manager.health <= 0);
		Assert.True(Find("main_panel").activeSelf);
	}

	[Fact]
	public void OnlyThePlayerStartsTheGunAndPauseFreezesCarAndGun()
	{
		Open(4);
		// A collider tagged Untagged must not start the gun.
		Run("enter enemy_car Untagged", "wait 1");
		Assert.Equal(100f, game_manager.health);

		Run("click pause", "wait 0.2");
		Vector3 parked = Find("enemy_car").transform.position;
		// While the game is paused, neither does the car move nor does the gun take health, even
		// after the player enters.
		Run("enter enemy_car Player", "wait 1");
		Assert.Equal(parked, Find("enemy_car").transform.position);
		Assert.Equal(100f, game_manager.health);

		Run("click paused_resume", "wait 1");
		Assert.True(game_manager.health < 100);
	}

	[Fact]
	public void EnemySoldierWalksToWaypointOneThenTwoAndStandsFacingThePlayer()
	{
		Open(4);
		Transform soldier = Find("enemy_soldier").transform;
		Vector3 point1 = Find("wavepoint1").transform.position;
		float nearest = float.MaxValue;
		for (int frame = 0; frame < 60 * 6; frame++)
		{
			Host.Frame();
			// The closest approach over 6 seconds is kept, so the check holds whether or not the
			// soldier stays at waypoint 1.
			nearest = System.Math.Min(nearest, Vector3.Distance(soldier.position, point1));
		}
		Assert.True(nearest < 0.1f);
		Assert.False(Find("enemy_soldier").GetComponent<Animator>().bools.ContainsKey("idle"));

		Run("wait 8");
		AssertNear(Find("wavepoint2").transform.position, soldier.position, 0.1f);
		Assert.True(Find("enemy_soldier").GetComponent<Animator>().bools["idle"]);
		AssertNear((Find("player").transform.position - soldier.position).normalized, soldier.forward);
	}
}
