/*
 * Walks a crow to the ground point CrowGroundTarget1 and idles it there. After a delay, it turns
 * the crow and flies it to CrowTarget2, where the crow is removed. While check is true, Update
 * follows the ground leg, and once forward is set it follows the flight leg. OnTriggerEnter clears
 * check and ReleaseBird sets forward, so between those two events the crow stands still. A bullet
 * hit stops all movement and hands the body to physics.
 */
using UnityEngine;

public class GroundedCrowMovement : MonoBehaviour {
	
	GameObject crowGroundedTarget1;
	GameObject crowTarget2;
	
	public AudioClip hitSound;
	
	private float speed;
	public bool forward;
	public bool check = true;
	public bool shouldMove = true;

	// Use this for initialization
	void Start () {

		transform.tag = "enemy";
		crowGroundedTarget1 = GameObject.Find ("CrowGroundTarget1");
		crowTarget2 = GameObject.Find ("CrowTarget2"); 
		
		transform.RotateAround(transform.position,transform.up, 180);
		speed = 10;
		
	}
	

	// Update is called once per frame
	void Update () {
		
		if (shouldMove == true) {
			
			float step = speed * Time.deltaTime;
			if(check ==true){
				transform.position = Vector3.MoveTowards (transform.position, crowGroundedTarget1.transform.position, step);
			}
			else if(forward == true)
			{
				transform.position = Vector3.MoveTowards(transform.position, crowTarget2.transform.position, step);
				
				
			}
		}	
		
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "CrowGroundTarget1") {

			if(shouldMove == true)
			
			{
				print (other.gameObject.name);
				animation.Play("idle1", PlayMode.StopAll);
				check = false;
				// ReleaseBird first runs 10 seconds after landing and then every 30 seconds, but
				// counter lets it act only on its first call.
				InvokeRepeating("ReleaseBird", 10, 30);
		
			}
		
		
		}
		else if (other.gameObject.name == "CrowTarget2") {
			
			Destroy (this.gameObject);
			
			
		}
		
		
	}
	int counter=0;
	
	void ReleaseBird()
	{	if (shouldMove == true) {
			

			if(counter<1)
			{

			transform.RotateAround(transform.position,transform.up, 90);
			animation.Play("fly", PlayMode.StopAll);
			forward=true;
			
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
			// The Rigidbody component is removed after 3 seconds, while gravity drops the body.
			Destroy(rigidbody,3);
			Destroy(gameObject.collider);

			
			
		}
		
		
		
	}
}
