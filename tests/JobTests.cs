/*
 * Plays the jobs of JobGlobal end to end, each test from a fresh game. Play.Drive picks a car by
 * number, and Play.Enter brings the car or one of its parts into a trigger. Each test follows a
 * job from its start trigger or chooser method, through the targets it shows, to its pay. Pay is
 * checked against Play.Balance, which equals the first job's rate exactly, so a fresh game starts
 * at zero. Progress is read from PlayerPrefs and ObscuredPrefs keys, Play.Reload checks what
 * survives a scene reload, and RabotaOtmena checks what a cancel clears.
 */
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class JobTests
{
	/// <summary>
	/// A property rather than a field, so each use looks JobGlobal up again and, after Play.Reload,
	/// reaches the reloaded scene's instance.
	/// </summary>
	static JobGlobal Jobs { get { return Play.Get<JobGlobal>(); } }

	[Fact]
	public void TaxiStartsAtItsTriggerAndPaysAtThePassengerTarget()
	{
		Play.Fresh();
		GameObject car = Play.Drive(1);
		// Car 1 shows both of its taxi triggers as soon as it is driven.
		Assert.True(Jobs.car1[0].activeSelf && Jobs.car1[1].activeSelf);
		Play.Enter(car, Jobs.car1[0]);
		Assert.True(Jobs.panel1.activeSelf);
		Assert.True(car.GetComponent<SkriptCar>().kuzov.GetComponent<Animator>().enabled);
		// SpawnCel swaps the start trigger for the destination car1_2.
		Jobs.SpawnCel();
		Assert.True(Jobs.car1_2.activeSelf && !Jobs.car1[0].activeSelf);
		Play.Enter(car, Jobs.car1_2);
		Assert.Equal((int)Jobs.rpcar1, Play.Balance);
		Assert.False(Jobs.car1_2.activeSelf);
		Assert.True(Jobs.panelFinsih.activeSelf);
	}

	[Fact]
	public void TaxiWithPassengersFindsPicksUpDeliversAndPaysItsRate()
	{
		Play.Fresh();
		GameObject car = Play.Drive(15);
		Assert.True(Jobs.buttontaxi1.activeSelf && !Jobs.buttontaxi2.activeSelf);
		GameObject passenger = Jobs.celstarttaxi[0];
		GameObject pickup = passenger.transform.GetChild(0).gameObject;
		passenger.SetActive(true);
		Jobs.poisktaxi.SetActive(true);
		// The car's Taxipoisk part, not the car itself, finds the waiting passenger and reveals
		// the pickup trigger under it.
		Play.Enter(Play.Part(car, "Taxipoisk"), passenger);
		Assert.True(pickup.activeSelf);
		Play.Enter(car, pickup);
		GameObject[] targets = pickup.GetComponent<EnterTriggerTaxi>().celOb;
		// Single fails unless exactly one of the pickup's celOb targets was switched on.
		GameObject target = targets.Single(t => t.activeSelf);
		Assert.False(pickup.activeSelf || Jobs.poisktaxi.activeSelf || Jobs.buttontaxi1.activeSelf);
		// The target's trigint key stays 1 while the passenger rides and drops back to 0 on
		// delivery.
		string key = target.GetComponent<FinishTaxi>().trigint;
		Assert.Equal(1, PlayerPrefs.GetInt(key));
		Assert.False(target.GetComponent<FinishTaxi>().ludi.activeSelf);
		Assert.Same(target.transform, Play.Get<WorldMapComponentCel>().target);
		Assert.True(target.GetComponent<GetIcon>().Cel.activeSelf);

		GameObject hold = Play.Part(car, "animtaxi");
		// While the animtaxi part is on, the car is held kinematic and a loading panel is added
		// under panelzagruz. Turning the part off frees the car.
		hold.SetActive(true);
		Assert.True(car.GetComponent<Rigidbody>().isKinematic);
		Assert.Equal(1, GameObject.Find("panelzagruz").transform.childCount);
		hold.SetActive(false);
		Assert.False(car.GetComponent<Rigidbody>().isKinematic);
		animdver doors = Play.Part(car, "animdver").GetComponent<animdver>();
		doors.gameObject.SetActive(true);
		// After 1.28 s the door part has shown ludi, frozen the car and added a second loading
		// panel.
		Engine.Run(1.28f, Play.Step);
		Assert.True(doors.ludi.activeSelf && car.GetComponent<Rigidbody>().isKinematic);
		Assert.Equal(2, GameObject.Find("panelzagruz").transform.childCount);
		doors.gameObject.SetActive(false);
		Assert.False(doors.dveranim.GetComponent<Animator>().enabled);
		doors.ludi.SetActive(false);
		doors.gameObject.SetActive(true);
		// Two longer frames, 1.2 s and then 0.2 s, must also bring ludi back once the door part is
		// switched on again.
		Engine.Frame(1.2f);
		Engine.Frame(0.2f);
		Assert.True(doors.ludi.activeSelf);
		doors.gameObject.SetActive(false);

		Play.Enter(car, target);
		Assert.Equal((int)Jobs.rptaxi2, Play.Balance);
		Assert.Equal(0, PlayerPrefs.GetInt(key));
		Assert.False(target.activeSelf);
		// ludi stays active in the hierarchy although the target is off, so it does not sit under
		// the target.
		Assert.True(target.GetComponent<FinishTaxi>().ludi.activeInHierarchy);
		Assert.False(target.GetComponent<GetIcon>().Cel.activeSelf);
		Assert.True(Jobs.poisktaxi.activeSelf && Jobs.buttontaxi1.activeSelf);

		var chosen = new System.Collections.Generic.HashSet<GameObject>();
		// Up to 60 rounds are allowed to see three different targets. Hiding each chosen target
		// lets Single find only the next pick.
		for (int i = 0; i < 60 && chosen.Count < 3; i++)
		{
			pickup.SetActive(true);
			Play.Enter(car, pickup);
			target = targets.Single(t => t.activeSelf);
			chosen.Add(target);
			target.SetActive(false);
		}
		Assert.Equal(3, chosen.Count);
	}

	[Fact]
	public void ShopCountersAreServedOnceEachPayFromStockAndAnEmptyStockEndsTheJob()
	{
		Play.Fresh();
		GameObject car = Play.Drive(2);
		Assert.True(Jobs.SkladMag1.activeSelf && Jobs.TextOb.activeSelf);
		// TovarPlus brings the stock to 6000, and each served counter takes 1000 of it, as the
		// 5000 asserted below shows.
		Jobs.TovarPlus();
		Assert.Equal("6000", Jobs.text2_9.text);
		Play.Enter(car, Jobs.SkladMag1);
		Assert.True(Jobs.panel2.activeSelf);
		Jobs.SpawnCel();
		Assert.True(Jobs.celmagazin.All(c => c.activeSelf));
		Play.Enter(car, Jobs.celmagazin[0]);
		Assert.Equal((int)Jobs.rpcar2, Play.Balance);
		Assert.Equal(5000, ObscuredPrefs.GetInt("tovar"));
		Assert.False(Jobs.celmagazin[0].activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("1"));
		Assert.Equal(1, PlayerPrefs.GetInt("rabota"));

		// With no stock left, the next counter shows Panel_error2, pays nothing and clears the job
		// keys "1" and rabota.
		ObscuredPrefs.SetInt("tovar", 0);
		Play.Enter(car, Jobs.celmagazin[1]);
		Assert.True(Jobs.Panel_error2.activeSelf);
		Assert.Equal((int)Jobs.rpcar2, Play.Balance);
		Assert.Equal(0, PlayerPrefs.GetInt("rabota"));
		Assert.Equal(0, PlayerPrefs.GetInt("1"));
	}

	[Fact]
	public void ThirdCashierPaysFromStockSavedBeforeTheSceneWasReloaded()
	{
		Play.Fresh();
		Play.Drive(17);
		Jobs.TovarPlus();
		// TovarPlus runs before the reload, so the stock the third cashier pays from must have
		// been kept across it.
		Play.Reload();
		GameObject car = Play.Drive(17);
		GameObject counter = Jobs.celmagazin17[0];
		counter.SetActive(true);
		Play.Enter(car, counter);
		Assert.False(Jobs.Panel_error2.activeSelf);
		Assert.Equal((int)Jobs.rpcar17, Play.Balance);
		Assert.Equal(800, ObscuredPrefs.GetInt("tovar17"));
		Assert.Equal(1, PlayerPrefs.GetInt("1k"));
	}

	[Fact]
	public void LoaderAndCourierPayTheRateOfTheChosenTarget()
	{
		Play.Fresh();
		GameObject car = Play.Drive(6);
		Assert.True(Jobs.buttonpanel6.activeSelf);
		// Ovoshi3 picks the third loader target, whose rate rpcar6_3 is paid at finishtrig6. The
		// courier in car 8 then adds rpcar7_5 for sklad5's target cel7[4].
		Jobs.Ovoshi3();
		Assert.True(Jobs.cel6[2].activeSelf && !Jobs.cel6[0].activeSelf);
		Play.Enter(car, Jobs.cel6[2]);
		Assert.True(Jobs.finishtrig6.activeSelf && Jobs.panelsklad6.activeSelf && !Jobs.cel6[2].activeSelf);
		Play.Enter(car, Jobs.finishtrig6);
		Assert.Equal((int)Jobs.rpcar6_3, Play.Balance);
		Assert.False(Jobs.finishtrig6.activeSelf);

		car = Play.Drive(8);
		Jobs.sklad5();
		Play.Enter(car, Jobs.cel7[4]);
		Play.Enter(car, Jobs.finishtrig7);
		Assert.Equal(Jobs.rpcar6_3 + Jobs.rpcar7_5, Play.Balance);
	}

	/// <summary>
	/// Walks the stops from index from onward. Each stop must be showing when reached and hidden
	/// afterwards, so every stop reveals the next, and the stop's name labels a failure.
	/// </summary>
	static void DriveRoute(GameObject car, GameObject[] stops, int from)
	{
		for (int i = from; i < stops.Length; i++)
		{
			Assert.True(stops[i].activeSelf, stops[i].name);
			Play.Enter(car, stops[i]);
			Assert.False(stops[i].activeSelf);
		}
	}

	[Fact]
	public void RoutesShowEachNextStopPayAtTheLastAndResumeAfterAReload()
	{
		Play.Fresh();
		GameObject car = Play.Drive(12);
		Jobs.celbus12_2();
		Play.Enter(car, Jobs.starttrigger12);
		Assert.True(Jobs.cel12_2[0].activeSelf && !Jobs.starttrigger12.activeSelf);
		Play.Enter(car, Jobs.cel12_2[0]);
		Assert.True(Jobs.cel12_2[1].activeSelf);
		// Choosing another route after the first stop leaves celcar12 at 1. After the reload the
		// rest of cel12_2, from stop 1, still pays rpcar12_2.
		Jobs.celbus12_3();
		Assert.Equal(1, ObscuredPrefs.GetInt("celcar12"));

		Play.Reload();
		car = Play.Drive(12);
		DriveRoute(car, Jobs.cel12_2, 1);
		Assert.Equal((int)Jobs.rpcar12_2, Play.Balance);
		Assert.Equal(0, PlayerPrefs.GetInt("ost"));
		Assert.Equal(0, PlayerPrefs.GetInt("rabota"));

		// Each route names its start trigger, stop array and pay field as strings, which are read
		// from JobGlobal's public fields by reflection. Car 10's route needs no chooser.
		var routes = new[] {
			new { car = 12, choose = (System.Action)(() => Jobs.celbus12_1()), start = "starttrigger12", stops = "cel12_1", pay = "rpcar12_1" },
			new { car = 12, choose = (System.Action)(() => Jobs.celbus12_3()), start = "starttrigger12", stops = "cel12_3", pay = "rpcar12_3" },
			new { car = 13, choose = (System.Action)(() => Jobs.celbus13_1()), start = "starttrigger13", stops = "cel13_1", pay = "rpcar13_1" },
			new { car = 13, choose = (System.Action)(() => Jobs.celbus13_2()), start = "starttrigger13", stops = "cel13_2", pay = "rpcar13_2" },
			new { car = 10, choose = (System.Action)(() => { }), start = "starttrigger10", stops = "cel10", pay = "rpcar10" } };
		foreach (var route in routes)
		{
			// Balance is taken per route, so each route is checked for its own pay alone.
			int before = Play.Balance;
			car = Play.Drive(route.car);
			route.choose();
			Play.Enter(car, (GameObject)typeof(JobGlobal).GetField(route.start).GetValue(Jobs));
			DriveRoute(car, (GameObject[])typeof(JobGlobal).GetField(route.stops).GetValue(Jobs), 0);
			// The pay field is unboxed as ObscuredInt and converted to int for the sum.
			Assert.Equal(before + (ObscuredInt)typeof(JobGlobal).GetField(route.pay).GetValue(Jobs), Play.Balance);
		}
	}

	[Fact]
	public void DumpTruckLoadsAtTheExcavatorForTheOwnCarAndPaysAtTheDump()
	{
		Play.Fresh();
		// Activating and signing in Play Games first lets the dump's achievement be recorded in
		// PlayGamesPlatform.Progress.
		PlayGamesPlatform.Activate().Authenticate(ok => { });
		GameObject car = Play.Drive(4);
		GameObject body = Play.Part(car, "Kuzov");
		Assert.True(Jobs.job3.activeSelf && Jobs.EkskTrig.activeSelf);
		SkriptEks excavator = Jobs.EkskTrig.GetComponent<SkriptEks>();
		// On the Carismine layer the body does not open the excavator panel; only on the Car layer
		// does it.
		body.layer = LayerMask.NameToLayer("Carismine");
		Play.Enter(body, Jobs.EkskTrig);
		Assert.False(excavator.panel.activeSelf);
		body.layer = LayerMask.NameToLayer("Car");
		Play.Enter(body, Jobs.EkskTrig);
		Assert.True(excavator.panel.activeSelf && excavator.eksOn.activeSelf && !excavator.eks.activeSelf);

		AnimKuz1 load = car.GetComponent<AnimKuz1>();
		// Entering eksOn starts the sand load and holds the car kinematic. Hiding pesok ends the
		// load, shows pesstatic, frees the car and sets pessave.
		Play.Enter(body, excavator.eksOn);
		Assert.True(load.pesok.activeSelf && load.pesok.GetComponent<Animator>().enabled && car.GetComponent<Rigidbody>().isKinematic);
		load.pesok.SetActive(false);
		Assert.True(load.pesstatic.activeSelf && !car.GetComponent<Rigidbody>().isKinematic);
		Assert.Equal(1, PlayerPrefs.GetInt("pessave"));
		// 64 s in half-second steps is enough for the excavator to switch back to eks.
		Engine.Run(64f, 0.5f);
		Assert.True(excavator.eks.activeSelf && !excavator.eksOn.activeSelf);

		Jobs.SpawnCel();
		Assert.True(Jobs.cel3[0].activeSelf && !Jobs.EkskTrig.activeSelf);
		Play.Enter(car, Jobs.cel3[0]);
		Assert.Equal((int)Jobs.rpcar4, Play.Balance);
		Assert.Equal(0, PlayerPrefs.GetInt("pessave"));
		Assert.True(Jobs.EkskTrig.activeSelf && !Jobs.cel3[1].activeSelf);
		Assert.True(PlayGamesPlatform.Progress.ContainsKey("ACHIEVEMENT_ID_DUMP_TRUCK"));
		// GetComponentInChildren finds Kuzpesanim on a part of the car. Switching that part off
		// stops the body's animator and hides pesstatic.
		Kuzpesanim unload = car.GetComponentInChildren<Kuzpesanim>();
		Assert.True(unload.kuzov.GetComponent<Animator>().enabled);
		unload.gameObject.SetActive(false);
		Assert.False(unload.kuzov.GetComponent<Animator>().enabled || load.pesstatic.activeSelf);
	}

	[Fact]
	public void CancelClearsTheJobsTargetsAndKeys()
	{
		Play.Fresh();
		GameObject car = Play.Drive(11);
		Jobs.celbus11();
		Play.Enter(car, Jobs.starttrigger11);
		Play.Enter(car, Jobs.cel11[0]);
		// On a bus route, RabotaOtmena hides every stop and clears ost and rabota. On a taxi it
		// clears key "4", hides the target and the passenger, and shows poisktaxi again.
		car.GetComponent<SkriptCar>().RabotaOtmena();
		Assert.True(Jobs.cel11.All(s => !s.activeSelf));
		Assert.Equal(0, PlayerPrefs.GetInt("ost"));
		Assert.Equal(0, PlayerPrefs.GetInt("rabota"));

		car = Play.Drive(19);
		Jobs.celtaxi[3].SetActive(true);
		Jobs.celstarttaxi[1].SetActive(true);
		car.GetComponent<SkriptCar>().RabotaOtmena();
		Assert.Equal(0, PlayerPrefs.GetInt("4"));
		Assert.False(Jobs.celtaxi[3].activeSelf || Jobs.celstarttaxi[1].activeSelf);
		Assert.True(Jobs.poisktaxi.activeSelf);
	}

	[Fact]
	public void FuelRisesToTheTankAtTheStationAndTheBaseTurnsCollisionsOffForTheOwnCar()
	{
		Play.Fresh();
		GameObject car = Play.Drive(2);
		RCC_CarControllerV3 rcc = car.GetComponent<RCC_CarControllerV3>();
		SkriptCar skript = car.GetComponent<SkriptCar>();
		GameObject station = GameObject.Find("Zapravka");
		rcc.Benzin = 10f;
		// Two seconds at the station take Benzin from 10 to 12. Close to full, a 0.1 s stay
		// reaches Bak and stops the filling sound.
		Play.Stay(car, station, 2f);
		Assert.Equal(12f, rcc.Benzin, 1);
		Assert.True(skript.zvukzapravka.activeSelf);
		rcc.Benzin = rcc.Bak - 0.01f;
		Play.Stay(car, station, 0.1f);
		Assert.False(skript.zvukzapravka.activeSelf);
		Assert.True(rcc.Benzin >= rcc.Bak);

		int carLayer = LayerMask.NameToLayer("Car"), mine = LayerMask.NameToLayer("Carismine");
		GameObject baza = GameObject.Find("baza");
		TextMesh nick = skript.go.GetComponent<TextMesh>();
		// At the base, collisions between the Car and Carismine layers are ignored and the
		// TextMesh nick fades to alpha 0.4. Leaving the base undoes both.
		Play.Enter(car, baza);
		Assert.True(Physics.GetIgnoreLayerCollision(carLayer, mine));
		Assert.Equal(0.4f, nick.color.a);
		Play.Exit(car, baza);
		Assert.False(Physics.GetIgnoreLayerCollision(carLayer, mine));
		Assert.Equal(1f, nick.color.a);
		// With canControl off, entering the base leaves collisions on, and the nick's green
		// channel is 1, as in Color(0,1,0,0.4).
		rcc.canControl = false;
		Play.Enter(car, baza);
		Assert.False(Physics.GetIgnoreLayerCollision(carLayer, mine));
		Assert.Equal(new Color(0, 1, 0, 0.4f).g, nick.color.g);
	}
}
