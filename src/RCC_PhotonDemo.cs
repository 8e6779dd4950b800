/*
 * Spawns the vehicle picked from selectableVehicles at spawnPoint, either locally or through
 * Photon, and remembers the player's place between scene loads through PlayerPrefs. Awake reads
 * the saved car index, garage flag and Restart flag, then moves spawnPoint to the garage point on
 * a fresh start or to the last saved car pose after a restart. SpawnOffline and SpawnOnline switch
 * the garage or driving UI, destroy the controlled car, create the new one and hand it to the
 * camera and dashboard. Every five seconds Update saves the controlled car's pose and sets Restart
 * to 1, so the next Awake restores there. A dropdown index sets RCC_Settings' behavior type and
 * reloads the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[AddComponentMenu("BoneCracker Games/Realistic Car Controller/Photon/Demo Manager")]
public class RCC_PhotonDemo : MonoBehaviour {

	//	Vehicles that will be instantiate on spawnpoint. 
	public RCC_CarControllerV3[] selectableVehicles;
	//	Selected Vehicle Index.
	[HideInInspector]public int selectedCarIndex = 0;
	/// <summary>
	/// Read by InitBehavior, where 0 to 5 each pick a behavior type and any other value does
	/// nothing.
	/// </summary>
	public int selectedBehaviorIndex = 0;

	//	Spawnpoint.
	public Transform spawnPoint;
	public MAIN mainS;

	/// <summary>
	/// 0 means the next spawn uses the garage point and 1 means the saved pose; any other value
	/// leaves spawnPoint where the scene placed it.
	/// </summary>
	public int Restart;
	/// <summary>
	/// Counts seconds in Update, and each time it reaches 5 the car's pose is saved and it goes
	/// back to 0.
	/// </summary>
	public float timer;

	public Transform posGarage;
	public Transform posExitGarage;

	public int garage;
	public int selectcar;

	public GameObject panel;
	public GameObject panelOff;
	public GameObject uprav;
	public GameObject camera;
	public GameObject cameraOff;
	public GameObject garageScena;
	public GameObject panelallgarage;

	public CarPanel carpanel;
	public GameObject delcartrigger;

	public RCC_DashboardInputs priborka;



	private void Awake() {
		// GetInt returns 0 for a missing key, so a first run starts on vehicle 0, garage 0 and
		// Restart 0.
		selectedCarIndex = PlayerPrefs.GetInt("SaveSelectedCar");



		garage = PlayerPrefs.GetInt("garage");

		Restart = PlayerPrefs.GetInt("Restart");

		if (Restart == 1) {
			
			Vector3 pos = new Vector3(PlayerPrefs.GetFloat("PosX"),PlayerPrefs.GetFloat("PosY"),PlayerPrefs.GetFloat("PosZ"));
			// Roll is not saved, so it is forced to 0 and the car comes back level.
			Vector3 ang = new Vector3(PlayerPrefs.GetFloat("AngX"),PlayerPrefs.GetFloat("AngY"),0);

			spawnPoint.position = pos;
			spawnPoint.eulerAngles = ang;
					
		}

		if (Restart == 0) {

			// A fresh start always begins in the garage, and the flag is stored so it survives the
			// next scene load.
			garage = 1;
			spawnPoint.position = posGarage.position;
			spawnPoint.eulerAngles = posGarage.eulerAngles;
			PlayerPrefs.SetInt ("garage", garage);
		}






	}

	public void EnterGarage() {
		spawnPoint.position = posGarage.position;
		spawnPoint.eulerAngles = posGarage.eulerAngles;
		garage = 1;
		PlayerPrefs.SetInt("garage", garage);
	}

	public void ExitGarage() {
		spawnPoint.position = posExitGarage.position;
		spawnPoint.eulerAngles = posExitGarage.eulerAngles;
		garage = 0;
		PlayerPrefs.SetInt("garage", garage);
		// Setting 5 makes the next Update save the pose at once instead of waiting a full
		// interval.
		timer = 5f;
	}

	public void Nextcar() {
		// The index stays within 0 to 19, and the car panel is refreshed only when the index
		// actually moves.
		if (selectedCarIndex < 19) {
			selectedCarIndex = selectedCarIndex + 1;
			carpanel.panelOb ();
		}
	}

	public void Backcar() {
		if (selectedCarIndex > 0) {
			selectedCarIndex = selectedCarIndex - 1;
			carpanel.panelOb ();
		}
	}



	public void SaveSelectedCar() {
		PlayerPrefs.SetInt ("SaveSelectedCar", selectedCarIndex);
		// Clearing the flag makes the next spawn use the driving UI instead of the garage scene.
		garage = 0;
		PlayerPrefs.SetInt("garage", garage);
	}

	//	Simply manage selected car's index. Selecting another vehicle changes it.
	public void SelectVehicle( int index ){

		selectedCarIndex = index;

	}

	//	Spawning selected vehicle on spawnpoint. Also assigning main camera if there any.
	public void SpawnOffline(){
		if (garage == 1) {
			delcartrigger.gameObject.active = false;
			garageScena.gameObject.active = true;
			panelallgarage.active = true;
			uprav.gameObject.active = false;
			panelOff.gameObject.active = true;
			cameraOff.gameObject.active = true;
		} else {
			garageScena.gameObject.active = false;
			uprav.gameObject.active = true;
		}
		RCC_CarControllerV3[] allVehicles = FindObjectsOfType<RCC_CarControllerV3>();
		Vector3 position = new Vector3 ();
		Quaternion rotation = new Quaternion ();
		// Either way position and rotation end up as spawnPoint's; the check after the loop covers
		// a scene with no vehicles.
		if (allVehicles != null && allVehicles.Length > 0){		
			foreach (RCC_CarControllerV3 car in allVehicles) {
				if (position == Vector3.zero) {
					
					position = spawnPoint.position;
					rotation = spawnPoint.rotation;

				}
			}
		}

		if (position == Vector3.zero) {
			
			position = spawnPoint.position;
			rotation = spawnPoint.rotation;

		}
			

		// Zeroing these quaternion parts strips pitch and roll, so the car is spawned upright on
		// the spawn point's heading.
		rotation.x = 0f;
		rotation.z = 0f;

		// Only cars with canControl are removed, so the player's previous car goes and any other
		// car stays.
		for (int i = 0; i < allVehicles.Length; i++) {
			if (allVehicles [i].canControl) {
				Destroy (allVehicles [i].gameObject);
			}
		}
		// Adding Vector3.up drops the car from one unit above the spawn point.
		GameObject spawnedCar = Instantiate (selectableVehicles [selectedCarIndex].gameObject, position + Vector3.up, rotation);
		spawnedCar.GetComponent<RCC_CarControllerV3> ().canControl = true;
		if (FindObjectOfType<RCC_Camera> ()) {
			FindObjectOfType<RCC_Camera> ().SetPlayerCar (spawnedCar);
		}

		// Points the dashboard at the new car, since the old one was destroyed above.
		priborka.carController = spawnedCar.GetComponent<RCC_CarControllerV3> ();

	}

	public void SpawnOnline(){
		if (garage == 1) {
			delcartrigger.gameObject.active = true;
			garageScena.gameObject.active = true;
			panelallgarage.active = true;
			uprav.gameObject.active = false;
			panel.gameObject.active = true;
			camera.gameObject.active = true;
		} else {
			garageScena.gameObject.active = false;
			uprav.gameObject.active = true;
		}
		RCC_CarControllerV3[] allVehicles = FindObjectsOfType<RCC_CarControllerV3>();
		Vector3 position = new Vector3 ();
		Quaternion rotation = new Quaternion ();
		if (allVehicles != null && allVehicles.Length > 0){		
			foreach (RCC_CarControllerV3 car in allVehicles) {
				if (position == Vector3.zero) {

					position = spawnPoint.position;
					rotation = spawnPoint.rotation;

				}
			}
		}

		if (position == Vector3.zero) {

			position = spawnPoint.position;
			rotation = spawnPoint.rotation;

		}
			

		rotation.x = 0f;
		rotation.z = 0f;

		for (int i = 0; i < allVehicles.Length; i++) {
			if (allVehicles [i].canControl) {
				// Networked removal, so other clients also lose the player's previous car.
				PhotonNetwork.Destroy (allVehicles [i].gameObject);
			}
		}

		// The prefab is loaded by path, "PhotonVehicles/" plus the local prefab's name, so a
		// networked prefab with the same name must exist there.
		GameObject spawnedCar = PhotonNetwork.Instantiate ("PhotonVehicles/" + selectableVehicles [selectedCarIndex].gameObject.name, position + Vector3.up, rotation, 0);
		spawnedCar.GetComponent<RCC_CarControllerV3> ().canControl = true;

		if (FindObjectOfType<RCC_Camera> ()) {
			FindObjectOfType<RCC_Camera> ().SetPlayerCar (spawnedCar);
		}
		priborka.carController = spawnedCar.GetComponent<RCC_CarControllerV3> ();

	}
	//	Select behavior from dropdown.
	public void SelectBehavior( int index ){

		selectedBehaviorIndex = index; 

	}


	//	Init behavior that selected from dropdown.
	public void InitBehavior(){

		// Every valid case stores the type and reloads the scene, so Awake runs again with the
		// saved flags.
		switch (selectedBehaviorIndex) {

		case 0:

			RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Simulator;
			RestartScene ();

			break;

		case 1:

			RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Racing;
			RestartScene ();

			break;

		case 2:

			RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
			RestartScene ();

			break;

		case 3:

			RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Drift;
			RestartScene ();

			break;

		case 4:

			RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Fun;
			RestartScene ();

			break;

		case 5:

			RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
			RestartScene ();

			break;



		}

	}

	void Update() {
		timer = timer + Time.deltaTime;
		if (timer >= 5f) {
			// Restart is written before it is set to 1, so the first save after a fresh start
			// stores 0 and each later save stores 1.
			PlayerPrefs.SetInt ("Restart", Restart);
			RCC_CarControllerV3[] allVehicles = FindObjectsOfType<RCC_CarControllerV3>();
			if (allVehicles != null && allVehicles.Length > 0){		
				foreach (RCC_CarControllerV3 car in allVehicles) {
					if (car.canControl) {
						PlayerPrefs.SetFloat ("PosX", car.transform.position.x);
						PlayerPrefs.SetFloat ("PosY", car.transform.position.y);
						PlayerPrefs.SetFloat ("PosZ", car.transform.position.z);
						PlayerPrefs.SetFloat ("AngX", car.transform.eulerAngles.x);
						PlayerPrefs.SetFloat ("AngY", car.transform.eulerAngles.y);
						// Only the first controlled car found has its pose saved.
						break;
					}
				}
			}
			Restart = 1;
			timer = 0f;
		} 

	}


	//	Restarting current scene.
	public void RestartScene(){

		SceneManager.LoadScene( SceneManager.GetActiveScene().buildIndex );

	}

	//	Quitting.
	public void Quit(){

		Application.Quit ();

	}

}
