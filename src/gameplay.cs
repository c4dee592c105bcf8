/*
 * Runs one timed checkpoint level, picked by the static mainmenu.currentlevel (1-based). Start
 * turns on that level's scenery, sets the countdown and the checkpoint count shown to the player,
 * switches on the level's checkpoint group, and places the player at the level's start position.
 * Update shows the countdown as mm:ss and runs it down only while the gameplay panel is visible;
 * at zero it opens the fail panel once and freezes time. OnTriggerEnter steps through the
 * checkpoint group's children one by one, and hitting the last one calls GameWinPanel. The win,
 * fail and pause paths each start a coroutine that requests an ad from AdsManager after a short
 * delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class gameplay : MonoBehaviour {
	// Use this for initialization

	public bool timebool =true;

	void Start () {
		// Uses currentlevel - 1 as a zero-based level index, so levelObjects needs at least 15
		// entries. Each branch activates only levelObjects[index] and deactivates the other
		// fourteen; for example, currentlevel 3 gives index 2. For an index outside 0–14, none of
		// the objects are changed and they keep their state from the scene.
		if (mainmenu.currentlevel - 1 == 0) {
			levelObjects [0].SetActive (true);
			levelObjects [1].SetActive (false);
			levelObjects [2].SetActive (false);
			levelObjects [3].SetActive (false);
			
			levelObjects [4].SetActive (false);
			levelObjects [5].SetActive (false);
			levelObjects [6].SetActive (false);
			levelObjects [7].SetActive (false);
			levelObjects [8].SetActive (false);
			levelObjects [9].SetActive (false);
			levelObjects [10].SetActive (false);
			levelObjects [11].SetActive (false);
			levelObjects [12].SetActive (false);
			levelObjects [13].SetActive (false);
			levelObjects [14].SetActive (false);
		} else if (mainmenu.currentlevel - 1 == 1) {
			levelObjects [0].SetActive (false);
			levelObjects [1].SetActive (true);
			levelObjects [2].SetActive (false);
			levelObjects [3].SetActive (false);
			
			levelObjects [4].SetActive (false);
			levelObjects [5].SetActive (false);
			levelObjects [6].SetActive (false);
			levelObjects [7].SetActive (false);
			levelObjects [8].SetActive (false);
			levelObjects [9].SetActive (false);
			levelObjects [10].SetActive (false);
			levelObjects [11].SetActive (false);
			levelObjects [12].SetActive (false);
			levelObjects [13].SetActive (false);
			levelObjects [14].SetActive (false);
		}

		else if (mainmenu.currentlevel - 1 == 2) {
			levelObjects [0].SetActive (false);
			levelObjects [1].SetActive (false);
			levelObjects [2].SetActive (true);
			levelObjects [3].SetActive (false);
			
			levelObjects [4].SetActive (false);
			levelObjects [5].SetActive (false);
			levelObjects [6].SetActive (false);
			levelObjects [7].SetActive (false);
			levelObjects [8].SetActive (false);
			levelObjects [9].SetActive (false);
			levelObjects [10].SetActive (false);
			levelObjects [11].SetActive (false);
			levelObjects [12].SetActive (false);
			levelObjects [13].SetActive (false);
			levelObjects [14].SetActive (false);
		} else if (mainmenu.currentlevel - 1 == 3) {
			levelObjects [0].SetActive (false);
			levelObjects [1].SetActive (false);
			levelObjects [2].SetActive (false);
			levelObjects [3].SetActive (true);
			
			levelObjects [4].SetActive (false);
			levelObjects [5].SetActive (false);
			levelObjects [6].SetActive (false);
			levelObjects [7].SetActive (false);
			levelObjects [8].SetActive (false);
			levelObjects [9].SetActive (false);
			levelObjects [10].SetActive (false);
			levelObjects [11].SetActive (false);
			levelObjects [12].SetActive (false);
			levelObjects [13].SetActive (false);
			levelObjects [14].SetActive (false);
		}

		else if (mainmenu.currentlevel - 1 == 4) {
			levelObjects [0].SetActive (false);
			levelObjects [1].SetActive (false);
			levelObjects [2].SetActive (false);
			levelObjects [3].SetActive (false);
			
			levelObjects [4].SetActive (true);
			levelObjects [5].SetActive (false);
			levelObjects [6].SetActive (false);
			levelObjects [7].SetActive (false);
			levelObjects [8].SetActive (false);
			levelObjects [9].SetActive (false);
			levelObjects [10].SetActive (false);
			levelObjects [11].SetActive (false);
			levelObjects [12].SetActive (false);
			levelObjects [13].SetActive (false);
			levelObjects [14].SetActive (false);
		} else if (mainmenu.currentlevel - 1 == 5) {
			levelObjects [0].SetActive (false);
			levelObjects [1].SetActive (false);
			levelObjects [2].SetActive (false);
			levelObjects [3].SetActive (false);
			
			levelObjects [4].SetActive (false);
			levelObjects [5].SetActive (true);
			levelObjects [6].SetActive (false);
			levelObjects [7].SetActive (false);
			levelObjects [8].SetActive (false);
			levelObjects [9].SetActive (false);
			levelObjects [10].SetActive (false);
			levelObjects [11].SetActive (false);
			levelObjects [12].SetActive (false);
			levelObjects [13].SetActive (false);
			levelObjects [14].SetActive (false);
		}

		else if (mainmenu.currentlevel - 1 == 6) {
			levelObjects [0].SetActive (false);
			levelObjects [1].SetActive (false);
			levelObjects [2].SetActive (false);
			levelObjects [3].SetActive (false);
			
			levelObjects [4].SetActive (false);
			levelObjects [5].SetActive (false);
			levelObjects [6].SetActive (true);
			levelObjects [7].SetActive (false);
			levelObjects [8].SetActive (false);
			levelObjects [9].SetActive (false);
			levelObjects [10].SetActive (false);
			levelObjects [11].SetActive (false);
			levelObjects [12].SetActive (false);
			levelObjects [13].SetActive (false);
			levelObjects [14].SetActive (false);

		} else if (mainmenu.currentlevel - 1 == 7) {
			levelObjects [0].SetActive (false);
			levelObjects [1].SetActive (false);
			levelObjects [2].SetActive (false);
			levelObjects [3].SetActive (false);
			
			levelObjects [4].SetActive (false);
			levelObjects [5].SetActive (false);
			levelObjects [6].SetActive (false);
			levelObjects [7].SetActive (true);
			
			levelObjects [8].SetActive (false);
			levelObjects [9].SetActive (false);
			levelObjects [10].SetActive (false);
			levelObjects [11].SetActive (false);
			levelObjects [12].SetActive (false);
			levelObjects [13].SetActive (false);
			levelObjects [14].SetActive (false);

		}

		else if (mainmenu.currentlevel - 1 == 8) {
			levelObjects [0].SetActive (false);
			levelObjects [1].SetActive (false);
			levelObjects [2].SetActive (false);
			levelObjects [3].SetActive (false);
			
			levelObjects [4].SetActive (false);
			levelObjects [5].SetActive (false);
			levelObjects [6].SetActive (false);
			levelObjects [7].SetActive (false);
			
			levelObjects [8].SetActive (true);
			levelObjects [9].SetActive (false);
			levelObjects [10].SetActive (false);
			levelObjects [11].SetActive (false);
			levelObjects [12].SetActive (false);
			levelObjects [13].SetActive (false);
			levelObjects [14].SetActive (false);

		} else if (mainmenu.currentlevel - 1 == 9) {
			levelObjects [0].SetActive (false);
			levelObjects [1].SetActive (false);
			levelObjects [2].SetActive (false);
			levelObjects [3].SetActive (false);
			
			levelObjects [4].SetActive (false);
			levelObjects [5].SetActive (false);
			levelObjects [6].SetActive (false);
			levelObjects [7].SetActive (false);
			levelObjects [8].SetActive (false);
			levelObjects [9].SetActive (true);
			
			levelObjects [10].SetActive (false);
			levelObjects [11].SetActive (false);
			levelObjects [12].SetActive (false);
			levelObjects [13].SetActive (false);
			levelObjects [14].SetActive (false);

		}

		else if (mainmenu.currentlevel - 1 == 10) {
			levelObjects [0].SetActive (false);
			levelObjects [1].SetActive (false);
			levelObjects [2].SetActive (false);
			levelObjects [3].SetActive (false);
			
			levelObjects [4].SetActive (false);
			levelObjects [5].SetActive (false);
			levelObjects [6].SetActive (false);
			levelObjects [7].SetActive (false);
			levelObjects [8].SetActive (false);
			levelObjects [9].SetActive (false);
			levelObjects [10].SetActive (true);
			
			levelObjects [11].SetActive (false);
			levelObjects [12].SetActive (false);
			levelObjects [13].SetActive (false);
			levelObjects [14].SetActive (false);
		} else if (mainmenu.currentlevel - 1 == 11) {
			levelObjects [0].SetActive (false);
			levelObjects [1].SetActive (false);
			levelObjects [2].SetActive (false);
			levelObjects [3].SetActive (false);
			
			levelObjects [4].SetActive (false);
			levelObjects [5].SetActive (false);
			levelObjects [6].SetActive (false);
			levelObjects [7].SetActive (false);
			levelObjects [8].SetActive (false);
			levelObjects [9].SetActive (false);
			levelObjects [10].SetActive (false);
			
			levelObjects [11].SetActive (true);
			
			levelObjects [12].SetActive (false);
			levelObjects [13].SetActive (false);
			levelObjects [14].SetActive (false);

		}

		else if (mainmenu.currentlevel - 1 == 12) {
			levelObjects [0].SetActive (false);
			levelObjects [1].SetActive (false);
			levelObjects [2].SetActive (false);
			levelObjects [3].SetActive (false);
			
			levelObjects [4].SetActive (false);
			levelObjects [5].SetActive (false);
			levelObjects [6].SetActive (false);
			levelObjects [7].SetActive (false);
			levelObjects [8].SetActive (false);
			levelObjects [9].SetActive (false);
			levelObjects [10].SetActive (false);
			levelObjects [11].SetActive (false);
			
			levelObjects [12].SetActive (true);
			levelObjects [13].SetActive (false);
			levelObjects [14].SetActive (false);
		} else if (mainmenu.currentlevel - 1 == 13) {
			levelObjects [0].SetActive (false);
			levelObjects [1].SetActive (false);
			levelObjects [2].SetActive (false);
			levelObjects [3].SetActive (false);
			
			levelObjects [4].SetActive (false);
			levelObjects [5].SetActive (false);
			levelObjects [6].SetActive (false);
			levelObjects [7].SetActive (false);
			levelObjects [8].SetActive (false);
			levelObjects [9].SetActive (false);
			levelObjects [10].SetActive (false);
			levelObjects [11].SetActive (false);
			levelObjects [12].SetActive (false);

			levelObjects [13].SetActive (true);
			levelObjects [14].SetActive (false);
		}

		else if (mainmenu.currentlevel - 1 == 14) {
			levelObjects [0].SetActive (false);
			levelObjects [1].SetActive (false);
			levelObjects [2].SetActive (false);
			levelObjects [3].SetActive (false);
			
			levelObjects [4].SetActive (false);
			levelObjects [5].SetActive (false);
			levelObjects [6].SetActive (false);
			levelObjects [7].SetActive (false);
			levelObjects [8].SetActive (false);
			levelObjects [9].SetActive (false);
			levelObjects [10].SetActive (false);
			levelObjects [11].SetActive (false);
			levelObjects [12].SetActive (false);
			levelObjects [13].SetActive (false);
			levelObjects [14].SetActive (true);
		}



		// Time.timeScale is a global setting that persists across scene loads. The fail and pause
		// paths set it to 0, so it must be restored here, or a restarted level would start frozen.
		Time.timeScale = 1f;
		fuelloow = false;
		// Per-level table for the countdown in seconds and the checkpoint number shown. It covers
		// indices 0–29, although only 0–14 have scenery above. For example, currentlevel 5 gives
		// index 4, which sets 60 s and 6 checkpoints. For an index outside the table, timer and
		// checkpointcount keep their inspector values.
		if ((mainmenu.currentlevel - 1) == 0) {
			timer = 120f;
			checkpointcount=4;
		} else if ((mainmenu.currentlevel - 1) == 1) {
			timer = 110f;
			checkpointcount=5;
			
		} else if ((mainmenu.currentlevel - 1) == 2) {
			timer = 80f;
			checkpointcount=5;
			
		} else if ((mainmenu.currentlevel - 1) == 3) {
			timer = 60f;
			checkpointcount=4;
			
		} else if ((mainmenu.currentlevel - 1) == 4) {
			timer = 60f;
			checkpointcount=6;
			
		} else if ((mainmenu.currentlevel - 1) == 5) {
			timer = 50f;
			checkpointcount=7;
			
		} else if ((mainmenu.currentlevel - 1) == 6) {
			timer = 90f;
			checkpointcount=8;
			
		} else if ((mainmenu.currentlevel - 1) == 7) {
			timer = 100f;
			checkpointcount=9;
			
		} else if ((mainmenu.currentlevel - 1) == 8) {
			timer = 100f;
			checkpointcount=11;
			
		} else if ((mainmenu.currentlevel - 1) == 9) {
			timer = 120f;
			checkpointcount=12;
			
		} else if ((mainmenu.currentlevel - 1) == 10) {
			timer = 90f;
			checkpointcount=8;
			
		} else if ((mainmenu.currentlevel - 1) == 11) {
			timer = 80f;
			checkpointcount=8;
			
		} else if ((mainmenu.currentlevel - 1) == 12) {
			timer = 60f;
			checkpointcount=7;
			
		} else if ((mainmenu.currentlevel - 1) == 13) {
			timer = 80f;
			checkpointcount=9;
			
		} else if ((mainmenu.currentlevel - 1) == 14) {
			timer = 80f;
			checkpointcount=7;
			
		} else if ((mainmenu.currentlevel - 1) == 15) {
			timer = 100f;
			checkpointcount=8;
			
		} else if ((mainmenu.currentlevel - 1) == 16) {
			timer = 120f;
			checkpointcount=10;
			
		} else if ((mainmenu.currentlevel - 1) == 17) {
			timer = 80f;
			checkpointcount=7;
			
		} else if ((mainmenu.currentlevel - 1) == 18) {
			timer = 40f;
			checkpointcount=5;
			
		} else if ((mainmenu.currentlevel - 1) == 19) {
			timer = 90f;
			checkpointcount=7;
			
		} else if ((mainmenu.currentlevel - 1) == 20) {
			timer = 50f;
			checkpointcount=4;
			
		} else if ((mainmenu.currentlevel - 1) == 21) {
			timer = 80f;
			checkpointcount=5;
			
		} else if ((mainmenu.currentlevel - 1) == 22) {
			timer = 80f;
			checkpointcount=5;
			
		} else if ((mainmenu.currentlevel - 1) == 23) {
			timer = 70f;
			checkpointcount=4;
			
		} else if ((mainmenu.currentlevel - 1) == 24) {
			timer = 100f;
			checkpointcount=8;
			
		} else if ((mainmenu.currentlevel - 1) == 25) {
			timer = 100f;
			checkpointcount=10;
			
		} else if ((mainmenu.currentlevel - 1) == 26) {
			timer = 50f;
			checkpointcount=5;
			
		} else if ((mainmenu.currentlevel - 1) == 27) {
			timer = 70f;
			checkpointcount=5;
			
		} else if ((mainmenu.currentlevel - 1) == 28) {
			timer = 70f;
			checkpointcount=7;
			
		} else if ((mainmenu.currentlevel - 1) == 29) {
			timer = 50f;
			checkpointcount=2;
			

		}

		// Keeps the device screen from dimming or locking during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// coins is static, so it survives a scene reload and must be zeroed here. index restarts
		// checkpoint progress at the group's first child.
		coins = 0;
		cambool = false;
		index = 0;
		ScoreText.text = coins.ToString ();
		CheckPointText.text = checkpointcount.ToString ();

		// The checkpoint group is the child of checkPointLevel at the same zero-based index as the
		// level, and positions is indexed the same way. Both therefore need at least currentlevel
		// entries. Only the group object is activated here; which of its children start active is
		// set in the scene.
		checkPointParent = checkPointLevel.transform.GetChild (mainmenu.currentlevel - 1).gameObject;
		checkPointParent.SetActive (true);
		players.transform.position = positions [mainmenu.currentlevel - 1].transform.position;
		players.transform.rotation = positions [mainmenu.currentlevel - 1].transform.rotation;
		print (checkPointParent.transform.childCount);

		AdsManager.Instance.HideBanner ();
	}
	public GameObject completePannel;
	[SerializeField]
	GameObject checkPointParent;
	public GameObject checkPointLevel;
	public GameObject GamePlayPannel;
	public GameObject FailPannel;
	public GameObject PausePannel;
	/// <summary>
	/// Number of checkpoints collected so far, which is also the child index of the next checkpoint
	/// to show.
	/// </summary>
	int index;
	public GameObject players;
	public GameObject[]positions;
	public GameObject[] levelObjects;

	public bool cambool;
	// Update is called once per frame
	void Update () {
 
		// Splits the remaining seconds into whole minutes and leftover whole seconds. For example,
		// 125.7 gives min 2 and sec 5, shown as "02:05".
		int min = Mathf.FloorToInt (timer / 60);
		int sec = Mathf.FloorToInt (timer - min * 60);
		timeText.text = string.Format ("{0:00}:{1:00}", min, sec);
		// The countdown advances only while the gameplay panel is shown. Pause, fail and win all
		// hide that panel, so the countdown stops on those screens.
		if (GamePlayPannel.active) {
			timer -= Time.deltaTime;
			print ("not working");
		} else {
			print ("game play is not active");
		}

		// timebool acts as a one-time latch, so GameFailPanel runs once even though this branch
		// runs on every later frame and sets timeScale to 0 each time.
		if (timer <= 0) {
			
			if (timebool == true) {
				GameFailPanel ();
				
				print ("time over");
				timebool = false;
			}
			print ("Game over ");
			Time.timeScale = 0;
		}
	}

	/// <summary>
	/// Static, so it holds this session's level score. The persistent total is kept separately in
	/// PlayerPrefs "coins".
	/// </summary>
	public static int coins;
	public Text ScoreText;
	public Text timeText;
	/// <summary>
	/// Seconds left, set per level in Start.
	/// </summary>
	public float timer;
	float offset;
	public AudioSource audio;
	public AudioClip Buttonaudiclip;
	public AudioClip completeaudiclip;
	public AudioClip failaudiclip;
	public AudioClip CheckPointaudiclip;
	public bool fuelloow;
	/// <summary>
	/// Checkpoint count shown on CheckPointText. OnTriggerEnter lowers it, but the win is decided
	/// by the checkpoint group's child count, not by this value.
	/// </summary>
	public int checkpointcount;
	public Text CheckPointText;
	/// <summary>
	/// Reloads the current scene, so Start runs again and resets the timer, coins, checkpoint
	/// progress and timeScale.
	/// </summary>
	public void Restart()
	{
		audio.PlayOneShot (Buttonaudiclip, 1.0f);
		Application.LoadLevel (Application.loadedLevel);

	}

	public void MainMenu()
	{
		audio.PlayOneShot (Buttonaudiclip, 1.0f);
		// Loads build scene 0.
		Application.LoadLevel (0);

	}

	/// <summary>
	/// Sets the static flag mainmenu.levelselect before loading build scene 1. currentlevel is not
	/// changed here.
	/// </summary>
	public void NextButton()
	{
		audio.PlayOneShot (Buttonaudiclip, 1.0f);
		mainmenu.levelselect = true;
		Application.LoadLevel (1);

	}

	/// <summary>
	/// PlayerPrefs "level" stores the highest level number completed. For example, with 4 stored,
	/// finishing level 3 leaves it at 4, while finishing level 5 stores 5. The method stops the
	/// countdown by hiding the gameplay panel, disables two camera scripts on the object tagged
	/// "Cam", and hides the first child of the object tagged "cars". FindGameObjectWithTag returns
	/// null when no object has the tag, so both tagged objects must exist in the scene. Unlike fail
	/// and pause, timeScale is left running.
	/// </summary>
	public void GameWinPanel()
	{
		audio.PlayOneShot (completeaudiclip, 1.0f);
		if (mainmenu.currentlevel >= PlayerPrefs.GetInt ("level")) {
			PlayerPrefs.SetInt ("level", mainmenu.currentlevel);
		}
		completePannel.SetActive (true);
		GamePlayPannel.SetActive (false);
		print ("Level Complete");
		GameObject.FindGameObjectWithTag ("Cam").GetComponent <RCCCarCamera> ().enabled = false;
		GameObject.FindGameObjectWithTag ("Cam").GetComponent <RCCCamManager> ().enabled = false;
		GameObject.FindGameObjectWithTag ("cars").transform.GetChild (0).gameObject.SetActive (false);
		StartCoroutine ("winLates");

	}

	/// <summary>
	/// Yields 21 times (frame 0 to 20 inclusive) before requesting the completion ad, so the ad
	/// call does not happen in the same frame the win panel opens.
	/// </summary>
	IEnumerator winLates()
	{
	
		for (int frame = 0; frame <= 20; frame++) {
			yield return new WaitForSeconds (0f);
		}
		AdsManager.Instance.CompleteAd_Unity_Admob_Applovin_StartAppIntertitial ();
	}
	/// <summary>
	/// Starts the ad coroutine before setting timeScale to 0. Update can reach this method through
	/// the timer, and OnTriggerEnter cannot, so it normally runs once per level.
	/// </summary>
	public void GameFailPanel()
	{
		audio.PlayOneShot (failaudiclip, 1.0f);
		print ("levle fail");
		FailPannel.SetActive (true);
		GamePlayPannel.SetActive (false);
		StartCoroutine ("loseLates");
		Time.timeScale = 0f;

	}
	/// <summary>
	/// Hides the gameplay panel, which also stops Update's countdown. It then freezes time and
	/// starts the delayed pause ad.
	/// </summary>
	public void GamePauseButton()
	{
		audio.PlayOneShot (Buttonaudiclip, 1.0f);
		print ("pause button");
		PausePannel.SetActive (true);
		GamePlayPannel.SetActive (false);
		StartCoroutine ("pauseLates");
		Time.timeScale = 0f;

	}



/// <summary>
/// Same 21-yield delay as winLates, followed by the fail ad request.
/// </summary>
IEnumerator loseLates()
	{
		for (int frame = 0; frame <= 20; frame++) {
			yield return new WaitForSeconds (0f);
		}
		AdsManager.Instance.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp ();

	}

/// <summary>
/// Same 21-yield delay, followed by the pause ad request.
/// </summary>
IEnumerator pauseLates()
	{
		for (int frame = 0; frame <= 20; frame++) {
			yield return new WaitForSeconds (0f);
		}
		AdsManager.Instance.PauseAd_Unity_Heyzapp_admob_applovin_Startapp ();
	
	}

	/// <summary>
	/// Reverses GamePauseButton: shows the gameplay panel again so the countdown resumes, and
	/// restores timeScale to 1. No ad is requested.
	/// </summary>
	public void resumeButton()
	{
		print ("resumme button");
		GamePlayPannel.SetActive (true);
		PausePannel.SetActive (false);
		Time.timeScale = 1f;
	}
	
	/// <summary>
	/// Each checkpoint child should have the "CheckPoint" tag and a trigger collider. Each hit
	/// advances index. While more children remain, it shows the next child, hides the one just hit,
	/// and lowers the displayed count. For example, with 3 children: hit 1 shows child 1, hit 2
	/// shows child 2, and hit 3 makes index 3, which skips the show/hide step. So the displayed
	/// count is lowered childCount - 1 times.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "CheckPoint") {
			
				
			
			index++;
			print (col.name);
			print ("checkPoint collected");
			if (index<checkPointParent.transform.childCount) {
				checkpointcount--;
				CheckPointText.text =checkpointcount.ToString ();
				checkPointParent.transform.GetChild (index).gameObject.SetActive (true);
				checkPointParent.transform.GetChild (index - 1).gameObject.SetActive (false);
				
			}
			
			// Every hit, including the last, adds 50 to both the persistent PlayerPrefs "coins"
			// total and this level's static coins.
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 50);
			coins += 50;
			ScoreText.text = coins.ToString ();
			print (PlayerPrefs.GetInt ("coins"));
			// Plays through this object's own AudioSource component, not through the audio field
			// used by the buttons.
			GetComponent<AudioSource> ().PlayOneShot (CheckPointaudiclip, 1.0f);
			
			// Reached only on the hit that makes index equal the child count. The last
			// checkpoint's BoxCollider is turned off before GameWinPanel, which keeps the last
			// checkpoint from raising index past the child count.
			if (index == checkPointParent.transform.childCount) {
				
				print ("Last check point collected");
				checkPointParent.transform.GetChild (index - 1).gameObject.GetComponent<BoxCollider> ().enabled = false;
				GameWinPanel ();
				
				
			}
		}
	}

}
