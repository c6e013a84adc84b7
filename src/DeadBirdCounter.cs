/*
 * Every frame, finds the objects tagged DeadBird3 and writes their count to this object's GUIText.
 * While time runs at normal speed, it also draws the count as "Birds : n/30" at fixed fractions of
 * the screen size read at start.
 */
using UnityEngine;

public class DeadBirdCounter : MonoBehaviour {

	GameObject[] deadBirds;
	public GUIStyle text;
	
	public int w;
	public int h;
	
	// Use this for initialization
	void Start () {
		
		
		w=Screen.width;
		h= Screen.height;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		deadBirds = GameObject.FindGameObjectsWithTag ("DeadBird3");
		GetComponent<GUIText>().text = deadBirds.Length.ToString();

		
	}
	
	
	void OnGUI()
	{	if(Time.timeScale==1)
		{
			
			GUI.Label (new Rect ((0.06f*w), (0.14f*h), (0.23f * Screen.width), (0.23f * Screen.height)), "Birds : "+ deadBirds.Length.ToString()+"/30", text);
		}
		
	}
	
	
}
