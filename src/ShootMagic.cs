/*
 * Fires a magic projectile when Trigger1 is pressed, at most AttackRate shots per second, spawning
 * a copy of the magic prefab one unit ahead on the side ForceMovement faces and pushing it that
 * way.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class ShootMagic : MonoBehaviour
{
	private float lastFireTime = -1.0f;
	public Magic magic;
	public float AttackRate;
    private ForceMovement Move;

	// Use this for initialization
	void Start ()
	{
        Move = GetComponent<ForceMovement>();
	}
	
	// Update is called once per frame
	void Update ()
	{
        if (Input.GetButtonDown("Trigger1"))
		{
            StartCoroutine(FireMagic());
		}
	}

	IEnumerator FireMagic()
	{
		// Example: AttackRate 2 needs a half-second gap between shots, and a press inside it does
		// nothing; lastFireTime starting at -1 lets the first press fire.
		if (Time.time > lastFireTime + 1/AttackRate)
		{
			ConstantForce2D magicForce = ((GameObject)Instantiate(magic.gameObject, magic.getSpawnPoint(transform) + Vector2.right * (Move.facingRight ? 1 : -1), magic.transform.rotation)).GetComponent<ConstantForce2D>();
			magicForce.force = new Vector2(Move.facingRight ? 10 : -10, 0);
			lastFireTime = Time.time;
		}
		yield return null;
	}
}
