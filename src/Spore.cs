/*
 * Chases the tagged Player once it is within visionDistance, otherwise bobs above its starting
 * height; touching the player destroys the spore and posts PlayerIsDead.
 */
using UnityEngine;

public class Spore : MonoBehaviour {

    public float moveSpeed = 3;
    public float bobSpeed = 3;
    public float bobHeight = 0.5f;
    public float visionDistance = 5;
    public float bobOffset;
    private float bottom;
    private float Distance;
    public GameObject playerObject;

	void Awake()
    {
		playerObject = GameObject.FindGameObjectWithTag("Player");
		bottom = transform.position.y;
	}

	// Update is called once per frame
	void Update ()
    {
        Distance = Vector2.Distance(playerObject.transform.position, this.transform.position);

        // Lerp with moveSpeed times deltaTime closes that fraction of the remaining gap each
        // frame, so the spore slows as it nears.
        if (Distance < visionDistance)
			transform.position = Vector2.Lerp(transform.position, playerObject.transform.position, moveSpeed * Time.deltaTime);
		else
		{
			// The cosine is rescaled to 0..1, keeping newY between bottom and bottom plus
			// bobHeight; bobOffset shifts the phase.
			float newY = bottom + (Mathf.Cos((Time.time + bobOffset) * bobSpeed) + 1) / 2 * bobHeight;
            transform.position = new Vector2(transform.position.x, newY);
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            Destroy(gameObject);
            NotificationCenter.DefaultCenter().PostNotification(this, "PlayerIsDead");
        }
    }
}
