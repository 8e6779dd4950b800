using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads the start's scene on a fresh engine and plays it as a player would.</summary>
public static class Play
{
	public const float Step = Program.Step;

	public static void Fresh()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		PhotonServer.Reset();
		PlayGamesPlatform.ResetService();
		GameScene.Load();
		Engine.Frame(Step);
		PlayGamesPlatform.Instance.AnswerSignIn();
	}

	/// <summary>Loads the scene again, keeping what was saved.</summary>
	public static void Reload()
	{
		Engine.LoadScene(GameScene.Index);
		Engine.Frame(Step);
		PlayGamesPlatform.Instance.AnswerSignIn();
	}

	public static T Get<T>() where T : Object { return GameScene.Get<T>(); }

	/// <summary>Chooses car carint in the garage, saves the choice and spawns it offline.</summary>
	public static GameObject Drive(int carint)
	{
		RCC_PhotonDemo demo = Get<RCC_PhotonDemo>();
		demo.SelectVehicle(carint - 1);
		demo.SaveSelectedCar();
		demo.SpawnOffline();
		Engine.Frame(Step);
		return GameScene.PlayerCar();
	}

	public static void Enter(GameObject car, GameObject trigger) { Engine.Contact("OnTriggerEnter", car, trigger); Engine.Frame(Step); }
	public static void Exit(GameObject car, GameObject trigger) { Engine.Contact("OnTriggerExit", car, trigger); Engine.Frame(Step); }
	public static void Stay(GameObject car, GameObject trigger, float seconds)
	{
		for (float t = 0f; t < seconds - 1e-4f; t += Step) { Engine.Frame(Step); Engine.Contact("OnTriggerStay", car, trigger); }
	}

	public static int Balance { get { return CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("valuta"); } }
	/// <summary>A named part of an object.</summary>
	public static GameObject Part(GameObject owner, string name)
	{
		return owner.transform.Cast<Transform>().First(t => t.name == name).gameObject;
	}

	/// <summary>A named object below a named root of the scene, active or not.</summary>
	public static GameObject Child(string root, string name)
	{
		return Below(GameObject.Find(root).transform).First(t => t.name == name).gameObject;
	}
	static System.Collections.Generic.IEnumerable<Transform> Below(Transform t)
	{
		return t.Cast<Transform>().SelectMany(c => new[] { c }.Concat(Below(c)));
	}
}
