/*
 * Spawns an enemy at a random screen edge, aims it once at the player's position, and moves it in
 * that fixed direction. Its scale grows over the time needed to cover the starting distance, then
 * shrinks. Touching a Player-tagged object costs that player one hit point and marks it hurt.
 */
using UnityEngine;

public class SuperFun : MonoBehaviour {
	public float speed = 0.015f;
	private Vector3 world;
	public Vector3 MV;
	private bool IsIncrease = true;
	private float RotationDegree;
	private float Period;
	private float DurationTime;
	private float SR;
	public Vector3 MoveVector;
	private Vector3 SpawnPoint;
	public GameObject player;
	private Vector2 velocity;

	// 敵人生成位置
	void Start () {
		DurationTime = 0; 
		float x,y;
		x = 0;
		y = 0;
		// The integer overloads exclude the upper bound, so edge is 0 to 3 and the random
		// coordinates are whole numbers.
		int edge = Random.Range(0,4);
		if (edge == 0) {
			x = -8;
			y = Random.Range (-5, 5);
		} else if (edge == 1) {
			x = 8;
			y = Random.Range (-5, 5);
		} else if (edge == 2) {
			x = Random.Range (-8, 8);
			y = 5;
		} else if (edge == 3) {
			x = Random.Range (-8, 8);
			y = -5;
		}
		SpawnPoint = new Vector3 (x, y, 0);
		transform.position = SpawnPoint;
		MV = player.transform.position - SpawnPoint;
		MV.z = 0;
		// MV becomes unit length and each frame moves speed times deltaTime, so Period is the
		// seconds needed to travel the start distance; 3 units at 0.015 take 200 seconds.
		Period = MV.magnitude / speed;
		velocity = new Vector2 (MV.x, MV.y);
		velocity.Normalize (); 
		MV = new Vector3 (velocity.x, velocity.y, 0);

		RotationDegree = Mathf.Atan2 (MV.y, MV.x) * 180 / 3.14f;
		RotationDegree = RotationDegree + 90;
		transform.eulerAngles = new Vector3 (0, 0, RotationDegree);  
	}
	
	// Update is called once per frame
	void Update () {
		if (DurationTime < Period && IsIncrease == true) {
			DurationTime += Time.deltaTime;
		} else {
			// Once Period is reached, IsIncrease stays false and the timer only counts down.
			IsIncrease = false ;
			DurationTime -= Time.deltaTime;
		}


		transform.position += MV*speed *Time.deltaTime;
		// Scale runs from 0.2 at spawn to 1.2 at Period.
		SR = DurationTime / Period + 0.2f;
		transform.localScale = new Vector3 (SR, SR, 0);

		Debug.Log (SR);
		Debug.Log ("DT");
		Debug.Log (DurationTime);
		Debug.Log ("PT");
		Debug.Log (Period);

	}
	void OnCollisionEnter2D(Collision2D coll){
		if ( coll.gameObject.tag == "Player") {
			coll.gameObject.GetComponent<PlayerControllerScript>().HitPoint -= 1;
			Debug.Log ("I hit you!");
			Debug.Log (coll.gameObject.GetComponent<PlayerControllerScript>().HitPoint);
			
			// Disabling this collider keeps one contact from costing more than one hit point.
			collider2D.enabled = false;
			coll.gameObject.GetComponent<PlayerControllerScript>().IsOllieHurt = true;
			coll.gameObject.GetComponent<PlayerControllerScript>().IsOllieAttack = false;
			coll.gameObject.GetComponent<PlayerControllerScript>().IsOllieRun = false;
			
			Debug.Log ("Collision success!");
		}
	}
}
