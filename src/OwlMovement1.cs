/*
 * Moves an owl toward the scene object OwlTarget1 and destroys it when it gets there. A hit from a
 * Bullet-tagged object stops it, drops it under gravity and retags it DeadBird3 so the level timer
 * counts it.
 */
using UnityEngine;

public class OwlMovement1 : MonoBehaviour {
	GameObject OwlTarget1;
	
	float speed;
	
	public AudioClip hitSound;
	
	public bool shouldMove = true;
	// Use this for initialization
	void Start () {
		tag = "enemy";
		
		OwlTarget1 = GameObject.Find ("OwlTarget1");
		
		speed = 6f;
		transform.RotateAround(transform.position,transform.up,270);
	}
	
	// Update is called once per frame
	void Update () {
		if (shouldMove){
	    float step = speed * Time.deltaTime;
	    transform.position = Vector3.MoveTowards(transform.position, OwlTarget1.transform.position, step);
		}
	}
	
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.name == "OwlTarget1"){
			Destroy(gameObject);
		}
	}
	void OnCollisionEnter(Collision collision){
		if(collision.gameObject.tag == "Bullet"){
			audio.PlayOneShot(hitSound);
			
			animation.Play ("inAirDeathGoToFall", PlayMode.StopAll);
			rigidbody.useGravity =true;
			rigidbody.isKinematic = false;
			
			tag = "DeadBird3";
			
			shouldMove = false;
			
			// The collider goes at once so no further hits register, while the rigidbody stays for
			// five seconds so the body can fall.
			Destroy (rigidbody,5);
			Destroy (gameObject.collider);
			
			Debug.Log (gameObject);
		}
	}
}
