/*
 * Runs the main menu: Start hides the lock images of levels and guns recorded as unlocked in
 * PlayerPrefs, begins loading scene 2 in the background and shows a top banner unless ads are
 * removed. Button methods switch panels, spend the saved coin count on gun unlocks, and open a
 * level by setting the static levelselect, showing Level_Loading and loading scene 0, while
 * Loading reads levelselect to pick the scene after that. Levels past the first open only when a
 * certain gun key holds "unlock", otherwise a popup and the store appear. A finished rewarded
 * video adds 10000 coins.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class MainMenu1 : MonoBehaviour
{
	public GameObject moreDlg;

	public GameObject Main_Menu;
	public GameObject LevelSelecction;
	public GameObject quit;
	public GameObject Level_Loading;
	public GameObject GunsPennal;
	public GameObject watchvideos;
	public GameObject poppap;
	public GameObject popap1;
	public GameObject poppap2;
	public GameObject poppap3;
	public GameObject Continue;
	public GameObject video;
	public GameObject STORE;
	public GameObject sound;
	public GameObject Continue1;
	/// <summary>
	/// Keeps the background load of scene 2 started by LoadingLevel_1; its activation is switched
	/// off and this class does not switch it back on.
	/// </summary>
	AsyncOperation myasync_1;
	public GameObject mp5;
	public GameObject Ak47;
	public GameObject Sniper;
	public GameObject M4;
    public GameObject M1911;
	public GameObject shotgun;
  
	/// <summary>
	/// Static so the value outlives the scene change: each Level button sets 1 to 7 before loading
	/// scene 0, and Loading turns it into scene levelselect + 1, for example 3 into scene 4.
	/// </summary>
	public static int levelselect;
	public Text coins;
	bool pistal;
	public GameObject iimage2;

	public GameObject image2;
	public GameObject image3;
	public GameObject image4;
	public GameObject image5;
	public GameObject image6;
	public GameObject image7;
	public GameObject image8;
	public GameObject image9;
	public GameObject image10;
	public GameObject image11;
	public GameObject img;
	public GameObject btn;
    public GameObject img1;
	public GameObject img2;
	public GameObject img3;
	public GameObject img4;
	public GameObject img5;
	public GameObject img6;
	public GameObject btn1;
	public GameObject btn2;
	public GameObject btn3;
	public GameObject btn4;
	public GameObject btn5;
	public GameObject btn6;
	bool toggle;
	bool bgsound;
	public GameObject Music;

	public GameObject infopage;
	public GameObject Sound;
	public GameObject Settings;
	AudioSource BackgroundSound;
    /// <summary>
    /// Lock overlays for levels 1 to 7 at indices 0 to 6; Start indexes all seven, so a shorter
    /// array throws IndexOutOfRangeException.
    /// </summary>
    public GameObject[] LockImages;
	void Start ()
    {
        // A level's lock hides only when its saved "Level n" value is exactly n + 1, for example
        // "Level 3" equal to 4; a missing key reads as 0 and keeps the lock.
        if(PlayerPrefs.GetInt("Level 1") == 2)
        {
				LockImages [0].SetActive (false); 
        }
        if(PlayerPrefs.GetInt("Level 2")==3)
        {
				LockImages [1].SetActive (false); 
        }
		if (PlayerPrefs.GetInt ("Level 3") == 4)
        {
				LockImages [2].SetActive (false); 
        }
        if(PlayerPrefs.GetInt("Level 4")==5)
        {
				LockImages [3].SetActive (false); 
        }
		if (PlayerPrefs.GetInt ("Level 5") == 6)
        {
				LockImages [4].SetActive (false); 
        }
        if(PlayerPrefs.GetInt("Level 6")==7)
        {
				LockImages [5].SetActive (false); 
        }
		if (PlayerPrefs.GetInt ("Level 7") == 8) {
			LockImages [6].SetActive (false);
		}
		STORE.SetActive (true);
		// When Gameplay.nex is true the level selection panel opens along with the menu.
		if (Gameplay.nex) 
		{
			LevelSelecction.SetActive (true);
		}
		// Starts the background load of scene 2; see LoadingLevel_1 for why it stays pending.
		StartCoroutine (LoadingLevel_1 ());
		Time.timeScale = 1;
		// Each gun key saved as "unlock", by gun1 to gun5 or otherwise, hides that gun's lock
		// images; "Gun" hides only iimage2.
		if (PlayerPrefs.GetString("Gun") == "unlock") {
			iimage2.SetActive(false);
		}
		if (PlayerPrefs.GetString("Gun1") == "unlock") {
			image2.SetActive(false);
			image3.SetActive(false);
		}
		if (PlayerPrefs.GetString("Gun2") == "unlock") {
			image4.SetActive(false);
			image5.SetActive(false);
		}
		if (PlayerPrefs.GetString("Gun3") == "unlock") {
			image6.SetActive(false);
			image7.SetActive(false);
		}
		if (PlayerPrefs.GetString("Gun4") == "unlock") {
			image8.SetActive(false);
			image9.SetActive(false);
		}
		if (PlayerPrefs.GetString("Gun5") == "unlock") {
			image10.SetActive(false);
			image11.SetActive(false);
		}
		// IsAdsRemove equal to 9 marks ads as removed; any other value, the default 0 included,
		// shows the top banner and calls Nativealargedestroy.
		if(PlayerPrefs.GetInt("IsAdsRemove")!=9)
		{
			AdsManager.Instance.ShowBannerAtTop();
			AdsManager.Instance.Nativealargedestroy()	;
		}
	}
	void Update ()
	{
		print ("Next : "+Gameplay.nex);
		// Rewrites the coin label every frame, so purchases and video rewards appear without any
		// explicit refresh.
		coins.text = PlayerPrefs.GetInt ("coins").ToString ();
		// Escape acts only while the main menu is showing: it calls ShowAppLovin and swaps the
		// menu, store and sound panels for the quit dialog, which No reverses.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if(Main_Menu.activeSelf==true)
			{
				AdsManager.Instance.ShowAppLovin();
				quit.SetActive(true);
				Main_Menu.SetActive(false);
				STORE.SetActive(false);
				sound.SetActive(false);
			}
		}
		print(PlayerPrefs.GetString ("Gun")+PlayerPrefs.GetString ("Gun1"));

	}
	public void Play()
	{
		
			Main_Menu.SetActive(false);
			LevelSelecction.SetActive(true);
			GunsPennal.SetActive(false);
			STORE.SetActive(false);
			Settings.SetActive(false);
		// Same IsAdsRemove test as Start; the interstitial shows only when ads are not removed.
		if(PlayerPrefs.GetInt("IsAdsRemove")!=9)
		{
			AdsManager.Instance.ShowInterstitial();
			AdsManager.Instance.Nativealargedestroy();
		}
	}
	public void Back()
	{
		// Returns to the menu and hides every level detail image and every locked-level popup, so
		// none stays open over it.
		Main_Menu.SetActive(true);
		LevelSelecction.SetActive(false);
		STORE.SetActive(true);
		img.SetActive(false);
		img1.SetActive(false);
		img2.SetActive(false);
		img3.SetActive(false);
		img4.SetActive(false);
		img5.SetActive(false);
		img6.SetActive(false);
		poppap.SetActive(false);
		popap1.SetActive(false);
		poppap2.SetActive(false);
		poppap3.SetActive(false);
		Settings.SetActive(true);
	}

	/// <summary>
	/// Each lev method shows its own detail image and button and hides the other six images, so one
	/// level detail shows at a time; none of them hides a button.
	/// </summary>
	public void lev()
	{
		img.SetActive (true);
		btn.SetActive (true);
		print ("lev");
        img1.SetActive(false);
		img2.SetActive(false);
		img3.SetActive(false);
		img4.SetActive(false);
		img5.SetActive(false);
		img6.SetActive(false);
	}
	public void lev1()
	{
		img1.SetActive (true);
		btn1.SetActive (true);
		print ("lev1");
        img.SetActive (false);
		img2.SetActive(false);
		img3.SetActive(false);
		img4.SetActive(false);
		img5.SetActive(false);
		img6.SetActive(false);
	}
	public void lev2()
	{
		img2.SetActive (true);
		btn2.SetActive (true);
		print ("lev2");
		img.SetActive (false);
		img1.SetActive(false);
		img3.SetActive(false);
		img4.SetActive(false);
		img5.SetActive(false);
		img6.SetActive(false);
	}
	public void lev3()
	{
		img3.SetActive (true);
		btn3.SetActive (true);
		print ("lev3");
		img.SetActive (false);
		img1.SetActive(false);
		img2.SetActive(false);
		img4.SetActive(false);
		img5.SetActive(false);
		img6.SetActive(false);
	}
	public void lev4()
	{
		img4.SetActive (true);
		btn4.SetActive (true);
		print ("lev4");
		img.SetActive (false);
		img1.SetActive(false);
		img2.SetActive(false);
		img3.SetActive(false);
		img5.SetActive(false);
		img6.SetActive(false);
	}
	public void lev5()
	{
		img5.SetActive (true);
		btn5.SetActive (true);
		print ("lev5");
		img.SetActive (false);
		img1.SetActive(false);
		img2.SetActive(false);
		img3.SetActive(false);
		img4.SetActive(false);
		img6.SetActive(false);
	}
	public void lev6()
	{
		img6.SetActive (true);
		btn6.SetActive (true);
		print ("lev6");
		img.SetActive (false);
		img1.SetActive(false);
		img2.SetActive(false);
		img3.SetActive(false);
		img4.SetActive(false);
		img5.SetActive(false);
	}
	/// <summary>
	/// Shows Level_Loading, sets levelselect and loads scene 0 with no unlock check; Level2 to
	/// Level7 take the same steps only when their gun key holds "unlock".
	/// </summary>
	public void Level1()
	{		
			Level_Loading.SetActive(true);
			levelselect = 1;
			Application.LoadLevel (0);
	}
	public void Level2()
	{
		// Each locked level shows its popup and the store and hides its own detail image; Gun1
		// opens level 2, Gun3 level 3, Gun4 levels 4 and 5, Gun5 levels 6 and 7.
		if (PlayerPrefs.GetString("Gun1") == "unlock") {
				Level_Loading.SetActive(true);
				levelselect=2;
			Application.LoadLevel (0);

		}
		else
		{
			Debug.Log("Working!!!");
			poppap.SetActive(true);
				STORE.SetActive(true);
			img1.SetActive(false);
		}
	}
	public void Level3()
	{
		if (PlayerPrefs.GetString ("Gun3") == "unlock") {
			Level_Loading.SetActive(true);
			levelselect=3;
			Application.LoadLevel (0);
		}
		else
		{
			Debug.Log("Working!!!");
			popap1.SetActive(true);
			STORE.SetActive(true);
			img2.SetActive(false);
		}
	}
	public void Level4()
	{
		if (PlayerPrefs.GetString ("Gun4") == "unlock") {
				Level_Loading.SetActive (true);
				levelselect=4;
			Application.LoadLevel (0);
			}

		else
		{
			Debug.Log("Working!!!");
			poppap2.SetActive(true);
			STORE.SetActive(true);
			img3.SetActive(false);
		}
	}
	public void Level5()
	{
		if (PlayerPrefs.GetString ("Gun4") == "unlock") {
			Level_Loading.SetActive(true);
			levelselect=5;
			Application.LoadLevel (0);
		}

		else
		{
			Debug.Log("Working!!!");
			poppap2.SetActive(true);
			STORE.SetActive(true);
			img4.SetActive(false);
		}
	}
	public void Level6()
	{
		if (PlayerPrefs.GetString ("Gun5") == "unlock") {
			Level_Loading.SetActive(true);
			levelselect=6;
			Application.LoadLevel (0);
		}
		
		else
		{
			Debug.Log("Working!!!");
			poppap3.SetActive(true);
			STORE.SetActive(true);
			img5.SetActive(false);
		}
	}
	public void Level7()
	{
		if (PlayerPrefs.GetString ("Gun5") == "unlock") {
			Level_Loading.SetActive(true);
			levelselect=7;
			Application.LoadLevel (0);
		}
		
		else
		{
			Debug.Log("Working!!!");
			poppap3.SetActive(true);
			STORE.SetActive(true);
			img6.SetActive(false);
		}
	}
	public void gamelinkone()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.gameone");
	}
	public void gamelinktwo()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.gametwo");
	}

	public void Quit()
	{
		STORE.SetActive (false);
	}
	/// <summary>
	/// Application.Quit does nothing when run inside the Unity editor.
	/// </summary>
	public void Yes()
	{
		Application.Quit ();
	}
	/// <summary>
	/// Reverses the Escape handling in Update; sound is shown again while the separate Sound object
	/// is hidden.
	/// </summary>
	public void No()
	{
		quit.SetActive (false);
		Main_Menu.SetActive (true);
		STORE.SetActive (true);
		sound.SetActive(true);
		Sound.SetActive (false);
	}
	/// <summary>
	/// With allowSceneActivation false Unity loads scene 2 only to about 0.9 progress and holds it
	/// there, so the yield waits until that flag becomes true.
	/// </summary>
	IEnumerator LoadingLevel_1()
	{
		myasync_1 = Application.LoadLevelAsync (2);
		myasync_1.allowSceneActivation=false;
		yield return myasync_1;
	}
	public void More()
	{
		moreDlg.SetActive (true);
	}
	public void moreLink()
	{
		Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
	}
	public void cancelMoreDlg()
	{
		moreDlg.SetActive (false);
	}

	
	/// <summary>
	/// The five gun methods share one rule: if the key is not yet "unlock" and saved coins reach
	/// the price (10000, 20000, 50000, 75000, 100000 for gun1 to gun5), subtract it, save the key
	/// and hide the lock images; for example 25000 coins buying gun2 leave 5000.
	/// </summary>
	public void gun1()
	{
		// An already unlocked gun makes the tap do nothing, so it is never charged twice.
		if (PlayerPrefs.GetString ("Gun1") != "unlock") {
			if (PlayerPrefs.GetInt ("coins") >= 10000) {
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 10000);
				PlayerPrefs.SetString ("Gun1", "unlock");
				Continue.SetActive (true);
				image2.SetActive (false);
				image3.SetActive (false);
			} else {
				// Short of coins: hide the gun panel and open the watchvideos panel instead.
				Continue.SetActive (false);
				watchvideos.SetActive(true);
				GunsPennal.SetActive(false);
			}
		}
	}
	public void gun2()
	{
		if (PlayerPrefs.GetString ("Gun2") != "unlock") {
			if (PlayerPrefs.GetInt ("coins") >= 20000) {
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 20000);
				PlayerPrefs.SetString ("Gun2", "unlock");
				Continue.SetActive (true);
				image4.SetActive (false);
				image5.SetActive (false);
			} else {
				Continue.SetActive(false);
				watchvideos.SetActive(true);
				GunsPennal.SetActive(false);
			}
		}
	}
	public void gun3()
	{
		if (PlayerPrefs.GetString ("Gun3") != "unlock") {
			if (PlayerPrefs.GetInt ("coins") >= 50000) {
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 50000);
				PlayerPrefs.SetString ("Gun3", "unlock");
				Continue.SetActive (true);
				image6.SetActive (false);
				image7.SetActive (false);
			} else {
				Continue.SetActive(false);
				watchvideos.SetActive(true);
				GunsPennal.SetActive(false);
			}
		}
	}
	
	public void gun4()
	{
		if (PlayerPrefs.GetString ("Gun4") != "unlock") {
			if (PlayerPrefs.GetInt ("coins") >= 75000) {
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 75000);
				PlayerPrefs.SetString ("Gun4", "unlock");
				Continue.SetActive (true);
				image8.SetActive (false);
				image9.SetActive (false);
			} else {
				Continue.SetActive(false);
				watchvideos.SetActive(true);
				GunsPennal.SetActive(false);
			}
		}
	}
	public void gun5()
	{
		if (PlayerPrefs.GetString ("Gun5") != "unlock") {
			if (PlayerPrefs.GetInt ("coins") >= 100000) {
				PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 100000);
				PlayerPrefs.SetString ("Gun5", "unlock");
				Continue.SetActive (true);
				image10.SetActive (false);
				image11.SetActive (false);
			} else {
				Continue.SetActive(false);
				watchvideos.SetActive(true);
				GunsPennal.SetActive(false);
			}
		}
	}
	/// <summary>
	/// Opens the gun panel and closes any locked-level popup left open by the Level buttons.
	/// </summary>
	public void GunStore()
	{
		print ("store");
		Main_Menu.SetActive(false);		
		GunsPennal.SetActive (true);
		poppap.SetActive (false);
		popap1.SetActive (false);
		poppap2.SetActive(false);
		poppap3.SetActive(false);
		Settings.SetActive(false);
		Continue.SetActive (true);
	}
	/// <summary>
	/// BackButton and NextButton page the gun panel between the set of mp5, shotgun and M1911 and
	/// the set of M4, Sniper and Ak47.
	/// </summary>
	public void BackButton()
	{
		M4.SetActive(false);
		Sniper.SetActive(false);
		Ak47.SetActive(false);
		mp5.SetActive(true);
        shotgun.SetActive(true);
        M1911.SetActive(true);
	}
	public void NextButton()
	{
		M4.SetActive(true);
		Sniper.SetActive(true);
		Ak47.SetActive(true);
        mp5.SetActive(false);
        shotgun.SetActive(false);
        M1911.SetActive(false);
	}
	
	public void ContinueButton()
	{
		watchvideos.SetActive(false);
		Main_Menu.SetActive(true);
		GunsPennal.SetActive(false);
		video.SetActive(false);
		poppap.SetActive(false);
		STORE.SetActive(false);
		LevelSelecction.SetActive(false);
		// LevelSelecction was hidden just above, so this branch runs and Settings is hidden too.
		if(LevelSelecction.activeSelf==false)
		{
			Settings.SetActive(false);
		}
	}
	/// <summary>
	/// Called by Unity Ads after the rewarded video from Watch_Video closes; only Finished adds
	/// 10000 coins, Skipped and Failed add nothing.
	/// </summary>
	private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                PlayerPrefs.SetInt("coins",PlayerPrefs.GetInt("coins")+10000);
                break;
            case ShowResult.Skipped:
                break;
            case ShowResult.Failed:
                break;
        }
    }
	public void Watch_Video()
	{
		// When no ad is ready the tap does nothing; the reward arrives later through
		// HandleShowResult, not when Show returns.
		if (Advertisement.IsReady()) {
			Advertisement.Show("rewardedVideo",new ShowOptions(){resultCallback = HandleShowResult});
		}
	}
		
	public void setting()
	{
		sound.SetActive (true);
	}
	public void setting_cancel()
	{
		sound.SetActive (false);
	}
	public void cash()
	{
		watchvideos.SetActive (true);
	}
	public void cancel()
	{
		watchvideos.SetActive (false);
		Main_Menu.SetActive(true);
		LevelSelecction.SetActive(false);
		Continue.SetActive (true);
	}
	public void info()
	{
		infopage.SetActive(true);
		Continue1.SetActive (true);
	}
	public void Continue11()
	{
		infopage.SetActive(false);
		Main_Menu.SetActive(true);
		Continue1.SetActive (false);
	}
}
