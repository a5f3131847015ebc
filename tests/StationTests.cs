/*
 * Opens level scenes through Play.Level, then drives the train with throttle slides and frame runs
 * to check station boarding, missed stations, oncoming-train spawning and collisions. The two
 * boarding tests share ComeSlowlyIntoTheStation, so both reach the station in the same state.
 * Level reloads the scene, which lets one test try several runs in a row.
 */
using UnityEngine;
using Xunit;

public class StationTests : Play {

	// Full throttle, then slow, so that the train enters the stop station below Velocity 45.
	static void ComeSlowlyIntoTheStation () {
		// The frame counts are tuned so that the train stops inside the station trigger. Changing
		// them can turn a slow entry into a fast one, and then no boarding happens.
		Type ("click ok", "slide 10", "run 300", "slide 1", "run 600");
	}

	[Fact]
	public void StationsBoardPassengersThenFinishTheLevel () {
		Level (0);
		ComeSlowlyIntoTheStation ();
		Assert.NotNull (Screen ("boardingPanel"));
		Assert.Null (Screen ("cameraHolder"));
		Assert.Null (Screen ("trainStubs"));
		// The boarding object is placed at (8, 0, 150).
		Assert.Equal (new Vector3 (8, 0, 150), Find<borePassanger> ().transform.position);
		// After stopping, the destination moves to finishStation and the object tagged destination
		// is removed.
		Type ("slide 0", "run 150");
		Assert.NotNull (Screen ("finishStation"));
		Assert.Equal ("finishStation", Find<allTrainParameterhandler> ().destination.name);
		Assert.Null (GameObject.FindGameObjectWithTag ("destination"));
		// After 100 more frames the passengers are gone and the driving view is back.
		Type ("run 100");
		Assert.Null (GameObject.FindGameObjectWithTag ("passanger"));
		Assert.Null (Screen ("boardingPanel"));
		Assert.NotNull (Screen ("cameraHolder"));
		Assert.NotNull (Screen ("trainStubs"));
		// A second run to the finish opens levelCompleteMenu, with timeScale at 0.
		Type ("slide 10", "run 300", "slide 1", "run 800", "slide 0", "run 300");
		Assert.NotNull (Screen ("levelCompleteMenu"));
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void BoardingEndsOnlyWhenTheLastPassengerIsGone () {
		Level (0);
		ComeSlowlyIntoTheStation ();
		// At 130 frames a passenger-tagged object still exists even though passenger0 is hidden,
		// so the boarding panel stays up.
		Type ("run 130");
		Assert.NotNull (GameObject.FindGameObjectWithTag ("passanger"));
		Assert.Null (Screen ("passenger0"));
		Assert.Null (Screen ("cameraHolder"));
		Assert.NotNull (Screen ("boardingPanel"));
		Type ("run 100");
		Assert.NotNull (Screen ("cameraHolder"));
	}

	[Fact]
	public void AFastEntryDoesNotBoardAndIsMissedAfter10sOnlyWhileFar () {
		Level (0);
		// At full throttle no passengers spawn; the missed menu is absent at 900 frames and shown
		// by 1200.
		Type ("click ok", "slide 10", "run 900");
		Assert.Null (GameObject.FindGameObjectWithTag ("passanger"));
		Assert.Null (Screen ("stationMissedMenu"));
		Type ("run 300");
		Assert.NotNull (Screen ("stationMissedMenu"));
		Assert.Equal (0, Time.timeScale);
		Level (0);
		// A slower slide of 1.5 carries the train past z 160 with no missed menu.
		Type ("click ok", "slide 10", "run 300", "slide 1.5", "run 2000");
		Assert.True (Train ().position.z > 160);
		Assert.Null (Screen ("stationMissedMenu"));
		Level (0);
		var oncoming = GameObject.FindGameObjectWithTag ("dummyTrain").transform;
		// The oncoming train is put just past the station; after it passes below 155, no missed
		// menu appears.
		oncoming.position = new Vector3 (0, 0, 163);
		Type ("click ok", "run 700");
		Assert.True (oncoming.position.z < 155);
		Assert.Null (Screen ("stationMissedMenu"));
	}

	[Fact]
	public void OncomingTrainsSpawnAtTheLevelsPointAtMostEvery5s () {
		Level (4);
		var oncoming = GameObject.FindGameObjectWithTag ("dummyTrain").transform;
		// In level 4, oncoming trains spawn at z 515.
		Assert.Equal (515, oncoming.position.z);
		Type ("click ok", "run 50");
		Assert.True (oncoming.position.z < 515);
		// At z 362 the train is removed within 2 frames, leaving exactly one trackExit object.
		oncoming.position = new Vector3 (0, 0, 362);
		Type ("run 2");
		Assert.Null (GameObject.FindGameObjectWithTag ("dummyTrain"));
		Assert.Single (Engine.objects.FindAll (o => o.name == "trackExit"));
		// No respawn appears within 190 more frames; one appears at 515 by 200.
		Type ("run 190");
		Assert.Null (GameObject.FindGameObjectWithTag ("dummyTrain"));
		Type ("run 10");
		Assert.Equal (515, GameObject.FindGameObjectWithTag ("dummyTrain").transform.position.z, 0);
		Level (2);
		// Level 2 uses spawn point 505.
		Assert.Equal (505, GameObject.FindGameObjectWithTag ("dummyTrain").transform.position.z);
	}

	[Fact]
	public void AnOncomingTrainHitStopsTheTrainAndFailsTheLevelAfter4s () {
		Level (0);
		// Placing the train at 495, near the level's oncoming spawn, makes the collision happen
		// within 30 frames.
		Train ().position = new Vector3 (0, 0, 495);
		Type ("click ok", "slide 10", "run 30");
		float stopped = Train ().position.z;
		Assert.NotNull (Screen ("explosion"));
		Assert.False (Train ().GetComponent<AudioSource> ().enabled);
		// The train stays frozen at its stopped z, and the failed menu is not yet shown after 170
		// frames but is shown by 210.
		Type ("run 170");
		Assert.Equal (stopped, Train ().position.z);
		Assert.Null (Screen ("levelFailedMenu"));
		Type ("run 40");
		Assert.NotNull (Screen ("levelFailedMenu"));
		Assert.Equal (0, Time.timeScale);
	}
}
