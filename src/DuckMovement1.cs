/*
 * Walks a duck through three waypoints, with stage choosing the current target. Trigger contact
 * with DuckTarget1 and DuckTarget2 advances the stage, and DuckTarget3 removes the duck. A bullet
 * collision stops movement, plays the grounded death animation and retags the duck DeadBird3, the
 * tag that DeadBirdCounter counts.
 */
using UnityEngine;

public class DuckMovement1 : MonoBehaviour {

	public GameObject DuckOrigin1;
	public GameObject DuckTarget1;
	public GameObject DuckTarget2;
	public GameObject DuckTarget3;
	
	
	int stage;
	
	public AudioClip hitSound;
	public bool check=false;
	
	
	private float speed = 5;

	public bool shouldMove = true;
	// Use this for initialization
	void Start () {
		
		transform.tag = "enemy";
		animation ["walk"].speed = 0.7f;

		DuckOrigin1 = GameObject.Find ("DuckOrigin1");
		DuckTarget1 = GameObject.Find ("DuckTarget1");
		DuckTarget2 = GameObject.Find ("DuckTarget2");
		DuckTarget3 = GameObject.Find ("DuckTarget3");
		
		shouldMove = true;
		transform.RotateAround(transform.position,transform.up, 180);
	}
	
	// Update is called once per frame
	void Update () {


		if (shouldMove == true) {
			
			float step = speed * Time.deltaTime;
			// stage starts at 0, the int default, and only OnTriggerEnter raises it, so the order
			// of trigger contacts decides the path.
			if (stage == 0) {
				transform.position = Vector3.MoveTowards (transform.position, DuckTarget1.transform.position, step);
			} else if (stage == 1) {
				transform.position = Vector3.MoveTowards (transform.position, DuckTarget2.transform.position, step);
				
			} else if (stage == 2) {
				transform.position = Vector3.MoveTowards (transform.position, DuckTarget3.transform.position, step);
				
			}
		}
		
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "DuckTarget1") {
			
			
			stage=stage +1;
			
		}
		
		
		else if (other.gameObject.name == "DuckTarget2") {
			stage=stage +1;
			// Only the second waypoint turns the duck, by 90 degrees about its up axis; the first
			// only switches the target.
			transform.RotateAround(transform.position,transform.up, 90);
		
		}
		else if (other.gameObject.name == "DuckTarget3") {
			
			Destroy (this.gameObject);
			
			
		}
		
	}
	
	
	void OnCollisionEnter(Collision collision) {
		
		if (collision.gameObject.tag =="Bullet") {
			

			
			audio.PlayOneShot(hitSound);
			animation.Play("groundedDeath", PlayMode.StopAll);
			
			print ("hit");
			transform.tag = "DeadBird3";
			shouldMove = false;
			// With the collider gone, no further bullet or waypoint contact reaches this duck, so
			// stage stays where it was when the duck was hit.
			Destroy(gameObject.collider);
			
		}
		
		
	}
}
