/*
 * Drives the train-selection, level-selection and start-menu scenes with typed commands, then
 * checks saved PlayerPrefs, active objects and the loaded scene. Each test gets Play's constructor
 * first, so it starts with empty prefs, level 0, unpaused time and no ad result set. Screen
 * returns the show line of an active object by name, so a null assert means that object is
 * inactive or absent.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuTests : Play {

	[Fact]
	public void BrowseTrains () {
		// One moveRight from the default vehicle 0 selects 1; the asserts pair vehicle n with
		// description n and camera n+1.
		Type ("scene trainSelection", "click moveRight", "click nameTrain");
		Assert.Equal (1, PlayerPrefs.GetInt ("selectedVehicle"));
		Assert.NotNull (Screen ("description1"));
		Assert.Null (Screen ("description0"));
		Assert.NotNull (Screen ("camera2"));
		Assert.Null (Screen ("camera1"));
		Assert.Equal ("trainName text \"DECCAN ODYSSEY\"", Screen ("trainName"));
	}

	[Fact]
	public void BrowsingWrapsAroundBothWays () {
		// moveLeft from vehicle 0 wraps to 2, and moveRight from 2 wraps back to 0, so 2 is the
		// last index here.
		Type ("scene trainSelection", "click moveLeft");
		Assert.Equal (2, PlayerPrefs.GetInt ("selectedVehicle"));
		Assert.NotNull (Screen ("camera3"));
		Type ("click moveRight");
		Assert.Equal (0, PlayerPrefs.GetInt ("selectedVehicle"));
		Assert.NotNull (Screen ("description0"));
	}

	[Fact]
	public void ChooseTrain () {
		Type ("scene trainSelection", "click moveRight", "click moveRight", "click vehiclesSelection");
		Assert.Equal (2, PlayerPrefs.GetInt ("selectedVehicle"));
		// Engine.scenes indexed by Application.loadedLevel gives the name of the scene that was
		// loaded.
		Assert.Equal ("levelSelection", Engine.scenes [Application.loadedLevel].name);
		// The scene is reopened before clicking backToMain, because choosing a train has already
		// left it; backToMain should load scene index 0.
		Type ("scene trainSelection", "click backToMain");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void UnlockTrainWithRewardedAd () {
		Type ("scene trainSelection");
		// With fresh prefs, colour9 starts out not interactable.
		Assert.StartsWith ("colour9 interactable False", Screen ("colour9"));
		// Vehicle 1 is still locked, so its buy button shows; the unlock is saved under the key
		// train2.
		Type ("click moveRight", "click watchAdToUnlock train2");
		Assert.NotNull (Screen ("buyButton"));
		Assert.NotNull (Screen ("watchAdDialog"));
		Type ("click hideWatchAd");
		Assert.Null (Screen ("watchAdDialog"));
		// A Finished test result sets train2 to 1 and hides the buy button.
		Advertisement.testResult = ShowResult.Finished;
		Type ("click ShowRewardedVideo");
		Assert.Equal (1, PlayerPrefs.GetInt ("train2"));
		Assert.Null (Screen ("buyButton"));
	}

	[Fact]
	public void BuyButtonShowsOnlyForALockedTrain () {
		// With train3 already saved as unlocked, only vehicle 1 (locked train2) shows the buy
		// button as the selection moves 0, 1, 2.
		PlayerPrefs.SetInt ("train3", 1);
		Type ("scene trainSelection");
		Assert.Null (Screen ("buyButton"));
		Type ("click moveRight");
		Assert.NotNull (Screen ("buyButton"));
		Type ("click moveRight");
		Assert.Null (Screen ("buyButton"));
	}

	[Fact]
	public void NoAdReadyShowsNoInternetUntilHidden () {
		// Play's constructor leaves testResult null; with that, ShowRewardedVideo opens
		// noInternetPanel and unlocks nothing.
		Type ("scene trainSelection", "click moveLeft", "click watchAdToUnlock train3", "click ShowRewardedVideo");
		Assert.NotNull (Screen ("noInternetPanel"));
		Assert.Equal (0, PlayerPrefs.GetInt ("train3"));
		Type ("click hideNotInternet");
		Assert.Null (Screen ("noInternetPanel"));
		Assert.Null (Screen ("watchAdDialog"));
	}

	[Fact]
	public void OnlyAFinishedAdUnlocks () {
		// A Skipped result leaves train3 at 0, and a later Finished result unlocks only the
		// selected train3, leaving train2 untouched.
		Advertisement.testResult = ShowResult.Skipped;
		Type ("scene trainSelection", "click moveLeft", "click ShowRewardedVideo");
		Assert.Equal (0, PlayerPrefs.GetInt ("train3"));
		Advertisement.testResult = ShowResult.Finished;
		Type ("click ShowRewardedVideo");
		Assert.Equal (1, PlayerPrefs.GetInt ("train3"));
		Assert.Equal (0, PlayerPrefs.GetInt ("train2"));
	}

	[Fact]
	public void ChooseLevel () {
		// Console output is captured so that the ad call can be checked by its printed name.
		var log = new StringWriter ();
		Console.SetOut (log);
		// Starting from level 9, two moveLeft clicks put the scroll at 0.5, and three moveRight
		// clicks bring it back to 0.
		PlayerPositionManager.currentLevel = 9;
		Type ("scene levelSelection", "click moveLeft", "click moveLeft");
		Assert.Contains ("Kaizen.ShowAds", log.ToString ());
		Assert.NotNull (Screen ("goodLuckPanel"));
		Assert.Equal ("levelScroll value 0.5", Screen ("levelScroll"));
		Type ("click moveRight", "click moveRight", "click moveRight");
		Assert.Equal ("levelScroll value 0", Screen ("levelScroll"));
		// startLevel 3 stores the level number and loads the loading scene.
		Type ("click startLevel 3");
		Assert.Equal (3, PlayerPositionManager.currentLevel);
		Assert.Equal ("loading", Engine.scenes [Application.loadedLevel].name);
		Type ("scene levelSelection", "click backToMain");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void LevelButtonLockedWithoutItsKey () {
		// With only levelThere saved, level2 stays locked with one child on its button, while
		// level3 is open with none.
		PlayerPrefs.SetInt ("levelThere", 1);
		Type ("scene levelSelection");
		Assert.Equal ("level2 interactable False", Screen ("level2"));
		Assert.Equal (1, Find<LevelLockManager> ().buttons [0].transform.childCount);
		Assert.Equal ("level3 interactable True", Screen ("level3"));
		Assert.Equal (0, Find<LevelLockManager> ().buttons [1].transform.childCount);
		Assert.Null (Screen ("goodLuckPanel"));
	}

	[Fact]
	public void StartMenuTrainRunsInALoop () {
		Type ("scene startMenu");
		var train = GameObject.FindGameObjectWithTag ("dummyTrain").transform;
		float farthest = train.position.z;
		// One frame is stepped at a time for at most 400 frames, stopping as soon as z drops below
		// its highest value. The loop ends when the train jumps back, so a peak above 20 and a
		// current z below -20 show a wrap.
		for (int frame = 0; frame < 400 && train.position.z >= farthest; frame++) {
			farthest = train.position.z;
			Type ("run 1");
		}
		Assert.True (farthest > 20);
		Assert.True (train.position.z < -20);
	}
}
