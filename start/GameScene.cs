// Part of the start: builds the game's scene as the engine would load it, with the objects that
// src/ finds by name, the job triggers with the tags the scripts check, and the 20 selectable car
// prefabs. The start and the tests load this same scene.
using System.Linq;
using System.Reflection;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build is registered and run through the engine, not called directly. Inside it, objects are
/// created and linked first, then SceneFiller fills whatever each script still lacks, then
/// SetPrices writes the prices. Fill only replaces null references and null or empty arrays of
/// engine objects, so every link set before it is kept.
/// </summary>
public static class GameScene
{
	/// <summary>
	/// The same index is used to register and load the scene and is given to the menu's
	/// MenuLoadLevel, so that menu reloads this same scene.
	/// </summary>
	public const int Index = 0;

	/// <summary>Registers the scene and loads it.</summary>
	public static void Load()
	{
		// Build is registered under Index before LoadScene asks for that index.
		Engine.RegisterScene(Index, Build);
		Engine.LoadScene(Index);
	}

	/// <summary>
	/// Gives the first object of type T that the search finds. Program uses it to reach components
	/// that the scene holds once, such as JobGlobal or pogoda.
	/// </summary>
	public static T Get<T>() where T : Object { return Object.FindObjectOfType<T>(); }

	/// <summary>The car that the player drives now.</summary>
	public static GameObject PlayerCar()
	{
		// All 20 selectable prefabs carry an RCC_CarControllerV3, so canControl is what tells the
		// driven car apart. If several have it set, the first one found wins. If none has it, for
		// example before a spawn, the result is null.
		RCC_CarControllerV3 car = Object.FindObjectsOfType<RCC_CarControllerV3>().FirstOrDefault(c => c.canControl);
		return car == null ? null : car.gameObject;
	}

	/// <summary>
	/// SetParent with false keeps the new object's local position at zero, so it sits at its
	/// parent's origin. A null tag leaves the default tag. Activity is set last, after tag and
	/// parent.
	/// </summary>
	static GameObject Make(string name, Transform parent = null, bool active = true, string tag = null)
	{
		var go = new GameObject(name);
		if (tag != null) go.tag = tag;
		if (parent != null) go.transform.SetParent(parent, false);
		go.SetActive(active);
		return go;
	}

	/// <summary>A trigger the car can enter.</summary>
	static GameObject Trigger(string name, string tag, Transform parent, bool active = false)
	{
		// Triggers start inactive unless active is true. Every trigger in BuildJobs uses the
		// default, while the fixed world triggers in BuildWorld pass true.
		GameObject go = Make(name, parent, active, tag);
		go.AddComponent<Collider>();
		return go;
	}

	static GameObject[] Triggers(string name, int count, string tag, Transform parent)
	{
		// Names get a zero-based suffix, and the array follows that order: Triggers("counter", 13,
		// …) yields counter0 to counter12.
		return Enumerable.Range(0, count).Select(i => Trigger(name + i, tag, parent)).ToArray();
	}

	static T Label<T>(string name, Transform parent) where T : Component
	{
		// Returns the added component, not its object; callers use .gameObject where they need the
		// object.
		return Make(name, parent).AddComponent<T>();
	}

	static void Build()
	{
		// The camera comes first because JoystickFPS puts its wall-clip component on the camera
		// itself, and Settings.camera later reads the Camera added here. CameraOrbit is an
		// inactive child of the camera.
		GameObject camera = Make("Main Camera", null, true, "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<RCC_Camera>();
		RCCCameraOrbit orbit = Make("CameraOrbit", camera.transform, false).AddComponent<RCCCameraOrbit>();
		Make("JoystickCam").AddComponent<JoystickControl>().objectTrans = orbit;
		Make("JoystickFPS").AddComponent<JoystickControlFPS>().objectTrans = camera.AddComponent<RCC_ProtectCameraFromWallClip>();

		GameObject main = Make("MAIN");
		MAIN mainS = main.AddComponent<MAIN>();
		pogoda weather = main.AddComponent<pogoda>();
		weather.zt = main.AddComponent<ZamTex>();
		// These colours are set by hand because SceneFiller fills only engine-object references,
		// so a Color field would stay all zero. Day ambient is white, ambColorPasmurno is half
		// grey, fogColorC is pale blue and fogColorR is dark blue-grey.
		weather.ambColorDay = new Color(1f, 1f, 1f);
		weather.ambColorPasmurno = new Color(0.5f, 0.5f, 0.5f);
		weather.fogColorC = new Color(0.8f, 0.9f, 1f);
		weather.fogColorR = new Color(0.4f, 0.4f, 0.45f);
		JobGlobal jobs = main.AddComponent<JobGlobal>();
		main.AddComponent<Connect>();
		Settings settings = main.AddComponent<Settings>();
		settings.camera = camera.GetComponent<Camera>();
		// The empty traffic root is stored in Settings and then filled by BuildTraffic. BuildJobs
		// needs mainS because every counter's magEnter points at it.
		settings.traffic = Make("traffic");
		BuildJobs(jobs, mainS);
		BuildTraffic(settings.traffic.transform);

		GameObject zagruz = Make("panelzagruz");
		SpawnUIPrefab spawnUI = zagruz.AddComponent<SpawnUIPrefab>();
		spawnUI.pivotUI = zagruz.AddComponent<RectTransform>();
		// The loading panel is an engine prefab, which is handed to SceneFiller.Fill separately at
		// the end of Build, next to the scene roots.
		spawnUI.UI = Engine.Prefab("PanelLoading");
		spawnUI.UI.AddComponent<RawImage>();
		// The RawImage must already be added above so that GetComponent finds it for
		// zagruzphon.ri.
		spawnUI.UI.AddComponent<zagruzphon>().ri = spawnUI.UI.GetComponent<RawImage>();
		spawnUI.UI.AddComponent<Zatuhpanel>();

		GameObject canvas = Make("RCCCanvasGame");
		RCC_PhotonDemo demo = canvas.AddComponent<RCC_PhotonDemo>();
		demo.mainS = mainS;
		canvas.AddComponent<CarPanel>();
		// SelectCarJob must be on the canvas before BuildCanvas, which reads it to assign the buy
		// buttons, and before SetPrices.
		canvas.AddComponent<SelectCarJob>();
		RCC_PhotonManager manager = canvas.AddComponent<RCC_PhotonManager>();
		manager.IP1 = manager.IP2 = manager.IP3 = manager.IP4 = "127.0.0.1";
		BuildCanvas(canvas.transform, mainS, manager);
		BuildWorld(mainS, demo);

		// carint runs from 1 to 20, while selectedCarIndex is zero-based: index 10 is Car11. Each
		// prefab is registered under "PhotonVehicles/" plus its object's name.
		demo.selectableVehicles = Enumerable.Range(0, 20).Select(i => Car(i + 1)).ToArray();
		foreach (RCC_CarControllerV3 car in demo.selectableVehicles)
			Engine.RegisterPrefab("PhotonVehicles/" + car.gameObject.name, car.gameObject);

		// The roots are every parentless object at this point, plus the two prefabs (loading panel
		// and room button) and the 20 car prefabs. Fill must run after all the linking above, or
		// script references would become placeholders or point to whatever the search found first.
		SceneFiller.Fill(Object.FindObjectsOfType<Transform>().Where(t => t.parent == null).Select(t => t.gameObject)
			.Concat(new[] { spawnUI.UI, manager.sampleButton }).Concat(demo.selectableVehicles.Select(c => c.gameObject)));
		SetPrices(jobs, canvas.GetComponent<SelectCarJob>());
	}

	static void BuildJobs(JobGlobal jobs, MAIN mainS)
	{
		// Every trigger here starts inactive. StartJobTrigger marks where a job begins and
		// FinishJobTrigger where it ends; the scripts check these tags.
		Transform root = Make("Jobs").transform;
		jobs.car1 = Triggers("taxiStart", 2, "StartJobTrigger", root);
		jobs.car1_2 = Trigger("taxiTarget", "FinishJobTrigger", root);
		jobs.celmagazin = Triggers("counter", 13, "FinishJobTrigger", root);
		jobs.celmagazin17 = Triggers("counter17_", 5, "FinishJobTrigger", root);
		// Counters get the keys "1" to "13" and "1k" to "5k": celmagazin[0] gets "1" and
		// celmagazin17[4] gets "5k".
		for (int i = 0; i < 13; i++) Counter(jobs.celmagazin[i], (i + 1).ToString(), mainS);
		for (int i = 0; i < 5; i++) Counter(jobs.celmagazin17[i], (i + 1) + "k", mainS);
		jobs.SkladMag1 = Trigger("SkladMag1", "StartJobTrigger", root);
		jobs.SkladMag2 = Trigger("SkladMag2", "StartJobTrigger", root);
		jobs.SkladMag17 = Trigger("SkladMag17", "StartJobTrigger", root);
		jobs.cel3 = Triggers("dump", 2, "FinishJobTrigger", root);
		// The excavator trigger itself is Untagged and carries SkriptEks and EkskOn. EkskOn.ske
		// must be that same SkriptEks. Its child eksOn is the start trigger.
		jobs.EkskTrig = Trigger("EkskTrig", "Untagged", root);
		SkriptEks excavator = jobs.EkskTrig.AddComponent<SkriptEks>();
		jobs.EkskTrig.AddComponent<EkskOn>().ske = excavator;
		excavator.eksOn = Trigger("eksOn", "StartJobTrigger", jobs.EkskTrig.transform);
		jobs.cel6 = Triggers("store", 4, "StartJobTrigger", root);
		jobs.finishtrig6 = Trigger("finishtrig6", "FinishJobTrigger", root);
		jobs.cel7 = Triggers("warehouse", 5, "StartJobTrigger", root);
		jobs.finishtrig7 = Trigger("finishtrig7", "FinishJobTrigger", root);
		jobs.cel11 = Triggers("busStop", 5, "FinishJobTrigger", root);
		jobs.starttrigger11 = Trigger("starttrigger11", "StartJobTrigger", root);
		jobs.cel12_1 = Triggers("route12_1_", 7, "FinishJobTrigger", root);
		jobs.cel12_2 = Triggers("route12_2_", 9, "FinishJobTrigger", root);
		jobs.cel12_3 = Triggers("route12_3_", 9, "FinishJobTrigger", root);
		jobs.starttrigger12 = Trigger("starttrigger12", "StartJobTrigger", root);
		jobs.cel13_1 = Triggers("home13_1_", 11, "FinishJobTrigger", root);
		jobs.cel13_2 = Triggers("home13_2_", 15, "FinishJobTrigger", root);
		jobs.starttrigger13 = Trigger("starttrigger13", "StartJobTrigger", root);
		jobs.cel10 = Triggers("delivery", 5, "FinishJobTrigger", root);
		jobs.starttrigger10 = Trigger("starttrigger10", "StartJobTrigger", root);
		// One inactive poisktaxi object is shared by every pickup's EnterTriggerTaxi.
		jobs.poisktaxi = Make("poisktaxi", root, false);
		jobs.celtaxi = Triggers("destination", 15, "FinishJobTrigger", root);
		GameObject[] people = Enumerable.Range(0, 15).Select(i => Make("people" + i, root, false)).ToArray();
		GameObject mapIcon = Make("MapIcon", root);
		mapIcon.AddComponent<WorldMapComponentCel>();
		// Destination i gets trigint i+1 and people[i]. The loop depends on celtaxi and people
		// both having 15 entries.
		for (int i = 0; i < 15; i++)
		{
			FinishTaxi finish = jobs.celtaxi[i].AddComponent<FinishTaxi>();
			finish.trigint = (i + 1).ToString();
			finish.ludi = people[i];
			jobs.celtaxi[i].AddComponent<GetIcon>();
		}
		// Five passengers tagged Celtaxi, each with a child pickup trigger tagged StartJobTrigger.
		jobs.celstarttaxi = Enumerable.Range(0, 5).Select(i => Trigger("passenger" + i, "Celtaxi", root)).ToArray();
		for (int i = 0; i < jobs.celstarttaxi.Length; i++)
		{
			GameObject pickup = Trigger("pickup" + i, "StartJobTrigger", jobs.celstarttaxi[i].transform);
			EnterTriggerTaxi enter = pickup.AddComponent<EnterTriggerTaxi>();
			// Each pickup gets three consecutive destinations: pickup 0 gets 0, 1 and 2, and
			// pickup 4 gets 12, 13 and 14. Five pickups therefore cover all 15 destinations once.
			// The modulo keeps any index within 0 to 14.
			enter.celOb = Enumerable.Range(0, 3).Select(k => jobs.celtaxi[(3 * i + k) % 15]).ToArray();
			enter.poisktaxi = jobs.poisktaxi;
		}
	}

	static void Counter(GameObject counter, string key, MAIN mainS)
	{
		magEnter shop = counter.AddComponent<magEnter>();
		// The shop's trigger is the counter object itself.
		shop.trigger = counter;
		shop.magint = key;
		shop.main = mainS;
	}

	static void SetPrices(JobGlobal jobs, SelectCarJob shop)
	{
		jobs.rpcar1 = 300; jobs.rpcar2 = 500; jobs.rpcar9 = 400; jobs.rpcar17 = 350;
		jobs.rpcar3 = 800; jobs.rpcar4 = 900; jobs.rpcar5 = 1000;
		jobs.rpcar6_1 = 200; jobs.rpcar6_2 = 250; jobs.rpcar6_3 = 300; jobs.rpcar6_4 = 350;
		jobs.rpcar7_1 = 150; jobs.rpcar7_2 = 200; jobs.rpcar7_3 = 250; jobs.rpcar7_4 = 300; jobs.rpcar7_5 = 350;
		jobs.rpcar11 = 1500; jobs.rpcar12_1 = 1200; jobs.rpcar12_2 = 1500; jobs.rpcar12_3 = 1600;
		jobs.rpcar13_1 = 700; jobs.rpcar13_2 = 900; jobs.rpcar10 = 600;
		jobs.rptaxi1 = 400; jobs.rptaxi2 = 500; jobs.rptaxi3 = 600;
		// Assigned by reflection to the public fields cena1 to cena13: i = 0 sets cena1 to 1000
		// and i = 12 sets cena13 to 30000. A missing field name makes GetField return null, and
		// SetValue then throws. Each field must accept an ObscuredInt.
		ObscuredInt[] prices = { 1000, 2000, 3000, 4000, 5000, 6000, 8000, 8000, 10000, 12000, 15000, 20000, 30000 };
		for (int i = 0; i < prices.Length; i++) typeof(SelectCarJob).GetField("cena" + (i + 1)).SetValue(shop, prices[i]);
	}

	static void BuildCanvas(Transform canvas, MAIN mainS, RCC_PhotonManager manager)
	{
		mainS.textrp = Label<Text>("textrp", canvas);
		mainS.textrp2 = Label<Text>("textrp2", canvas);
		Make("rpobnov", canvas).AddComponent<rpobnov>().main = mainS;
		Make("cloud", canvas).AddComponent<CloudSave>().textstatus = Label<Text>("cloudStatus", canvas);
		Make("collisions", canvas).AddComponent<CollisionOnOff>();
		MenuLoadLevel menu = Make("menu", canvas).AddComponent<MenuLoadLevel>();
		menu.LoadLevel = true;
		menu.Level = Index;
		SelectCarJob shop = canvas.GetComponent<SelectCarJob>();
		// buy1 to buy13 go into the public fields but1 to but13, one button per price from
		// SetPrices.
		for (int i = 1; i <= 13; i++) typeof(SelectCarJob).GetField("but" + i).SetValue(shop, Make("buy" + i, canvas));
		Make("web", canvas).AddComponent<WebMain>();
		GameObject garagePanel = Make("garagePanel", canvas, false);
		// "color" is the same string given to SkriptCar.colorS on every car.
		garagePanel.AddComponent<Garage>().colorS = "color";

		GameObject labels = Make("labels", canvas);
		LocalizationUI localization = labels.AddComponent<LocalizationUI>();
		// The order of slots is fixed: a garage Text, a weather TextMesh, the logo, an empty slot
		// and a version Text. The array is not empty, so SceneFiller leaves it as it is, empty
		// slot included.
		localization.goArray = new GameObject[] {
			Label<Text>("garage", labels.transform).gameObject, Label<TextMesh>("weather", labels.transform).gameObject,
			Make("logo", labels.transform), null, Label<Text>("version", labels.transform).gameObject };

		manager.panelcrR = Make("panelcrR", canvas, false);
		manager.panelcrR.AddComponent<RoomList>().menu = manager;
		manager.contentPanel = Make("content", manager.panelcrR.transform).AddComponent<RectTransform>();
		// The room button is a prefab. Its Button is added first so that sozdanie_comnati.klik can
		// be read from it. The roomName label gets no field; roomCount goes to roomC.
		manager.sampleButton = Engine.Prefab("RoomButton");
		manager.sampleButton.AddComponent<Button>();
		sozdanie_comnati entry = manager.sampleButton.AddComponent<sozdanie_comnati>();
		entry.klik = manager.sampleButton.GetComponent<Button>();
		Label<Text>("roomName", manager.sampleButton.transform);
		entry.roomC = Label<Text>("roomCount", manager.sampleButton.transform);

		GameObject players = Make("playersPanel", canvas, false);
		players.AddComponent<PhotonView>();
		players.AddComponent<SpisokOnline>().NM = manager;

		GameObject icon = Make("activeicon", canvas);
		activeicon active = icon.AddComponent<activeicon>();
		// okno1 starts inactive. Its OknoActive1 links back to the icon script and the manager,
		// while the separate okno window points at its own object.
		active.go = Make("okno1", canvas, false);
		OknoActive1 idle = active.go.AddComponent<OknoActive1>();
		idle.okno = active.go;
		idle.act = active;
		idle.Net = manager;
		OknoActive window = Make("okno", canvas).AddComponent<OknoActive>();
		window.okno = window.gameObject;
	}

	static void BuildWorld(MAIN mainS, RCC_PhotonDemo demo)
	{
		// World and spawnPoint are not moved, so spawnPoint stays at the origin. posGarage is at
		// (10, 0, 20), and posExitGarage is at (30, 0, 20), turned 90 degrees about Y.
		Transform world = Make("World").transform;
		demo.spawnPoint = Make("spawnPoint", world).transform;
		demo.posGarage = Make("posGarage", world).transform;
		demo.posGarage.position = new Vector3(10f, 0f, 20f);
		demo.posExitGarage = Make("posExitGarage", world).transform;
		demo.posExitGarage.position = new Vector3(30f, 0f, 20f);
		demo.posExitGarage.eulerAngles = new Vector3(0f, 90f, 0f);
		// Unlike the job triggers, these world triggers start active; only delcartrigger keeps the
		// inactive default.
		Trigger("GarageZone", "garage", world, true);
		Trigger("Zapravka", "Zapravka", world, true);
		Trigger("baza", "baza", world, true);
		Trigger("EnterGarage", "Untagged", world, true).AddComponent<EnterGarage>();
		mainS.GarageTriggerOffline = Trigger("EnterGarageOffline", "Untagged", world, true);
		mainS.GarageTriggerOffline.AddComponent<EnterGarageOffline>();
		demo.delcartrigger = Trigger("delcartrigger", "Untagged", world);
		demo.delcartrigger.AddComponent<EnterCarOffTrigger>();
		GameObject reset = Make("resetcars", world, false);
		// SavePosition links pos1 to the garage exit and CurrentPlayerPosition1 to the spawn
		// point.
		SavePosition save = reset.AddComponent<SavePosition>();
		save.pos1 = demo.posExitGarage;
		save.CurrentPlayerPosition1 = demo.spawnPoint;
		GameObject fire = Make("fire", world);
		fire.AddComponent<Renderer>().sharedMaterial = new Material("fire");
		fire.AddComponent<AnimatedTextureUV>();
		GameObject water = Make("water", world);
		water.AddComponent<Renderer>().sharedMaterial = new Material("water");
		water.AddComponent<ScrollingUVs>();
		GameObject smoke = Make("smoke", world);
		var timed = smoke.AddComponent<UnityStandardAssets.Utility.TimedObjectDestructor>();
		// m_DetachChildren is a private field, so it is set by reflection with NonPublic. Being a
		// bool, SceneFiller would never set it. If the field is missing, GetField returns null and
		// SetValue throws.
		timed.GetType().GetField("m_DetachChildren", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(timed, true);
		Make("sparks", smoke.transform);
	}

	static void BuildTraffic(Transform traffic)
	{
		// One traffic car and one pedestrian object are built under the traffic root.
		GameObject car = Make("trafficCar", traffic);
		TraffCar paint = car.AddComponent<TraffCar>();
		paint.mcar = Make("body", car.transform);
		paint.matcar = paint.mcar.AddComponent<Renderer>().sharedMaterial = new Material("trafficPaint");
		paint.maxTexInt = 6;
		TSAntiRollBar bar = car.AddComponent<TSAntiRollBar>();
		// The anti-roll bar links the front left and front right wheels.
		bar.wheel1 = Make("wheelFL", car.transform).AddComponent<TSSimpleCar_Wheel>();
		bar.wheel2 = Make("wheelFR", car.transform).AddComponent<TSSimpleCar_Wheel>();
		GameObject walker = Make("pedestrian", traffic);
		walker.AddComponent<Rigidbody>();
		walker.AddComponent<Animator>();
		walker.AddComponent<TSTrafficAI>();
		walker.AddComponent<PedestrianController>();
	}

	/// <summary>A selectable car prefab; carint is the job id that JobGlobal knows.</summary>
	static RCC_CarControllerV3 Car(int carint)
	{
		GameObject car = Engine.Prefab("Car" + carint);
		// The prefab is tagged Player and placed on the "Car" layer; the Kuzov trigger later
		// copies that layer.
		car.tag = "Player";
		car.layer = LayerMask.NameToLayer("Car");
		car.AddComponent<Collider>();
		Rigidbody rigidbody = car.AddComponent<Rigidbody>();
		RCC_CarControllerV3 rcc = car.AddComponent<RCC_CarControllerV3>();
		// The fuel starts equal to the tank size, so every car begins full.
		rcc.Benzin = rcc.Bak;
		car.AddComponent<RCC_PhotonNetwork>();
		car.AddComponent<RCC_Light>();
		SkriptCar skript = car.AddComponent<SkriptCar>();
		skript.carint = carint;
		skript.colorS = "color";
		skript.mcar = Make("body", car.transform);
		skript.mcar.AddComponent<Collider>();
		// Each car gets its own material, named "paint" plus carint (car 7 uses "paint7"). DPS
		// shares that same material.
		skript.matcar = skript.mcar.AddComponent<Renderer>().sharedMaterial = new Material("paint" + carint);
		skript.go = Make("nick", car.transform);
		skript.go.AddComponent<TextMesh>();
		skript.kuzov = Make("kuzov", car.transform);
		skript.kuzov.AddComponent<Animator>().enabled = false;
		car.AddComponent<LOD>().dist = 300;
		DPS dps = car.AddComponent<DPS>();
		dps.matcar = skript.matcar;
		dps.text = skript.go.GetComponent<TextMesh>();
		car.AddComponent<NickPlayer>().nameCanvas = skript.go;
		GameObject airbrake = Make("airbrake", car.transform, false);
		airbrake.AddComponent<Air_brake>().AirbrakeSound = car.AddComponent<AudioSource>();
		car.AddComponent<Air_brakeOn>().brackO = airbrake;
		// Taxis are cars 1, 14, 15, 16, 18, 19 and 20. The search trigger and the door animation
		// below go only to 14 through 20 except 17, so car 1 is a taxi without them.
		skript.taxi = carint == 1 || carint >= 14 && carint != 17;
		if (carint >= 14 && carint != 17)
		{
			GameObject search = Trigger("Taxipoisk", "Taxipoisk", car.transform, true);
			search.AddComponent<poiskPass>();
			animtaxi hold = Make("animtaxi", car.transform, false).AddComponent<animtaxi>();
			hold.dveranim = skript.kuzov;
			hold.carRigidbody = rigidbody;
			animdver doors = Make("animdver", car.transform, false).AddComponent<animdver>();
			doors.dveranim = skript.kuzov;
			doors.carRigidbody = rigidbody;
			doors.skcar = skript;
		}
		// Only cars 3, 4 and 5 carry loads and get the sand-body setup; the sand objects start
		// inactive.
		if (carint >= 3 && carint <= 5)
		{
			skript.gruzis = true;
			AnimKuz1 load = car.AddComponent<AnimKuz1>();
			load.carRigidbody = rigidbody;
			load.pesok = Make("pesok", car.transform, false);
			load.pesok.AddComponent<Animator>().enabled = false;
			load.pesok.AddComponent<StopAnimKuz>().anims = load;
			load.pesstatic = Make("pesstatic", car.transform, false);
			Kuzpesanim unload = Make("unload", car.transform).AddComponent<Kuzpesanim>();
			unload.kuzov = skript.kuzov;
			unload.pesokstatic = load.pesstatic;
			GameObject body = Trigger("Kuzov", "Kuzov", car.transform, true);
			body.layer = car.layer;
			body.AddComponent<KuzovTrigger>().anims = load;
		}
		// The controller is returned; Build reaches the prefab again through .gameObject.
		return rcc;
	}
}
