/*
 * Runs a two-leg path with CrowGroundTarget2 as the landing point. The crow moves there while
 * check is true and starts idling when that trigger clears check. Once forward is set, it flies to
 * CrowTarget2 and is removed on arrival. A bullet collision freezes the scripted path, plays the
 * death animation and enables gravity on a non-kinematic body. It also retags the crow DeadBird2
 * and removes the Rigidbody three seconds later.
 */
using UnityEngine;

public class GroundedCrowMovement2 : MonoBehaviour {
	
	GameObject crowGroundedTarget2;
	GameObject crowTarget2;
	
	public AudioClip hitSound;

	private float speed;
	int counter = 0;

	public bool forward;
	public bool check = true;
	public bool shouldMove = true;
	
	// Use this for initialization
	void Start () {
		

		transform.tag = "enemy";
		crowGroundedTarget2 = GameObject.Find ("CrowGroundTarget2");
		crowTarget2 = GameObject.Find ("CrowTarget2"); 
		
		transform.RotateAround(transform.position,transform.up, 180);
		speed = 10;
		
	}
	
	
	// Update is called once per frame
	void Update () {
		
		
		if (shouldMove == true) {
			
			float step = speed * Time.deltaTime;
			if(check ==true){
				transform.position = Vector3.MoveTowards (transform.position, crowGroundedTarget2.transform.position, step);
			}
			else if(forward == true)
			{
				transform.position = Vector3.MoveTowards(transform.position, crowTarget2.transform.position, step);
				
				
			}
		}	
		
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "CrowGroundTarget2") {
			
			if(shouldMove == true)
				
			{
				print (other.gameObject.name);
				animation.Play("idle1", PlayMode.StopAll);
				check = false;
				// The first ReleaseBird call comes 10 seconds after landing and later calls follow
				// every 30 seconds; only the first one turns the crow.
				InvokeRepeating("ReleaseBird", 10, 30);
				
				
			}
			
			
		}
		else if (other.gameObject.name == "CrowTarget2") {
			
			Destroy (this.gameObject);
			
			
		}
		
		
	}
	
	
	void ReleaseBird()
	{	if (shouldMove == true) {
			
			
			if(counter<1)
			{
				
				transform.RotateAround(transform.position,transform.up, 90);
				animation.Play("fly", PlayMode.StopAll);
				forward=true;
				
				// Raising counter past 0 makes every later repeating call skip the turn and the
				// animation change.
				counter++;
				
			}
		}
	}
	
	void OnCollisionEnter(Collision collision) {
		
		if (collision.gameObject.tag =="Bullet") {
			
			audio.PlayOneShot(hitSound);
			animation.Play("groundedDeath", PlayMode.StopAll);
			rigidbody.useGravity=true;
			rigidbody.isKinematic=false;
			shouldMove=false;
			transform.tag = "DeadBird2";
			Destroy(rigidbody,3);
			Destroy(gameObject.collider);
			
			
			
		}
		
		
		
	}
}
