/*
 * Checks the example scene through the stub engine: enemy spawn and flight toward Ollie, collision
 * damage, and the shadow fire's colour pulse and death. Each test first calls Scene to rebuild
 * fresh objects, then drives Start and Update with chosen Frame steps.
 */
using UnityEngine;
using Xunit;
using static Program;
using static UnityEngine.MonoBehaviour;

public class GameTests {
	[Fact]
	public void EnemySpawnsOnAnEdgeAndFliesAtOllieGrowingThenShrinking () {
		Scene();
		var superFun = enemy.GetComponent<SuperFun>();
		// A zero-length frame runs Start and a first Update while the stub clock stays put.
		Frame(0, superFun);
		Vector3 spawn = enemy.transform.position, toOllie = ollie.transform.position - spawn;
		Assert.True(System.Math.Abs(spawn.x) == 8 || System.Math.Abs(spawn.y) == 5);
		// This is the time needed to cover the spawn-to-Ollie distance. For example, 10 units at
		// speed 5 gives 2, so the next call is Frame(1), which should reach the midpoint.
		float period = toOllie.magnitude / superFun.speed;
		Frame(period / 2, superFun);
		Assert.Equal(0, (spawn + toOllie * 0.5f - enemy.transform.position).magnitude, 0.01f);
		Assert.Equal(0.7, enemy.transform.localScale.x, 3);
		Frame(period, superFun);
		Frame(period, superFun);
		// After two further whole periods, the x scale reads 0.7 again.
		Assert.Equal(0.7, enemy.transform.localScale.x, 3);
	}

	[Fact]
	public void EnemyHurtsOnlyOllie () {
		Scene();
		var superFun = enemy.GetComponent<SuperFun>();
		var player = ollie.GetComponent<PlayerControllerScript>();
		player.IsOllieAttack = player.IsOllieRun = true;
		superFun.SendMessage("OnCollisionEnter2D", new Collision2D(new GameObject()));
		Assert.True(player.HitPoint == 3 && superFun.collider2D.enabled);
		superFun.SendMessage("OnCollisionEnter2D", new Collision2D(ollie));
		Assert.True(player.HitPoint == 2 && player.IsOllieHurt && !player.IsOllieAttack && !player.IsOllieRun);
		Assert.False(superFun.collider2D.enabled);
	}

	[Fact]
	public void ShadowFirePulsesThenDiesAfterDeathTime () {
		Scene();
		var fire = shadowFire.GetComponent<ShadowFireScript>();
		// A second script on the same object is ticked before the tested one in every frame.
		var other = shadowFire.AddComponent<ShadowFireScript>();
		for (int i = 0; i < 20; i++) {
			Frame(0.1f, other, fire);
			Assert.InRange(fire.renderer.material.color.g, 0.07f, 0.43f);
		}
		Assert.Equal(0.152, fire.renderer.material.color.g, 3);
		fire.ShadowFireDie();
		Assert.True(fire.GetComponent<Animator>().state == "shadowfiredie" && !fire.collider2D.enabled);
		fire.isDie = true;
		Frame(0.5f, fire);
		Assert.True(fire.renderer.material.color == new Color(1, 1, 1, 1) && shadowFire.activeSelf);
		Frame(0.5f, fire);
		Assert.False(shadowFire.activeSelf);
	}
}
