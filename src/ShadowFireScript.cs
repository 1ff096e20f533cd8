/*
 * Pulses the object's green tint every frame and, when ShadowFireDie is called, plays a death
 * animation, disables its 2D collider, then deactivates the object after DeathTime seconds.
 */
using UnityEngine;
using System.Collections;

public class ShadowFireScript : MonoBehaviour 
{
	private Animator anim;
	public bool isDie = false;
	public float DeathTime = 0.75f;

	void Start () {
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	private float ChangeGreenTime = 0;
	void Update () {
		ChangeGreenTime += 5f*Time.deltaTime;

		// Green swings between 0.07 and 0.43, one cycle about every 1.26 seconds, since the phase
		// grows by 5 per second.
		float ShadowHue = 0.18f*Mathf.Sin(ChangeGreenTime) + 0.25f;
		renderer.material.color = new Color(1,ShadowHue,1,1);
		if(isDie == true){
			renderer.material.color = new Color(1,1,1,1);
		}
	}

	public void ShadowFireDie() {
		StartCoroutine("WaitingDeathTime");
	}
	IEnumerator WaitingDeathTime() {
		anim.Play("shadowfiredie");
		collider2D.enabled = false;
		yield return new WaitForSeconds(DeathTime);
		gameObject.SetActive(false);
	}
}
