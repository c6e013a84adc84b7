/*
 * Forces landscape orientation, then spawns one Eagle prefab per LaunchBird call, cycling through
 * the three origins in the order EagleOrigin3, EagleOrigin2, EagleOrigin, until ten eagles have
 * been launched.
 */
using UnityEngine;

public class EagleController : MonoBehaviour {

	public GameObject Eagle;

	public GameObject EagleOrigin;
	public GameObject EagleOrigin2;
	public GameObject EagleOrigin3;

	public int count2 = 1;
	// Use this for initialization
	void Start () {
		
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		// The first launch comes after 5 seconds. The repeat interval is drawn once, here, from
		// the int overload of Random.Range(10,15), so it is 10 to 14 seconds and stays fixed after
		// that.
		InvokeRepeating ("LaunchBird", 5, (Random.Range (10,15)));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void LaunchBird()
	{
		
		if (count2 < 11) {
			switch(count2)
			{	

			case 1: case 4: case 7: case 10:
				Instantiate (Eagle, EagleOrigin3.transform.position, Quaternion.identity);
				count2++;
				Debug.Log("1");
				break;

			case 2: case 5: case 8:
				Instantiate (Eagle, EagleOrigin2.transform.position, Quaternion.identity);
				count2++;
				Debug.Log("2");
				break;
				
			case 3: case 6: case 9:
				Instantiate (Eagle, EagleOrigin.transform.position, Quaternion.identity);
				count2++;
				Debug.Log("3");
				break;
			}
			
			
		}
		
		
	}
}
