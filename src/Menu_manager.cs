/*
 * Drives a main-menu screen by switching UI panels on and off, and shows a banner ad at the bottom
 * of the screen. Start sets the opening layout, with only the main menu and score panel visible,
 * then loads the banner. The public methods swap panels, and Update closes the credits on Escape.
 * The banner made at start is destroyed with this object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

using GoogleMobileAds.Api;

public class Menu_manager : MonoBehaviour {
	
	
	public GameObject mainMenu;
	public GameObject exitMenu;
	public GameObject level_selection;
	public GameObject credits;
	public GameObject scorePanel;
	
	private BannerView bannerView;
	private NativeExpressAdView nativeExpressAdView;

	void Awake()
	{
	}

	// Use this for initialization
	void Start () {
		mainMenu.gameObject.SetActive (true);
		exitMenu.gameObject.SetActive (false);
		level_selection.gameObject.SetActive (false);
		credits.SetActive (false);
		scorePanel.SetActive (true);
		RequestBanner();
	}
	
	private void RequestBanner()
	{
		string adUnitId = "YOUR_AD_UNIT_ID";
		bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
	}

	void OnDestroy () {
		// Releases the banner view that RequestBanner created in Start.
		bannerView.Destroy();
	}
	
	// Update is called once per frame
	void Update () {
		
		// GetKey fires every frame the key is held; only the first closes the credits, as creditsClose does.
		if (Input.GetKey(KeyCode.Escape) && credits.activeSelf)

			creditsClose();

	}


	public void play(){
		// Leaves the main menu active, so both panels show together.
		level_selection.gameObject.SetActive (true);
	}

	public void creditss(){
		mainMenu.gameObject.SetActive (false);
		credits.gameObject.SetActive (true);

	}

	public void creditsClose()
	{
		credits.SetActive (false);
		mainMenu.SetActive (true);
	}


	public void exit(){
		// Exit_manager.no reverses these three changes.
		scorePanel.SetActive (false);
		mainMenu.gameObject.SetActive (false);
		exitMenu.gameObject.SetActive (true);
		
	}
	public void videoReward(){
		// Only logs a message.
		Debug.Log ("Video+Coins");
	}
}
