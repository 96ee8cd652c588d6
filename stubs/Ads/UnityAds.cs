// Stand-in for the Unity Ads service (UnityEngine.Advertisements), with no network: Initialize
// marks the service initialized, it is ready once it is, and each Show prints which ad was shown;
// a video shown with options reports Finished to its callback.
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
		public static bool isInitialized { get; internal set; }

		public static void Initialize(string gameId)
		{
			isInitialized = true;
			Console.WriteLine("[Unity Ads] initialized with game ID " + gameId);
		}

		public static bool IsReady(string placementId) => isInitialized;

		public static void Show() => Console.WriteLine("[Unity Ads] video shown");

		public static void Show(string placementId, ShowOptions showOptions)
		{
			Console.WriteLine("[Unity Ads] " + placementId + " shown");
			showOptions.resultCallback(ShowResult.Finished);
		}
	}
}
