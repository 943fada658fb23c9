/*
 * Each frame Fire reads the X key and calls Shoot, which casts a 2D ray from the FirePoint child
 * toward the EndPoint child, up to 4.5 units on whatToHit layers, and draws debug lines.
 */
using UnityEngine;

public class Weapon : MonoBehaviour {

		public enum weapon{
			sword,
			gun
		}
		public Weapon.weapon selectWeapon;

		public GameObject sword;
		public GameObject gun;


		public float damage = 10f;
		public float fireRate;
		public LayerMask whatToHit;

		float timeToFire;
		Transform firePoint;
		Transform endFire;

		void Start(){
				firePoint = transform.FindChild ("FirePoint");
				endFire = transform.FindChild ("EndPoint");
				if (firePoint == null) {
						Debug.LogError ("No encontro el firePoint bitch");
				}
		}

		void Update(){
			Fire ();
		}

		void Fire(){
				// A fireRate of zero means one shot per key press; otherwise holding X fires
				// repeatedly.
				if (fireRate == 0) {
						if (Input.GetKeyDown (KeyCode.X)) {
								Shoot ();
						}
				} else {
						if (Input.GetKey (KeyCode.X) && Time.time > timeToFire) {
								// With fireRate 4, the next shot waits 0.25 seconds.
								timeToFire = Time.time + 1 / fireRate;
								Shoot ();
						}
				}
		}

		void Shoot(){
			Vector2 firePointPos = new Vector2 (firePoint.position.x, firePoint.position.y);
			Vector2 endFirePos = new Vector2 (endFire.position.x, endFire.position.y);
			RaycastHit2D hit = Physics2D.Raycast (firePointPos, endFirePos - firePointPos, 4.5f,whatToHit);
			Debug.DrawLine(firePointPos,endFirePos,Color.cyan);
			
			if (hit.collider != null) {
					Debug.DrawLine (firePointPos, hit.point, Color.red);
					
				}
		}
}
