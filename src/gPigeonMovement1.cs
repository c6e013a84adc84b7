/*
 * Drives a pigeon along a route through the scene objects GPigeonTarget1, GPigeonTarget2,
 * GPigeonTarget3 and PigeonEnd. Update moves it toward the waypoint chosen by the first true flag
 * among check, forward, target3 and origin. Trigger entries at the waypoints and the delayed
 * Release methods flip those flags in sequence. A Bullet collision stops it, lets it fall and
 * retags it DeadBird3.
 */
using UnityEngine;

public class gPigeonMovement1 : MonoBehaviour {
	GameObject gPigeonTarget1;
	GameObject gPigeonTarget2;
	GameObject gPigeonTarget3;
	GameObject pigeonEnd;
	
	float speed;
	int counter;
	int counter1;
	
	public bool check = true;
	public bool forward;
	public bool target3 ;
	public bool origin;
	
	public bool shouldMove = true;
	
	public AudioClip hitSound;
	
	// Use this for initialization
	void Start () {
		tag = "enemy";
		gPigeonTarget1 = GameObject.Find ("GPigeonTarget1");
		gPigeonTarget2 = GameObject.Find ("GPigeonTarget2");
		gPigeonTarget3 = GameObject.Find ("GPigeonTarget3");
		pigeonEnd = GameObject.Find ("PigeonEnd");
		
		speed = 10f;
		transform.RotateAround(transform.position,transform.up,90);
	}
	
	// Update is called once per frame
	void Update () {
		if (shouldMove) {
			float step = speed * Time.deltaTime;
			// The flags are tested in priority order, so check must be cleared before forward
			// takes effect. With all four false, the bird stays where it is.
			if(check){
			transform.position = Vector3.MoveTowards (transform.position, gPigeonTarget1.transform.position, step);
			}
			else if(forward){
				transform.position = Vector3.MoveTowards (transform.position, gPigeonTarget2.transform.position, step);
			}
			else if(target3){
				transform.position = Vector3.MoveTowards (transform.position, gPigeonTarget3.transform.position, step);
				}
			else if(origin){
				transform.position = Vector3.MoveTowards (transform.position, pigeonEnd.transform.position, step);
			}
		}
	}
	
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.name == "GPigeonTarget1"){
			animation.Play("idle1", PlayMode.StopAll);
			// InvokeRepeating calls ReleaseBird after 10 s and then every 30 s. The counter allows
			// only one release, and a shot bird is never released.
			InvokeRepeating("ReleaseBird", 10, 30);
		}
		else if(other.gameObject.name == "GPigeonTarget2"){
			// Turns the bird 180 degrees so it faces GPigeonTarget3 for the next leg.
			transform.RotateAround(transform.position,transform.up,180);
			forward = false;
			target3 = true;
		}
		else if(other.gameObject.name == "GPigeonTarget3"){
			animation.Play("idle1", PlayMode.StopAll);
			InvokeRepeating("ReleasePigeon", 10, 30);
		}
		else if(other.gameObject.name == "PigeonEnd"){
			Destroy (gameObject);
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
			
			Destroy (rigidbody,5);
			Destroy (gameObject.collider);
		}
	}
	
	void ReleaseBird(){
		if (shouldMove && counter < 1) {
			animation.Play("fly", PlayMode.StopAll);
			check = false;
			forward = true;
			counter ++;
		}
	}
	
	void ReleasePigeon(){
		if (shouldMove && counter1 < 1) {
			animation.Play("fly", PlayMode.StopAll);
			target3 = false;
			origin = true;
			counter1 ++;
		}
	}
}
