// Stand-in for Unity Ads (an ad service, not rebuilt): every placement is ready, and a shown ad
// reports that it was watched to the end, unless the start's GAME_ADS says otherwise.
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
		/// <summary>
		/// The start's GAME_ADS, for Unity Ads and AdColony alike: unset, every ad is ready and is
		/// watched to the end; "none", no ad is ready; "skipped" or "failed", the video ends that way.
		/// </summary>
		public static string Ads;

		internal static ShowResult Result { get { return Ads == "skipped" ? ShowResult.Skipped : Ads == "failed" ? ShowResult.Failed : ShowResult.Finished; } }

		public static bool IsReady(string placementId) { return Ads != "none"; }

		public static void Show(string placementId, ShowOptions showOptions)
		{
			Engine.Output.WriteLine("Unity Ads: video " + placementId + " shown, " + Result);
			showOptions.resultCallback?.Invoke(Result);
		}
	}
}
