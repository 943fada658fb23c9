/*
 * Posts WinLevel and logs when a Player-tagged collider enters this 2D trigger.
 */
using UnityEngine;

public class WinTrigger : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.tag =="Player")
		{
			NotificationCenter.DefaultCenter().PostNotification(this,"WinLevel");
			Debug.Log("win trigger");
		}
	}
}
