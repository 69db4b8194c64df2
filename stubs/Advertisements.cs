// Stand-in for the Unity Ads service (UnityEngine.Advertisements): shows no ad. An ad is ready and a shown
// video ends Finished, unless a test sets otherwise.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		public static bool ready = true;
		public static ShowResult result = ShowResult.Finished;

		public static bool IsReady()
		{
			return ready;
		}

		public static void Show(string placementId, ShowOptions showOptions)
		{
			Console.WriteLine("Ad: video " + placementId + " " + result);
			showOptions.resultCallback(result);
		}
	}
}
