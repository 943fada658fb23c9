/*
 * Tracks facing from the horizontal axis; zero input keeps the previous facing.
 */
using UnityEngine;

public class ForceMovement : MonoBehaviour {

	public bool facingRight = true;

	void Update () {
		float h = Input.GetAxisRaw("Horizontal");
		if (h > 0)
			facingRight = true;
		else if (h < 0)
			facingRight = false;
	}
}
