using UnityEngine;

/// <summary>
/// The menu scene: the main panel and level selection, which plays a level once it is unlocked.
/// </summary>
public class mainmenu : MonoBehaviour {
	/// <summary>
	/// The 1-based level that gameplay plays. Static, so it outlives the scene load.
	/// </summary>
	public static int currentlevel;
	/// <summary>
	/// Set by gameplay's Next button so that this scene opens straight on level selection.
	/// </summary>
	public static bool levelselect;
	public GameObject MainMenuPannel;
	public GameObject LevelSelectPannel;

	void Start () {
		MainMenuPannel.SetActive (!levelselect);
		LevelSelectPannel.SetActive (levelselect);
		// Cleared so that the next load, from the main menu button, opens the main panel.
		levelselect = false;
	}

	public void PlayButton () {
		MainMenuPannel.SetActive (false);
		LevelSelectPannel.SetActive (true);
	}

	public void LevelButton (int level) {
		// "level" is the highest level completed, so the one after it is the last unlocked.
		if (level <= PlayerPrefs.GetInt ("level") + 1) {
			currentlevel = level;
			Application.LoadLevel (2);
		}
	}
}
