/*
 * Posts PlayerIsDead when a Player-tagged collider enters this 2D trigger, regardless of trapType.
 */
using UnityEngine;

public class Traps : MonoBehaviour {

	public enum traps{
		Spikes,
		Falls,
		Acid
	}

	public Traps.traps trapType;

	void OnTriggerEnter2D(Collider2D Other){

		if (Other.CompareTag ("Player")) {

			NotificationCenter.DefaultCenter().PostNotification(this,"PlayerIsDead");
		
		}
	}
}
