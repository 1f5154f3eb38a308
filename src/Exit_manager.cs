using UnityEngine;
using UnityEngine.SceneManagement;

public class Exit_manager : MonoBehaviour {

	public GameObject mainMenu;
	public GameObject exitMenu;
	public GameObject scorePanel;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void yes(){
		Application.Quit ();
	}
	/// <summary>
	/// Undoes Menu_manager.exit: score panel and main menu return, exit prompt hides.
	/// </summary>
	public void no(){
		scorePanel.SetActive (true);
		exitMenu.gameObject.SetActive (false);
		mainMenu.gameObject.SetActive (true);
	}
}
