/*
 * Runs one scene script per test, each from a fresh game, and checks what that script visibly
 * does. The scripts cover texture animation and scrolling on material copies, a loading panel that
 * spawns and removes itself, and traffic car paint with a name that faces the camera. They also
 * cover an anti-roll bar, a pedestrian steered by traffic AI, an air brake, a timed destructor, a
 * window timer and a trigger that removes cars. Time advances through Engine.Frame and Engine.Run,
 * and Play.Enter brings objects into triggers.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EffectTests
{
	[Fact]
	public void AnimatedTextureStepsThroughItsCellsOnItsOwnMaterialCopy()
	{
		Play.Fresh();
		Renderer effect = Play.Get<AnimatedTextureUV>().GetComponent<Renderer>();
		// One 0.23 s frame sets the offset to (0.5,0.75) and cells a quarter of the texture each
		// way. sharedMaterial keeps a zero offset, so only the renderer's own copy changes.
		Engine.Frame(0.23f);
		Assert.Equal(new Vector2(0.5f, 0.75f), effect.material.GetTextureOffset("_MainTex"));
		Assert.Equal(new Vector2(0.25f, 0.25f), effect.material.GetTextureScale("_MainTex"));
		Assert.Equal(Vector2.zero, effect.sharedMaterial.GetTextureOffset("_MainTex"));
	}

	[Fact]
	public void ScrollingOffsetIsAppliedOnlyWhileTheRendererIsOn()
	{
		Play.Fresh();
		Renderer effect = Play.Get<ScrollingUVs>().GetComponent<Renderer>();
		// The offset stays at 0.5 while the renderer is off. Once the renderer is back on, a
		// single 0.5 s frame moves it to 1.5.
		Engine.Frame(0.48f);
		Assert.Equal(new Vector2(0.5f, 0f), effect.materials[0].GetTextureOffset("_MainTex"));
		effect.enabled = false;
		Engine.Frame(0.5f);
		Assert.Equal(new Vector2(0.5f, 0f), effect.materials[0].GetTextureOffset("_MainTex"));
		effect.enabled = true;
		Engine.Frame(0.5f);
		Assert.Equal(new Vector2(1.5f, 0f), effect.materials[0].GetTextureOffset("_MainTex"));
	}

	[Fact]
	public void LoadingPanelSpawnsUnderThePivotWithOneOfItsBackgroundsAndFadesOut()
	{
		Play.Fresh();
		SpawnUIPrefab spawner = Play.Get<SpawnUIPrefab>();
		spawner.SpawnUI();
		Engine.Frame(Play.Step);
		// The panel is the pivot's first child and shows one of zagruzphon's textures. After 2 s
		// in 0.1 s steps the pivot is empty again, so the panel removes itself.
		Transform panel = spawner.pivotUI.GetChild(0);
		zagruzphon background = panel.GetComponent<zagruzphon>();
		Assert.Contains(panel.GetComponent<RawImage>().texture, background.tex);
		Engine.Run(2f, 0.1f);
		Assert.Equal(0, spawner.pivotUI.childCount);
	}

	[Fact]
	public void TrafficCarPaintsItsOwnCopyAndFaceTheNameToTheCamera()
	{
		Play.Fresh();
		TraffCar traffic = Play.Get<TraffCar>();
		// The paint chosen from texcar sits on matcar, while mcar's shared material has no main
		// texture, so the paint goes on a copy.
		Assert.Contains(traffic.matcar.GetTexture("_MainTex"), traffic.texcar);
		Assert.Null(traffic.mcar.GetComponent<Renderer>().sharedMaterial.GetTexture("_MainTex"));

		GameObject car = Play.Drive(2);
		// With the camera 10 units behind the car along z, the name canvas must face +z, along the
		// line from the camera to the car.
		Camera.main.transform.position = car.transform.position + new Vector3(0f, 0f, -10f);
		Engine.Frame(Play.Step);
		Assert.Equal(new Vector3(0f, 0f, 1f), car.GetComponent<NickPlayer>().nameCanvas.transform.forward);
	}

	[Fact]
	public void AntiRollBarPushesTheWheelsEquallyAndOppositely()
	{
		Play.Fresh();
		TSAntiRollBar bar = Play.Get<TSAntiRollBar>();
		// Compressions of 0.3 and 0.1 give forces of +1200 and -1200, equal in size and opposite,
		// and the more compressed wheel gets the positive one.
		bar.wheel1.compression = 0.3f;
		bar.wheel2.compression = 0.1f;
		Engine.Frame(Play.Step);
		Assert.Equal(1200f, bar.wheel1.AntiRollBarForce, 2);
		Assert.Equal(-1200f, bar.wheel2.AntiRollBarForce, 2);
	}

	[Fact]
	public void PedestrianWalksAsTheTrafficAiSaysAndReportsItsSpeed()
	{
		Play.Fresh();
		PedestrianController walker = Play.Get<PedestrianController>();
		TSTrafficAI traffic = walker.GetComponent<TSTrafficAI>();
		// A speed input of 0.5 reaches the Animator unchanged as Speed, and the walker's rotation
		// is frozen. A later zero speed gives Speed 0.
		traffic.OnUpdateAI(0.5f, 0.3f, 0.8f, false);
		Engine.Frame(Play.Step);
		Animator animator = walker.GetComponent<Animator>();
		Assert.Equal(0.5f, animator.GetFloat("Speed"), 4);
		Assert.Equal(22.5f, animator.GetFloat("Direction"), 4);
		Assert.Equal(RigidbodyConstraints.FreezeRotation, walker.GetComponent<Rigidbody>().constraints);
		traffic.OnUpdateAI(0f, 0.9f, 0.2f, false);
		Engine.Frame(Play.Step);
		Assert.Equal(0f, animator.GetFloat("Speed"));
		// Velocity (1,0,4) reports a speed of 4, the z component alone, not the vector's length of
		// about 4.12.
		walker.GetComponent<Rigidbody>().velocity = new Vector3(1f, 0f, 4f);
		float speed;
		traffic.UpdateCarSpeed(out speed);
		Assert.Equal(4f, speed);
	}

	[Fact]
	public void AirBrakeFollowsTheBrakeLightAndSoundsOnRelease()
	{
		Play.Fresh();
		GameObject car = Play.Drive(2);
		Air_brakeOn light = car.GetComponent<Air_brakeOn>();
		AudioSource sound = light.brackO.GetComponent<Air_brake>().AirbrakeSound;
		Assert.False(light.brackO.activeSelf || sound.isPlaying);
		// With brakel at 1 and then 0.5, brackO stays on with no sound. Only dropping brakel to 0
		// hides it and plays the air-brake sound.
		light.rccl.brakel = 1;
		Engine.Frame(Play.Step);
		Assert.True(light.brackO.activeSelf);
		Assert.False(sound.isPlaying);
		light.rccl.brakel = 0.5f;
		Engine.Frame(Play.Step);
		Assert.True(light.brackO.activeSelf);
		light.rccl.brakel = 0;
		Engine.Frame(Play.Step);
		Assert.False(light.brackO.activeSelf);
		Assert.True(sound.isPlaying);
	}

	[Fact]
	public void TimedDestructorRemovesItsObjectAndLeavesTheDetachedChildren()
	{
		Play.Fresh();
		GameObject smoke = GameObject.Find("smoke");
		GameObject sparks = GameObject.Find("sparks");
		// smoke is still there after 0.9 s and gone after 1.1 s, while sparks survives without a
		// parent.
		Engine.Run(0.9f, 0.1f);
		Assert.True(smoke != null);
		Engine.Run(0.2f, 0.1f);
		Assert.True(smoke == null);
		Assert.True(sparks != null && sparks.transform.parent == null);
	}

	[Fact]
	public void WindowHidesAfterItsTimeAndSpawnsItsUiWhenTinted()
	{
		Play.Fresh();
		OknoActive window = Play.Get<OknoActive>();
		// After 3.1 s okno is hidden. With tonirovka set, showing okno again spawns one panel
		// under pivotUI and sets timer back to timernas.
		Engine.Run(3.1f, 0.1f);
		Assert.False(window.okno.activeSelf);
		window.tonirovka = true;
		window.okno.SetActive(true);
		Assert.Equal(1, window.spawnUIprefab.pivotUI.childCount);
		Assert.Equal(window.timernas, window.timer);
	}

	[Fact]
	public void CarOffTriggerRemovesWhatIsTaggedPlayer()
	{
		Play.Fresh();
		GameObject car = Play.Drive(2);
		GameObject trigger = Play.Get<RCC_PhotonDemo>().delcartrigger;
		trigger.SetActive(true);
		// Entering with the mcar part leaves the car in place, while entering with the car itself
		// destroys it. The later car == null check holds because Object's == counts a destroyed
		// object as null.
		Play.Enter(car.GetComponent<SkriptCar>().mcar, trigger);
		Assert.True(car != null);
		Play.Enter(car, trigger);
		Assert.True(car == null);
	}
}
