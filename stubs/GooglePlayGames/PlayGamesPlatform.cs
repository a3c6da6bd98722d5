// Stand-in for Google Play Games (a sign-in and game server, not rebuilt). Sign-in succeeds with a
// local player whose id the start sets; scores and achievement progress are recorded and printed;
// saved games are kept in a local folder, one per player, so what is saved can be loaded back.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		/// <summary>The local player's id (a setting of the start); empty, no account on the device.</summary>
		public static string PlayerId = "local-player";
		/// <summary>Folder of the saved games (a setting of the start).</summary>
		public static string StoreFolder;
		/// <summary>What was reported: leaderboard or achievement id to value.</summary>
		public static readonly Dictionary<string, double> Reported = new Dictionary<string, double>();

		static PlayGamesPlatform instance;
		readonly LocalPlayer player = new LocalPlayer();
		readonly SavedGames saves = new SavedGames();

		public static PlayGamesPlatform Instance { get { return instance ?? (instance = new PlayGamesPlatform()); } }

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser { get { return player; } }
		public ISavedGameClient SavedGame { get { return saves; } }
		public void SignOut() { player.signedIn = null; }

		public void ReportScore(long score, string board, Action<bool> callback) { Report(board, score, callback); }
		public void ReportProgress(string achievementID, double progress, Action<bool> callback) { Report(achievementID, progress, callback); }

		void Report(string id, double value, Action<bool> callback)
		{
			bool ok = player.authenticated;
			if (ok) { Reported[id] = value; Engine.Output.WriteLine("Google Play Games: " + id + " = " + value); }
			callback?.Invoke(ok);
		}

		public void ShowAchievementsUI() { Show("achievements", "ACHIEVEMENT"); }
		public void ShowLeaderboardUI() { Show("leaderboards", "LEADERBOARD"); }

		void Show(string screen, string prefix)
		{
			Engine.Output.WriteLine("Google Play Games " + screen + " screen:");
			foreach (var pair in Reported)
				if (pair.Key.StartsWith(prefix)) Engine.Output.WriteLine("  " + pair.Key + " " + pair.Value);
		}

		class LocalPlayer : ILocalUser
		{
			internal string signedIn;
			public string id { get { return signedIn ?? ""; } }
			public bool authenticated { get { return signedIn != null; } }

			public void Authenticate(Action<bool> callback)
			{
				// An empty id: no Google account on the device, so the sign-in fails.
				signedIn = PlayerId == "" ? null : PlayerId;
				callback(signedIn != null);
			}
		}

		class SavedGames : ISavedGameClient
		{
			string PathOf(ISavedGameMetadata game) { return Path.Combine(StoreFolder, Instance.player.id + "_" + game.Filename + ".sav"); }

			public void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy strategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
			{
				bool ok = Instance.player.authenticated;
				callback(ok ? SavedGameRequestStatus.Success : SavedGameRequestStatus.AuthenticationError, ok ? new Metadata { Filename = filename } : null);
			}

			public void ReadBinaryData(ISavedGameMetadata game, Action<SavedGameRequestStatus, byte[]> callback)
			{
				callback(SavedGameRequestStatus.Success, File.Exists(PathOf(game)) ? File.ReadAllBytes(PathOf(game)) : new byte[0]);
			}

			public void CommitUpdate(ISavedGameMetadata game, SavedGameMetadataUpdate update, byte[] data, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
			{
				Directory.CreateDirectory(StoreFolder);
				File.WriteAllBytes(PathOf(game), data);
				callback(SavedGameRequestStatus.Success, game);
			}
		}

		class Metadata : ISavedGameMetadata
		{
			public string Filename { get; set; }
		}
	}
}

namespace GooglePlayGames.BasicApi { }

namespace GooglePlayGames.BasicApi.SavedGame
{
	public enum DataSource { ReadCacheOrNetwork }
	public enum ConflictResolutionStrategy { UseLongestPlaytime }
	public enum SavedGameRequestStatus { Success = 1, AuthenticationError = -3 }

	public interface ISavedGameMetadata
	{
		string Filename { get; }
	}

	public struct SavedGameMetadataUpdate { }

	public interface ISavedGameClient
	{
		void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
		void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);
		void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
	}
}
