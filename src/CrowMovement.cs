/*
 * Flies a crow at 6 units per second straight toward the object named CrowTarget1 and removes the
 * crow when it enters that target's trigger. A bullet collision stops the scripted flight, plays
 * the hit sound and the fall animation, and hands the body to gravity. It also retags the crow
 * DeadBird2 and strips its collider.
 */
using UnityEngine;

public class CrowMovement : MonoBehaviour {

	GameObject crowTarget1;
	public AudioClip hitSound;
	private float speed;
	public bool shouldMove = true;

	
	// Use this for initialization
	void Start () {
		
		transform.tag = "enemy";
		crowTarget1 = GameObject.Find ("CrowTarget1");
		// Turns the crow 200 degrees about its own up axis once at spawn; MoveTowards sets the
		// path no matter which way it faces, so this only changes facing.
		transform.RotateAround(transform.position,transform.up, 200);
		speed = 6;
		
	}
	
	
	
	
	// Update is called once per frame
	void Update () {
	
		if (shouldMove == true) {
			
			float step = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, crowTarget1.transform.position, step);
		}		
		
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "CrowTarget1") {
			
			Destroy (this.gameObject);
		}
		
	}
	
	
	void OnCollisionEnter(Collision collision) {
		
		if (collision.gameObject.tag =="Bullet") {
			
			audio.PlayOneShot(hitSound);
			
			animation.Play("inAirDeathGoToFall", PlayMode.StopAll);
			rigidbody.useGravity=true;
			rigidbody.isKinematic=false;
			shouldMove=false;
			transform.tag = "DeadBird2";
			// Only the Rigidbody component is removed, five seconds later, so the body falls under
			// gravity until then and the crow object itself stays.
			Destroy(rigidbody,5);
			Destroy(gameObject.collider);
			
			
			
			
		}
		
		
	}
	
	
	
}
