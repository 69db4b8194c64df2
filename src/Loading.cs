/*
 * Fills a loading slider each frame, then requests scene 1 and, when MainMenu1.levelselect is 1 to
 * 7, scene levelselect + 1; one second after start it calls nativeaddLarge and HideBanner unless
 * IsAdsRemove is 9.
 */
using UnityEngine;
using UnityEngine.UI;

public class Loading : MonoBehaviour
{
	public Slider loading;
	void Start()
	{
		Time.timeScale=1;
		Invoke("shownativeAds",1);
	}
	void shownativeAds()
	{
		if(PlayerPrefs.GetInt("IsAdsRemove")!=9)
		{
			AdsManager.Instance.nativeaddLarge ();		
			AdsManager.Instance.HideBanner ();
		}
	}
	void Update ()
	{
		// From 0 at timeScale 1 this passes 99 after 124 frames (99 / 0.8); Start sets timeScale
		// to 1 so a paused clock cannot stall it.
		loading.value+=Time.timeScale*0.8f;
		if (loading.value>=99) {
			Application.LoadLevel (1);
			if (MainMenu1.levelselect == 1) {
				Application.LoadLevel (2);
			}
			if (MainMenu1.levelselect == 2) {
				Application.LoadLevel (3);	
			}
			if (MainMenu1.levelselect == 3) {
				Application.LoadLevel (4);	
			}
			if (MainMenu1.levelselect == 4) {
				Application.LoadLevel (5);	
			}
			if(MainMenu1.levelselect == 5)
			{
				Application.LoadLevel (6);	
			}
			if(MainMenu1.levelselect == 6)
			{
				Application.LoadLevel (7);	
			}
			if(MainMenu1.levelselect == 7)
			{
				Application.LoadLevel (8);	
			}
		}
	}
}
