// Stand-in for the AdColony plugin (an ad service, not rebuilt): every zone has a video, and a video
// that is shown starts, is watched to the end, and reports so through the delegates, unless the
// start's GAME_ADS (Advertisement.Ads) says otherwise.
using UnityEngine;
using UnityEngine.Advertisements;

public static class AdColony
{
	public delegate void VideoStartedDelegate();
	public delegate void VideoFinishedDelegate(bool adShown);
	public delegate void V4VCResultDelegate(bool success, string name, int amount);

	public static VideoStartedDelegate OnVideoStarted;
	public static VideoFinishedDelegate OnVideoFinished;
	public static V4VCResultDelegate OnV4VCResult;

	public static void Configure(string appVersion, string appId, params string[] zoneIds) { }
	public static bool IsV4VCAvailable(string zoneId) { return Advertisement.IsReady(zoneId); }
	public static bool IsVideoAvailable(string zoneId) { return Advertisement.IsReady(zoneId); }

	public static bool ShowV4VC(bool popup, string zoneId)
	{
		bool watched = ShowVideoAd(zoneId);
		OnV4VCResult?.Invoke(watched, "reward", 1);
		return true;
	}

	/// <summary>A skipped video was shown; a failed one was not.</summary>
	public static bool ShowVideoAd(string zoneId)
	{
		ShowResult result = Advertisement.Result;
		Engine.Output.WriteLine("AdColony: video " + zoneId + " " + result);
		OnVideoStarted?.Invoke();
		OnVideoFinished?.Invoke(result != ShowResult.Failed);
		return result == ShowResult.Finished;
	}
}
