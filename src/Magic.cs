/*
 * Gives the spawn point for magic: the caster's own position.
 */
using UnityEngine;

public class Magic : MonoBehaviour {

	public Vector2 getSpawnPoint (Transform caster) {
		return caster.position;
	}
}
