/*
 * Draws the start menu with immediate-mode GUI and switches screens through the flags mainMenu,
 * GUILevels, quit and help, which OnGUI checks in that order each frame. Settings live in
 * PlayerPrefs: sound 1 pauses the AudioListener, and level20 or level30 equal to 1 unlocks the
 * second or third level button. Choosing a level stores its number under startLevel and loads the
 * loadingScreen scene, which reads that key.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	public Texture background;
	public Texture btnSoundOn;
	public Texture btnSoundOff;
	public Texture btnHelp;
	public Texture btnMore;
	public Texture btnPlay;
	public Texture levels;
	public Texture quitScreen;
	public Texture helpScreen;

	public GUIStyle btnLevel1;
	public GUIStyle btnLevel2;
	public GUIStyle btnLock;
	public GUIStyle btnLevel3;
	public GUIStyle btnBack;
	public GUIStyle btnYes;
	public GUIStyle btnNo;

	private bool GUILevels =false;
	private bool lockLevel2=false;
	private bool quit=false;
	private bool help =false;
	private bool mainMenu=true;
	private bool adshow;

	public int w;
	public int h;
	public int sound;
	public int startLevel;


	void Awake () {
		Time.timeScale = 1;
		// GetInt returns 0 for a missing key, so on first launch audio plays.
		sound = PlayerPrefs.GetInt ("sound");
		
		if (sound == 1) {
			AudioListener.pause=true;
		}
		
		else
		{
			AudioListener.pause=false;
		}

	}

	// Use this for initialization
	void Start ()
	{
		// A stored bool of 1 skips the main screen and opens level selection directly; the Back
		// button resets it to 0.
		if(PlayerPrefs.GetInt("bool")==1)
		{
			mainMenu=false;
			GUILevels =true;
		}	
		
		else
		{
			mainMenu=true;
			GUILevels =false;
		}
		
		Time.timeScale = 1;
		// w and h are read once, so the button rectangles scale from the screen size at start,
		// while the full-screen textures use Screen.width and Screen.height live.
		w=Screen.width;
		h=Screen.height;
		btnLevel1.normal.background=Resources.Load ("level1")as Texture2D;
		btnLevel2.normal.background=Resources.Load ("level2")as Texture2D;
		btnLock.normal.background=Resources.Load ("lock")as Texture2D;
		btnLevel3.normal.background=Resources.Load ("level3")as Texture2D;
		btnBack.normal.background=Resources.Load ("back")as Texture2D;
		btnNo.normal.background = Resources.Load ("no") as Texture2D;
		btnYes.normal.background =Resources.Load ("yes") as Texture2D;		
	}
	
	// Update is called once per frame
	void Update () {

		// Escape closes help and returns to the main screen; from any other screen it raises the
		// quit confirmation.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if (help == true)
			{
				help=false;
				mainMenu=true;
			}
			else
			{
				quit=true;
				
			}
		}
	}

	void OnGUI()
	{
		GUI.backgroundColor = Color.clear;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), background);


		if (mainMenu==true)
		{
			if (GUI.Button (new Rect ((0.2f*w), (0.9f*h), (0.2f*w) , (0.1f*h)), btnHelp))
			{
				help=true;
				mainMenu=false;
				Debug.Log ("help");
			}
			
			// The button shows the current state: with sound 1 (paused) it draws btnSoundOff, and
			// a press unpauses and stores 0; otherwise btnSoundOn pauses and stores 1.
			if (sound == 1) {
				
				if (GUI.Button (new Rect ((0.4f*w), (0.9f*h), (0.2f*w), (0.1f*h)), btnSoundOff))
				{
					
					
					AudioListener.pause = false;
					sound = 0;
					
					PlayerPrefs.SetInt ("sound", sound);
				}
			}else if (GUI.Button (new Rect ((0.4f*w), (0.9f*h), (0.2f*w) , (0.1f*h)), btnSoundOn))
			{
				
				AudioListener.pause=true;
				sound = 1;
				PlayerPrefs.SetInt("sound",sound);
			}

			
			if (GUI.Button (new Rect ((0.6f*w), (0.9f*h), (0.2f*w) , (0.1f*h)), btnMore))
			{
				Debug.Log ("more");
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en");
			}
			
			
			if (GUI.Button (new Rect ((0.72f*w), (0.5f*h), (0.35f*w) , (0.35f*h)),btnPlay))
			{
				
				Debug.Log ("play");
				GUILevels=true;
				mainMenu=false;
			}
		}
		
		if (GUILevels == true) {
			
			GUI.backgroundColor = Color.white;
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), levels);
			
			if (GUI.Button (new Rect ((0.15f*w), (0.4f*h), (0.2f*w) , (0.3f*h)),"",btnLevel1))
			{
				Debug.Log ("level1");
				startLevel = 1;
				PlayerPrefs.SetInt ("startLevel", startLevel);
				Application.LoadLevel ("loadingScreen");
			}
			
			
			if (PlayerPrefs.GetInt("level20") == 1) {
				if (GUI.Button (new Rect ((0.4f*w), (0.4f*h), (0.2f*w) , (0.3f*h)), "",btnLevel2))
				{
					Debug.Log ("level2");
					startLevel = 2;
					PlayerPrefs.SetInt ("startLevel", startLevel);
					Application.LoadLevel ("loadingScreen");
				}
				
			} else {
				if (GUI.Button (new Rect ((0.4f*w), (0.4f*h), (0.2f*w) , (0.3f*h)), "",btnLock))
				{
					
					Debug.Log ("level2Lock");
				}
				
				
			}
			
			if (PlayerPrefs.GetInt ("level30") == 1) {
				if (GUI.Button (new Rect ((0.65f*w), (0.4f*h), (0.2f*w) , (0.3f*h)), "",btnLevel3))
				{
					Debug.Log ("level3");
					startLevel = 3;
					PlayerPrefs.SetInt ("startLevel", startLevel);
					Application.LoadLevel ("loadingScreen");
				}
			}
			
			
			else {
				if (GUI.Button (new Rect ((0.65f*w), (0.4f*h), (0.2f*w) , (0.3f*h)), "",btnLock))
				{
					Debug.Log ("level3Lock");	
				}
				
			}
			
			
			// Both the width and the height of Back scale with the screen width: at 1920 by 1080
			// it is about 269 by 96 pixels.
			if (GUI.Button (new Rect ((0.43f*w), (0.92f*h), (0.14f*w) , (0.05f*w)),"",btnBack))
			{
				PlayerPrefs.SetInt ("bool", 0);
				mainMenu=true;
				GUILevels=false;
				Debug.Log ("back");
			}
		}
		
		
		
		
		
		if (quit==true)
		{
			// adshow limits ShowStartApp to one call per opening of the quit screen; No resets it
			// so that the next Escape calls it again.
			if(adshow==false)
			{
				AdsManager.Instance.ShowStartApp ();
				adshow=true;
			}
			GUI.backgroundColor = Color.white;
			// Clearing mainMenu and GUILevels every frame keeps the quit screen on its own until
			// No restores the main screen.
			mainMenu = false;
			GUILevels =false;
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), quitScreen);
			if (GUI.Button (new Rect ((0.25f*w), (0.4f*h), (0.2f*w) , (0.3f*h)), "", btnYes))
			{
				Application.Quit();	
				
			}
			if (GUI.Button (new Rect ((0.55f*w), (0.4f*h), (0.2f*w) , (0.3f*h)), "", btnNo))
			{
				quit = false;
				mainMenu=true;
				adshow=false;
				
			}
		}
		
		
		// Help is drawn last, over anything else drawn this frame, and stays until Escape clears
		// it.
		if(help==true)
		{
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), helpScreen);
			mainMenu=false;
		}
		
		
	}
		
}
