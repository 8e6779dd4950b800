// The start: loads the game's scene as the engine would and plays a short offline session
// through it, printing each step.
using System;
using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;
using GooglePlayGames;
using UnityEngine;

public static class Program
{
	public const float Step = 0.02f;

	public static void Main(string[] args)
	{
		GameScene.Load();
		OfflineSession(Console.Out);
	}

	static void Say(TextWriter output, string step)
	{
		output.WriteLine(step + "  (balance " + ObscuredPrefs.GetInt("valuta") + ")");
	}

	/// <summary>Weather, bus chosen in the garage, its route driven to the end, a car bought with the pay.</summary>
	public static void OfflineSession(TextWriter output)
	{
		Engine.Frame(Step);
		PlayGamesPlatform.Instance.AnswerSignIn();
		GameScene.Get<pogoda>().rainrSet();
		Say(output, "Weather: rain");

		RCC_PhotonDemo demo = GameScene.Get<RCC_PhotonDemo>();
		while (demo.selectedCarIndex < 10) demo.Nextcar();
		demo.SaveSelectedCar();
		Say(output, "Garage: selected car " + (demo.selectedCarIndex + 1) + " and saved the choice");

		demo.SpawnOffline();
		Engine.Frame(Step);
		GameObject bus = GameScene.PlayerCar();
		Say(output, "Spawned " + bus.name + " offline at " + bus.transform.position);

		JobGlobal jobs = GameScene.Get<JobGlobal>();
		jobs.celbus11();
		Engine.Contact("OnTriggerEnter", bus, jobs.starttrigger11);
		Engine.Frame(Step);
		Say(output, "Entered the bus start trigger");
		for (int stop = 0; stop < jobs.cel11.Length; stop++)
		{
			Engine.Contact("OnTriggerEnter", bus, jobs.cel11[stop]);
			Engine.Frame(Step);
			Say(output, "Bus stop " + (stop + 1) + " of " + jobs.cel11.Length);
		}

		GameScene.Get<SelectCarJob>().car1buy();
		Engine.Frame(Step);
		Say(output, "Bought car 1: owned = " + ObscuredPrefs.GetInt("car1"));
	}
}
