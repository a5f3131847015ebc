/*
 * Drives the level scene through console commands and checks what it shows: which train stands on
 * which spawn point, time held at 0 until the mission panel's ok, driving and reversing, the HUD,
 * the cameras, and the in-level menus with their ads and level keys. The expected numbers follow
 * from the layout built in Scenes.Loading.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class LevelTests : Play {

	[Fact]
	public void SetUpLevelAndMission () {
		Level (2, 1);
		Assert.Equal ("train1", Train ().name);
		// Level 2's spawn point is at z -10 * 2 = -20.
		Assert.Equal (-20, Train ().position.z);
		Assert.NotNull (Screen ("map2"));
		Assert.NotNull (Screen ("levelItems2"));
		Assert.Null (Screen ("levelItems0"));
		Assert.Equal ("missionText text \"" + Find<objectiveManager> ().objectives [2] + "\"", Screen ("missionText"));
		Type ("slide 10", "run 50");
		// The throttle is at 10, yet the train holds its z: the time scale is 0, so Engine.Frame
		// skips FixedUpdate and the physics step.
		Assert.Equal (-20, Train ().position.z);
		Assert.Equal ("timeScale 0", Screen ("timeScale"));
		Type ("click ok", "run 50");
		Assert.Null (Screen ("missionPanel"));
		Assert.True (Train ().position.z > -20);
		Type ("click menuBtnfn");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Theory]
	[InlineData (0, 0)]
	[InlineData (1, 4)]
	[InlineData (2, 9)]
	public void KeepsTheChosenTrainOnTheLevelsSpawnPoint (int vehicle, int level) {
		Level (level, vehicle);
		Assert.Single (Array.FindAll (Find<PlayerPositionManager> ().trains, t => t));
		Assert.Equal ("train" + vehicle, Train ().name);
		Assert.Equal (-10 * level, Train ().position.z);
		// (level + 1) % 10 names another level's spawn point, with 9 wrapping to spawn0; it must
		// not show as active.
		Assert.Null (Screen ("spawn" + (level + 1) % 10));
	}

	[Fact]
	public void Drive () {
		Level (0);
		Type ("click ok", "slide 5", "run 100");
		Assert.True (Train ().position.z > 5);
		// Volume 0.5 is the throttle's 5 over its maximum of 10.
		Assert.Equal (0.5f, Train ().GetComponent<AudioSource> ().volume);
		Assert.Equal (5, Find<SWS.splineMove> ().mySpeed);
		Assert.True (Find<SWS.splineMove> ().transform.position.z > 5);
		Type ("click hornOn");
		Assert.NotNull (Screen ("hornSound"));
		Type ("click hornOff");
		Assert.Null (Screen ("hornSound"));
	}

	[Fact]
	public void ReverseFlipsThePushAndTheSpriteAndShowsOnlyWhileNearlyStopped () {
		Level (0);
		Type ("click ok");
		Assert.Equal ("reverseButton sprite forward", Screen ("reverseButton"));
		Type ("click revBack", "slide 5", "run 100");
		Assert.True (Train ().position.z < -5);
		Assert.Null (Screen ("reverseButton"));
		// A thousand frames at throttle 0 let the train run down, and the reverse button must show
		// again.
		Type ("slide 0", "run 1000", "click revBack");
		Assert.Equal ("reverseButton sprite forward", Screen ("reverseButton"));
		Type ("slide 5", "run 100");
		Assert.True (Train ().GetComponent<Rigidbody> ().velocity.z > 0);
	}

	[Fact]
	public void HudShowsDistanceAndSpeedAndWarnsOnlyWhileFastAndNear () {
		Level (9);
		Type ("click ok", "slide 10", "run 100");
		var hud = Find<allTrainParameterhandler> ();
		Assert.Equal (hud.distanceToDestination.ToString (), hud.distanto.text);
		// The stop station is at z 150, so the distance is 150 minus the train's z; level 9 starts
		// at -90, which leaves more than 150 after the first run.
		Assert.Equal (150 - Train ().position.z, hud.distanceToDestination, 3);
		Assert.Equal (Find<tranformForwordTrain> ().Velocity.z.ToString (), hud.TrainSpeed.text);
		Assert.True (hud.distanceToDestination > 150);
		Assert.Null (Screen ("warning"));
		Type ("run 250");
		Assert.NotNull (Screen ("warning"));
		Type ("slide 1", "run 300");
		Assert.Null (Screen ("warning"));
	}

	[Fact]
	public void Cameras () {
		Level (0);
		Type ("click ok", "run 1");
		var point = GameObject.FindGameObjectWithTag ("cameraPoint").transform;
		Assert.Equal (point.position, Find<lookKroCamera> ().transform.position);
		Type ("click changeCamera");
		Assert.Null (Screen ("followCamera"));
		var side = Find<pointCameras> ().transform;
		// (20, 0, 30) is the side look point (10, 0, 150) less the side camera's position (-10, 0,
		// 120).
		Assert.Equal (Quaternion.LookRotation (new Vector3 (20, 0, 30)), side.rotation);
		Type ("click changeCamera", "click changeCamera", "click changeCamera", "click changeCamera", "click changeCamera");
		Assert.NotNull (Screen ("trainCamera"));
		var camera = Find<looktoTrain> ().transform;
		Assert.Equal (Quaternion.LookRotation (Train ().position - camera.position), camera.rotation);
		Type ("slide 10", "run 250");
		Assert.NotNull (Screen ("actionCamera"));
		Assert.Null (Screen ("cameraHolder"));
		// At 50 frames a second, 150 frames are 3 seconds, the action camera trigger's invokeTime,
		// after which the cameras are expected back.
		Type ("run 150");
		Assert.Null (Screen ("actionCamera"));
		Assert.NotNull (Screen ("cameraHolder"));
	}

	[Fact]
	public void InLevelMenusAndAds () {
		var log = new StringWriter ();
		// Console output is captured so that the lines Kaizen.ShowAds logs can be counted.
		Console.SetOut (log);
		Level (3);
		Type ("click ok", "slide 10", "click pauseGame", "run 50");
		Assert.NotNull (Screen ("pauseMenu"));
		Assert.Equal (-30, Train ().position.z);
		Type ("click resumeGame", "run 50");
		Assert.True (Train ().position.z > -30);
		Type ("click restartGame");
		Assert.Equal (-30, Train ().position.z);
		Assert.NotNull (Screen ("missionPanel"));
		foreach (var panel in new[] { "levelFailed", "stationMissed", "levelComplete" }) {
			Type ("scene loading", "click ok", "click " + panel);
			Assert.NotNull (Screen (panel == "stationMissed" ? "stationMissedMenu" : panel + "Menu"));
			Assert.Equal (0, Time.timeScale);
		}
		Assert.Equal (4, log.ToString ().Split ("Kaizen.ShowAds").Length - 1);
		Type ("click nextLevel");
		Assert.Equal (1, PlayerPrefs.GetInt ("levelFive"));
		Assert.Equal (4, PlayerPositionManager.currentLevel);
		Assert.Equal ("levelSelection", Engine.scenes [Application.loadedLevel].name);
		Type ("scene loading", "click backToMain");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void NextLevelAfterTheLastWritesNoKey () {
		Level (9);
		Type ("click nextLevel");
		// Level 9 is the last of ten, so no level key may be written.
		Assert.DoesNotContain (PlayerPrefs.ints.Keys, k => k.StartsWith ("level"));
		Assert.Equal (10, PlayerPositionManager.currentLevel);
	}
}
