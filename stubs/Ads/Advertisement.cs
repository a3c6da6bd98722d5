// Stand-in for Unity Ads (an ad service, not rebuilt): every placement is ready, and a shown ad
// reports that it was watched to the end unless a test sets another result.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		/// <summary>The result the next ads report; a test may set Skipped or Failed.</summary>
		public static ShowResult Result = ShowResult.Finished;

		public static bool IsReady(string placementId) { return true; }

		public static void Show(string placementId, ShowOptions showOptions)
		{
			Engine.Output.WriteLine("Unity Ads: video " + placementId + " shown, " + Result);
			showOptions.resultCallback?.Invoke(Result);
		}
	}
}
