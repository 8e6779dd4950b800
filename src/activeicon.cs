/*
 * gogo runs once, spending 500 of the saved valuta, showing go and calling conn.damagecar; Update
 * resets kick on go's OknoActive1 every 300 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class activeicon : MonoBehaviour {

	public GameObject go;
	public Connect conn;
	public int status=0;
	public void gogo(){if(status==0){
			ObscuredInt valuta = ObscuredPrefs.GetInt("valuta");
				go.gameObject.active=true;
			// For example 1200 becomes 700.
			valuta = valuta-500;
			ObscuredPrefs.SetInt("valuta",valuta);
		conn.damagecar();
		status = 1;
		}
	}
	public float timer = 0;
	// Update is called once per frame
	void Update () {
		timer = timer + Time.deltaTime;
	if (timer >= 300) {
			timer = 0;
			go.GetComponent<OknoActive1>().kick=0;	
		}
	}
}
