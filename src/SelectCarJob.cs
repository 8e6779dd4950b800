/*
 * Runs a shop for thirteen cars bought with a stored currency, keeping ownership flags and the
 * balance in ObscuredPrefs under the keys "car1" to "car13" and "valuta". Each carNbuy method
 * compares the balance with its price field cenaN. On success it writes the flag 1 and the reduced
 * balance to prefs, then calls Obnovlenie; otherwise it shows panelerror. Obnovlenie reads balance
 * and flags back from prefs and hides the buy button of each owned car. Update calls Obnovlenie
 * every frame, so a change other scripts make to these keys shows here on the next frame.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class SelectCarJob : MonoBehaviour {

	/// <summary>
	/// Buy buttons, one per car; Obnovlenie deactivates butN once carN reads 1, and no method here
	/// activates them again.
	/// </summary>
	public GameObject but1;
	public GameObject but2;
	public GameObject but3;
	public GameObject but4;
	public GameObject but5;
	public GameObject but6;
	public GameObject but7;
	public GameObject but8;
	public GameObject but9;
	public GameObject but10;
	public GameObject but11;
	public GameObject but12;
	public GameObject but13;

	public GameObject buys1;
	public GameObject buys2;
	public GameObject buys3;
	public GameObject buys4;
	public GameObject buys5;
	public GameObject buys6;
	public GameObject buys7;
	public GameObject buys8;
	public GameObject buys9;
	public GameObject buys10;
	public GameObject buys11;
	public GameObject buys12;
	public GameObject buys13;


	/// <summary>
	/// Ownership flags mirrored from the prefs keys of the same names; only the value 1 counts as
	/// owned, and a key never written reads as 0, so every car starts unowned. Start and Obnovlenie
	/// overwrite these, so Inspector values do not last.
	/// </summary>
	public ObscuredInt car1;
	public ObscuredInt car2;
	public ObscuredInt car3;
	public ObscuredInt car4;
	public ObscuredInt car5;
	public ObscuredInt car6;
	public ObscuredInt car7;
	public ObscuredInt car8;
	public ObscuredInt car9;
	public ObscuredInt car10;
	public ObscuredInt car11;
	public ObscuredInt car12;
	public ObscuredInt car13;

	/// <summary>
	/// Balance, reread from the "valuta" key by every Obnovlenie call, so whatever another script
	/// stores under that key becomes the balance here within a frame.
	/// </summary>
	public ObscuredInt valuta;

	/// <summary>
	/// Prices, set only in the Inspector. The check is valuta &gt;= cenaN, so a price equal to the
	/// balance is affordable and leaves 0.
	/// </summary>
	public ObscuredInt cena1;
	public ObscuredInt cena2;
	public ObscuredInt cena3;
	public ObscuredInt cena4;
	public ObscuredInt cena5;
	public ObscuredInt cena6;
	public ObscuredInt cena7;
	public ObscuredInt cena8;
	public ObscuredInt cena9;
	public ObscuredInt cena10;
	public ObscuredInt cena11;
	public ObscuredInt cena12;
	public ObscuredInt cena13;

	/// <summary>
	/// Shown when a purchase is refused; no method here hides it again.
	/// </summary>
	public GameObject panelerror;

	public RCC_PhotonDemo rccpd;


	/// <summary>
	/// Buys car 1; car2buy to car13buy repeat these steps with their own flag, key and price.
	/// Example: valuta 1000 and cena1 700 store car1 = 1 and valuta 300; with valuta 500 nothing is
	/// stored and panelerror appears.
	/// </summary>
	public void car1buy() {
		if (valuta >= cena1) {
			car1 = 1;
			ObscuredPrefs.SetInt ("car1", car1);

			valuta = valuta - cena1;
			// The new balance must reach prefs before Obnovlenie, which reloads valuta from there;
			// a balance changed only in the field would be overwritten by the stored old value.
			ObscuredPrefs.SetInt ("valuta", valuta);

			// Unity's Social API; progress 100 marks the achievement as complete, and the empty
			// callback ignores whether reporting succeeded.
			Social.ReportProgress("YOUR_PURCHASE_ACHIEVEMENT_ID",100, (bool success) => { });
			// Reloads the values just stored and hides this car's buy button at once instead of on
			// the next Update.
			Obnovlenie ();
		}
		else {
			panelerror.gameObject.SetActive(true);
		}
	}
	public void car2buy() {
		if (valuta >= cena2) {
			car2 = 1;
			ObscuredPrefs.SetInt ("car2", car2);

			valuta = valuta - cena2;
			ObscuredPrefs.SetInt ("valuta", valuta);

			Social.ReportProgress("YOUR_PURCHASE_ACHIEVEMENT_ID",100, (bool success) => { });
			Obnovlenie ();
		}
		else {
			panelerror.gameObject.SetActive(true);
		}
	}
	public void car3buy() {
		if (valuta >= cena3) {
			car3 = 1;
			ObscuredPrefs.SetInt ("car3", car3);

			valuta = valuta - cena3;
			ObscuredPrefs.SetInt ("valuta", valuta);

			Social.ReportProgress("YOUR_PURCHASE_ACHIEVEMENT_ID",100, (bool success) => { });
			Obnovlenie ();
		}
		else {
			panelerror.gameObject.SetActive(true);
		}
	}
	public void car4buy() {
		if (valuta >= cena4) {
			car4 = 1;
			ObscuredPrefs.SetInt ("car4", car4);

			valuta = valuta - cena4;
			ObscuredPrefs.SetInt ("valuta", valuta);

			Social.ReportProgress("YOUR_PURCHASE_ACHIEVEMENT_ID",100, (bool success) => { });
			Obnovlenie ();
		}
		else {
			panelerror.gameObject.SetActive(true);
		}
	}
	public void car5buy() {
		if (valuta >= cena5) {
			car5 = 1;
			ObscuredPrefs.SetInt ("car5", car5);

			valuta = valuta - cena5;
			ObscuredPrefs.SetInt ("valuta", valuta);

			Social.ReportProgress("YOUR_PURCHASE_ACHIEVEMENT_ID",100, (bool success) => { });
			Obnovlenie ();
		}
		else {
			panelerror.gameObject.SetActive(true);
		}
	}
	public void car6buy() {
		if (valuta >= cena6) {
			car6 = 1;
			ObscuredPrefs.SetInt ("car6", car6);

			valuta = valuta - cena6;
			ObscuredPrefs.SetInt ("valuta", valuta);

			Social.ReportProgress("YOUR_PURCHASE_ACHIEVEMENT_ID",100, (bool success) => { });
			Obnovlenie ();
		}
		else {
			panelerror.gameObject.SetActive(true);
		}
	}
	public void car7buy() {
		if (valuta >= cena7) {
			car7 = 1;
			ObscuredPrefs.SetInt ("car7", car7);

			valuta = valuta - cena7;
			ObscuredPrefs.SetInt ("valuta", valuta);

			Social.ReportProgress("YOUR_PURCHASE_ACHIEVEMENT_ID",100, (bool success) => { });
			Obnovlenie ();
		}
		else {
			panelerror.gameObject.SetActive(true);
		}
	}
	public void car8buy() {
		if (valuta >= cena8) {
			car8 = 1;
			ObscuredPrefs.SetInt ("car8", car8);

			valuta = valuta - cena8;
			ObscuredPrefs.SetInt ("valuta", valuta);

			Social.ReportProgress("YOUR_PURCHASE_ACHIEVEMENT_ID",100, (bool success) => { });
			Obnovlenie ();
		}
		else {
			panelerror.gameObject.SetActive(true);
		}
	}
	public void car9buy() {
		if (valuta >= cena9) {
			car9 = 1;
			ObscuredPrefs.SetInt ("car9", car9);

			valuta = valuta - cena9;
			ObscuredPrefs.SetInt ("valuta", valuta);

			Social.ReportProgress("YOUR_PURCHASE_ACHIEVEMENT_ID",100, (bool success) => { });
			Obnovlenie ();
		}
		else {
			panelerror.gameObject.SetActive(true);
		}
	}
	public void car10buy() {
		if (valuta >= cena10) {
			car10 = 1;
			ObscuredPrefs.SetInt ("car10", car10);

			valuta = valuta - cena10;
			ObscuredPrefs.SetInt ("valuta", valuta);

			Social.ReportProgress("YOUR_PURCHASE_ACHIEVEMENT_ID",100, (bool success) => { });
			Obnovlenie ();
		}
		else {
			panelerror.gameObject.SetActive(true);
		}
	}
	public void car11buy() {
		if (valuta >= cena11) {
			car11 = 1;
			ObscuredPrefs.SetInt ("car11", car11);

			valuta = valuta - cena11;
			ObscuredPrefs.SetInt ("valuta", valuta);

			Social.ReportProgress("YOUR_PURCHASE_ACHIEVEMENT_ID",100, (bool success) => { });
			Obnovlenie ();
		}
		else {
			panelerror.gameObject.SetActive(true);
		}
	}
	public void car12buy() {
		if (valuta >= cena12) {
			car12 = 1;
			ObscuredPrefs.SetInt ("car12", car12);

			valuta = valuta - cena12;
			ObscuredPrefs.SetInt ("valuta", valuta);

			Social.ReportProgress("YOUR_PURCHASE_ACHIEVEMENT_ID",100, (bool success) => { });
			Obnovlenie ();
		}
		else {
			panelerror.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Last of the thirteen purchase methods, same steps as car1buy with car13 and cena13.
	/// </summary>
	public void car13buy(){

		if (valuta >= cena13) {
			car13 = 1;
			ObscuredPrefs.SetInt ("car13", car13);

			valuta = valuta - cena13;
			ObscuredPrefs.SetInt ("valuta", valuta);

			Social.ReportProgress("YOUR_PURCHASE_ACHIEVEMENT_ID",100, (bool success) => { });
			Obnovlenie ();
		}
		else {
			panelerror.gameObject.SetActive(true);
		}

	}

	/// <summary>
	/// Loads the ownership flags only; valuta is first loaded by Obnovlenie, which the first Update
	/// calls.
	/// </summary>
	void Start () {
		car1 = ObscuredPrefs.GetInt ("car1");
		car2 = ObscuredPrefs.GetInt ("car2");
		car3 = ObscuredPrefs.GetInt ("car3");
		car4 = ObscuredPrefs.GetInt ("car4");
		car5 = ObscuredPrefs.GetInt ("car5");
		car6 = ObscuredPrefs.GetInt ("car6");
		car7 = ObscuredPrefs.GetInt ("car7");
		car8 = ObscuredPrefs.GetInt ("car8");
		car9 = ObscuredPrefs.GetInt ("car9");
		car10 = ObscuredPrefs.GetInt ("car10");
		car11 = ObscuredPrefs.GetInt ("car11");
		car12 = ObscuredPrefs.GetInt ("car12");
		car13 = ObscuredPrefs.GetInt ("car13");
	}

	/// <summary>
	/// Keeps fields and buttons in step with prefs every frame; this also repeats the achievement
	/// reports for cars 7 and 8 on each frame while they are owned.
	/// </summary>
	void Update () {
		Obnovlenie ();
	}


	/// <summary>
	/// Reloads all fourteen values and hides the buttons of owned cars. Buttons are only hidden, so
	/// a flag that goes back to 0 in prefs leaves its button hidden until the scene is loaded
	/// again.
	/// </summary>
	public void Obnovlenie() {

		valuta = ObscuredPrefs.GetInt ("valuta");
		car1 = ObscuredPrefs.GetInt ("car1");
		car2 = ObscuredPrefs.GetInt ("car2");
		car3 = ObscuredPrefs.GetInt ("car3");
		car4 = ObscuredPrefs.GetInt ("car4");
		car5 = ObscuredPrefs.GetInt ("car5");
		car6 = ObscuredPrefs.GetInt ("car6");
		car7 = ObscuredPrefs.GetInt ("car7");
		car8 = ObscuredPrefs.GetInt ("car8");
		car9 = ObscuredPrefs.GetInt ("car9");
		car10 = ObscuredPrefs.GetInt ("car10");
		car11 = ObscuredPrefs.GetInt ("car11");
		car12 = ObscuredPrefs.GetInt ("car12");
		car13 = ObscuredPrefs.GetInt ("car13");

		// Compares with exactly 1, so any other stored number, such as 2, leaves the button
		// visible.
		if (car1 == 1) {
			but1.gameObject.SetActive(false);	
		}
		if (car2 == 1) {
			but2.gameObject.SetActive(false);	
		}
		if (car3 == 1) {
			but3.gameObject.SetActive(false);	
		}
		if (car4 == 1) {
			but4.gameObject.SetActive(false);	
		}
		if (car5 == 1) {
			but5.gameObject.SetActive(false);	
		}
		if (car6 == 1) {
			but6.gameObject.SetActive(false);	
		}
		if (car7 == 1) {
			// Cars 7 and 8 also report a second achievement ID that both of them share, so owning
			// either one is enough to complete it.
			but7.gameObject.SetActive(false);	
			Social.ReportProgress("YOUR_SPECIAL_CAR_ACHIEVEMENT_ID",100, (bool success) => { });
		}
		if (car8 == 1) {
			but8.gameObject.SetActive(false);	
			Social.ReportProgress("YOUR_SPECIAL_CAR_ACHIEVEMENT_ID",100, (bool success) => { });
		}
		if (car9 == 1) {
			but9.gameObject.SetActive(false);	
		}
		if (car10 == 1) {
			but10.gameObject.SetActive(false);	
		}
		if (car11 == 1) {
			but11.gameObject.SetActive(false);	
		}
		if (car12 == 1) {
			but12.gameObject.SetActive(false);	
		}
		if (car13 == 1) {
			but13.gameObject.SetActive(false);	
		}

	}
}
