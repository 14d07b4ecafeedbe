// What a player does in Ride01, through the scene that the example builds and the stand-in's frames
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class Ride01Tests : IDisposable {
	static GameVariables game => Ride01.game;
	static int Score => game.GetComponent<scoreDisplay>().score;

	public Ride01Tests () {
		PlayerPrefs.file = Path.Combine(Path.GetTempPath(), "Ride01Tests-" + Guid.NewGuid() + ".txt");
		Ride01.Start();
	}

	public void Dispose () {
		File.Delete(PlayerPrefs.file);
	}

	static void Play (params string[] lines) {
		foreach (string line in lines)
			Ride01.Input(line);
	}

	[Fact]
	public void Start_ShowsTheMenuWithTimeStopped () {
		Play("60");
		Assert.True(game.MainCanvas.enabled);
		Assert.False(game.UiCanv.enabled);
		Assert.False(game.GetComponent<pause>().pauseInterface.enabled);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, game.mainMacchina.transform.position.x);
	}

	[Theory]
	[InlineData("car", "theCar")]
	[InlineData("bike", "theBike")]
	[InlineData("motorbike", "theMotorbike")]
	[InlineData("man", "theMan")]
	public void Choosing_StartsTheRideAndEverythingFollowsTheChosenOne (string choice, string chosenTag) {
		Play(choice);
		Assert.False(game.MainCanvas.enabled);
		Assert.True(game.UiCanv.enabled);
		SmoothCamera2D camera = game.myCamera.GetComponent<SmoothCamera2D>();
		GameObject chosen = camera.mainTarget;
		Assert.Equal(chosenTag, chosen.tag);
		Assert.Same(chosen.transform, camera.target.parent);
		Assert.Same(chosen.GetComponent<Animator>(), game.GetComponent<mainCharatcherSpeed>().anim);
		Assert.True(chosen.GetComponent<yDirectionCamera>().enabled);
		Assert.Equal(chosenTag, game.stop04.GetComponent<stop>().mainChar);
		Assert.Equal(chosenTag, game.walkEnd.GetComponent<manScoreUp>().mainChar);
		foreach (GameObject body in new[] { game.macchina, game.bici, game.moto, game.uomo }) {
			bool own = body.transform.parent == chosen.transform;
			Assert.NotEqual(own, body.GetComponent<collision>().enabled);
			if (!own)
				Assert.Equal(choice, body.GetComponent<collision>().mainChar);
		}
		foreach (GameObject zone in new[] { game.AutoStopmacchina, game.AutoStopbici, game.AutoStopmoto, game.AutoStopuomo }) {
			bool own = zone.transform.parent == chosen.transform;
			Assert.NotEqual(own, zone.GetComponent<BoxCollider2D>().enabled);
			if (!own && zone.GetComponent<carSpeed>() != null)
				Assert.Equal(choice, zone.GetComponent<carSpeed>().mainCharName);
		}
		float start = chosen.transform.position.x;
		Play("60");
		Assert.True(chosen.transform.position.x > start + 0.3f);
	}

	[Fact]
	public void SpeedButtons_RaiseTheSpeedTo13AndLowerItTo0 () {
		Play("car", "up", "10");
		Assert.InRange(game.mainMacchina.GetComponent<Animator>().speed, 1.05f, 1.15f);
		Play("100");
		Assert.Equal(1.3f, game.mainMacchina.GetComponent<Animator>().speed);
		Play("release", "down", "200");
		Assert.Equal(0, game.mainMacchina.GetComponent<Animator>().speed);
	}

	[Fact]
	public void Cameras_FollowTheChosenOneLookingAheadAndTheOneTheyName () {
		Play("car", "down", "200");
		Vector3 car = game.mainMacchina.transform.position;
		Assert.Equal(car.x + 1.5f, game.myCamera.transform.position.x, 0.05f);
		game.mainMacchina.GetComponent<yDirectionCamera>().isFacingNord = true;
		Play("100");
		Assert.Equal(car.y + 1.5f, game.myCamera.transform.position.y, 0.05f);
		Transform minimap = Engine.objects.Find(o => o.GetComponent<cameraFollow>() != null).transform;
		Assert.Equal(game.bici.transform.position.x, minimap.position.x);
		Assert.Equal(-10, minimap.position.z);
	}

	[Fact]
	public void RoadUserBehind_StopsWhileTheChosenOneIsInItsZoneThenSpeedsBackUp () {
		Play("car", "60", "down", "100");
		Assert.Equal(0, game.mainBici.GetComponent<Animator>().speed);
		Assert.True(game.mainBici.transform.position.x < game.mainMacchina.transform.position.x - 1);
		Play("release", "up", "200");
		Assert.Equal(1, game.mainBici.GetComponent<Animator>().speed);
	}

	[Fact]
	public void RunningIntoAnother_StopsTimeAndShowsTheLostCanvas () {
		Play("car", "60", "down", "100", "release", "up", "200");
		collision crash = game.uomo.GetComponent<collision>();
		Assert.Equal(0, Time.timeScale);
		Assert.True(crash.lostCanv.enabled);
		Assert.False(game.UiCanv.enabled);
		Assert.Equal("You crashed! \n Your score was: 2", crash.lostTitle.text);
	}

	[Fact]
	public void StopZone_ScoresStoppingAndPenalisesPassing () {
		Play("car", "160");
		Assert.Equal(-1, Score);
		Ride01.Start();
		Play("car", "60", "down", "100");
		Assert.Equal(1, Score);
		Play("release", "up", "100");
		Assert.Equal(1, Score);
	}

	[Fact]
	public void Crossing_ScoresLeavingItsStartAndItsEnd () {
		Play("car", "160");
		Assert.Equal(-1, Score);
		Play("20");
		Assert.Equal(0, Score);
		Play("10");
		Assert.Equal(1, Score);
	}

	[Fact]
	public void ScoreText_StartsFromTheSavedTotal () {
		PlayerPrefs.SetInt("Total_Score", 5);
		Ride01.Start();
		Assert.Equal("Score: 5", game.GetComponent<scoreDisplay>().scoreText.text);
	}

	[Fact]
	public void Pause_StopsTimeAndResumeGoesBack () {
		Play("car", "pause", "60");
		Assert.Equal(0, Time.timeScale);
		Assert.True(game.GetComponent<pause>().pauseInterface.enabled);
		Assert.False(game.UiCanv.enabled);
		Assert.Equal(0, game.mainMacchina.transform.position.x);
		Play("resume", "60");
		Assert.True(game.UiCanv.enabled);
		Assert.Equal(2, game.mainMacchina.transform.position.x, 0.01f);
	}

	[Fact]
	public void Restart_BuildsTheSceneAgainWithTheScoreCarried () {
		Play("car", "60", "down", "100", "restart");
		Assert.True(game.MainCanvas.enabled);
		Assert.Equal(0, game.mainMacchina.transform.position.x);
		Assert.Equal("Score: 1", game.GetComponent<scoreDisplay>().scoreText.text);
	}

	[Fact]
	public void Exit_SavesTheTotalAndEnds () {
		bool ended = false;
		Action end = () => ended = true;
		Application.quitting += end;
		Play("car", "60", "down", "100", "exit");
		Application.quitting -= end;
		Assert.True(ended);
		Ride01.Start();
		Assert.Equal("Score: 1", game.GetComponent<scoreDisplay>().scoreText.text);
	}
}
