/*
 * OpenVK opens a fixed external web page through Application.OpenURL.
 */
using UnityEngine;

public class WebMain : MonoBehaviour {

	public void OpenVK(){
		
		Application.OpenURL("https://vk.com/examplestudio");
	}
	

}
