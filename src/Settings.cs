/*
 * Applies and saves the player's options: graphics quality, camera view distance, shadows, traffic
 * and control scheme, each stored as an int code in PlayerPrefs. Each button method applies its
 * choice at once and stores its code. Start reads every code back and reapplies it; a missing key
 * reads as 0, which means medium quality, a far plane of 1000, medium shadows, traffic on and
 * controller 0. Update activates, every frame, the highlight object that matches each current
 * code. Volume only reaches AudioListener and is not saved here.
 */
using UnityEngine;
using UnityEngine.UI;

public class Settings : MonoBehaviour {

	/// <summary>
	/// Codes are 2 for high (quality level 5), 0 for medium (level 3) and 1 for low (level 1), so
	/// code order does not follow quality order.
	/// </summary>
	public int settings; // переменная состояния

	public GameObject c1; // высокие настройки графики
	public GameObject c2; // средние
	public GameObject c3; // низкие
	public GameObject c11; // красная полоска кнопок
	public GameObject c22;
	public GameObject c33;
	public GameObject c5; // синняя полоска тень
	public GameObject c6;
	public GameObject c7;

	public GameObject c1t;
	public GameObject c2t;

	/// <summary>
	/// Highlights for view distance: c111 for far 1 (600), c222 for far 2 (800), c333 for far 0
	/// (1000), c444 for far 3 (1200).
	/// </summary>
	public GameObject c111;
	public GameObject c222;
	public GameObject c333;
	public GameObject c444;

	/// <summary>
	/// Code 0, 1 or 2, passed unchanged to RCC_MobileButtons.ChangeController.
	/// </summary>
	public int control;

	public bool selectsettings;

	/// <summary>
	/// 0 medium, 1 high, 2 off. Codes 0 and 1 both set ShadowQuality.All and differ only in which
	/// of teni_hight and teni_medium is active.
	/// </summary>
	public int teni;

	public float volume;
	public Slider MySlider;

	/// <summary>
	/// 0 shows the traffic object, 1 hides it.
	/// </summary>
	public int traff;

	public GameObject traffic;

	public Camera camera;

	/// <summary>
	/// Maps to the far clip plane: 0 is 1000, 1 is 600, 2 is 800, 3 is 1200.
	/// </summary>
	public int far;

	public RCC_MobileButtons buttonCar;

	public GameObject teni_hight;

	public GameObject teni_medium;

	// далеко
	public void m600() {
		camera.farClipPlane = 600;
		far = 1;
		PlayerPrefs.SetInt ("far", far);
	}
	public void m800() {
		camera.farClipPlane = 800;
		far = 2;
		PlayerPrefs.SetInt ("far", far);
	}
	public void m1000() {
		camera.farClipPlane = 1000;
		far = 0;
		PlayerPrefs.SetInt ("far", far);
	}
	public void m1500() {
		// Stores code 3, which Start maps back to 1200.
		camera.farClipPlane = 1200;
		far = 3;
		PlayerPrefs.SetInt ("far", far);
	}

	// громкость
	public void volumeF() {
		// AudioListener.volume is the global listener volume from 0 to 1, taken straight from the
		// slider.
		volume = MySlider.value;

		AudioListener.volume = volume;
	}

	// выкл тень
	public void TeniOff() {
		// Leaves teni_hight and teni_medium as they are; only the global shadow setting and the
		// saved code change.
		QualitySettings.shadows = ShadowQuality.Disable;

		teni = 2;
		PlayerPrefs.SetInt ("teni", teni);
	}

	// высокие тени
	public void TeniHight() {

		// Only the two objects and the code tell high from medium; the QualitySettings shadow
		// value is the same.
		teni_hight.gameObject.SetActive (true);
		teni_medium.gameObject.SetActive (false);


		QualitySettings.shadows = ShadowQuality.All;
		teni = 1;
		PlayerPrefs.SetInt ("teni", teni);
	}

	// средние тени
	public void TeniMedium() {

		teni_hight.gameObject.SetActive (false);
		teni_medium.gameObject.SetActive (true);

		QualitySettings.shadows = ShadowQuality.All;
		teni = 0;
		PlayerPrefs.SetInt ("teni", teni);
	}

	public void traffOff() {
		traffic.gameObject.SetActive (false);
		traff = 1;
		PlayerPrefs.SetInt ("traff", traff);
	}

	public void traffOn() {
		traffic.gameObject.SetActive (true);
		traff = 0;
		PlayerPrefs.SetInt ("traff", traff);
	}



	// различные варианты управления
	public void strelki() {
		buttonCar.ChangeController (0);
		control = 0;
		PlayerPrefs.SetInt ("control", control);
	}
	public void accseleration() {
		buttonCar.ChangeController (1);
		control = 1;
		PlayerPrefs.SetInt ("control", control);
	}
	public void steeringwheel() {
		buttonCar.ChangeController (2);
		control = 2;
		PlayerPrefs.SetInt ("control", control);
	}


	// высокие настройки
	public void High (){
		// The true argument makes Unity apply costly changes such as anti-aliasing immediately;
		// the index refers to the project's list of quality levels.
		QualitySettings.SetQualityLevel(5, true);
		settings = 2;
		PlayerPrefs.SetInt ("settings", settings);
	}
	// средние настройки
	public void Medium (){
		QualitySettings.SetQualityLevel(3, true);
		settings = 0;
		PlayerPrefs.SetInt ("settings", settings);

	}
	// низкие настройки
	public void Low (){
		QualitySettings.SetQualityLevel(1, true);
		settings = 1;
		PlayerPrefs.SetInt ("settings", settings);
	}

	//старт
	void Start () {

		// Every GetInt here returns 0 for a key never saved, which is why 0 is the default code in
		// each group.
		traff = PlayerPrefs.GetInt ("traff");

		teni = PlayerPrefs.GetInt("teni");

		far = PlayerPrefs.GetInt ("far");

		settings = PlayerPrefs.GetInt ("settings");

		control = PlayerPrefs.GetInt ("control");


		// A code other than 0, 1 or 2 leaves the current quality level untouched.
		if (settings == 2) {
			QualitySettings.SetQualityLevel(5, true);
		}
		if (settings == 0) {
			QualitySettings.SetQualityLevel(3, true);
		}
		if (settings ==1 ) {
			QualitySettings.SetQualityLevel(1, true);
		}

		if(control==0) {
			buttonCar.ChangeController (0);
		}
		if(control==1) {
			buttonCar.ChangeController (1);
		}
		if(control==2) {
			buttonCar.ChangeController (2);
		}

		// A code outside 0 to 3 keeps the camera's existing far plane.
		if (far == 0) {
			camera.farClipPlane = 1000;
		}
		else if (far == 1) {
			camera.farClipPlane = 600;
		}
		else if (far == 2) {
			camera.farClipPlane = 800;
		}
		else if (far == 3) {
			camera.farClipPlane = 1200;
		}

		if (teni == 0) {
			QualitySettings.shadows = ShadowQuality.All;

			teni_hight.gameObject.SetActive (false);
			teni_medium.gameObject.SetActive (true);
		}
		if (teni == 1) {
			QualitySettings.shadows = ShadowQuality.All;
			teni = 1;

			teni_hight.gameObject.SetActive (true);
			teni_medium.gameObject.SetActive (false);
		}
		if(teni==2) {
			QualitySettings.shadows = ShadowQuality.Disable;
			teni = 2;
		}

		// Any traff code other than 0 or 1 leaves the traffic object as placed in the scene.
		if (traff == 0) {
			traffic.gameObject.SetActive (true);
		}
		if (traff == 1) {
			traffic.gameObject.SetActive (false);
			traff = 1;
		}
	}
	/// <summary>
	/// Recomputes every highlight each frame, so the highlights follow the codes set by the button
	/// methods without those methods touching them.
	/// </summary>
	void Update () {

		if (far == 1) {
			c111.gameObject.SetActive(true);
		} else {
			c111.gameObject.SetActive(false);
		}
		if (far == 2) {
			c222.gameObject.SetActive(true);
		} else {
			c222.gameObject.SetActive(false);
		}
		if (far == 0) {
			c333.gameObject.SetActive(true);
		} else {
			c333.gameObject.SetActive(false);
		}
		if (far == 3) {
			c444.gameObject.SetActive(true);
		} else {
			c444.gameObject.SetActive(false);
		}

		if (settings == 2) {
			c1.gameObject.SetActive (true);
		} else {
			c1.gameObject.SetActive (false);
		}
		if (settings == 0) {
			c2.gameObject.SetActive (true);
		} else {
			c2.gameObject.SetActive (false);
		}
		if (settings == 1) {
			c3.gameObject.SetActive (true);
		} else {
			c3.gameObject.SetActive (false);
		}

		if (control == 0) {
			c11.gameObject.SetActive (true);
		} else {
			c11.gameObject.SetActive (false);
		}
		if (control == 1) {
			c22.gameObject.SetActive (true);
		} else {
			c22.gameObject.SetActive (false);
		}
		if (control == 2) {
			c33.gameObject.SetActive (true);
		} else {
			c33.gameObject.SetActive (false);
		}

		if (teni == 2) {
			c5.gameObject.SetActive (true);
		} else {
			c5.gameObject.SetActive (false);
		}
		if (teni == 1) {
			c6.gameObject.SetActive (true);
		} else {
			c6.gameObject.SetActive (false);
		}
		if (teni == 0) {
			c7.gameObject.SetActive (true);
		} else {
			c7.gameObject.SetActive (false);
		}

		if (traff == 0) {
			c1t.gameObject.SetActive (true);
		} else {
			c1t.gameObject.SetActive (false);
		}
		if (traff == 1) {
			c2t.gameObject.SetActive (true);
		} else {
			c2t.gameObject.SetActive (false);
		}

	}
}
