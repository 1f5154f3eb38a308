/*
 * Runs one level of the wanted mode. Each frame it shows objective text chosen by the loaded scene
 * index, and the Escape key opens the pause menu. Killed reads the tag last stored by SetEnemyTag,
 * or the default, and shows either the level-complete or the level-failed panel. The panel buttons
 * call Next_level, Replay_level, restart or Mainmenu, which load scenes by build index. The last
 * three also show an interstitial ad if one is loaded, or request one for a later call.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class ScoreManager_wanted : MonoBehaviour
{

	public Text lvlinfo ;
	public GameObject lvlComplete;
	public GameObject lvlfailed;
	public GameObject pauseMenu;
	/// <summary>
	/// Set to true when Killed shows a result panel.
	/// </summary>
	public bool _dialog = false;
	public GameObject[] Player;
	/// <summary>
	/// Counts kills of targets tagged "enemies" in the multi-target levels; Update shows it in the
	/// objective text for scene indices 6 to 8.
	/// </summary>
	public int killCount=0;
	public InterstitialAd interstitial;
	//Level wanted - Trigger enemy tags
	public string EnemyTag = "Enemy";

	// Use this for initialization
	void Start ()
	{
		// Hides all three panels at scene start, so they appear only after Killed runs, Escape is
		// pressed or a button is used.
		lvlComplete.SetActive(false);
		lvlfailed.SetActive(false);
		pauseMenu.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
	{
		//Show info here
		if (Input.GetKey (KeyCode.Escape)) {
			pauseMenu.SetActive(true);
		}
		if(Application.loadedLevel==2)
		{
			lvlinfo.text = "Kill The Man In Yellow Shirt";
		}

		if(Application.loadedLevel==3)
		{
			lvlinfo.text = "Kill The Man In Red Shirt";
		}

		if(Application.loadedLevel==4)
		{
			lvlinfo.text = "Kill The Man In Orange Shirt";
		}

		if(Application.loadedLevel==5)
		{
			lvlinfo.text = "Kill The Men In Blue Shirt";
		}

		if(Application.loadedLevel==6)
		{
			lvlinfo.text = "Kill The Men In Yellow & Blue Shirt      Kills : "+killCount+"/2";
		}

		if(Application.loadedLevel==7)
		{
			lvlinfo.text = "Kill The Men In Yellow,Blue & Orange Shirt      Kills : "+killCount+"/3";
		}

		if(Application.loadedLevel==8)
		{
			lvlinfo.text = "Kill The Men In Yellow,Blue,Orange & Red Shirt      Kills : "+killCount+"/4";
		}


		if(Application.loadedLevel==9)
		{
			lvlinfo.text = "Kill The Men With Briefcase";
		}

		if(Application.loadedLevel==10)
		{
			lvlinfo.text = "Kill The Men With Hat";
		}

		if(Application.loadedLevel==20)
		{
			lvlinfo.text = "Kill The Men In Yellow & Red Shirt";
		}
	}

	public void RequestInterstitial ()
	{
		// Each call creates a new InterstitialAd in the field and starts loading it; a later
		// Replay_level, restart or Mainmenu call shows it once IsLoaded is true.
		string adUnitId = "AD_UNIT_ID_PLACEHOLDER";

		interstitial = new InterstitialAd (adUnitId);
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd (request);
	}


	public void Killed ()
	{
		// The outcome depends only on EnemyTag, and Equals is case-sensitive, so a tag such as
		// "enemyred" falls to the failure branch.
		if (EnemyTag.Equals ("enemyyellow")) {
			Debug.Log ("Level Completed");
			lvlComplete.SetActive (true);

			
		}
		else if (EnemyTag.Equals ("enemyRed")) {
			Debug.Log ("Level Completed");
			lvlComplete.SetActive (true);
			_dialog = true;
			
		}
		else if (EnemyTag.Equals ("enemyOrange")) {
			Debug.Log ("Level Completed");
			lvlComplete.SetActive (true);
			_dialog = true;
			
		}
		else if (EnemyTag.Equals ("enemyBlue")) {
			Debug.Log ("Level Completed");
			lvlComplete.SetActive (true);
			_dialog = true;
			
		}
		else if (EnemyTag.Equals ("enemies")) {
			// The needed count is 4 in scene 8, 3 in scene 7 and 2 elsewhere. In scene 7, for
			// example, the third call makes killCount 3 and shows the complete panel, while
			// earlier calls change only the counter shown by Update.
			killCount++;
			if(killCount==(Application.loadedLevel==8 ? 4 : Application.loadedLevel==7 ? 3 : 2))
			{
				lvlComplete.SetActive (true);
				_dialog = true;
			}
		}
		else if (EnemyTag.Equals ("briefcase")) {
			Debug.Log ("Level Completed");
			lvlComplete.SetActive (true);
			_dialog = true;
			
		}
		else if (EnemyTag.Equals ("hat")) {
			Debug.Log ("Level Completed");
			lvlComplete.SetActive (true);
			_dialog = true;
			
		}
		else {
			// Any tag not listed above, including the default "Enemy", shows the failure panel.
			Debug.Log ("Level Failed");
			lvlfailed.SetActive (true);
			_dialog = true;
		}
		
		
	}

	//Set the name of the target enemy to be killed
	public void SetEnemyTag (string tag)
	{
		EnemyTag = tag;
	}

	public void Next_level ()
	{
		// Each block stores an unlock flag in PlayerPrefs for the current scene, reports its
		// achievement at 100 percent with an empty callback and loads the next build index.
		if (Application.loadedLevel == 2) {
			PlayerPrefs.SetString ("wanted_level2", "unlocked");
			Social.ReportProgress ("ACHIEVEMENT_ID_LEVEL2", 100.0f, (bool success) => {
			});
			Application.LoadLevel (3);
		}
		
		if (Application.loadedLevel == 3) {
			PlayerPrefs.SetString ("wanted_level3", "unlocked");
			Social.ReportProgress ("ACHIEVEMENT_ID_LEVEL3", 100.0f, (bool success) => {
			});
			Application.LoadLevel (4);
		}

		if (Application.loadedLevel == 4) {
			PlayerPrefs.SetString ("wanted_level4", "unlocked");
			Social.ReportProgress ("ACHIEVEMENT_ID_LEVEL4", 100.0f, (bool success) => {
			});
			Application.LoadLevel (5);
		}

		if (Application.loadedLevel == 5) {
			PlayerPrefs.SetString ("wanted_level5", "unlocked");
			Social.ReportProgress ("ACHIEVEMENT_ID_LEVEL5", 100.0f, (bool success) => {
			});
			Application.LoadLevel (6);
		}

		if (Application.loadedLevel == 6) {
			PlayerPrefs.SetString ("wanted_level6", "unlocked");
			Social.ReportProgress ("ACHIEVEMENT_ID_LEVEL6", 100.0f, (bool success) => {
			});
			Application.LoadLevel (7);
		}

		if (Application.loadedLevel == 7) {
			PlayerPrefs.SetString ("wanted_level7", "unlocked");
			Social.ReportProgress ("ACHIEVEMENT_ID_LEVEL7", 100.0f, (bool success) => {
			});
			Application.LoadLevel (8);
		}

		if (Application.loadedLevel == 8) {
			PlayerPrefs.SetString ("wanted_level8", "unlocked");
			Social.ReportProgress ("ACHIEVEMENT_ID_LEVEL8", 100.0f, (bool success) => {
			});
			Application.LoadLevel (9);
		}

		if (Application.loadedLevel == 9) {
			PlayerPrefs.SetString ("wanted_level9", "unlocked");
			Social.ReportProgress ("ACHIEVEMENT_ID_LEVEL9", 100.0f, (bool success) => {
			});
			Application.LoadLevel (10);
		}

		// Scene 10 records its unlock and achievement but loads no further scene.
		if (Application.loadedLevel == 10) {
			PlayerPrefs.SetString ("wanted_level10", "unlocked");
			Social.ReportProgress ("ACHIEVEMENT_ID_LEVEL10", 100.0f, (bool success) => {
			});
		}
	}

	public void Replay_level ()
	{
		
		Application.LoadLevel (Application.loadedLevel);
		// Show a ready ad; otherwise request one so a later call can show it.
		if (interstitial != null && interstitial.IsLoaded ()) {
			interstitial.Show();
		} else {
			RequestInterstitial();
		}	
	}

	public void Mainmenu ()
	{
		
		Application.LoadLevel (0);
		if (interstitial != null && interstitial.IsLoaded ()) {
			interstitial.Show();
		} else {
			RequestInterstitial();
		}	
	}
	
	
	public void resume ()
	{
		// Only hides the menu; Update reopens it on any frame where Escape is held.
		pauseMenu.SetActive (false);
	}
	public void restart ()
	{
		
		// Reloads the current scene and handles the ad the same way as Replay_level.
		Application.LoadLevel (Application.loadedLevel);
		if (interstitial != null && interstitial.IsLoaded ()) {
			interstitial.Show();
		} else {
			RequestInterstitial();
		}	
		
		
		
	}
}
