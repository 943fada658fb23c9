/*
 * Pressing Trigger1 starts a coroutine that stamps lastAttackTime, throttled by AttackRate.
 */
using UnityEngine;
using System.Collections;

public class SwordAtack : MonoBehaviour {
	public float AttackRate;
	private float lastAttackTime = -1f;
	
	void Update () {
				if (Input.GetButtonDown("Trigger1")) {
						StartCoroutine(Attack());
				}
		}
		
		private IEnumerator Attack () {
				// With AttackRate 2, another stamp needs over 0.5 seconds.
				if (Time.time > lastAttackTime + 1f / AttackRate) {
						lastAttackTime = Time.time;
				}

				yield return null;
		}
}
