/*
 * Shows a full-screen loading texture and calls AdsManager.Instance.ShowInterstitial once on
 * start. Every frame it reads startLevel and loads birdRunner, level2 or level3 once that scene's
 * stream progress reaches 1.
 */
using UnityEngine;

public class loadingScreen : MonoBehaviour {

	public Texture loading;
	public int w;
	public int h;
	// Use this for initialization



	void Start () {
		AdsManager.Instance.ShowInterstitial ();
		w = Screen.width;
		h = Screen.height;
	}

	// Update is called once per frame
	void Update () {

		// Any startLevel other than 1, 2 or 3, including the 0 returned for a missing key, loads
		// nothing and leaves this screen up.
		int Level = PlayerPrefs.GetInt ("startLevel");

		if (Level == 1) {

			if (Application.GetStreamProgressForLevel ("birdRunner") == 1) {
				Application.LoadLevel ("birdRunner");
			}

		}

		else if (Level == 2) {
			if (Application.GetStreamProgressForLevel ("level2") == 1) {
				Application.LoadLevel ("level2");
			}
		}

		else if (Level == 3) {
			if (Application.GetStreamProgressForLevel ("level3") == 1) {
				Application.LoadLevel ("level3");
			}

		}
	}

	void OnGUI()
	{
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), loading);
	}


}
