// Stand-in for the game's ad manager over the ad networks: shows no ad, and writes one line saying which ad
// it would show or hide.
using System;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	public void ShowBannerAtTop()
	{
		Console.WriteLine("Ad: banner at top");
	}

	public void HideBanner()
	{
		Console.WriteLine("Ad: banner hidden");
	}

	public void nativeaddLarge()
	{
		Console.WriteLine("Ad: large native");
	}

	public void Nativealargedestroy()
	{
		Console.WriteLine("Ad: large native destroyed");
	}

	public void ShowInterstitial()
	{
		Console.WriteLine("Ad: interstitial");
	}

	public void ShowAppLovin()
	{
		Console.WriteLine("Ad: AppLovin");
	}
}
