using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class MenuGarageTests
{
	[Fact]
	public void WeatherAppliesSavesIsRestoredAndTintsTheDirt()
	{
		Play.Fresh();
		pogoda weather = Play.Get<pogoda>();
		ZamTex tex = Play.Get<ZamTex>();
		weather.SnowSet();
		Assert.True(weather.snowOK.activeSelf && !weather.rainOK.activeSelf && !weather.dayOK.activeSelf);
		Assert.Same(weather.materialRain, RenderSettings.skybox);
		Assert.Equal(0.004f, RenderSettings.fogDensity);
		Assert.Equal(0.5f, weather.asphalt.staticFriction);
		Assert.True(weather.snowcamera.activeSelf && weather.elka.activeSelf);
		Assert.Same(tex.texZima[23], tex.materials[23].GetTexture("_MainTex"));
		Assert.Equal("Diffuse", tex.materials[16].shader.name);
		weather.rainrSet();
		Assert.Same(tex.texOsen[0], tex.materials[18].GetTexture("_MainTex"));
		Assert.Same(tex.texZima[21], tex.materials[21].GetTexture("_MainTex"));
		Assert.Equal("Standard (Specular setup)", tex.materials[3].shader.name);
		Assert.Equal(0.8f, weather.asphalt.dynamicFriction);
		Assert.True(weather.raincamera.activeSelf && weather.lightRain.activeSelf && !weather.light1.activeSelf);
		weather.daySet();
		Assert.Same(weather.materialClear, RenderSettings.skybox);
		Assert.Same(tex.texLeto[18], tex.materials[18].GetTexture("_MainTex"));
		Assert.Equal("Diffuse Detail", tex.materials[2].shader.name);
		Assert.Equal(0, PlayerPrefs.GetInt("pogodaR"));

		weather.SnowSet();
		Play.Reload();
		weather = Play.Get<pogoda>();
		tex = Play.Get<ZamTex>();
		Assert.Equal(2, weather.pogodaR);
		Assert.True(weather.snowOK.activeSelf);
		Assert.Same(tex.texZima[5], tex.materials[5].GetTexture("_MainTex"));
		SkriptCar car = Play.Drive(2).GetComponent<SkriptCar>();
		Assert.Equal(0.58f, car.matdirt[1].color.r);
		Settings settings = Play.Get<Settings>();
		settings.traffOff();
		settings.traffOn();
		TraffCar traffic = Play.Get<TraffCar>();
		Assert.Equal(0.58f, traffic.matdirt[0].color.g);
		Assert.Equal(1f, traffic.matdirt[1].color.a);
	}

	[Fact]
	public void SettingsApplySaveRestoreAndLightOneMarkerPerGroup()
	{
		Play.Fresh();
		Settings settings = Play.Get<Settings>();
		Assert.Equal(3, QualitySettings.GetQualityLevel());
		Assert.Equal(1000f, settings.camera.farClipPlane);
		settings.Low();
		settings.TeniOff();
		Assert.Equal(ShadowQuality.Disable, QualitySettings.shadows);
		settings.TeniHight();
		settings.m1500();
		settings.traffOff();
		settings.steeringwheel();
		settings.MySlider.value = 0.3f;
		settings.volumeF();
		Assert.Equal(0.3f, AudioListener.volume);
		Engine.Frame(Play.Step);
		Assert.True(settings.c3.activeSelf && !settings.c1.activeSelf && !settings.c2.activeSelf);
		Assert.True(settings.c6.activeSelf && !settings.c5.activeSelf && !settings.c7.activeSelf);
		Assert.True(settings.c444.activeSelf && !settings.c333.activeSelf);
		Assert.True(settings.c33.activeSelf && !settings.c11.activeSelf);
		Assert.True(settings.c2t.activeSelf && !settings.c1t.activeSelf);

		QualitySettings.SetQualityLevel(3, true);
		Play.Reload();
		settings = Play.Get<Settings>();
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		Assert.Equal(ShadowQuality.All, QualitySettings.shadows);
		Assert.True(settings.teni_hight.activeSelf && !settings.teni_medium.activeSelf);
		Assert.Equal(1200f, settings.camera.farClipPlane);
		Assert.False(settings.traffic.activeSelf);
		Assert.Equal(2, settings.buttonCar.controllerType);
		settings.High();
		settings.m600();
		Assert.Equal(5, QualitySettings.GetQualityLevel());
		Assert.Equal(600f, settings.camera.farClipPlane);
	}

	[Fact]
	public void CarShopChargesAndOwnsOrShowsTheErrorAndSavesNothing()
	{
		Play.Fresh();
		SelectCarJob shop = Play.Get<SelectCarJob>();
		Assert.All(Enumerable.Range(1, 13), i => Assert.True(((GameObject)typeof(SelectCarJob).GetField("but" + i).GetValue(shop)).activeInHierarchy));
		ObscuredPrefs.SetInt("valuta", 2500);
		Engine.Frame(Play.Step);
		shop.car2buy();
		Engine.Frame(Play.Step);
		Assert.Equal(1, ObscuredPrefs.GetInt("car2"));
		Assert.Equal(500, Play.Balance);
		Assert.False(shop.but2.activeSelf);
		shop.car1buy();
		Assert.True(shop.panelerror.activeSelf);
		Assert.Equal(0, ObscuredPrefs.GetInt("car1"));
		Assert.Equal(500, Play.Balance);
		Play.Reload();
		Assert.False(Play.Get<SelectCarJob>().but2.activeSelf);
	}

	[Fact]
	public void GarageStepsThroughTheCarsSavesTheChoiceAndMovesTheSpawnPoint()
	{
		Play.Fresh();
		RCC_PhotonDemo demo = Play.Get<RCC_PhotonDemo>();
		CarPanel panel = Play.Get<CarPanel>();
		demo.Backcar();
		Assert.Equal(0, demo.selectedCarIndex);
		demo.Nextcar();
		Assert.True(panel.panel2.activeSelf && !panel.panel1.activeSelf && panel.strelkaLeft.activeSelf);
		for (int i = 0; i < 30; i++) demo.Nextcar();
		Assert.Equal(19, demo.selectedCarIndex);
		Assert.True(panel.panel20.activeSelf && !panel.strelkaRight.activeSelf && !panel.strelkaRight2.activeSelf);
		demo.SaveSelectedCar();
		Assert.Equal(19, PlayerPrefs.GetInt("SaveSelectedCar"));
		Assert.Equal(0, PlayerPrefs.GetInt("garage"));

		demo.EnterGarage();
		Assert.Equal(demo.posGarage.position, demo.spawnPoint.position);
		Assert.Equal(1, PlayerPrefs.GetInt("garage"));
		demo.ExitGarage();
		Assert.Equal(demo.posExitGarage.position, demo.spawnPoint.position);
		Assert.Equal(90f, demo.spawnPoint.eulerAngles.y, 3);
		Assert.Equal(0, PlayerPrefs.GetInt("garage"));

		ObscuredPrefs.SetInt("valuta", 6000);
		Play.Get<MAIN>().EnterGarageRP();
		Assert.Equal(1000, Play.Balance);
	}

	[Fact]
	public void PaintIsSavedTakenInTheGarageAndColourFourIsThePolice()
	{
		Play.Fresh();
		Garage garage = Play.Child("RCCCanvasGame", "garagePanel").GetComponent<Garage>();
		garage.Setcolor2();
		Assert.Equal(2, PlayerPrefs.GetInt("color"));
		SkriptCar model = Play.Get<RCC_PhotonDemo>().selectableVehicles[1].GetComponent<SkriptCar>();
		model.dopTexture = true;
		foreach (GameObject part in model.mdetal) part.AddComponent<Renderer>().sharedMaterial = new Material(part.name);
		SkriptCar car = Play.Drive(2).GetComponent<SkriptCar>();
		Assert.Same(car.texcar[2], car.matcar.GetTexture("_MainTex"));
		Assert.Same(car.texcar2[2], car.matdetal2.GetTexture("_MainTex"));
		Assert.Null(model.mdetal[1].GetComponent<Renderer>().sharedMaterial.GetTexture("_MainTex"));
		Assert.Empty(Engine.errors);
		garage.Setcolor5();
		Play.Stay(car.gameObject, GameObject.Find("GarageZone"), Play.Step);
		Assert.Same(car.texcar[5], car.matcar.GetTexture("_MainTex"));
		Assert.False(car.GetComponent<DPS>().dpsO.activeSelf);

		garage.Setcolor4();
		car = Play.Drive(2).GetComponent<SkriptCar>();
		DPS police = car.GetComponent<DPS>();
		Assert.True(police.dpsO.activeSelf);
		Assert.Same(police.dpstex, police.matcar.GetTexture("_MainTex"));
		Assert.Equal(new Color(255f, 0, 0).r, police.text.color.r);
		Assert.Equal("ismine", car.mcar.tag);
		Assert.Equal(9, car.mcar.layer);

		GameObject enterGarage = GameObject.Find("EnterGarage");
		GameObject panel = enterGarage.GetComponent<EnterGarage>().panel;
		Play.Enter(car.mcar, enterGarage);
		Assert.True(panel.activeSelf);
		Play.Exit(car.mcar, enterGarage);
		Assert.False(panel.activeSelf);
		GameObject offline = GameObject.Find("EnterGarageOffline");
		Play.Enter(car.gameObject, offline);
		Assert.True(offline.GetComponent<EnterGarageOffline>().panel.activeSelf);
		Play.Exit(car.gameObject, offline);
		Assert.False(offline.GetComponent<EnterGarageOffline>().panel.activeSelf);
	}

	[Fact]
	public void OfflineSpawnShowsTheGarageFirstReplacesTheCarAndResumesWhereItWasSaved()
	{
		Play.Fresh();
		RCC_PhotonDemo demo = Play.Get<RCC_PhotonDemo>();
		demo.SpawnOffline();
		Engine.Frame(Play.Step);
		GameObject first = GameScene.PlayerCar();
		Assert.True(demo.garageScena.activeSelf && demo.panelallgarage.activeSelf && demo.panelOff.activeSelf && !demo.uprav.activeSelf);
		Assert.Equal(demo.posGarage.position + Vector3.up, first.transform.position);
		Assert.Same(first.transform, Play.Get<RCC_Camera>().playerCar);
		Assert.Same(first.GetComponent<RCC_CarControllerV3>(), demo.priborka.carController);

		demo.ExitGarage();
		demo.SpawnOffline();
		Engine.Frame(Play.Step);
		GameObject car = GameScene.PlayerCar();
		Assert.True(first == null);
		Assert.True(demo.uprav.activeSelf && !demo.garageScena.activeSelf);
		Assert.Equal(demo.posExitGarage.position + Vector3.up, car.transform.position);

		car.transform.position = new Vector3(50f, 2f, 60f);
		Engine.Run(10f, 0.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("Restart"));
		Assert.Equal(50f, PlayerPrefs.GetFloat("PosX"));
		Play.Reload();
		demo = Play.Get<RCC_PhotonDemo>();
		demo.SpawnOffline();
		Engine.Frame(Play.Step);
		Assert.Equal(new Vector3(50f, 3f, 60f), GameScene.PlayerCar().transform.position);
	}

	[Fact]
	public void SavePositionRestoresItsTransformAndResetMovesItToPos1()
	{
		Play.Fresh();
		GameObject reset = Play.Child("World", "resetcars");
		SavePosition save = reset.GetComponent<SavePosition>();
		save.CurrentPlayerPosition1.position = new Vector3(5f, 0f, 7f);
		save.CurrentPlayerPosition1.eulerAngles = new Vector3(0f, 45f, 0f);
		reset.SetActive(true);
		Engine.Run(11f, 0.1f);
		Play.Reload();
		reset = Play.Child("World", "resetcars");
		save = reset.GetComponent<SavePosition>();
		reset.SetActive(true);
		Assert.Equal(new Vector3(5f, 0f, 7f), save.CurrentPlayerPosition1.position);
		Assert.Equal(45f, save.CurrentPlayerPosition1.eulerAngles.y, 3);
		save.resetcars();
		Assert.Equal(save.pos1.position + Vector3.up, Play.Drive(1).transform.position);
	}

	[Fact]
	public void BalanceLabelsAndOnlineOfflineSwitches()
	{
		Play.Fresh();
		ObscuredPrefs.SetInt("valuta", 1500);
		Engine.Frame(Play.Step);
		MAIN main = Play.Get<MAIN>();
		Assert.Equal("RP:1500", main.textrp.text);
		Assert.Equal("RP: 1500", main.textrp2.text);
		main.Online();
		Assert.True(main.online && main.GarageTriggerOnline.activeSelf && !main.GarageTriggerOffline.activeSelf && main.collbutton.activeSelf);
		main.Offline();
		Assert.True(main.bgarageOffline.activeSelf && !main.bgarageOnline.activeSelf && !main.buttonOnline1.activeSelf && !main.collbutton.activeSelf);
	}

	[Fact]
	public void CollisionsTurnedOffStayOffForTheNextOwnCar()
	{
		Play.Fresh();
		int car = LayerMask.NameToLayer("Car"), mine = LayerMask.NameToLayer("Carismine");
		CollisionOnOff collisions = Play.Get<CollisionOnOff>();
		collisions.CollOn();
		Play.Drive(2);
		Assert.False(Physics.GetIgnoreLayerCollision(car, mine));
		collisions.CollOff();
		Assert.Equal(1, Play.Drive(2).GetComponent<SkriptCar>().green);
		Assert.True(Physics.GetIgnoreLayerCollision(car, mine));
	}
}
