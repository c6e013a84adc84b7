/*
 * Runs a level's 240-second countdown and its overlay screens. Update recounts objects tagged
 * DeadBird3 each frame and sets levelComp at 30 or more, timeEnd if time runs out with fewer, and
 * quit on Escape during active play. OnGUI reads those flags on each GUI pass to draw the pause,
 * game-over, level-complete or quit screen. It freezes the game through Time.timeScale and
 * requests one ad per opening, guarded by adShow.
 */
using UnityEngine;

public class Timer3 : MonoBehaviour {
	
	public GUIStyle text;
	public GUIStyle btnPause, btnResume, btnRestart, btnMenu, btnMore, btnNext, btnYes, btnNo;
	public Texture paused;
	public Texture gameOver;
	public Texture levelComplete;
	public Texture bar;
	public Texture quitScreen;
	

	
	int w;
	int h;
	
	int sound;
	
	int startLevel;
	
	GameObject[] deadBirds;

	bool GUIEnabled;
	
	bool timeEnd;
	bool levelComp;
	bool quit;
	
	public GameObject admobInt;
	/// <summary>
	/// Cleared once an overlay has requested its ad, because OnGUI runs several times per frame.
	/// Resume and the quit prompt's No button set it back, so the next opening shows an ad again.
	/// </summary>
	public bool adShow=true;
	
	/// <summary>
	/// Countdown in seconds. Update stops subtracting once it is no longer positive, so it settles
	/// slightly below zero.
	/// </summary>
	private float timeLeft = 240;
	
	bool pause;
	
	
	void Awake(){
		PlayerPrefs.SetInt("bool",0);
		
		adShow = true;
		
		// The game-over restart reloads the scene without resetting Time.timeScale, which persists
		// across scene loads, so it is set back to 1 here.
		Time.timeScale = 1;

		

		
		btnPause.normal.background = Resources.Load("pause") as Texture2D;
		btnResume.normal.background = Resources.Load("resume") as Texture2D;
		btnRestart.normal.background = Resources.Load("restart") as Texture2D;
		btnMenu.normal.background = Resources.Load("menu") as Texture2D;
		
		btnMore.normal.background = Resources.Load("moree") as Texture2D;
		
		btnNext.normal.background = Resources.Load("next") as Texture2D;
		
		btnNo.normal.background = Resources.Load("no") as Texture2D;
		btnYes.normal.background = Resources.Load("yes") as Texture2D;
		
		
	}
	
	// Use this for initialization
	void Start () {
		w = Screen.width;
		h = Screen.height;

		sound = PlayerPrefs.GetInt("sound");
		print (sound);
		
		// A stored value of 1 pauses the whole AudioListener. Any other value plays audio,
		// including the default 0 returned for a missing key.
		if(sound == 1){
			AudioListener.pause = true;
		}
		else{
			AudioListener.pause = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Counted every frame, so a bird counts from the moment its collision handler retags it,
		// and 30 dead birds end the level before time runs out.
		deadBirds = GameObject.FindGameObjectsWithTag("DeadBird3");
		if(deadBirds.Length >= 30){
			levelComp = true;
		}
		
		if (timeLeft > 0)
		{
			timeLeft -= Time.deltaTime;
			
		}
		else if(timeLeft < 0){
			if (deadBirds.Length < 30){
				Debug.Log("gameOver");
				timeEnd = true;
			}
			else
			{
				Debug.Log("Next Level");
				levelComp =true;
			}
		}
		
		// The cast truncates toward zero, so 0.4 s left shows 0, and a slightly negative remainder
		// also shows 0.
		GetComponent<GUIText>().text = ((int)timeLeft).ToString();
		
		// The quit prompt opens only while no pause or other overlay is showing.
		if(Input.GetKeyDown(KeyCode.Escape) && levelComp == false && timeEnd == false && pause == false){
			quit = true;
		}
	
	
	}
	
	void OnGUI()
	{
		
		if(Time.timeScale == 1){
			GUI.DrawTexture(new Rect(0, 0, 0.25f*w,0.25f*h), bar);
		}
		
		// For 125.7 s left, minutes is 2 and seconds is 5, giving 2:05. The bar and label draw
		// only while the game is unpaused.
		int minutes = Mathf.FloorToInt(timeLeft / 60F);
		int seconds = Mathf.FloorToInt(timeLeft % 60F);
		// Once timeLeft dips below zero, for example to -0.02, both floors give -1, so the else
		// branch shows 00:00 instead.
		if(minutes >= 0 || seconds >= 0){
		string niceTime = string.Format("{0:0}:{1:00}", minutes, seconds);
		if(Time.timeScale == 1){
			GUI.Label(new Rect(0.06f*w, 0.07f*h, 0.23f*Screen.width, 0.23f*Screen.height), "Time : " +niceTime, text);
		}
		}
		else if(Time.timeScale == 1){
			GUI.Label(new Rect(0.06f*w, 0.07f*h, 0.23f*Screen.width, 0.23f*Screen.height), "Time : 00:00", text);
		}
		
		if(levelComp == false && timeEnd == false && quit == false){
			
		// A timeScale of 0 stops the deltaTime-driven countdown and movement, and GUIEnabled opens
		// the pause panel.
		if(GUI.Button(new Rect(0.9f*w, 0.03f*h, 0.05f*w, 0.1f*h), string.Empty, btnPause)){
			
			pause = true;
			Debug.Log("pause");
			Time.timeScale = 0;
			
			GUIEnabled = true;
			
		
		}
		}
		
		if(GUIEnabled){
			
			if(adShow){
				AdsManager.Instance.ShowUnityaddAndHeyzapp ();
				adShow = false;
				Time.timeScale = 0;
			}
				
			GUI.DrawTexture(new Rect(0, 0, Screen.width,Screen.height), paused);	
		
			if(GUI.Button(new Rect(0.15f*w, 0.4f*h, 0.2f*w, 0.3f*h), string.Empty, btnResume)){
			pause = false;
			Debug.Log("resume");
			Time.timeScale = 1;
			GUIEnabled = false;
			adShow = true;
		
			}
		
			if(GUI.Button(new Rect(0.4f*w, 0.4f*h, 0.2f*w, 0.3f*h), string.Empty , btnRestart)){
				Debug.Log("restart");
				Time.timeScale = 1;
				startLevel = 3;
				PlayerPrefs.SetInt ("startLevel",startLevel);
				Application.LoadLevel(Application.loadedLevel);
		
			}
		
			if(GUI.Button(new Rect(0.65f*w, 0.4f*h, 0.2f*w, 0.3f*h), string.Empty, btnMenu)){
				Debug.Log("menu");
				Time.timeScale =1;
				Application.LoadLevel(0);
		
			}
			}
		
				
		if (timeEnd) {
				if(adShow){
					AdsManager.Instance.ShowHeyzapp ();
					Time.timeScale = 0;
					adShow = false;
				}
				
				GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), gameOver);
		
				if (GUI.Button (new Rect (0.15f * w, 0.4f * h, 0.2f * w, 0.3f * h), string.Empty, btnRestart)) {
			
				Debug.Log ("restart");
				startLevel = 3;
				PlayerPrefs.SetInt ("startLevel",startLevel);
				Application.LoadLevel(Application.loadedLevel);
			
		}
		
			if (GUI.Button (new Rect (0.4f * w, 0.4f * h, 0.2f * w, 0.3f * h), string.Empty, btnMenu)) {
			
				Debug.Log ("menu");
				Application.LoadLevel (0);
					
					
		}
		
			if(GUI.Button(new Rect(0.65f*w, 0.4f*h, 0.2f*w, 0.3f*h), string.Empty, btnMore)){
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en");
			Debug.Log("more");
		}
		
		}
		
		if(levelComp == true){
			if(adShow){
				AdsManager.Instance.ShowUnityaddAndAdmob ();
				adShow = false;
				Time.timeScale =0;
			}
			
			GUI.DrawTexture(new Rect(0, 0, Screen.width,Screen.height), levelComplete);
		
		
			if(GUI.Button(new Rect(0.15f*w, 0.4f*h, 0.2f*w, 0.3f*h), string.Empty, btnMenu)){
			Debug.Log("menu");
			Application.LoadLevel(0);
		
			
			
		}
			
			if(GUI.Button(new Rect(0.65f*w, 0.4f*h, 0.2f*w, 0.3f*h), string.Empty, btnMore)){
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en");
			Debug.Log("more");
		}
		}
		
		if(quit == true){
			if(adShow){
				AdsManager.Instance.ShowStartApp ();
				adShow = false;
				Time.timeScale = 0;
			}
				
			GUI.DrawTexture(new Rect(0, 0, Screen.width,Screen.height), quitScreen);
			if(GUI.Button(new Rect(0.25f*w, 0.4f*h, 0.2f*w, 0.3f*h), string.Empty, btnYes)){
				
				Application.Quit();
		
			
			
		}
			
			if(GUI.Button(new Rect(0.55f*w, 0.4f*h, 0.2f*w, 0.3f*h), string.Empty, btnNo)){
				
				Time.timeScale = 1;
				quit = false;
				adShow = true;
		
			
			
		}
		}
	}
}
