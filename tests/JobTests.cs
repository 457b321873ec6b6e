/*
 * Drives the game through the host's own Load and Frame, one input line per frame of 0.5 s, and
 * checks positions, velocities, scene membership, the level and the printed text. The scene, the
 * input tables, Time.time and Application's flags are all static and shared, which is why parallel
 * runs are switched off and each test begins with Host.Load; Time.time is never reset, so every
 * delay counts from the time at loading.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each job as the player drives it through the start's own levels and frames.</summary>
public class JobTests {

	/// <summary>Plays the lines as frames and returns what was printed.</summary>
	internal static string Play(params string[] lines) {
		// A fresh writer per call, so the returned text holds only what these frames printed;
		// standard output stays pointed at it afterwards.
		var output = new StringWriter();
		Console.SetOut(output);
		foreach (var line in lines) Host.Frame(line);
		return output.ToString();
	}

	internal static GameObject Find(string name) => GameObject.Find(name);
	internal static T Script<T>(string name) where T : Component => (T)Find(name).GetComponent(typeof(T));
	internal static GameObject[] All(string name) => GameObject.scene.Where(g => g.name == name).ToArray();

	[Fact]
	public void StartMenuDrawsInstructionsStartsAndExits() {
		Host.Load(0);
		// quitRequested survives from earlier tests, because neither Load nor Frame clears it.
		Application.quitRequested = false;
		Assert.Contains("Label: Instructions:", Play("click:Main_Menu"));
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(Application.quitRequested);
		// The level request is applied at the end of this same frame, so loadedLevel is already 1
		// afterwards.
		Play("click:Start_Game");
		Assert.Equal(1, Application.loadedLevel);
		Host.Load(0);
		Play("click:Exit");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void TouchButtonStartsReleasedAndFollowsPressReleaseAndSlideOff() {
		Host.Load(1);
		var up = Script<Buttons>("Up");
		Assert.False(up.button_Touch);
		Play("down:Up");
		Assert.True(up.button_Touch);
		Play("up:Up");
		Assert.False(up.button_Touch);
		Play("down:Up");
		Assert.True(up.button_Touch);
		Play("exit:Up");
		Assert.False(up.button_Touch);
	}

	[Fact]
	public void TouchFlightStepsPerHeldButtonAndOppositesCancel() {
		Host.Load(1);
		Play("");
		Assert.Equal(new Vector3(0, 10, 10), Find("Helicopter").transform.position);
		Play("down:Up down:Down");
		Assert.Equal(new Vector3(0, 10, 10), Find("Helicopter").transform.position);
		// Touch buttons keep their state across lines until an up or exit word, so Up is still
		// held here next to Right and TakeOff while Down is released.
		Play("up:Down down:Right down:TakeOff");
		Assert.Equal(new Vector3(1, 11, 9), Find("Helicopter").transform.position);
	}

	[Fact]
	public void TouchFireSpawnsPushedShotsRemovedAfterOneSecond() {
		Host.Load(1);
		Play("");
		Assert.Empty(All("projectile(Clone)"));
		Assert.Empty(All("projectile1(Clone)"));
		Play("down:Fire1");
		var shot = All("projectile(Clone)").Single();
		Assert.Empty(All("projectile1(Clone)"));
		Assert.Equal(new Vector3(0, 400, 0), shot.rigidbody.velocity);
		// Consistent with a spawn at the helicopter's (0, 10, 10), moved by the host in the same
		// frame by velocity times 0.5 s: 10 + 400 * 0.5 = 210.
		Assert.Equal(new Vector3(0, 210, 10), shot.transform.position);
		Play("up:Fire1 down:Fire2");
		Assert.Equal(new Vector3(0, 600, 0), All("projectile1(Clone)").Single().rigidbody.velocity);
		Assert.Empty(All("projectile(Clone)"));
	}

	[Fact]
	public void MainMenuButtonInFlightLoadsTheMenu() {
		Host.Load(1);
		Play("click:Main_Menu");
		Assert.Equal(0, Application.loadedLevel);
		Assert.NotNull(Script<MainMenuu>("Menu"));
	}

	[Fact]
	public void EnemyRemovesItsMissileThreeSecondsLater() {
		Host.Load(1);
		var missile = Find("weapon1");
		// Five frames reach 2.5 s after loading, short of three; the sixth reaches 3 s and the
		// host removes it.
		Play("", "", "", "", "");
		Assert.Contains(missile, GameObject.scene);
		Play("");
		Assert.DoesNotContain(missile, GameObject.scene);
	}

	[Fact]
	public void RandomEnemyStepsAndFiresMissilesRemovedAfterTwoSeconds() {
		Host.Load(1);
		var enemy = Find("Enemy1").transform;
		var start = enemy.position;
		GameObject missile = null;
		// Firing is random, so frames are played until a clone appears; the bound ends a failing
		// run instead of looping forever.
		for (var i = 0; i < 2000 && missile == null; i++) {
			Play("");
			missile = Find("weapon1(Clone)");
		}
		Assert.Equal(new Vector3(0, 200, 0), missile.rigidbody.velocity);
		// Fired at some time T, the missile has seen T + 1.5 after these two frames; the next
		// frame reaches T + 2.
		Play("", "");
		Assert.Contains(missile, GameObject.scene);
		Play("");
		Assert.DoesNotContain(missile, GameObject.scene);
		for (var i = 0; i < 2000 && enemy.position.Equals(start); i++) Play("");
		Assert.NotEqual(start, enemy.position);
		var y = enemy.position.y;
		for (var i = 0; i < 2000 && enemy.position.y >= y; i++) {
			y = enemy.position.y;
			Play("");
		}
		Assert.True(enemy.position.y < y, "the enemy never stepped down");
	}

	[Fact]
	public void ArrowKeysMoveTheBlackHawkByWholeSteps() {
		Host.Load(1);
		Play("Horizontal=-1");
		Assert.Equal(new Vector3(19, 10, 10), Find("BlackHawk").transform.position);
		// Axis values are cleared every frame, so Horizontal does not repeat here and x stays at
		// 19.
		Play("Vertical=1");
		Assert.Equal(new Vector3(19, 11, 11), Find("BlackHawk").transform.position);
	}

	[Fact]
	public void FireKeysLaunchRocketsAlongForward() {
		Host.Load(1);
		Play("Fire1");
		var rocket = All("projectile(Clone)").Single();
		Assert.Equal(new Vector3(0, 0, 400), rocket.rigidbody.velocity);
		// From the BlackHawk at (20, 10, 10): z = 10 + 400 * 0.5 = 210.
		Assert.Equal(new Vector3(20, 10, 210), rocket.transform.position);
		Play("Fire2");
		Assert.Equal(new Vector3(0, 0, 600), All("projectile1(Clone)").Single().rigidbody.velocity);
		Assert.DoesNotContain(rocket, GameObject.scene);
	}

	[Fact]
	public void RocketStrikingAListedEnemyExplodesAndRemovesIt() {
		Host.Load(1);
		// The hit word goes to the first object named projectile(Clone), the rocket fired on the
		// line before.
		Play("down:Fire1", "hit:projectile(Clone):Enemy1");
		Assert.Null(Find("Enemy1"));
		var explosion = Find("Explosion(Clone)");
		Play("", "");
		Assert.Contains(explosion, GameObject.scene);
		Play("");
		Assert.DoesNotContain(explosion, GameObject.scene);
	}

	[Fact]
	public void WeaponStrikingTheBlackHawkCountsAndReloadsTheMenu() {
		Host.Load(1);
		// The hit frame prints the message and the count, and the menu loads at that frame's end.
		Assert.Contains("Rocket hit Black Hawk\n1\n", Play("hit:BlackHawk:weapon"));
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void BillboardTurnsToFaceTheCameraEveryFrame() {
		Host.Load(1);
		Play("");
		// Billboard at (0, 5, 50) looking at the camera at (0, 5, 0): direction (0, 0, -50),
		// normalized to (0, 0, -1).
		Assert.Equal(new Vector3(0, 0, -1), Find("Billboard").transform.forward);
		Find("Main Camera").transform.position = new Vector3(50, 5, 50);
		// With the camera at (50, 5, 50) the direction is (50, 0, 0), so forward becomes (1, 0,
		// 0).
		Play("");
		Assert.Equal(new Vector3(1, 0, 0), Find("Billboard").transform.forward);
	}
}
