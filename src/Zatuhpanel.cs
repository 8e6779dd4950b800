using UnityEngine;

/// <summary>
/// Removes its object about 1.9 seconds after Start.
/// </summary>
public class Zatuhpanel : MonoBehaviour {
	private float time;
	// Use this for initialization
	void Start () {
		time = 2;
	}
	
	// Update is called once per frame
	void Update () {
		time -= Time.deltaTime;
		if (time<=0.1f) {
			Destroy (gameObject);
		}

	
	}
}
