// Stand-in for the engine's services that src/ calls: time, logging, application, saved prefs,
// touch input, scenes, layers and the Social API with its local platform.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
	}

	/// <summary>
	/// Only three languages, whereas Unity's enum lists many, beginning with Afrikaans, so the
	/// numbers behind these names differ from Unity's.
	/// </summary>
	public enum SystemLanguage { English, Russian, German }

	public static class Application
	{
		/// <summary>The device language; the host may set it.</summary>
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		/// <summary>What the stand-in was asked to open or quit, for the host to see.</summary>
		public static string openedURL { get; private set; }
		public static bool quitRequested { get; private set; }

		/// <summary>
		/// Only records the link and logs it, whereas Unity hands the link to the system to open.
		/// </summary>
		public static void OpenURL(string url) { openedURL = url; Debug.Log("Open URL: " + url); }
		/// <summary>
		/// Only sets a flag and logs, whereas Unity's Quit shuts down a built player.
		/// </summary>
		public static void Quit() { quitRequested = true; Debug.Log("Quit"); }
		public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }
		internal static void Reset() { openedURL = null; quitRequested = false; systemLanguage = SystemLanguage.English; }
	}

	/// <summary>Saved values, held in memory for the life of the process.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static T Get<T>(string key, T missing) { object v; return values.TryGetValue(key, out v) && v is T t ? t : missing; }
		public static int GetInt(string key) { return Get(key, 0); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static string GetString(string key) { return Get(key, ""); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		/// <summary>The touches of this frame, supplied by the host.</summary>
		public static Touch[] touches = new Touch[0];
	}

	public static class LayerMask
	{
		static string[] layers;
		/// <summary>Reads the project's layers from ProjectSettings/TagManager.asset.</summary>
		public static int NameToLayer(string layerName)
		{
			if (layers == null)
			{
				string file = Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "TagManager.asset");
				var lines = File.ReadAllLines(file).SkipWhile(l => l.Trim() != "layers:").Skip(1)
					.TakeWhile(l => l.TrimStart().StartsWith("-"));
				layers = lines.Select(l => l.Trim().Substring(1).Trim()).ToArray();
			}
			return Array.IndexOf(layers, layerName);
		}
	}

	public static class Physics
	{
		static readonly HashSet<Tuple<int, int>> ignored = new HashSet<Tuple<int, int>>();
		static Tuple<int, int> Pair(int a, int b) { return a < b ? Tuple.Create(a, b) : Tuple.Create(b, a); }
		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
			if (ignore) ignored.Add(Pair(layer1, layer2)); else ignored.Remove(Pair(layer1, layer2));
		}
		public static bool GetIgnoreLayerCollision(int layer1, int layer2) { return ignored.Contains(Pair(layer1, layer2)); }
		internal static void Reset() { ignored.Clear(); }
	}

	public static class Social
	{
		static ISocialPlatform active;
		/// <summary>Until another platform is made active, a local one that signs in at once.</summary>
		public static ISocialPlatform Active { get { return active ?? (active = new LocalPlatform()); } set { active = value; } }
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
		public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
	}

	namespace SocialPlatforms
	{
		public interface ILocalUser
		{
			void Authenticate(Action<bool> callback);
			bool authenticated { get; }
		}

		public interface ISocialPlatform
		{
			ILocalUser localUser { get; }
			void ReportProgress(string achievementID, double progress, Action<bool> callback);
			void ReportScore(long score, string board, Action<bool> callback);
			void ShowAchievementsUI();
		}

		/// <summary>The engine's own platform: signs in at once and keeps progress and scores in memory.</summary>
		public class LocalPlatform : ISocialPlatform, ILocalUser
		{
			public readonly Dictionary<string, double> progress = new Dictionary<string, double>();
			public readonly Dictionary<string, long> scores = new Dictionary<string, long>();
			public bool authenticated { get; protected set; }
			public ILocalUser localUser { get { return this; } }
			public virtual void Authenticate(Action<bool> callback) { authenticated = true; callback(true); }
			public void ReportProgress(string achievementID, double value, Action<bool> callback)
			{
				if (authenticated) progress[achievementID] = value;
				callback(authenticated);
			}
			public void ReportScore(long score, string board, Action<bool> callback)
			{
				if (authenticated) scores[board] = score;
				callback(authenticated);
			}
			public void ShowAchievementsUI()
			{
				foreach (var p in progress) Debug.Log("Achievement " + p.Key + ": " + p.Value + "%");
			}
		}

		namespace GameCenter { }
		namespace Impl { }
	}

	namespace SceneManagement
	{
		public struct Scene
		{
			public int buildIndex;
		}

		public static class SceneManager
		{
			public static void LoadScene(int sceneBuildIndex) { Engine.LoadScene(sceneBuildIndex); }
			public static Scene GetActiveScene() { return new Scene { buildIndex = Engine.activeScene }; }
		}
	}
}
