/*
 * Builds a three-object scene and drives it through the stub engine's Frame loop, then logs the
 * outcome. Two 0.02 s frames run Start and Update. A direct collision with Ollie and a
 * ShadowFireDie call follow, and then one 1 s frame lets time-based waits finish.
 */
using UnityEngine;

public static class Program {
	public static GameObject ollie, enemy, shadowFire;

	public static void Scene () {
		ollie = new GameObject { tag = "Player" };
		ollie.AddComponent<PlayerControllerScript>().HitPoint = 3;
		enemy = new GameObject();
		enemy.AddComponent<Collider2D>();
		enemy.AddComponent<SuperFun>().player = ollie;
		shadowFire = new GameObject();
		shadowFire.AddComponent<Renderer>();
		shadowFire.AddComponent<Collider2D>();
		shadowFire.AddComponent<Animator>();
		shadowFire.AddComponent<ShadowFireScript>();
	}

	static void Main () {
		Scene();
		// Only these two behaviours are ticked, so Ollie's PlayerControllerScript never receives
		// Start or Update.
		MonoBehaviour[] scripts = { enemy.GetComponent<SuperFun>(), shadowFire.GetComponent<ShadowFireScript>() };
		MonoBehaviour.Frame(0.02f, scripts);
		MonoBehaviour.Frame(0.02f, scripts);
		// The collision handler is invoked by name, since the stub has no physics to raise it.
		scripts[0].SendMessage("OnCollisionEnter2D", new Collision2D(ollie));
		scripts[1].SendMessage("ShadowFireDie");
		MonoBehaviour.Frame(1f, scripts);
		Debug.Log("Ollie's hit points: " + ollie.GetComponent<PlayerControllerScript>().HitPoint + ", shadow fire active: " + shadowFire.activeSelf);
	}
}
