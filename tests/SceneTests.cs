/*
 * xUnit tests that build a Scene, feed it the runner's commands, and check the overlay, shown
 * buttons, time scale, requested level, ad count and saved unlocks. The constructor deletes the
 * prefs file, so each test starts with every item locked. Run sends commands in order. Race sends
 * checkpoints 1 to n in order and then one finish command per name.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's time and prefs are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SceneTests {
	public SceneTests() {
		File.Delete("playerprefs.txt");
	}

	static Scene Run(params string[] commands) {
		var scene = new Scene();
		foreach(var command in commands)
			scene.Do(command);
		return scene;
	}

	static Scene Race(int checkpoints, params string[] finishers) {
		return Run(Enumerable.Range(1, checkpoints).Select(n => "checkpoint " + n).Concat(finishers.Select(name => "finish " + name)).ToArray());
	}

	/// <summary>
	/// The image index follows the order built in Scene: 0 pause, 1 game over, 2 level complete, 3
	/// not in the first three.
	/// </summary>
	static void AssertOverlay(Scene scene, int image) {
		Assert.True(scene.menu.image_for_pause_gameOver_GameComplet.enabled);
		Assert.Same(scene.menu.images[image], scene.menu.image_for_pause_gameOver_GameComplet.texture);
	}

	[Fact]
	public void PauseShowsTheMenuAndResumeHidesIt() {
		var scene = Run("pause");
		AssertOverlay(scene, 0);
		Assert.Equal(0.01f, Time.timeScale);
		Assert.Equal("resume retry home", scene.Shown());
		scene.Do("resume");
		Assert.False(scene.menu.image_for_pause_gameOver_GameComplet.enabled);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("pause", scene.Shown());
	}

	[Theory]
	[InlineData("retry", "0", "")]
	[InlineData("home", "firstscene", "resume retry home")]
	[InlineData("next", "Flow", "resume retry home")]
	public void MenuButtonsLoadTheirLevelAtFullSpeed(string button, string level, string shown) {
		var scene = Run("pause", button);
		Assert.Equal(level, Application.levelAsked);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(shown, scene.Shown());
	}

	[Fact]
	public void RoadScrollsWithTime() {
		var scene = Run();
		scene.road.scrollSpeed = 0.5f;
		scene.road.scrollSpeed2 = 0.2f;
		scene.Do("wait 0.1");
		var offset = scene.road.GetComponent<Renderer>().material.mainTextureOffset;
		// Compares against Time.time rather than 0.1 because the clock keeps running across scenes
		// and tests; x follows scrollSpeed2 and y follows scrollSpeed.
		Assert.Equal(Time.time * 0.2f, offset.x);
		Assert.Equal(Time.time * 0.5f, offset.y);
	}

	[Fact]
	public void CheckpointsCountOnlyInOrder() {
		// Trace: 2 is ignored at 0, 1 gives 1, the second 1 and the 3 are ignored, 2 gives 2, and
		// 5 is ignored.
		var scene = Run("checkpoint 2", "checkpoint 1", "checkpoint 1", "checkpoint 3", "checkpoint 2", "checkpoint 5");
		Assert.Equal(2, scene.car.checkPoint_counter);
	}

	[Fact]
	public void FinishLineRanksThePlayer() {
		var scene = Race(5, "Player");
		AssertOverlay(scene, 2);
		Assert.Contains("next", scene.Shown());
		Assert.True(scene.car.GetComponent<Rigidbody>().isKinematic);

		// With the player fourth, the expected overlay is image 3, and every AI car is stopped.
		scene = Race(5, "AI1", "AI2", "AI3", "Player");
		AssertOverlay(scene, 3);
		Assert.All(scene.aiCars, car => Assert.True(car.isKinematic));

		// With only four of five checkpoints, finishing shows no overlay; an AI finishing after
		// the fifth checkpoint shows none either.
		scene = Race(4, "Player");
		Assert.False(scene.menu.image_for_pause_gameOver_GameComplet.enabled);
		scene.Do("checkpoint 5");
		scene.Do("finish AI1");
		Assert.False(scene.menu.image_for_pause_gameOver_GameComplet.enabled);
	}

	[Fact]
	public void WallHitEndsTheGameWithAnAdASecondLater() {
		var scene = Run("wall");
		AssertOverlay(scene, 1);
		Assert.Equal("restart home", scene.Shown());
		// 0.98 s is 49 frames, one short of the one-second delay; the next 0.02 s frame reaches it
		// exactly, since Time adds in decimal.
		scene.Do("wait 0.98");
		Assert.Equal(0, scene.ads.count);
		scene.Do("wait 0.02");
		Assert.Equal(1, scene.ads.count);
	}

	[Fact]
	public void WatchingAVideoUnlocksTheItemShownForGood() {
		var scene = Run("item 1", "watch");
		Assert.Equal(1, scene.ads.count);
		// 39 frames leave the unlock pending; the 40th frame, at 0.8 s, is expected to apply it.
		scene.Do("wait 0.78");
		Assert.True(scene.flow.watchvedio_Button.activeSelf);
		Assert.Equal(new[] { 0, 0, 0, 0 }, scene.flow.locks);
		scene.Do("wait 0.02");
		Assert.False(scene.flow.watchvedio_Button.activeSelf);
		Assert.False(scene.flow.PriceText.enabled);
		Assert.False(scene.flow.Lock.enabled);
		Assert.Equal(new[] { 0, 1, 0, 0 }, scene.flow.locks);
		Assert.Equal(1, PlayerPrefs.GetInt("watchVedio_level1"));
		// A fresh Scene reads the saved pref in Start, so the unlock survives.
		Assert.Equal(new[] { 0, 1, 0, 0 }, Run().flow.locks);
	}
}
