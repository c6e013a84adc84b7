/*
 * Flies an eagle at 10 units per second toward the object named EagleTarget1 and removes it when
 * it enters that target's trigger. A bullet collision plays the hit sound and the fall animation
 * and stops the scripted movement. It then enables gravity on a non-kinematic body so physics
 * takes over, retags the eagle DeadBird2 and removes its collider.
 */
using UnityEngine;

public class EagleMovement : MonoBehaviour {

	GameObject EagleTarget1;

	public AudioClip hitSound;
	
	GameObject EagleTarget2;
	
	public bool check2=false;
	
	
	private float speed = 10;
	public bool shouldMove = true;

	// Use this for initialization
	void Start () {

		transform.tag = "enemy";

		EagleTarget1 = GameObject.Find ("EagleTarget1");


	}
	
	// Update is called once per frame
	void Update () {



		if (shouldMove == true) {
			
			float step = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, EagleTarget1.transform.position, step);
		}

	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "EagleTarget1") {
			
			Destroy (this.gameObject);
		}
		
	}
	

	void OnCollisionEnter(Collision collision) {
		
		if (collision.gameObject.tag =="Bullet") {
			
			audio.PlayOneShot(hitSound);
			
			animation.Play("deathGoToFallPrey", PlayMode.StopAll);
			rigidbody.useGravity=true;
			rigidbody.isKinematic=false;
			shouldMove=false;
			transform.tag = "DeadBird2";
		
			Destroy(gameObject.collider);
			
			
			
		}
		
	
	}
	
	
	
}
