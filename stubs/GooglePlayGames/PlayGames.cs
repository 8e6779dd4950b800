// Plain in-process stand-in for the Play Games sign-in, achievements, leaderboards and saved-games
// service. What the service would keep (progress, scores, saved files) lives in this process.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
		internal bool savedGames;

		public class Builder
		{
			bool savedGames;
			public Builder EnableSavedGames() { savedGames = true; return this; }
			public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration { savedGames = savedGames }; }
		}
	}

	public enum DataSource { ReadCacheOrNetwork }

	namespace SavedGame
	{
		public enum ConflictResolutionStrategy { UseLongestPlaytime }

		public enum SavedGameRequestStatus { Success = 1, AuthenticationError = -3, BadInputError = -4 }

		public interface ISavedGameMetadata
		{
			string Filename { get; }
		}

		public struct SavedGameMetadataUpdate
		{
			public class Builder
			{
				/// <summary>
				/// The description is ignored and Build returns an empty update, unlike the Play
				/// Games library, whose builder keeps the new description for the commit.
				/// </summary>
				public Builder WithUpdatedDescription(string text) { return this; }
				public SavedGameMetadataUpdate Build() { return new SavedGameMetadataUpdate(); }
			}
		}

		public interface ISavedGameClient
		{
			void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
			void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
			void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);
		}
	}

	namespace Multiplayer { }
	namespace Video { }
}

namespace GooglePlayGames
{
	/// <summary>Signs in, keeps progress and scores as the engine's local platform does, and keeps saved games.</summary>
	public class PlayGamesPlatform : LocalPlatform, ISavedGameClient
	{
		class SavedFile : ISavedGameMetadata
		{
			public string Filename { get; set; }
			public byte[] data = new byte[0];
		}

		static readonly Dictionary<string, SavedFile> files = new Dictionary<string, SavedFile>();
		static PlayGamesClientConfiguration configuration = new PlayGamesClientConfiguration();
		static PlayGamesPlatform instance;

		/// <summary>Forgets the player's progress, scores and files and signs out (for the host).</summary>
		public static void ResetService()
		{
			files.Clear();
			configuration = new PlayGamesClientConfiguration();
			instance = null;
		}
		public static IDictionary<string, double> Progress { get { return Instance.progress; } }
		public static IDictionary<string, long> Scores { get { return Instance.scores; } }

		public static PlayGamesPlatform Instance { get { return instance ?? (instance = new PlayGamesPlatform()); } }
		public static void InitializeInstance(PlayGamesClientConfiguration config) { configuration = config; }
		public static PlayGamesPlatform Activate() { Social.Active = Instance; return Instance; }

		public void SignOut() { authenticated = false; }

		Action<bool> waiting;
		/// <summary>Sign-in answers later, as the service does: when the host calls AnswerSignIn.</summary>
		public override void Authenticate(Action<bool> callback) { waiting += callback; }
		/// <summary>Signs the player in and answers every sign-in request made so far (for the host).</summary>
		public void AnswerSignIn()
		{
			Action<bool> answer = waiting;
			waiting = null;
			if (answer != null) base.Authenticate(answer);
		}

		/// <summary>
		/// Only writes the stored score to the log, where the Play Games library opens its
		/// leaderboard screen.
		/// </summary>
		public void ShowLeaderboardUI(string leaderboardId)
		{
			long score;
			Debug.Log("Leaderboard " + leaderboardId + ": " + (scores.TryGetValue(leaderboardId, out score) ? score.ToString() : "no score"));
		}

		/// <summary>Saved games, when the configuration enabled them.</summary>
		public ISavedGameClient SavedGame { get { return configuration.savedGames ? this : null; } }

		SavedGameRequestStatus Status(ISavedGameMetadata metadata)
		{
			if (!authenticated) return SavedGameRequestStatus.AuthenticationError;
			return metadata == null || !files.ContainsKey(metadata.Filename) ? SavedGameRequestStatus.BadInputError : SavedGameRequestStatus.Success;
		}

		public void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
		{
			// This callback runs at once, before the method returns. The Play Games service
			// answers saved-game requests later, asynchronously.
			if (!authenticated) { callback(SavedGameRequestStatus.AuthenticationError, null); return; }
			SavedFile file;
			if (!files.TryGetValue(filename, out file)) files[filename] = file = new SavedFile { Filename = filename };
			callback(SavedGameRequestStatus.Success, file);
		}

		public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
		{
			SavedGameRequestStatus status = Status(metadata);
			if (status == SavedGameRequestStatus.Success) files[metadata.Filename].data = (byte[])updatedBinaryData.Clone();
			callback(status, metadata);
		}

		public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
		{
			SavedGameRequestStatus status = Status(metadata);
			completedCallback(status, status == SavedGameRequestStatus.Success ? (byte[])files[metadata.Filename].data.Clone() : null);
		}
	}
}
