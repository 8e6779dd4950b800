using UnityEngine;

/// <summary>
/// Spawns one copy of UI under pivotUI each time SpawnUI is called.
/// </summary>
public class SpawnUIPrefab : MonoBehaviour {

	public GameObject UI;
	public RectTransform pivotUI;
	

	public void SpawnUI() {

		GameObject go = Instantiate(UI.gameObject);
		
		// Passing false keeps the prefab's own local layout instead of its world position.
		go.transform.SetParent(pivotUI, false);
		

	}




}
