/*
 * Drives the main menu and level-select screens. Start reads the unlocked-level count from
 * PlayerPrefs, enables that many level buttons, and hides the loading splash after five seconds.
 * Play and BackToMM play a click sound, start the fade tween, and then run coroutines that wait,
 * trigger the same tween again and swap panels. Update copies the level chosen in SetLevelImage
 * every frame, and StartGameTransition later loads that level.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MainMenuController : MonoBehaviour 
{
	public GameObject loadingSplash;
	public AudioClip clickSound;

	/// <summary>
	/// This is overwritten every frame from SetLevelImage.levelToLoad. A value of 0 makes
	/// StartGameTransition do nothing.
	/// </summary>
	private int levelToLoad;
	private int maxUnlockedLevels;

	//MAIN MENU
	public GameObject mainMenuPanel;
	public GameObject background;
	public GameObject playButton;
	public GameObject rateButton;
	public GameObject moreButton;

	//LEVEL PANEL
	public GameObject levelSelectPanel;
	public GameObject levelsPanel;
	public GameObject[] levels;
	public GameObject fadePanel;

	public void PrivacyPolicy(){
		Application.OpenURL ("http://studio.example/privacy.html"); 
	}


	// Use this for initialization
	void Start ()
	{
		Time.timeScale = 1;
		GssAdSdk.TenlogixAds.logScreen ("MainMenu1");
		// This defaults to 1 when the key is absent, so on a first run only the first level button
		// becomes clickable.
		maxUnlockedLevels = PlayerPrefs.GetInt("UnlockedLevels", 1);
			Debug.Log(maxUnlockedLevels);
			fadePanel.GetComponent<EasyTween>().OpenCloseObjectAnimation ();
			//Level UI
			for (int i = 0;	i < maxUnlockedLevels; i++) 
			{
				// Buttons unlock in array order, so levels[0] must be level 1. For example, a
				// stored value of 3 enables levels[0] through levels[2].
				levels [i].GetComponent<Button> ().interactable = true;
			}
		Invoke ("LoadingOff", 5);
	}
	
	// Update is called once per frame
	void Update () 
	{	
		levelToLoad = levelsPanel.GetComponent<SetLevelImage>().levelToLoad;
		//Scrolling Limit
		if (levelsPanel.GetComponent<RectTransform> ().localPosition.y < 20) 
		{
			levelsPanel.GetComponent<RectTransform> ().localPosition = levelsPanel.GetComponent<RectTransform> ().localPosition + new Vector3 (0, 5, 0);
		} 
		if (levelsPanel.GetComponent<RectTransform> ().localPosition.y > 600) 
		{
			levelsPanel.GetComponent<RectTransform> ().localPosition = levelsPanel.GetComponent<RectTransform> ().localPosition - new Vector3 (0, 5, 0);
		} 

	}

	public void LoadingOff()
	{
		loadingSplash.SetActive (false);
		GssAdSdk.TenlogixAds.logScreen ("MainMenu1");
		AlternateAdCall.CallInterstitialAd ("MainMenu");

	}

	public void Play()
	{
		GetComponent<AudioSource>().clip = clickSound;
		GetComponent<AudioSource>().Play();
		fadePanel.GetComponent<EasyTween>().OpenCloseObjectAnimation ();
		StartCoroutine ("MMToLS");
	}

	/// <summary>
	/// The whole transition takes about seven seconds: one second of fade, two seconds with the
	/// splash showing before the interstitial call, then four more before the level-select panels
	/// appear.
	/// </summary>
	public IEnumerator MMToLS()
	{
		//Waiting for few seconds
		yield return new WaitForSeconds (1.0f);
		fadePanel.GetComponent<EasyTween>().OpenCloseObjectAnimation ();
		loadingSplash.SetActive (true);

		//calling interAd
		yield return new WaitForSeconds(2.0f);
		AlternateAdCall.CallInterstitialAd ("LevelSelection");
		//Waiting for few seconds
		yield return new WaitForSeconds(4.0f); 

		loadingSplash.SetActive (false);
		mainMenuPanel.SetActive (false);
		levelSelectPanel.SetActive (true);
		levelsPanel.SetActive (true);
	}

	public void StartLevel()
	{
		StartCoroutine ("StartGameTransition");
		
	}

	public IEnumerator StartGameTransition()
	{
		// The value is used as a scene build index for Application.LoadLevel.
		if (levelToLoad != 0) 
		{
			levelSelectPanel.SetActive (false);
			loadingSplash.SetActive (true);
			yield return new WaitForSeconds (1);

			fadePanel.GetComponent<EasyTween> ().OpenCloseObjectAnimation ();
			//Fade out Screen
			yield return new WaitForSeconds (1);

			Application.LoadLevel (levelToLoad);
		}

	}

	public void BackToMM()
	{
		GetComponent<AudioSource>().clip = clickSound;
		GetComponent<AudioSource>().Play();
		fadePanel.GetComponent<EasyTween>().OpenCloseObjectAnimation ();
		StartCoroutine ("LSToMM");
	}

	/// <summary>
	/// After the one-second wait the fade tween is triggered again, and the panels are swapped in
	/// the same step.
	/// </summary>
	public IEnumerator LSToMM()
	{
		yield return new WaitForSeconds (1.0f);
		fadePanel.GetComponent<EasyTween>().OpenCloseObjectAnimation ();
		levelSelectPanel.SetActive (false);
		mainMenuPanel.SetActive (true);
	}

	public void More()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void Rate()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.sniper");
	}

	void callAds()
	{
		GssAdSdk.TenlogixAds.getInterestitial ("GamePlay1");
		Debug.Log ("Chartboost");

	}

}
