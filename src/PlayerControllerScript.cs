/*
 * Plain state holder for the player's hit points and hurt, attack and run flags.
 */
using UnityEngine;

public class PlayerControllerScript : MonoBehaviour {
	public int HitPoint;
	public bool IsOllieHurt;
	public bool IsOllieAttack;
	public bool IsOllieRun;
}
