/*
 * Spawns owls on a fixed cycle: after 5 seconds and then every 10, LaunchBird instantiates one
 * randomly chosen prefab at one of four origins, and it stops after 40 launches.
 */
using UnityEngine;

public class OwlController1 : MonoBehaviour {

	public GameObject owlOrigin1;
	public GameObject owlOrigin2;
	public GameObject owlOrigin3;
	public GameObject owlOrigin4;

	public Transform[] prefabs;
	int counter = 1;
	
	// Use this for initialization
	void Start () {
		
		
		
		InvokeRepeating ("LaunchBird",5,10);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	void LaunchBird()
	{
		
		// counter starts at 1 and every branch raises it, so the values 1 to 40 give exactly 40
		// spawns; after that the repeating calls do nothing.
		if (counter < 41) {
			// counter mod 4 picks the origin: remainder 1 uses origin 1, 2 origin 2, 3 origin 3,
			// 0 origin 4.
			switch(counter)
			{	
				
			case 1: case 5: case 9: case 13: case 17: case 21: case 25: case 29: case 33: case 37:
				// The int overload of Random.Range(0,4) returns 0 to 3, so prefabs needs at least
				// four entries, and a fifth or later entry is never picked.
				Instantiate (prefabs[Random.Range(0,4)], owlOrigin1.transform.position, Quaternion.identity);
				counter++;
				break;
				
			case 2: case 6: case 10: case 14: case 18: case 22: case 26: case 30: case 34: case 38:
				Instantiate (prefabs[Random.Range(0,4)], owlOrigin2.transform.position, Quaternion.identity);
				counter++;
				break;
				
			case 3: case 7: case 11: case 15: case 19: case 23: case 27: case 31: case 35: case 39:
				Instantiate (prefabs[Random.Range(0,4)], owlOrigin3.transform.position, Quaternion.identity);
				counter++;
				break;

			case 4: case 8: case 12: case 16: case 20: case 24: case 28: case 32: case 36: case 40:
				Instantiate (prefabs[Random.Range(0,4)], owlOrigin4.transform.position, Quaternion.identity);
				counter++;
				break;
				
			}
			
			
		}
		
		
	}
}
