// Stand-in for Android's share sheet (a device, not rebuilt): what the game shares is recorded and
// printed.
using System.Collections.Generic;
using UnityEngine;

public static class ShareSheet
{
	public static readonly List<string> Shared = new List<string>();

	public static void Share(string text, Texture2D screenshot)
	{
		Shared.Add(text);
		Engine.Output.WriteLine("Share sheet: " + text + (screenshot != null ? " [screenshot]" : ""));
	}
}
