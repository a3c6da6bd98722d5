// Stand-in for the Android Native Audio plugin (a device, not rebuilt): sounds get ids and are not
// played.
using System.Collections.Generic;

public static class AndroidNativeAudio
{
	static readonly List<string> files = new List<string>();
	static int streams;

	public static void makePool(int maxStreams = 16) { files.Clear(); }

	/// <summary>Returns the file id that play takes.</summary>
	public static int load(string audioFile)
	{
		files.Add(audioFile);
		return files.Count;
	}

	/// <summary>Returns a new stream id; nothing is heard.</summary>
	public static int play(int fileID, float leftVolume = 1f, float rightVolume = -1f, int priority = 1, int loop = 0, float rate = 1f)
	{
		return ++streams;
	}
}
