// Stand-in for the AdColony plugin (an ad service, not rebuilt): every zone has a video, and a video
// that is shown starts, is watched to the end, and reports so through the delegates.
using UnityEngine;

public static class AdColony
{
	public delegate void VideoStartedDelegate();
	public delegate void VideoFinishedDelegate(bool adShown);
	public delegate void V4VCResultDelegate(bool success, string name, int amount);

	public static VideoStartedDelegate OnVideoStarted;
	public static VideoFinishedDelegate OnVideoFinished;
	public static V4VCResultDelegate OnV4VCResult;

	public static void Configure(string appVersion, string appId, params string[] zoneIds) { }
	public static bool IsV4VCAvailable(string zoneId) { return true; }
	public static bool IsVideoAvailable(string zoneId) { return true; }

	public static bool ShowV4VC(bool popup, string zoneId)
	{
		Engine.Output.WriteLine("AdColony: rewarded video " + zoneId + " watched");
		OnVideoStarted?.Invoke();
		OnVideoFinished?.Invoke(true);
		OnV4VCResult?.Invoke(true, "reward", 1);
		return true;
	}

	public static bool ShowVideoAd(string zoneId)
	{
		Engine.Output.WriteLine("AdColony: video " + zoneId + " watched");
		OnVideoStarted?.Invoke();
		OnVideoFinished?.Invoke(true);
		return true;
	}
}
