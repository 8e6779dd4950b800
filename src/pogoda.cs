/*
 * Holds a mode number pogodaR (0, 1 or 2), read from PlayerPrefs at start, and keeps exactly one
 * of dayOK, rainOK and snowOK active to match it. Rregim then applies the scene settings for that
 * mode: skybox, fog color and density, main light, reflection cubemap, ambient color, the two
 * camera effect objects, asphalt friction, elka, and the matching zt regime method. daySet,
 * rainrSet and SnowSet each assign the mode, toggle the indicators, save it and reapply. TraffCar
 * reads pogodaR only when a car is enabled, so cars already enabled keep their old tint.
 */
using UnityEngine;

public class pogoda : MonoBehaviour {
	public int pogodaR;
	public GameObject dayOK;
	public GameObject rainOK;
	public GameObject snowOK;

	public Material materialClear;
	public Material materialRain;

	public Color ambColorDay;
	public Color ambColorPasmurno;

	public Color fogColorR;
	public Color fogColorC;

	public GameObject light1;
	public GameObject lightRain;

	public Cubemap dayC;
	public Cubemap rainC;
	public GameObject raincamera;
	public GameObject snowcamera;
	public PhysicMaterial asphalt;
	public ZamTex zt;
	public GameObject elka;



	void Start () {
		// GetInt returns 0 when the key was never saved, so a first run starts in mode 0.
		pogodaR=PlayerPrefs.GetInt ("pogodaR");
		if (pogodaR == 0) {
			dayOK.gameObject.active=true;
			rainOK.gameObject.active=false;
			snowOK.gameObject.active=false;
				}
		if (pogodaR == 1) {
			dayOK.gameObject.active=false;
			rainOK.gameObject.active=true;
			snowOK.gameObject.active=false;
			
		}
		if (pogodaR == 2) {
			// Rregim, called below, sets the same 0.5 friction again for mode 2.
			asphalt.dynamicFriction=0.5f;
			asphalt.staticFriction=0.5f;
			dayOK.gameObject.active=false;
			rainOK.gameObject.active=false;
			snowOK.gameObject.active=true;
			
		}
		Rregim ();

	}

	/// <summary>
	/// Applies settings for the current pogodaR, so callers must assign it first; modes 1 and 2
	/// share skybox, fog color, light, reflection and ambient, differing in fog density, camera
	/// object, friction and elka.
	/// </summary>
	public void Rregim(){

		if (pogodaR == 0) {
			zt.regim0();
			RenderSettings.skybox = materialClear;
			RenderSettings.fog = true;
			RenderSettings.fogColor = fogColorC;
			light1.gameObject.active=true;
			lightRain.gameObject.active=false;
			RenderSettings.customReflection = dayC;
			RenderSettings.ambientSkyColor = ambColorDay;
		
			raincamera.gameObject.active=false;
			snowcamera.gameObject.active=false;
			RenderSettings.fogDensity=0.001f;
			asphalt.dynamicFriction=0.8f;
			asphalt.staticFriction=0.8f;
			elka.gameObject.active=false;
						}

		if (pogodaR == 1) {
			zt.regim1();
			RenderSettings.skybox = materialRain;
			RenderSettings.fog = true;
			RenderSettings.fogColor = fogColorR;
			light1.gameObject.active=false;
			lightRain.gameObject.active=true;
			RenderSettings.customReflection = rainC;
			RenderSettings.ambientSkyColor = ambColorPasmurno;
			raincamera.gameObject.active=true;
			snowcamera.gameObject.active=false;
			RenderSettings.fogDensity=0.005f;
			asphalt.dynamicFriction=0.8f;
			asphalt.staticFriction=0.8f;
			elka.gameObject.active=false;
		}
		if (pogodaR == 2) {
			zt.regim2();
			RenderSettings.skybox = materialRain;
			RenderSettings.fog = true;
			RenderSettings.fogColor = fogColorR;
			light1.gameObject.active=false;
			lightRain.gameObject.active=true;
			RenderSettings.customReflection = rainC;
			RenderSettings.ambientSkyColor = ambColorPasmurno;
			raincamera.gameObject.active=false;
			snowcamera.gameObject.active=true;
			RenderSettings.fogDensity=0.004f;
			asphalt.dynamicFriction=0.5f;
			asphalt.staticFriction=0.5f;
			elka.gameObject.active=true;
				}
	
	}

	public void daySet(){
				pogodaR=0;
			dayOK.gameObject.active=true;
			rainOK.gameObject.active=false;
			snowOK.gameObject.active=false;
			// Saving before Rregim makes the choice persist; Start reads it back on the next load.
			PlayerPrefs.SetInt ("pogodaR",pogodaR);
			Rregim ();
				}

	public void rainrSet(){
		pogodaR=1;
		dayOK.gameObject.active=false;
		rainOK.gameObject.active=true;
		snowOK.gameObject.active=false;
		PlayerPrefs.SetInt ("pogodaR",pogodaR);
		Rregim ();
	}

	public void SnowSet(){
		pogodaR=2;
		dayOK.gameObject.active=false;
		rainOK.gameObject.active=false;
		snowOK.gameObject.active=true;
		PlayerPrefs.SetInt ("pogodaR",pogodaR);	
		Rregim ();
	}

	
	
}
