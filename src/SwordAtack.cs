using UnityEngine;
using System.Collections;

public class SwordAtack : MonoBehaviour {
	public float AttackRate;
	private float lastFireTime = -1f;
	
	void Update () {
				if (Input.GetButtonDown("Trigger1")) {
						StartCoroutine(FireMagic());
				}
		}
		
		private IEnumerator FireMagic () {
				// With AttackRate 2, a new attack is accepted at most every 0.5 seconds.
				if (Time.time > lastFireTime + 1f / AttackRate) {
						lastFireTime = Time.time;
				}

				yield return null;
		}
}
