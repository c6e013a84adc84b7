using UnityEngine;

/// <summary>
/// Spawns one prefab every 20 seconds from a single origin, ten times.
/// </summary>
public class GPigeonController1 : MonoBehaviour {

	public GameObject pigeon;
	
	public GameObject gPigeonOrigin11;
	
	int counter = 1;
	// Use this for initialization
	void Start () {
		
		// The first spawn comes after 5 seconds; calls after the tenth do nothing but keep
		// repeating.
		InvokeRepeating ("LaunchBird",5,20);
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	void LaunchBird()
	{
		
		if (counter < 11) {
			
			Debug.Log("pigeon");

				Instantiate (pigeon, gPigeonOrigin11.transform.position, Quaternion.identity);
				Debug.Log("pigeon");
				
				counter++;
			
		}
	}
}
