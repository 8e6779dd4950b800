/*
 * Runs a set of numbered in-game tasks. For the task selected by spawn, it switches start objects,
 * target markers and panels on or off, moves multi-stop routes forward, and adds a reward to
 * valuta when a task completes. SpawnJob shows the start objects, and SpawnCelPanel and SpawnCel
 * reveal the targets. The Ovoshi, sklad and celbus methods pick a destination or route variant, RP
 * handles each arrival, and rabotaotmena clears a task without paying. State passes between these
 * calls through fields mirrored into two stores: ObscuredPrefs holds valuta, the tovar counts and
 * the celcar choices, while PlayerPrefs holds ost, rabota, pessave and the numbered flags.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Arrays are read at fixed positions with no length or null checks, so the inspector must supply
/// at least these counts: car1 2, celmagazin 13, celmagazin17 5, cel3 2, cel6 4, cel7 5, cel11 5,
/// cel12_1 7, cel12_2 9, cel12_3 9, cel13_1 11, cel13_2 15, cel10 5 and celtaxi 15. Only
/// celstarttaxi is walked by its Length. A GameObject field left unassigned makes its branch throw
/// partway, with that call's earlier steps already applied.
/// </summary>
public class JobGlobal : MonoBehaviour {

	/// <summary>
	/// RP calls samosval on it after the code 3–5 payouts, bus after each route ending for codes
	/// 11, 12 and 13, and taxi after each taxi payout. It must be assigned for those branches.
	/// </summary>
	public Connect gp;
	/// <summary>
	/// Running total kept in ObscuredPrefs under "valuta". RP reloads it before each addition and
	/// writes it straight back, so the saved total starts from storage rather than from a stale
	/// field.
	/// </summary>
	public ObscuredInt valuta;
	/// <summary>
	/// Selects the task; every method branches on it, and this class never assigns it. Codes 2 and
	/// 9 share celmagazin, 7 and 8 share cel7 and its rewards, 3–5 share cel3, and 14–16 with 18–20
	/// form the taxi group. A value outside 1–20 matches no branch, so SpawnJob switches every
	/// object it handles off and RP pays nothing.
	/// </summary>
	public int spawn;
	/// <summary>
	/// panelFinsih is shown after each paid completion except codes 2, 9 and 17, which show
	/// panelFinsih2 instead. Neither panel is hidden by this class.
	/// </summary>
	public GameObject panelFinsih;
	public GameObject panelFinsih2;
	/// <summary>
	/// Stored under "rabota" in PlayerPrefs. It is set to 1 on each stock sale and on every
	/// non-final route step, and to 0 when a route ends or a stock runs out. This class only writes
	/// it.
	/// </summary>
	public int rabota;
	/// <summary>
	/// RP calls SpawnUI on it after every code 6, 7 and 8 payout.
	/// </summary>
	public SpawnUIPrefab spawnUIprefab;

	//Таксист
	public GameObject panel1;
	/// <summary>
	/// Both entries are shown together when spawn is 1, and SpawnCel hides them again when car1_2
	/// takes over.
	/// </summary>
	public GameObject[] car1;
	public GameObject car1_2;
	/// <summary>
	/// Read only by SpawnCel, where a value of 0 lets code 1 swap the car1 pair for car1_2.
	/// </summary>
	public int celcar1;
	public ObscuredInt rpcar1;

	//Продавец
	public GameObject panel2;
	/// <summary>
	/// The 13 markers shared by codes 2 and 9. SpawnCel shows all of them at once, and rabotaotmena
	/// hides all of them.
	/// </summary>
	public GameObject[] celmagazin;
	public GameObject SkladMag1;
	public GameObject SkladMag2;
	public ObscuredInt rpcar2;
	public ObscuredInt rpcar9;
	/// <summary>
	/// Stock for code 2, stored in ObscuredPrefs under "tovar". TovarPlus sets it to 6000, and each
	/// paid sale in RP takes 1000.
	/// </summary>
	public ObscuredInt tovar;
	/// <summary>
	/// Stock for code 9 under "tovar9". TovarPlus sets it to 4000, and each sale takes 1000.
	/// </summary>
	public ObscuredInt tovar9;
	public GameObject Panel_error2;
	/// <summary>
	/// One label shared by codes 2, 9 and 17, so it shows the stock of whichever of those codes
	/// last wrote it.
	/// </summary>
	public UnityEngine.UI.Text text2_9;
	/// <summary>
	/// Used by both the 2/9 group and code 17; the order of the blocks in SpawnJob decides its
	/// final state.
	/// </summary>
	public GameObject TextOb;

	//Дворник
	public GameObject[] cel3;
	public GameObject EkskTrig;
	public ObscuredInt rpcar3;
	public ObscuredInt rpcar4;
	public ObscuredInt rpcar5;
	/// <summary>
	/// Written to PlayerPrefs under "pessave" by RP and rabotaotmena for codes 3–5.
	/// </summary>
	int pessave;
	public GameObject job3;

	//Грузчик
	public GameObject[] cel6;
	public GameObject finishtrig6;
	public ObscuredInt rpcar6_1;
	public ObscuredInt rpcar6_2;
	public ObscuredInt rpcar6_3;
	public ObscuredInt rpcar6_4;
	/// <summary>
	/// Index 0–3 of the chosen cel6 entry, saved in ObscuredPrefs as "celcar6". RP reloads it to
	/// pick both the reward and the marker to hide.
	/// </summary>
	public int celcar6;
	public GameObject buttonpanel6;
	/// <summary>
	/// Shown by SpawnCelPanel for code 6 and also for codes 7 and 8.
	/// </summary>
	public GameObject panelsklad6;

	//Курьер
	public GameObject[] cel7;
	public GameObject finishtrig7;
	public ObscuredInt rpcar7_1;
	public ObscuredInt rpcar7_2;
	public ObscuredInt rpcar7_3;
	public ObscuredInt rpcar7_4;
	public ObscuredInt rpcar7_5;
	/// <summary>
	/// Index 0–4 of the chosen cel7 entry, saved as "celcar7". RP reloads it to select one of
	/// rpcar7_1 to rpcar7_5.
	/// </summary>
	public int celcar7;
	public GameObject buttonpanel7;

	//Продавец-кассир №3
	public GameObject panel17;
	public GameObject[] celmagazin17;
	public GameObject SkladMag17;
	public ObscuredInt rpcar17;
	/// <summary>
	/// Stock for code 17 under "tovar17". TovarPlus sets it to 1000, and each sale takes 200.
	/// </summary>
	public ObscuredInt tovar17;

	//Работа водителем автобуса
	public int ost;
	/// <summary>
	/// Five stops for code 11, visited in order as ost goes from 0 to 4.
	/// </summary>
	public GameObject[] cel11;
	public ObscuredInt rpcar11;
	public GameObject buttonpanel11;
	/// <summary>
	/// Shown by celbus11 only while ost is 0, and hidden by SpawnCelPanel once the route begins.
	/// </summary>
	public GameObject starttrigger11;

	//Коммерческий автобус
	public GameObject[] cel12_1;
	public GameObject[] cel12_2;
	public GameObject[] cel12_3;
	public ObscuredInt rpcar12_1;
	public ObscuredInt rpcar12_2;
	public ObscuredInt rpcar12_3;
	public GameObject buttonpanel12;
	public GameObject starttrigger12;
	/// <summary>
	/// Variant 0–2 for code 12, saved as "celcar12" by the celbus12 methods and reloaded by
	/// SpawnCelPanel, SpawnCel and RP.
	/// </summary>
	public int celcar12;

	//Ехать домой
	public GameObject[] cel13_1;
	public GameObject[] cel13_2;
	public ObscuredInt rpcar13_1;
	public ObscuredInt rpcar13_2;
	public GameObject buttonpanel13;
	public GameObject starttrigger13;
	/// <summary>
	/// Variant 0 or 1 for code 13, saved as "celcar13" by the celbus13 methods. SpawnCel reloads
	/// it, while SpawnCelPanel and RP use the field as it stands.
	/// </summary>
	public int celcar13;

	//Курьер №2
	public GameObject[] cel10;
	public ObscuredInt rpcar10;
	/// <summary>
	/// Shown by SpawnJob for code 10, hidden while a stop is pending, and shown again after the
	/// fifth stop pays out.
	/// </summary>
	public GameObject starttrigger10;

	//Таксист №2
	public GameObject buttontaxi1;
	public GameObject buttontaxi2;
	/// <summary>
	/// Fifteen taxi markers. Entry i is tied to the PlayerPrefs flag named i+1; for example, flag
	/// "4" set to 1 makes SpawnCel show celtaxi[3].
	/// </summary>
	public GameObject[] celtaxi;
	/// <summary>
	/// rptaxi1 pays for codes 16, 18, 19 and 20, rptaxi2 for code 15, and rptaxi3 for code 14.
	/// </summary>
	public ObscuredInt rptaxi1;
	public ObscuredInt rptaxi2;
	public ObscuredInt rptaxi3;
	/// <summary>
	/// Shown again by RP after each taxi payout and by rabotaotmena when a taxi task is cancelled.
	/// </summary>
	public GameObject poisktaxi;
	/// <summary>
	/// Walked by Length in SpawnJob and rabotaotmena, so it can hold any number of entries, unlike
	/// the fixed-index arrays.
	/// </summary>
	public GameObject[] celstarttaxi;

	//Доброволец
	public GameObject buttonmag;

	/// <summary>
	/// Puts the start objects for the current spawn into their initial state. Each block shows its
	/// group for matching codes and hides it for all others, so calling this after spawn changes
	/// also clears the previous task's start objects. Later blocks can overwrite earlier ones on
	/// shared objects, so their order matters.
	/// </summary>
	public void SpawnJob(){
		if (spawn == 1) {
			car1[0].gameObject.active = true;
			car1[1].gameObject.active = true;
		} else {
			car1[0].gameObject.active = false;
			car1[1].gameObject.active = false;
		}

		if (spawn == 2 || spawn == 9) {
			buttonmag.gameObject.active = true;
			TextOb.gameObject.active = true;
			SkladMag1.gameObject.active = true;
			SkladMag2.gameObject.active = true;
		} else if (spawn != 2 && spawn != 9) {
			// This branch also hides TextOb for code 17; the code 17 block below turns it back on.
			TextOb.gameObject.active = false;
			SkladMag1.gameObject.active = false;
			SkladMag2.gameObject.active = false;
			buttonmag.gameObject.active = false;
		}

		// Must stay after the 2/9 block, because for code 17 that block has just hidden TextOb and
		// this one shows it again. The else branch here leaves TextOb alone and hides only
		// SkladMag17.
		if (spawn == 17) {
			TextOb.gameObject.active = true;
			SkladMag17.gameObject.active = true;
		} else if (spawn != 17) {
			SkladMag17.gameObject.active = false;
		}

		// Codes 3, 4 and 5 share job3 and EkskTrig; RP shows EkskTrig again after their payout.
		if (spawn == 3 || spawn == 4 || spawn == 5) {
			job3.gameObject.active = true;
			EkskTrig.gameObject.active = true;
		} else if (spawn != 3 && spawn != 4 && spawn != 5) {
			EkskTrig.gameObject.active = false;
			job3.gameObject.active = false;
		}

		if (spawn == 6) {
			buttonpanel6.gameObject.active = true;
		} else if (spawn != 6) {
			buttonpanel6.gameObject.active = false;
		}

		// Codes 7 and 8 share one start panel.
		if (spawn == 7 || spawn == 8) {
			buttonpanel7.gameObject.active = true;
		} else if (spawn != 7 && spawn != 8) {
			buttonpanel7.gameObject.active = false;
		}

		if (spawn == 11) {
			buttonpanel11.gameObject.active = true;
		} else if (spawn != 11) {
			buttonpanel11.gameObject.active = false;
		}

		if (spawn == 12) {
			buttonpanel12.gameObject.active = true;
		} else if (spawn != 12) {
			buttonpanel12.gameObject.active = false;
		}

		if (spawn == 13) {
			buttonpanel13.gameObject.active = true;
		} else if (spawn != 13) {
			buttonpanel13.gameObject.active = false;
		}

		if (spawn == 10) {
			starttrigger10.gameObject.active = true;
		} else if (spawn != 10) {
			starttrigger10.gameObject.active = false;
		}

		// For the taxi group, buttontaxi1 is shown, and buttontaxi2 is hidden in both branches.
		if (spawn == 14 || spawn == 15 || spawn == 16 || spawn == 18 || spawn == 19 || spawn == 20) {
			buttontaxi1.gameObject.active = true;
			buttontaxi2.gameObject.active = false;
		} else if (spawn != 14 && spawn != 15 && spawn != 16 && spawn != 18 && spawn != 19 && spawn != 20) {
			buttontaxi1.gameObject.active = false;
			buttontaxi2.gameObject.active = false;
			// The celstarttaxi markers are hidden only when the code is outside the taxi group;
			// for taxi codes their state is left as it was.
			for (int a = 0; a < celstarttaxi.Length; a++) {  
				celstarttaxi[a].gameObject.active = false;
			}
		}
	}

	//индикаторы
	public void SpawnCelPanel(){

		// Shows the panel or first target for starting the current task, after SpawnJob has set up
		// the start objects. celcar12 is reloaded first because it decides which of the three code
		// 12 routes gets its first stop shown. celcar13 is not reloaded here, so the field's
		// current value picks the code 13 route.
		celcar12 = ObscuredPrefs.GetInt("celcar12");
		// Taxi codes hide both taxi buttons once a ride is being started.
		if (spawn == 14 || spawn == 15 || spawn == 16 || spawn == 18 || spawn == 19 || spawn == 20) {
			buttontaxi1.gameObject.active = false;
			buttontaxi2.gameObject.active = false;
		}
		// Codes 1, 2, 9 and 17 only open their panels here; their markers appear in SpawnCel.
		if (spawn == 1) {
			panel1.gameObject.active = true;
		}

		if (spawn == 2 || spawn == 9) {
			panel2.gameObject.active = true;
		}

		if (spawn == 17) {
			panel17.gameObject.active = true;
		}

		// All four cel6 markers are hidden so that the Ovoshi method called next leaves exactly
		// one visible.
		if (spawn == 6) {
			panelsklad6.gameObject.active = true;
			finishtrig6.gameObject.active = true;
			cel6[0].gameObject.active = false;
			cel6[1].gameObject.active = false;
			cel6[2].gameObject.active = false;
			cel6[3].gameObject.active = false;
		}

		// Codes 7 and 8 open the same panelsklad6 as code 6, but they arm finishtrig7 and clear
		// the five cel7 markers.
		if (spawn == 7 || spawn == 8) {
			panelsklad6.gameObject.active = true;
			finishtrig7.gameObject.active = true;
			cel7[0].gameObject.active = false;
			cel7[1].gameObject.active = false;
			cel7[2].gameObject.active = false;
			cel7[3].gameObject.active = false;
			cel7[4].gameObject.active = false;
		}

		// Always shows stop 0, not the stop for the saved ost; SpawnCel is the method that follows
		// ost.
		if (spawn == 11) {
			starttrigger11.gameObject.active = false;
			cel11 [0].gameObject.active = true;
		}

		// A celcar12 value other than 0, 1 or 2 matches none of these three blocks, so nothing is
		// shown and starttrigger12 keeps its state.
		if (spawn == 12 && celcar12 == 0) {
			starttrigger12.gameObject.active = false;
			cel12_1 [0].gameObject.active = true;
		}

		if (spawn == 12 && celcar12 == 1) {
			starttrigger12.gameObject.active = false;
			cel12_2 [0].gameObject.active = true;
		}

		if (spawn == 12 && celcar12 == 2) {
			starttrigger12.gameObject.active = false;
			cel12_3 [0].gameObject.active = true;
		}

		// Same pattern for code 13, with celcar13 at 0 or 1.
		if (spawn == 13 && celcar13 == 0) {
			starttrigger13.gameObject.active = false;
			cel13_1 [0].gameObject.active = true;
		}

		if (spawn == 13 && celcar13 == 1) {
			starttrigger13.gameObject.active = false;
			cel13_2 [0].gameObject.active = true;
		}

		// Code 10 hides its start trigger and shows the first stop.
		if (spawn == 10) {
			starttrigger10.gameObject.active = false;
			cel10 [0].gameObject.active = true;
		}

	}

	/// <summary>
	/// Re-shows the markers that match saved progress, so a task can resume where it stopped. It
	/// reloads celcar12, celcar13 and ost from storage first. Then, for each route, it shows only
	/// the stop whose index equals ost in the chosen variant. Route markers are only switched on
	/// here; hiding earlier stops is left to RP and rabotaotmena.
	/// </summary>
	public void SpawnCel(){

		celcar12 = ObscuredPrefs.GetInt("celcar12");
		celcar13 = ObscuredPrefs.GetInt("celcar13");
		ost = PlayerPrefs.GetInt ("ost");


		// celcar1 is only read here. When it is 0, code 1 hides the car1 pair and shows car1_2.
		if (spawn == 1 && celcar1 == 0) {
			car1_2.gameObject.active = true;
			car1[0].gameObject.active = false;
			car1[1].gameObject.active = false;
		}

		// Code 2 shows its stored stock in text2_9 and all 13 markers at once; code 9 below does
		// the same with tovar9.
		if (spawn == 2) {
			tovar = ObscuredPrefs.GetInt ("tovar");
			text2_9.text = tovar.ToString ();
			celmagazin [0].gameObject.active = true;
			celmagazin [1].gameObject.active = true;
			celmagazin [2].gameObject.active = true;
			celmagazin [3].gameObject.active = true;
			celmagazin [4].gameObject.active = true;
			celmagazin [5].gameObject.active = true;
			celmagazin [6].gameObject.active = true;
			celmagazin [7].gameObject.active = true;
			celmagazin [8].gameObject.active = true;
			celmagazin [9].gameObject.active = true;
			celmagazin [10].gameObject.active = true;
			celmagazin [11].gameObject.active = true;
			celmagazin [12].gameObject.active = true;
		}

		if (spawn == 9) {
			tovar9 = ObscuredPrefs.GetInt ("tovar9");
		    text2_9.text = tovar9.ToString ();
			celmagazin [0].gameObject.active = true;
			celmagazin [1].gameObject.active = true;
			celmagazin [2].gameObject.active = true;
			celmagazin [3].gameObject.active = true;
			celmagazin [4].gameObject.active = true;
			celmagazin [5].gameObject.active = true;
			celmagazin [6].gameObject.active = true;
			celmagazin [7].gameObject.active = true;
			celmagazin [8].gameObject.active = true;
			celmagazin [9].gameObject.active = true;
			celmagazin [10].gameObject.active = true;
			celmagazin [11].gameObject.active = true;
			celmagazin [12].gameObject.active = true;
		}

		// Code 17 uses its own five markers but the same text2_9 label.
		if (spawn == 17) {
			tovar17 = ObscuredPrefs.GetInt ("tovar17");
			text2_9.text = tovar17.ToString ();
			celmagazin17 [0].gameObject.active = true;
			celmagazin17 [1].gameObject.active = true;
			celmagazin17 [2].gameObject.active = true;
			celmagazin17 [3].gameObject.active = true;
			celmagazin17 [4].gameObject.active = true;
		}

		// Both cel3 markers appear together, and EkskTrig stays hidden until RP pays and shows it
		// again.
		if (spawn == 3 || spawn == 4 || spawn == 5) {
			cel3 [0].gameObject.active = true;
			cel3 [1].gameObject.active = true;
			EkskTrig.gameObject.active = false;
		}

		if (spawn == 6) {
			finishtrig6.gameObject.active = true;
		}

		if (spawn == 7 || spawn == 8) {
			finishtrig7.gameObject.active = true;
		}

		// One stop is shown: the cel11 entry whose index equals ost. For example, ost 3 shows
		// cel11[3], and an ost above 4 shows none.
		if (spawn == 11 && ost == 0) {
			cel11[0].gameObject.active = true;
		}

		if (spawn == 11 && ost == 1) {
			cel11[1].gameObject.active = true;
		}

		if (spawn == 11 && ost == 2) {
			cel11[2].gameObject.active = true;
		}

		if (spawn == 11 && ost == 3) {
			cel11[3].gameObject.active = true;
		}

		if (spawn == 11 && ost == 4) {
			cel11[4].gameObject.active = true;
		}

		//АВТОБУС 1
		if (spawn == 12 && ost == 0 && celcar12 == 0) {
			// Variant 0 has seven stops, so ost 0–6 map to the same index in cel12_1. For example,
			// ost 4 with celcar12 0 shows cel12_1[4], while ost 7 or 8 shows nothing for this
			// variant.
			cel12_1[0].gameObject.active = true;
		}
			
		if (spawn == 12 && ost == 1 && celcar12 == 0) {
			cel12_1[1].gameObject.active = true;
		}

		if (spawn == 12 && ost == 2 && celcar12 == 0) {
			cel12_1[2].gameObject.active = true;
		}

		if (spawn == 12 && ost == 3 && celcar12 == 0) {
			cel12_1[3].gameObject.active = true;
		}

		if (spawn == 12 && ost == 4 && celcar12 == 0) {
			cel12_1[4].gameObject.active = true;
		}

		if (spawn == 12 && ost == 5 && celcar12 == 0) {
			cel12_1[5].gameObject.active = true;
		}

		if (spawn == 12 && ost == 6 && celcar12 == 0) {
			cel12_1[6].gameObject.active = true;
		}

		//АВТОБУС 2
		if (spawn == 12 && ost == 0 && celcar12 == 1) {
			// Variant 1 has nine stops, covering ost 0–8 in cel12_2.
			cel12_2[0].gameObject.active = true;
		}

		if (spawn == 12 && ost == 1 && celcar12 == 1) {
			cel12_2[1].gameObject.active = true;
		}

		if (spawn == 12 && ost == 2 && celcar12 == 1) {
			cel12_2[2].gameObject.active = true;
		}

		if (spawn == 12 && ost == 3 && celcar12 == 1) {
			cel12_2[3].gameObject.active = true;
		}

		if (spawn == 12 && ost == 4 && celcar12 == 1) {
			cel12_2[4].gameObject.active = true;
		}

		if (spawn == 12 && ost == 5 && celcar12 == 1) {
			cel12_2[5].gameObject.active = true;
		}

		if (spawn == 12 && ost == 6 && celcar12 == 1) {
			cel12_2[6].gameObject.active = true;
		}

		if (spawn == 12 && ost == 7 && celcar12 == 1) {
			cel12_2[7].gameObject.active = true;
		}

		if (spawn == 12 && ost == 8 && celcar12 == 1) {
			cel12_2[8].gameObject.active = true;
		}
			
		//АВТОБУС 3
		if (spawn == 12 && ost == 0 && celcar12 == 2) {
			// Variant 2 also has nine stops, in cel12_3.
			cel12_3[0].gameObject.active = true;
		}

		if (spawn == 12 && ost == 1 && celcar12 == 2) {
			cel12_3[1].gameObject.active = true;
		}

		if (spawn == 12 && ost == 2 && celcar12 == 2) {
			cel12_3[2].gameObject.active = true;
		}

		if (spawn == 12 && ost == 3 && celcar12 == 2) {
			cel12_3[3].gameObject.active = true;
		}

		if (spawn == 12 && ost == 4 && celcar12 == 2) {
			cel12_3[4].gameObject.active = true;
		}

		if (spawn == 12 && ost == 5 && celcar12 == 2) {
			cel12_3[5].gameObject.active = true;
		}

		if (spawn == 12 && ost == 6 && celcar12 == 2) {
			cel12_3[6].gameObject.active = true;
		}

		if (spawn == 12 && ost == 7 && celcar12 == 2) {
			cel12_3[7].gameObject.active = true;
		}

		if (spawn == 12 && ost == 8 && celcar12 == 2) {
			cel12_3[8].gameObject.active = true;
		}


		//ЕХАТЬ ДОМОЙ 1
		if (spawn == 13 && ost == 0 && celcar13 == 0) {
			// Code 13 variant 0 covers ost 0–10 over the eleven stops in cel13_1.
			cel13_1[0].gameObject.active = true;
		}

		if (spawn == 13 && ost == 1 && celcar13 == 0) {
			cel13_1[1].gameObject.active = true;
		}

		if (spawn == 13 && ost == 2 && celcar13 == 0) {
			cel13_1[2].gameObject.active = true;
		}

		if (spawn == 13 && ost == 3 && celcar13 == 0) {
			cel13_1[3].gameObject.active = true;
		}

		if (spawn == 13 && ost == 4 && celcar13 == 0) {
			cel13_1[4].gameObject.active = true;
		}

		if (spawn == 13 && ost == 5 && celcar13 == 0) {
			cel13_1[5].gameObject.active = true;
		}

		if (spawn == 13 && ost == 6 && celcar13 == 0) {
			cel13_1[6].gameObject.active = true;
		}

		if (spawn == 13 && ost == 7 && celcar13 == 0) {
			cel13_1[7].gameObject.active = true;
		}

		if (spawn == 13 && ost == 8 && celcar13 == 0) {
			cel13_1[8].gameObject.active = true;
		}

		if (spawn == 13 && ost == 9 && celcar13 == 0) {
			cel13_1[9].gameObject.active = true;
		}

		if (spawn == 13 && ost == 10 && celcar13 == 0) {
			cel13_1[10].gameObject.active = true;
		}

		//ЕХАТЬ ДОМОЙ 2
		if (spawn == 13 && ost == 0 && celcar13 == 1) {
			// Variant 1 covers ost 0–14 over the fifteen stops in cel13_2; for example, ost 12
			// shows cel13_2[12].
			cel13_2[0].gameObject.active = true;
		}

		if (spawn == 13 && ost == 1 && celcar13 == 1) {
			cel13_2[1].gameObject.active = true;
		}

		if (spawn == 13 && ost == 2 && celcar13 == 1) {
			cel13_2[2].gameObject.active = true;
		}

		if (spawn == 13 && ost == 3 && celcar13 == 1) {
			cel13_2[3].gameObject.active = true;
		}

		if (spawn == 13 && ost == 4 && celcar13 == 1) {
			cel13_2[4].gameObject.active = true;
		}

		if (spawn == 13 && ost == 5 && celcar13 == 1) {
			cel13_2[5].gameObject.active = true;
		}

		if (spawn == 13 && ost == 6 && celcar13 == 1) {
			cel13_2[6].gameObject.active = true;
		}

		if (spawn == 13 && ost == 7 && celcar13 == 1) {
			cel13_2[7].gameObject.active = true;
		}

		if (spawn == 13 && ost == 8 && celcar13 == 1) {
			cel13_2[8].gameObject.active = true;
		}

		if (spawn == 13 && ost == 9 && celcar13 == 1) {
			cel13_2[9].gameObject.active = true;
		}

		if (spawn == 13 && ost == 10 && celcar13 == 1) {
			cel13_2[10].gameObject.active = true;
		}

		if (spawn == 13 && ost == 11 && celcar13 == 1) {
			cel13_2[11].gameObject.active = true;
		}

		if (spawn == 13 && ost == 12 && celcar13 == 1) {
			cel13_2[12].gameObject.active = true;
		}

		if (spawn == 13 && ost == 13 && celcar13 == 1) {
			cel13_2[13].gameObject.active = true;
		}

		if (spawn == 13 && ost == 14 && celcar13 == 1) {
			cel13_2[14].gameObject.active = true;
		}


		//РАЗВОЗКА ЗАКАЗОВ 2
		if (spawn == 10 && ost == 0) {
			// Code 10 uses ost 0–4 for its five stops.
			cel10 [0].gameObject.active = true;
		}

		if (spawn == 10 && ost == 1) {
			cel10 [1].gameObject.active = true;
		}

		if (spawn == 10 && ost == 2) {
			cel10 [2].gameObject.active = true;
		}

		if (spawn == 10 && ost == 3) {
			cel10 [3].gameObject.active = true;
		}

		if (spawn == 10 && ost == 4) {
			cel10 [4].gameObject.active = true;
		}


		// For taxi codes, both buttons are hidden and each flag equal to 1 brings back its marker.
		// Flags with any other value leave their markers as they are.
		if (spawn == 14 || spawn == 15 || spawn == 16 || spawn == 18 || spawn == 19 || spawn == 20) {
			buttontaxi1.gameObject.active = false;
			buttontaxi2.gameObject.active = false;

			// PlayerPrefs.GetInt returns 0 for a key that was never written, so such a flag shows
			// nothing.
			if (PlayerPrefs.GetInt ("1") == 1) {
				celtaxi [0].gameObject.active = true;
			}

			if (PlayerPrefs.GetInt ("2") == 1) {
				celtaxi [1].gameObject.active = true;
			}

			if (PlayerPrefs.GetInt ("3") == 1) {
				celtaxi [2].gameObject.active = true;
			}

			if (PlayerPrefs.GetInt ("4") == 1) {
				celtaxi [3].gameObject.active = true;
			}

			if (PlayerPrefs.GetInt ("5") == 1) {
				celtaxi [4].gameObject.active = true;
			}

			if (PlayerPrefs.GetInt ("6") == 1) {
				celtaxi [5].gameObject.active = true;
			}

			if (PlayerPrefs.GetInt ("7") == 1) {
				celtaxi [6].gameObject.active = true;
			}

			if (PlayerPrefs.GetInt ("8") == 1) {
				celtaxi [7].gameObject.active = true;
			}

			if (PlayerPrefs.GetInt ("9") == 1) {
				celtaxi [8].gameObject.active = true;
			}

			if (PlayerPrefs.GetInt ("10") == 1) {
				celtaxi [9].gameObject.active = true;
			}

			if (PlayerPrefs.GetInt ("11") == 1) {
				celtaxi [10].gameObject.active = true;
			}

			if (PlayerPrefs.GetInt ("12") == 1) {
				celtaxi [11].gameObject.active = true;
			}

			if (PlayerPrefs.GetInt ("13") == 1) {
				celtaxi [12].gameObject.active = true;
			}

			if (PlayerPrefs.GetInt ("14") == 1) {
				celtaxi [13].gameObject.active = true;
			}

			if (PlayerPrefs.GetInt ("15") == 1) {
				celtaxi [14].gameObject.active = true;
			}
		}

	}

	//собрали курьерку
	public void Ovoshi1(){
		// Picks the first of the four code 6 destinations. It stores 0 as celcar6 in
		// ObscuredPrefs, so RP can later pay rpcar6_1 and hide the right marker, then leaves only
		// cel6[0] visible. Each index is set exactly once, so the hide and show order does not
		// change the result.
		celcar6 = 0;
		ObscuredPrefs.SetInt("celcar6", celcar6);
		cel6[3].gameObject.active = false;
		cel6[1].gameObject.active = false;
		cel6[2].gameObject.active = false;
		cel6[0].gameObject.active = true;
	}
	/// <summary>
	/// Same as Ovoshi1 for index 1, later paid with rpcar6_2.
	/// </summary>
	public void Ovoshi2(){
		celcar6 = 1;
		ObscuredPrefs.SetInt("celcar6", celcar6);
		cel6[0].gameObject.active = false;
		cel6[3].gameObject.active = false;
		cel6[2].gameObject.active = false;
		cel6[1].gameObject.active = true;
	}
	/// <summary>
	/// Index 2, later paid with rpcar6_3.
	/// </summary>
	public void Ovoshi3(){
		celcar6 = 2;
		ObscuredPrefs.SetInt("celcar6", celcar6);
		cel6[0].gameObject.active = false;
		cel6[1].gameObject.active = false;
		cel6[3].gameObject.active = false;
		cel6[2].gameObject.active = true;
	}
	/// <summary>
	/// Index 3, later paid with rpcar6_4.
	/// </summary>
	public void Ovoshi4(){
		celcar6 = 3;
		ObscuredPrefs.SetInt("celcar6", celcar6);
		cel6[0].gameObject.active = false;
		cel6[1].gameObject.active = false;
		cel6[2].gameObject.active = false;
		cel6[3].gameObject.active = true;
	}

	//собрали курьерку
	public void sklad1(){
		// Picks destination 0 of five for codes 7 and 8: it saves 0 as celcar7 and leaves only
		// cel7[0] visible. Calling a different sklad method before arrival just moves the choice,
		// because RP reads celcar7 back from storage.
		celcar7 = 0;
		ObscuredPrefs.SetInt("celcar7", celcar7);
		cel7[4].gameObject.active = false;
		cel7[1].gameObject.active = false;
		cel7[2].gameObject.active = false;
		cel7[3].gameObject.active = false;
		cel7[0].gameObject.active = true;
	}
	/// <summary>
	/// Index 1, later paid with rpcar7_2.
	/// </summary>
	public void sklad2(){
		celcar7 = 1;
		ObscuredPrefs.SetInt("celcar7", celcar7);
		cel7[0].gameObject.active = false;
		cel7[4].gameObject.active = false;
		cel7[2].gameObject.active = false;
		cel7[3].gameObject.active = false;
		cel7[1].gameObject.active = true;
	}
	/// <summary>
	/// Index 2, later paid with rpcar7_3.
	/// </summary>
	public void sklad3(){
		celcar7 = 2;
		ObscuredPrefs.SetInt("celcar7", celcar7);
		cel7[0].gameObject.active = false;
		cel7[1].gameObject.active = false;
		cel7[4].gameObject.active = false;
		cel7[3].gameObject.active = false;
		cel7[2].gameObject.active = true;
	}
	/// <summary>
	/// Index 3, later paid with rpcar7_4.
	/// </summary>
	public void sklad4(){
		celcar7 = 3;
		ObscuredPrefs.SetInt("celcar7", celcar7);
		cel7[0].gameObject.active = false;
		cel7[1].gameObject.active = false;
		cel7[2].gameObject.active = false;
		cel7[4].gameObject.active = false;
		cel7[3].gameObject.active = true;
	}
	/// <summary>
	/// Index 4, later paid with rpcar7_5.
	/// </summary>
	public void sklad5(){
		celcar7 = 4;
		ObscuredPrefs.SetInt("celcar7", celcar7);
		cel7[0].gameObject.active = false;
		cel7[1].gameObject.active = false;
		cel7[2].gameObject.active = false;
		cel7[3].gameObject.active = false;
		cel7[4].gameObject.active = true;
	}

	/// <summary>
	/// Arms the code 11 start only when no stop is pending (ost 0). It stores nothing, because code
	/// 11 has a single route.
	/// </summary>
	public void celbus11(){
		if (ost == 0) {
			starttrigger11.gameObject.active = true;
		}
	}

	/// <summary>
	/// Chooses code 12 variant 0 and arms starttrigger12, but only while ost is 0. Mid-route, a
	/// changed celcar12 would make RP and SpawnCel index a different stop array with the old ost,
	/// so such calls do nothing.
	/// </summary>
	public void celbus12_1(){
		if (ost == 0) {
			starttrigger12.gameObject.active = true;
			celcar12 = 0;
			ObscuredPrefs.SetInt ("celcar12", celcar12);
		}
	}

	/// <summary>
	/// Variant 1, with nine stops, paid with rpcar12_2.
	/// </summary>
	public void celbus12_2(){
		if (ost == 0) {
			starttrigger12.gameObject.active = true;
			celcar12 = 1;
			ObscuredPrefs.SetInt("celcar12", celcar12);
		}
	}

	/// <summary>
	/// Variant 2, with nine stops, paid with rpcar12_3.
	/// </summary>
	public void celbus12_3(){
		if (ost == 0) {
			starttrigger12.gameObject.active = true;
			celcar12 = 2;
			ObscuredPrefs.SetInt("celcar12", celcar12);
		}
	}

	/// <summary>
	/// Chooses code 13 variant 0 under the same ost-0 rule as the code 12 methods.
	/// </summary>
	public void celbus13_1(){
		if (ost == 0) {
			starttrigger13.gameObject.active = true;
			celcar13 = 0;
			ObscuredPrefs.SetInt("celcar13", celcar13);
		}
	}

	/// <summary>
	/// Variant 1, with fifteen stops, paid with rpcar13_2.
	/// </summary>
	public void celbus13_2(){
		if (ost == 0) {
			starttrigger13.gameObject.active = true;
			celcar13 = 1;
			ObscuredPrefs.SetInt("celcar13", celcar13);
		}
	}


	//сдаем товар на склад
	public void TovarPlus(){
		// Refills stock by overwriting rather than adding: the stored count for code 2, 9 or 17
		// becomes 6000, 4000 or 1000, whatever was left, and the label shows it. With the 1000 and
		// 200 steps in RP, that allows 6 sales for code 2, 4 for code 9 and 5 for code 17.
		if (spawn == 2) { 
		    tovar = 6000; 
		    text2_9.text = tovar.ToString (); 
		    ObscuredPrefs.SetInt ("tovar", tovar); 
	    } 

	    if (spawn == 9) { 
		    tovar9 = 4000; 
		    text2_9.text = tovar9.ToString (); 
		    ObscuredPrefs.SetInt ("tovar9", tovar9); 
	    } 

	    if (spawn == 17) { 
		    tovar17 = 1000; 
		    text2_9.text = tovar17.ToString (); 
		    ObscuredPrefs.SetInt ("tovar17", tovar17); 
	    } 

	    //Таксист
	    PlayerPrefs.SetInt ("1", 0); 
	    // The flag clearing here runs for every spawn value, not only codes 2, 9 and 17: keys "1"
	    // to "13" and "1k" to "5k" are set to 0.
	    PlayerPrefs.SetInt ("2", 0); 
	    PlayerPrefs.SetInt ("3", 0); 
	    PlayerPrefs.SetInt ("4", 0); 
	    PlayerPrefs.SetInt ("5", 0); 
	    PlayerPrefs.SetInt ("6", 0); 
	    PlayerPrefs.SetInt ("7", 0); 
	    PlayerPrefs.SetInt ("8", 0); 
	    PlayerPrefs.SetInt ("9", 0); 
	    PlayerPrefs.SetInt ("10", 0); 
	    PlayerPrefs.SetInt ("11", 0); 
	    PlayerPrefs.SetInt ("12", 0); 
	    PlayerPrefs.SetInt ("13", 0); 
	    PlayerPrefs.SetInt ("1k", 0); 
	    PlayerPrefs.SetInt ("2k", 0); 
	    PlayerPrefs.SetInt ("3k", 0); 
	    PlayerPrefs.SetInt ("4k", 0); 
	    PlayerPrefs.SetInt ("5k", 0); 

	}

	//расчет при завершении
	public void RP(){

		// Handles one arrival for the current spawn. It first reloads the saved values it may
		// change, so additions and step moves start from storage. Each code's block then either
		// pays valuta and shows a finish panel, or moves a route on by one stop. Each route uses
		// an else-if chain, so one call moves it at most one stop, and chains for different
		// variants cannot both match because each tests a different celcar value.
		tovar = ObscuredPrefs.GetInt ("tovar"); 
	    tovar9 = ObscuredPrefs.GetInt ("tovar9"); 
	    tovar17 = ObscuredPrefs.GetInt ("tovar17"); 
	    valuta = ObscuredPrefs.GetInt ("valuta"); 
	    celcar6 = ObscuredPrefs.GetInt ("celcar6"); 
	    celcar7 = ObscuredPrefs.GetInt ("celcar7"); 
	    celcar12 = ObscuredPrefs.GetInt ("celcar12"); 
	    // ost is shared by all route codes, so the value read here is whatever the last route step
	    // or cancel saved.
	    ost = PlayerPrefs.GetInt ("ost"); 

	    //Таксист
	    if (spawn == 1) { 
		    // Code 1 pays rpcar1 on every call with no step check, and hides car1_2.
		    valuta += rpcar1; 
		    car1_2.gameObject.active = false; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
	    } 

	    //Продавец
	    if (spawn == 2 && tovar >= 1000) { 
		    // A sale needs at least 1000 in stock. For example, after TovarPlus sets 6000, six
		    // calls each pay rpcar2 and leave 5000, 4000 and so on down to 0; the seventh call
		    // takes the error branch.
		    tovar = tovar - 1000; 
		    valuta += rpcar2; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih2.gameObject.active = true; 
		    ObscuredPrefs.SetInt ("tovar", tovar); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota);
		    text2_9.text = tovar.ToString (); 
	    } else if (spawn == 2 && tovar <= 0) { 
		    // Only an empty or negative stock shows Panel_error2, sets rabota to 0 and clears
		    // flags "1" to "13". A stock from 1 to 999 matches neither branch, so such a call
		    // changes nothing.
		    rabota = 0; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
		    Panel_error2.gameObject.active = true; 
		    PlayerPrefs.SetInt ("1", 0); 
		    PlayerPrefs.SetInt ("2", 0); 
		    PlayerPrefs.SetInt ("3", 0); 
		    PlayerPrefs.SetInt ("4", 0); 
		    PlayerPrefs.SetInt ("5", 0); 
		    PlayerPrefs.SetInt ("6", 0); 
		    PlayerPrefs.SetInt ("7", 0); 
		    PlayerPrefs.SetInt ("8", 0);
		    PlayerPrefs.SetInt ("9", 0);
		    PlayerPrefs.SetInt ("10", 0);
		    PlayerPrefs.SetInt ("11", 0);
		    PlayerPrefs.SetInt ("12", 0);
		    PlayerPrefs.SetInt ("13", 0);
	    } 

	    //Продавец 9
	    if (spawn == 9 && tovar9 >= 1000) { 
		    // Same as code 2 but using tovar9: a refill of 4000 allows four sales before the error
		    // branch.
		    tovar9 = tovar9 - 1000; 
		    valuta += rpcar9; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih2.gameObject.active = true; 
		    ObscuredPrefs.SetInt ("tovar9", tovar9); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
		    text2_9.text = tovar9.ToString (); 
	    } else if (spawn == 9 && tovar9 <= 0) { 
		    // Code 9 empties the same way, clearing the same numbered flags.
		    rabota = 0; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
		    Panel_error2.gameObject.active = true; 
		    PlayerPrefs.SetInt ("1", 0);
		    PlayerPrefs.SetInt ("2", 0); 
		    PlayerPrefs.SetInt ("3", 0); 
		    PlayerPrefs.SetInt ("4", 0); 
		    PlayerPrefs.SetInt ("5", 0); 
		    PlayerPrefs.SetInt ("6", 0);
		    PlayerPrefs.SetInt ("7", 0);
		    PlayerPrefs.SetInt ("8", 0);
		    PlayerPrefs.SetInt ("9", 0);
		    PlayerPrefs.SetInt ("10", 0);
		    PlayerPrefs.SetInt ("11", 0);
		    PlayerPrefs.SetInt ("12", 0);
		    PlayerPrefs.SetInt ("13", 0);
	    } 

	    //Продавец кассир №3
	    if (spawn == 17 && tovar17 >= 200) { 
		    // Code 17 sells in steps of 200, so a refill of 1000 allows five sales; a stock from 1
		    // to 199 matches neither branch.
		    tovar17 = tovar17 - 200; 
		    valuta += rpcar17; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih2.gameObject.active = true; 
		    ObscuredPrefs.SetInt ("tovar17", tovar17); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
		    text2_9.text = tovar17.ToString (); 
	    } else if (spawn == 17 && tovar17 <= 0) { 
		    rabota = 0; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
		    Panel_error2.gameObject.active = true; 
		    // Code 17 clears its own "1k" to "5k" flags instead of the numbered ones.
		    PlayerPrefs.SetInt ("1k", 0); 
		    PlayerPrefs.SetInt ("2k", 0); 
		    PlayerPrefs.SetInt ("3k", 0); 
		    PlayerPrefs.SetInt ("4k", 0); 
		    PlayerPrefs.SetInt ("5k", 0); 
	    } 

	    //Дворник
	    if (spawn == 3) { 
		    // Codes 3, 4 and 5 differ only in the reward (rpcar3, rpcar4, rpcar5). Each hides both
		    // cel3 markers and shows EkskTrig again, ready for the next run.
		    cel3 [0].gameObject.active = false; 
		    cel3 [1].gameObject.active = false; 
		    valuta += rpcar3; 
		    EkskTrig.gameObject.active = true; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    PlayerPrefs.SetInt ("pessave", pessave); 
		    // Runs after valuta has been saved and the finish panel shown.
		    gp.samosval (); 
	    } 

	    if (spawn == 4) { 
		    cel3 [0].gameObject.active = false; 
		    cel3 [1].gameObject.active = false; 
		    valuta += rpcar4; 
		    EkskTrig.gameObject.active = true; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    PlayerPrefs.SetInt ("pessave", pessave); 
		    gp.samosval (); 
	    } 

	    if (spawn == 5) { 
		    cel3 [0].gameObject.active = false; 
		    cel3 [1].gameObject.active = false; 
		    valuta += rpcar5; 
		    EkskTrig.gameObject.active = true; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    PlayerPrefs.SetInt ("pessave", pessave); 
		    gp.samosval (); 
	    } 

	    //Грузчик
	    if (spawn == 6 && celcar6 == 0) { 
		    // celcar6, reloaded above, picks the reward and the marker to hide. For example,
		    // celcar6 2 pays rpcar6_3 and hides cel6[2]; a value outside 0–3 pays nothing.
		    finishtrig6.gameObject.active = false; 
		    valuta += rpcar6_1; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    cel6[0].gameObject.active = false; 
		    // SpawnUI runs after each code 6, 7 and 8 payout.
		    spawnUIprefab.SpawnUI (); 
	    } 

	    if (spawn == 6 && celcar6 == 1) { 
		    finishtrig6.gameObject.active = false; 
		    valuta += rpcar6_2; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    cel6[1].gameObject.active = false; 
		    spawnUIprefab.SpawnUI (); 
	    } 

	    if (spawn == 6 && celcar6 == 2) { 
		    finishtrig6.gameObject.active = false; 
		    valuta += rpcar6_3; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    cel6[2].gameObject.active = false; 
		    spawnUIprefab.SpawnUI (); 
	    } 

	    if (spawn == 6 && celcar6 == 3) { 
		    finishtrig6.gameObject.active = false; 
		    valuta += rpcar6_4; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    cel6[3].gameObject.active = false; 
		    spawnUIprefab.SpawnUI (); 
	    } 

	    //Курьер 1
	    if (spawn == 7 && celcar7 == 0) { 
		    // Codes 7 and 8 pay the same five rewards indexed by celcar7, from 0 paying rpcar7_1
		    // up to 4 paying rpcar7_5.
		    finishtrig7.gameObject.active = false; 
		    valuta += rpcar7_1; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    cel7[0].gameObject.active = false; 
		    spawnUIprefab.SpawnUI (); 
	    } 

	    if (spawn == 7 && celcar7 == 1) { 
		    finishtrig7.gameObject.active = false; 
		    valuta += rpcar7_2; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    cel7[1].gameObject.active = false; 
		    spawnUIprefab.SpawnUI (); 
	    } 

	    if (spawn == 7 && celcar7 == 2) { 
		    finishtrig7.gameObject.active = false; 
		    valuta += rpcar7_3; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    cel7[2].gameObject.active = false; 
		    spawnUIprefab.SpawnUI (); 
	    } 

	    if (spawn == 7 && celcar7 == 3) { 
		    finishtrig7.gameObject.active = false; 
		    valuta += rpcar7_4; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    cel7[3].gameObject.active = false; 
		    spawnUIprefab.SpawnUI (); 
	    } 

	    if (spawn == 7 && celcar7 == 4) { 
		    finishtrig7.gameObject.active = false; 
		    valuta += rpcar7_5; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    cel7[4].gameObject.active = false; 
		    spawnUIprefab.SpawnUI (); 
	    } 

	    //Курьер 2
	    if (spawn == 8 && celcar7 == 0) { 
		    // Code 8 repeats the code 7 blocks, sharing cel7, finishtrig7 and the rpcar7 rewards.
		    finishtrig7.gameObject.active = false; 
		    valuta += rpcar7_1; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    cel7[0].gameObject.active = false; 
		    spawnUIprefab.SpawnUI (); 
	    } 

	    if (spawn == 8 && celcar7 == 1) {
		    finishtrig7.gameObject.active = false; 
		    valuta += rpcar7_2; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    cel7[1].gameObject.active = false; 
		    spawnUIprefab.SpawnUI (); 
	    } 

	    if (spawn == 8 && celcar7 == 2) { 
		    finishtrig7.gameObject.active = false; 
		    valuta += rpcar7_3; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    cel7[2].gameObject.active = false; 
		    spawnUIprefab.SpawnUI (); 
	    } 

	    if (spawn == 8 && celcar7 == 3) { 
		    finishtrig7.gameObject.active = false; 
		    valuta += rpcar7_4; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    cel7[3].gameObject.active = false; 
		    spawnUIprefab.SpawnUI (); 
	    } 

	    if (spawn == 8 && celcar7 == 4) { 
		    finishtrig7.gameObject.active = false; 
		    valuta += rpcar7_5; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    cel7[4].gameObject.active = false; 
		    spawnUIprefab.SpawnUI (); 
	    } 

	    //Работа водителем автобуса
	    if (spawn == 11 && ost == 0) { 
		    // Each non-final call hides the current stop, shows the next, saves ost and sets
		    // rabota to 1. Starting from ost 0, the fifth call reaches the ost 4 branch and pays
		    // rpcar11 once.
		    cel11[0].gameObject.active = false; 
		    ost = 1; 
		    cel11[1].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 11 && ost == 1) { 
		    cel11[1].gameObject.active = false; 
		    ost = 2; 
		    cel11[2].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 11 && ost == 2) { 
		    cel11[2].gameObject.active = false; 
		    ost = 3; 
		    cel11[3].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 11 && ost == 3) { 
		    cel11[3].gameObject.active = false; 
		    ost = 4; 
		    cel11[4].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 11 && ost == 4) { 
		    // At the final stop, ost and rabota go back to 0 before the reward is added, so the
		    // next call starts the route again at stop 0.
		    cel11[4].gameObject.active = false; 
		    ost = 0; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 0; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
		    valuta += rpcar11; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    // bus on gp is called only when a route completes, not at each stop.
		    gp.bus (); 
	    } 

	    //Коммерческий автобус 1
	    if (spawn == 12 && ost == 0 && celcar12 == 0) { 
		    // Variant 0 steps ost from 0 to 6 over seven stops and pays rpcar12_1 on the seventh
		    // call.
		    cel12_1[0].gameObject.active = false; 
		    ost = 1; 
		    cel12_1[1].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
	    } else if (spawn == 12 && ost == 1 && celcar12 == 0) { 
		    cel12_1[1].gameObject.active = false; 
		    ost = 2; 
		    cel12_1[2].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
	    } else if (spawn == 12 && ost == 2 && celcar12 == 0) { 
		    cel12_1[2].gameObject.active = false; 
		    ost = 3; 
		    cel12_1[3].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
	    } else if (spawn == 12 && ost == 3 && celcar12 == 0) { 
		    cel12_1[3].gameObject.active = false; 
		    ost = 4; 
		    cel12_1[4].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
	    } else if (spawn == 12 && ost == 4 && celcar12 == 0) { 
		    cel12_1[4].gameObject.active = false; 
		    ost = 5; 
		    cel12_1[5].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
	    } else if (spawn == 12 && ost == 5 && celcar12 == 0) { 
		    cel12_1[5].gameObject.active = false; 
		    ost = 6; 
		    cel12_1[6].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
	    } else if (spawn == 12 && ost == 6 && celcar12 == 0) { 
		    // At the last stop of variant 0, ost returns to 0. The variant 1 and 2 chains below
		    // ignore this because they require a different celcar12.
		    cel12_1[6].gameObject.active = false; 
		    ost = 0; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 0; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
		    valuta += rpcar12_1; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    gp.bus (); 
	    } 

	    //Коммерческий автобус 2
	    if (spawn == 12 && ost == 0 && celcar12 == 1) { 
		    // Variant 1 steps ost from 0 to 8 and pays rpcar12_2 on the ninth call.
		    cel12_2[0].gameObject.active = false; 
		    ost = 1; 
		    cel12_2[1].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
	    } else if (spawn == 12 && ost == 1 && celcar12 == 1) { 
		    cel12_2[1].gameObject.active = false; 
		    ost = 2; 
		    cel12_2[2].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
	    } else if (spawn == 12 && ost == 2 && celcar12 == 1) { 
		    cel12_2[2].gameObject.active = false; 
		    ost = 3; 
		    cel12_2[3].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
	    } else if (spawn == 12 && ost == 3 && celcar12 == 1) { 
		    cel12_2[3].gameObject.active = false; 
		    ost = 4; 
		    cel12_2[4].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
	    } else if (spawn == 12 && ost == 4 && celcar12 == 1) { 
		    cel12_2[4].gameObject.active = false; 
		    ost = 5; 
		    cel12_2[5].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
	    } else if (spawn == 12 && ost == 5 && celcar12 == 1) { 
		    cel12_2[5].gameObject.active = false; 
		    ost = 6; 
		    cel12_2[6].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
	    } else if (spawn == 12 && ost == 6 && celcar12 == 1) { 
		    cel12_2[6].gameObject.active = false; 
		    ost = 7; 
		    cel12_2[7].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
	    } else if (spawn == 12 && ost == 7 && celcar12 == 1) { 
		    cel12_2[7].gameObject.active = false; 
		    ost = 8; 
		    cel12_2[8].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
	    } else if (spawn == 12 && ost == 8 && celcar12 == 1) { 
		    // This ending pays rpcar12_2 and calls bus on gp, like the other route endings.
		    cel12_2[8].gameObject.active = false; 
		    ost = 0; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 0; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
		    valuta += rpcar12_2; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    gp.bus (); 
	    } 

	    //Коммерческий автобус 3
	    if (spawn == 12 && ost == 0 && celcar12 == 2) { 
		    // Variant 2 has the same nine-stop shape and pays rpcar12_3.
		    cel12_3[0].gameObject.active = false; 
		    ost = 1; 
		    cel12_3[1].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 12 && ost == 1 && celcar12 == 2) { 
		    cel12_3[1].gameObject.active = false; 
		    ost = 2; 
		    cel12_3[2].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 12 && ost == 2 && celcar12 == 2) { 
		    cel12_3[2].gameObject.active = false; 
		    ost = 3; 
		    cel12_3[3].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 12 && ost == 3 && celcar12 == 2) { 
		    cel12_3[3].gameObject.active = false; 
		    ost = 4; 
		    cel12_3[4].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 12 && ost == 4 && celcar12 == 2) { 
		    cel12_3[4].gameObject.active = false; 
		    ost = 5; 
		    cel12_3[5].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 12 && ost == 5 && celcar12 == 2) { 
		    cel12_3[5].gameObject.active = false; 
		    ost = 6; 
		    cel12_3[6].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 12 && ost == 6 && celcar12 == 2) { 
		    cel12_3[6].gameObject.active = false; 
		    ost = 7; 
		    cel12_3[7].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 12 && ost == 7 && celcar12 == 2) { 
		    cel12_3[7].gameObject.active = false; 
		    ost = 8; 
		    cel12_3[8].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 12 && ost == 8 && celcar12 == 2) { 
		    cel12_3[8].gameObject.active = false; 
		    ost = 0; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 0; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
		    valuta += rpcar12_3; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    gp.bus (); 
	    } 



	    //Ехать домой 1
	    if (spawn == 13 && ost == 0 && celcar13 == 0) { 
		    // Code 13 variant 0 steps ost from 0 to 10 and pays rpcar13_1 on the eleventh call.
		    // celcar13 here is the field value, which RP does not reload.
		    cel13_1[0].gameObject.active = false; 
		    ost = 1; 
		    cel13_1[1].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 13 && ost == 1 && celcar13 == 0) { 
		    cel13_1[1].gameObject.active = false; 
		    ost = 2; 
		    cel13_1[2].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 13 && ost == 2 && celcar13 == 0) { 
		    cel13_1[2].gameObject.active = false; 
		    ost = 3; 
		    cel13_1[3].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 13 && ost == 3 && celcar13 == 0) { 
		    cel13_1[3].gameObject.active = false; 
		    ost = 4; 
		    cel13_1[4].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 13 && ost == 4 && celcar13 == 0) { 
		    cel13_1[4].gameObject.active = false; 
		    ost = 5; 
		    cel13_1[5].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 13 && ost == 5 && celcar13 == 0) { 
		    cel13_1[5].gameObject.active = false; 
		    ost = 6; 
		    cel13_1[6].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 13 && ost == 6 && celcar13 == 0) { 
		    cel13_1[6].gameObject.active = false; 
		    ost = 7; 
		    cel13_1[7].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 13 && ost == 7 && celcar13 == 0) { 
		    cel13_1[7].gameObject.active = false; 
		    ost = 8; 
		    cel13_1[8].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 13 && ost == 8 && celcar13 == 0) { 
		    cel13_1[8].gameObject.active = false; 
		    ost = 9; 
		    cel13_1[9].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 13 && ost == 9 && celcar13 == 0) { 
		    cel13_1[9].gameObject.active = false; 
		    ost = 10; 
		    cel13_1[10].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota);

	    } else if (spawn == 13 && ost == 10 && celcar13 == 0) { 
		    // The final stop of variant 0 resets ost and rabota, then pays.
		    cel13_1[10].gameObject.active = false; 
		    ost = 0; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 0; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
		    valuta += rpcar13_1; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    gp.bus (); 
	    } 


	    //Ехать домой 2
	    if (spawn == 13 && ost == 0 && celcar13 == 1) { 
		    // Variant 1 steps ost from 0 to 14 and pays rpcar13_2 on the fifteenth call.
		    cel13_2[0].gameObject.active = false; 
		    ost = 1; 
		    cel13_2[1].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 13 && ost == 1 && celcar13 == 1) { 
		    cel13_2[1].gameObject.active = false; 
		    ost = 2; 
		    cel13_2[2].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota);

	    } else if (spawn == 13 && ost == 2 && celcar13 == 1) { 
		    cel13_2[2].gameObject.active = false; 
		    ost = 3; 
		    cel13_2[3].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 13 && ost == 3 && celcar13 == 1) { 
		    cel13_2[3].gameObject.active = false; 
		    ost = 4; 
		    cel13_2[4].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 13 && ost == 4 && celcar13 == 1) { 
		    cel13_2[4].gameObject.active = false; 
		    ost = 5; 
		    cel13_2[5].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 13 && ost == 5 && celcar13 == 1) { 
		    cel13_2[5].gameObject.active = false; 
		    ost = 6; 
		    cel13_2[6].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 13 && ost == 6 && celcar13 == 1) { 
		    cel13_2[6].gameObject.active = false; 
		    ost = 7; 
		    cel13_2[7].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 13 && ost == 7 && celcar13 == 1) { 
		    cel13_2[7].gameObject.active = false; 
		    ost = 8; 
		    cel13_2[8].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 13 && ost == 8 && celcar13 == 1) { 
		    cel13_2[8].gameObject.active = false; 
		    ost = 9; 
		    cel13_2[9].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 13 && ost == 9 && celcar13 == 1) { 
		    cel13_2[9].gameObject.active = false; 
		    ost = 10; 
		    cel13_2[10].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 13 && ost == 10 && celcar13 == 1) { 
		    cel13_2[10].gameObject.active = false; 
		    ost = 11; 
		    cel13_2[11].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 13 && ost == 11 && celcar13 == 1) { 
		    cel13_2[11].gameObject.active = false; 
		    ost = 12; 
		    cel13_2[12].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 13 && ost == 12 && celcar13 == 1) { 
		    cel13_2[12].gameObject.active = false; 
		    ost = 13; 
		    cel13_2[13].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 13 && ost == 13 && celcar13 == 1) { 
		    cel13_2[13].gameObject.active = false; 
		    ost = 14; 
		    cel13_2[14].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 13 && ost == 14 && celcar13 == 1) { 
		    cel13_2[14].gameObject.active = false; 
		    ost = 0; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 0; 
		    PlayerPrefs.SetInt ("rabota", rabota); 
		    valuta += rpcar13_2; 
		    ObscuredPrefs.SetInt ("valuta", valuta); 
		    panelFinsih.gameObject.active = true; 
		    gp.bus (); 
	    } 



		//Развозка заказов
		if (spawn == 10 && ost == 0) { 
			// Code 10 also hides starttrigger10 on each intermediate step, so a trigger shown
			// again by SpawnJob does not stay visible during the route.
			starttrigger10.gameObject.active = false;
			cel10[0].gameObject.active = false; 
			ost = 1; 
			cel10 [1].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

	    } else if (spawn == 10 && ost == 1) { 
			starttrigger10.gameObject.active = false;
		    cel10[1].gameObject.active = false; 
		    ost = 2; 
		    cel10 [2].gameObject.active = true; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    rabota = 1; 
		    PlayerPrefs.SetInt ("rabota", rabota); 

		} else if (spawn == 10 && ost == 2) { 
			starttrigger10.gameObject.active = false;
			cel10[2].gameObject.active = false; 
			ost = 3; 
			cel10 [3].gameObject.active = true; 
			PlayerPrefs.SetInt ("ost", ost); 
			rabota = 1; 
			PlayerPrefs.SetInt ("rabota", rabota); 

		} else if (spawn == 10 && ost == 3) { 
			starttrigger10.gameObject.active = false;
			cel10[3].gameObject.active = false; 
			ost = 4; 
			cel10 [4].gameObject.active = true; 
			PlayerPrefs.SetInt ("ost", ost); 
			rabota = 1; 
			PlayerPrefs.SetInt ("rabota", rabota); 

		} else if (spawn == 10 && ost == 4) { 
			// At the fifth stop, rpcar10 is paid and starttrigger10 is shown again for the next
			// run. Unlike the bus routes, no method on gp is called.
			cel10[4].gameObject.active = false; 
			starttrigger10.gameObject.active = true;
			ost = 0; 
			PlayerPrefs.SetInt ("ost", ost); 
			rabota = 0; 
			PlayerPrefs.SetInt ("rabota", rabota); 
			valuta += rpcar10; 
			ObscuredPrefs.SetInt ("valuta", valuta); 
			panelFinsih.gameObject.active = true;   
		} 

		//Таксист 2
		if (spawn == 16 || spawn == 18 || spawn == 19 || spawn == 20) {
			// Taxi codes pay on every call without a step check; codes 16, 18, 19 and 20 share
			// rptaxi1.
			valuta += rptaxi1;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.active = true;
			poisktaxi.gameObject.active = true;
			buttontaxi1.gameObject.active = true;
			gp.taxi ();

			// Clears all fifteen flags and hides all fifteen markers, so SpawnCel will not bring
			// back a finished ride's targets.
			PlayerPrefs.SetInt("1", 0); 
			PlayerPrefs.SetInt("2", 0); 
			PlayerPrefs.SetInt("3", 0); 
			PlayerPrefs.SetInt("4", 0); 
			PlayerPrefs.SetInt("5", 0); 
			PlayerPrefs.SetInt("6", 0); 
			PlayerPrefs.SetInt("7", 0); 
			PlayerPrefs.SetInt("8", 0); 
			PlayerPrefs.SetInt("9", 0); 
			PlayerPrefs.SetInt("10", 0); 
			PlayerPrefs.SetInt("11", 0); 
			PlayerPrefs.SetInt("12", 0); 
			PlayerPrefs.SetInt("13", 0); 
			PlayerPrefs.SetInt("14", 0); 
			PlayerPrefs.SetInt("15", 0); 
			celtaxi [0].gameObject.active = false; 
			celtaxi [1].gameObject.active = false; 
			celtaxi [2].gameObject.active = false; 
			celtaxi [3].gameObject.active = false; 
			celtaxi [4].gameObject.active = false; 
			celtaxi [5].gameObject.active = false; 
			celtaxi [6].gameObject.active = false; 
			celtaxi [7].gameObject.active = false; 
			celtaxi [8].gameObject.active = false; 
			celtaxi [9].gameObject.active = false; 
			celtaxi [10].gameObject.active = false; 
			celtaxi [11].gameObject.active = false; 
			celtaxi [12].gameObject.active = false; 
			celtaxi [13].gameObject.active = false; 
			celtaxi [14].gameObject.active = false; 
		}

		//Таксист 2
		if (spawn == 15) {
			// Code 15 repeats the block with rptaxi2.
			valuta += rptaxi2;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.active = true;
			poisktaxi.gameObject.active = true;
			buttontaxi1.gameObject.active = true;
			gp.taxi ();

			PlayerPrefs.SetInt("1", 0); 
			PlayerPrefs.SetInt("2", 0); 
			PlayerPrefs.SetInt("3", 0); 
			PlayerPrefs.SetInt("4", 0); 
			PlayerPrefs.SetInt("5", 0); 
			PlayerPrefs.SetInt("6", 0); 
			PlayerPrefs.SetInt("7", 0); 
			PlayerPrefs.SetInt("8", 0); 
			PlayerPrefs.SetInt("9", 0); 
			PlayerPrefs.SetInt("10", 0); 
			PlayerPrefs.SetInt("11", 0); 
			PlayerPrefs.SetInt("12", 0); 
			PlayerPrefs.SetInt("13", 0); 
			PlayerPrefs.SetInt("14", 0); 
			PlayerPrefs.SetInt("15", 0); 
			celtaxi [0].gameObject.active = false; 
			celtaxi [1].gameObject.active = false; 
			celtaxi [2].gameObject.active = false; 
			celtaxi [3].gameObject.active = false; 
			celtaxi [4].gameObject.active = false; 
			celtaxi [5].gameObject.active = false; 
			celtaxi [6].gameObject.active = false; 
			celtaxi [7].gameObject.active = false; 
			celtaxi [8].gameObject.active = false; 
			celtaxi [9].gameObject.active = false; 
			celtaxi [10].gameObject.active = false; 
			celtaxi [11].gameObject.active = false; 
			celtaxi [12].gameObject.active = false; 
			celtaxi [13].gameObject.active = false; 
			celtaxi [14].gameObject.active = false; 
		}

		//Таксист 2
		if (spawn == 14) {
			// Code 14 repeats the block with rptaxi3.
			valuta += rptaxi3;
			ObscuredPrefs.SetInt ("valuta", valuta);
			panelFinsih.gameObject.active = true;
			poisktaxi.gameObject.active = true;
			buttontaxi1.gameObject.active = true;
			gp.taxi ();

			PlayerPrefs.SetInt("1", 0); 
			PlayerPrefs.SetInt("2", 0); 
			PlayerPrefs.SetInt("3", 0); 
			PlayerPrefs.SetInt("4", 0); 
			PlayerPrefs.SetInt("5", 0); 
			PlayerPrefs.SetInt("6", 0); 
			PlayerPrefs.SetInt("7", 0); 
			PlayerPrefs.SetInt("8", 0); 
			PlayerPrefs.SetInt("9", 0); 
			PlayerPrefs.SetInt("10", 0); 
			PlayerPrefs.SetInt("11", 0); 
			PlayerPrefs.SetInt("12", 0); 
			PlayerPrefs.SetInt("13", 0); 
			PlayerPrefs.SetInt("14", 0); 
			PlayerPrefs.SetInt("15", 0); 
			celtaxi [0].gameObject.active = false; 
			celtaxi [1].gameObject.active = false; 
			celtaxi [2].gameObject.active = false; 
			celtaxi [3].gameObject.active = false; 
			celtaxi [4].gameObject.active = false; 
			celtaxi [5].gameObject.active = false; 
			celtaxi [6].gameObject.active = false; 
			celtaxi [7].gameObject.active = false; 
			celtaxi [8].gameObject.active = false; 
			celtaxi [9].gameObject.active = false; 
			celtaxi [10].gameObject.active = false; 
			celtaxi [11].gameObject.active = false; 
			celtaxi [12].gameObject.active = false; 
			celtaxi [13].gameObject.active = false; 
			celtaxi [14].gameObject.active = false; 
		}

	}


	//если работу отменили
	public void rabotaotmena(){
		// Cancels the current task without paying. It hides the markers the task can show and
		// clears its saved flags or step, so SpawnCel has nothing to restore. valuta, the tovar
		// counts and rabota are left unchanged.
		if (spawn == 1) {
			car1_2.gameObject.active = false; 
		} 

		if (spawn == 2 || spawn == 9) {
			// Codes 2 and 9 clear flags "1" to "13" and hide all 13 markers, but their stock keeps
			// its value.
			PlayerPrefs.SetInt ("1", 0); 
			PlayerPrefs.SetInt ("2", 0); 
			PlayerPrefs.SetInt ("3", 0); 
			PlayerPrefs.SetInt ("4", 0); 
			PlayerPrefs.SetInt ("5", 0); 
			PlayerPrefs.SetInt ("6", 0); 
			PlayerPrefs.SetInt ("7", 0); 
			PlayerPrefs.SetInt ("8", 0);
			PlayerPrefs.SetInt ("9", 0);
			PlayerPrefs.SetInt ("10", 0);
			PlayerPrefs.SetInt ("11", 0);
			PlayerPrefs.SetInt ("12", 0);
			PlayerPrefs.SetInt ("13", 0);
			celmagazin [0].gameObject.active = false;
			celmagazin [1].gameObject.active = false;
			celmagazin [2].gameObject.active = false;
			celmagazin [3].gameObject.active = false;
			celmagazin [4].gameObject.active = false;
			celmagazin [5].gameObject.active = false;
			celmagazin [6].gameObject.active = false;
			celmagazin [7].gameObject.active = false;
			celmagazin [8].gameObject.active = false;
			celmagazin [9].gameObject.active = false;
			celmagazin [10].gameObject.active = false;
			celmagazin [11].gameObject.active = false;
			celmagazin [12].gameObject.active = false;
		}

		// Code 17 hides its five markers and clears the "1k" to "5k" flags.
		if (spawn == 17) { 
			celmagazin17 [0].gameObject.active = false; 
			celmagazin17 [1].gameObject.active = false; 
			celmagazin17 [2].gameObject.active = false; 
			celmagazin17 [3].gameObject.active = false; 
			celmagazin17 [4].gameObject.active = false; 
			PlayerPrefs.SetInt ("1k", 0); 
			PlayerPrefs.SetInt ("2k", 0); 
			PlayerPrefs.SetInt ("3k", 0); 
			PlayerPrefs.SetInt ("4k", 0); 
			PlayerPrefs.SetInt ("5k", 0); 
		} 

		//Дворник
		if (spawn == 3 || spawn == 4 || spawn == 5) { 
			// Codes 3–5 hide both markers; unlike after a payout, EkskTrig is not shown again
			// here.
			cel3 [0].gameObject.active = false; 
			cel3 [1].gameObject.active = false; 
			PlayerPrefs.SetInt ("pessave", pessave); 
		} 

		//Курьер
		if (spawn == 6) { 
			// Code 6 hides all four destinations and the finish trigger. celcar6 stays stored
			// until the next Ovoshi call replaces it.
			cel6[0].gameObject.active = false; 
			cel6[1].gameObject.active = false; 
			cel6[2].gameObject.active = false; 
			cel6[3].gameObject.active = false; 
			finishtrig6.gameObject.active = false; 
		} 

		//Курьер 2
		if (spawn == 7 || spawn == 8) { 
			cel7[0].gameObject.active = false; 
			cel7[1].gameObject.active = false; 
			cel7[2].gameObject.active = false; 
			cel7[3].gameObject.active = false; 
			cel7[4].gameObject.active = false; 
			finishtrig7.gameObject.active = false; 
		} 

		//Работа водителем автобуса
		if (spawn == 11) { 
			// Route codes reset the shared ost to 0 and hide every stop.
			ost = 0; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    cel11 [0].gameObject.active = false; 
		    cel11 [1].gameObject.active = false; 
		    cel11 [2].gameObject.active = false; 
		    cel11 [3].gameObject.active = false; 
		    cel11 [4].gameObject.active = false; 
		} 

		//Коммерческий автобус 1-3
		if (spawn == 12) { 
			// All three variants are hidden whatever celcar12 holds, so the method does not need
			// to know which one was running.
			ost = 0; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    cel12_1[0].gameObject.active = false; 
		    cel12_1[1].gameObject.active = false; 
		    cel12_1[2].gameObject.active = false; 
		    cel12_1[3].gameObject.active = false; 
		    cel12_1[4].gameObject.active = false; 
		    cel12_1[5].gameObject.active = false; 
		    cel12_1[6].gameObject.active = false; 
		    cel12_2[0].gameObject.active = false; 
		    cel12_2[1].gameObject.active = false; 
		    cel12_2[2].gameObject.active = false; 
		    cel12_2[3].gameObject.active = false; 
		    cel12_2[4].gameObject.active = false; 
		    cel12_2[5].gameObject.active = false; 
		    cel12_2[6].gameObject.active = false; 
		    cel12_2[7].gameObject.active = false; 
		    cel12_2[8].gameObject.active = false; 
		    cel12_3[0].gameObject.active = false; 
		    cel12_3[1].gameObject.active = false; 
		    cel12_3[2].gameObject.active = false; 
		    cel12_3[3].gameObject.active = false; 
		    cel12_3[4].gameObject.active = false; 
		    cel12_3[5].gameObject.active = false; 
		    cel12_3[6].gameObject.active = false; 
		    cel12_3[7].gameObject.active = false; 
		    cel12_3[8].gameObject.active = false; 
	    } 

		//Ехать домой 1-2
		if (spawn == 13) { 
			// Both code 13 variants are likewise hidden without checking celcar13.
			ost = 0; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    cel13_1[0].gameObject.active = false; 
		    cel13_1[1].gameObject.active = false; 
		    cel13_1[2].gameObject.active = false; 
		    cel13_1[3].gameObject.active = false; 
		    cel13_1[4].gameObject.active = false; 
		    cel13_1[5].gameObject.active = false; 
		    cel13_1[6].gameObject.active = false; 
		    cel13_1[7].gameObject.active = false; 
		    cel13_1[8].gameObject.active = false; 
		    cel13_1[9].gameObject.active = false; 
		    cel13_1[10].gameObject.active = false; 
		    cel13_2[0].gameObject.active = false; 
		    cel13_2[1].gameObject.active = false; 
		    cel13_2[2].gameObject.active = false; 
		    cel13_2[3].gameObject.active = false; 
		    cel13_2[4].gameObject.active = false; 
		    cel13_2[5].gameObject.active = false; 
		    cel13_2[6].gameObject.active = false; 
		    cel13_2[7].gameObject.active = false; 
		    cel13_2[8].gameObject.active = false; 
		    cel13_2[9].gameObject.active = false; 
		    cel13_2[10].gameObject.active = false; 
		    cel13_2[11].gameObject.active = false; 
		    cel13_2[12].gameObject.active = false; 
		    cel13_2[13].gameObject.active = false; 
		    cel13_2[14].gameObject.active = false; 
		} 

		if (spawn == 10) { 
			// Code 10 resets ost and hides its stops, but does not show starttrigger10 again.
			ost = 0; 
		    PlayerPrefs.SetInt ("ost", ost); 
		    cel10 [0].gameObject.active = false; 
		    cel10 [1].gameObject.active = false; 
		    cel10 [2].gameObject.active = false; 
		    cel10 [3].gameObject.active = false; 
		    cel10 [4].gameObject.active = false; 
		} 

		//Таксист
		if (spawn == 14 || spawn == 15 || spawn == 16 || spawn == 18 || spawn == 19 || spawn == 20) {
			// Taxi codes clear flags "1" to "15", show poisktaxi again and hide all taxi markers.
			PlayerPrefs.SetInt("1", 0); 
			PlayerPrefs.SetInt("2", 0); 
			PlayerPrefs.SetInt("3", 0); 
			PlayerPrefs.SetInt("4", 0); 
			PlayerPrefs.SetInt("5", 0); 
			PlayerPrefs.SetInt("6", 0); 
			PlayerPrefs.SetInt("7", 0); 
			PlayerPrefs.SetInt("8", 0); 
			PlayerPrefs.SetInt("9", 0); 
			PlayerPrefs.SetInt("10", 0); 
			PlayerPrefs.SetInt("11", 0); 
			PlayerPrefs.SetInt("12", 0); 
			PlayerPrefs.SetInt("13", 0); 
			PlayerPrefs.SetInt("14", 0); 
			PlayerPrefs.SetInt("15", 0); 
			// poisktaxi is shown on cancel just as after a paid ride.
			poisktaxi.gameObject.active = true;
			celtaxi [0].gameObject.active = false; 
			celtaxi [1].gameObject.active = false; 
			celtaxi [2].gameObject.active = false; 
			celtaxi [3].gameObject.active = false; 
			celtaxi [4].gameObject.active = false; 
			celtaxi [5].gameObject.active = false; 
			celtaxi [6].gameObject.active = false; 
			celtaxi [7].gameObject.active = false; 
			celtaxi [8].gameObject.active = false; 
			celtaxi [9].gameObject.active = false; 
			celtaxi [10].gameObject.active = false; 
			celtaxi [11].gameObject.active = false; 
			celtaxi [12].gameObject.active = false; 
			celtaxi [13].gameObject.active = false; 
			celtaxi [14].gameObject.active = false; 
			// celstarttaxi is hidden by Length, so this loop works for any array size.
			for (int a = 0; a < celstarttaxi.Length; a++) {  
				celstarttaxi[a].gameObject.active = false;
			}
		}

	}

}
