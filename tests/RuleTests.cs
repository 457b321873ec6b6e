/*
 * Pins down the edge cases the jobs rely on: position clamping at both extremes, which names a
 * rocket or the BlackHawk reacts to, and the roll value that lets an enemy fire.
 */
using UnityEngine;
using Xunit;
using static JobTests;

/// <summary>The rules the jobs rest on: the boxes, the name lists and the missile roll.</summary>
public class RuleTests {

	[Fact]
	public void EachCraftIsClampedIntoItsBox() {
		Host.Load(1);
		var helli = Find("Helicopter").transform;
		var hawk = Find("BlackHawk").transform;
		var enemy = Find("Enemy1").transform;
		// All three start far outside on the low side; after one frame each sits on the edge
		// values asserted below, compared as exact floats.
		helli.position = hawk.position = new Vector3(-500, 0, -5);
		enemy.position = new Vector3(-500, -10, 100);
		Play("");
		Assert.Equal(new Vector3(-146.37f, 1.6096f, 0.258f), helli.position);
		Assert.Equal(new Vector3(-146.3722f, 1.6096f, 0.258f), hawk.position);
		Assert.Equal((-146.3722f, 2.6096f), (enemy.position.x, enemy.position.y));
		helli.position = hawk.position = enemy.position = new Vector3(500, 100, 3000);
		Play("");
		Assert.Equal(new Vector3(200.04f, 80.003f, 2000.7703f), helli.position);
		Assert.Equal(new Vector3(200.04f, 80.003f, 2000.7703f), hawk.position);
		Assert.Equal((200.04f, 40.003f), (enemy.position.x, enemy.position.y));
	}

	[Fact]
	public void RocketHitsFollowTheNameLists() {
		Host.Load(1);
		// Bare objects with no scripts; the prefab also named projectile is kept out of the scene,
		// so Find returns this one.
		new GameObject("Enemy4");
		new GameObject("projectile");
		Play("down:Fire1 down:Fire2", "hit:projectile(Clone):Enemy4 hit:projectile(Clone):projectile");
		Assert.NotNull(Find("Enemy4"));
		Assert.NotNull(Find("projectile"));
		Assert.Empty(All("Explosion(Clone)"));
		Assert.Empty(All("Explosion1(Clone)"));
		var struck = Find("projectile1(Clone)");
		// Only a listed name counts: this hit removes the struck rocket and spawns Explosion1, not
		// Explosion.
		Play("hit:projectile(Clone):projectile1(Clone)");
		Assert.DoesNotContain(struck, GameObject.scene);
		Assert.Single(All("Explosion1(Clone)"));
		Assert.Empty(All("Explosion(Clone)"));
	}

	[Fact]
	public void BlackHawkIgnoresAnyNameButWeapon() {
		Host.Load(1);
		Assert.DoesNotContain("Rocket hit", Play("hit:BlackHawk:weapon1"));
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(Find("weapon1"));
		Assert.Empty(All("Explosion(Clone)"));
	}

	[Fact]
	public void EnemyFiresOnARollOfEightOnly() {
		Host.Load(1);
		var enemy = Script<enemyPE>("Enemy1");
		// Called directly, outside any frame, with the roll set by hand so the outcome is fixed.
		enemy.xse = enemy.transform;
		enemy.fireRoll = 7;
		enemy.fireMissile();
		Assert.Null(Find("weapon1(Clone)"));
		enemy.fireRoll = 8;
		enemy.fireMissile();
		Assert.NotNull(Find("weapon1(Clone)"));
	}
}
