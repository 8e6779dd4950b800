/*
 * When sk.Color is 4, puts dpstex on matcar, shows dpsO, and retags the children; any other value
 * hides dpsO and restores tex.
 */
using UnityEngine;

public class DPS : MonoBehaviour {
	public int Color;
	public GameObject dpsO;
	public RCC_CarControllerV3 rcc;
	public Material matcar;
	public Texture dpstex;
	public Texture tex;
	public SkriptCar sk;
	public TextMesh text;
	
	// Use this for initialization
	void Start () {
		if (sk.Color == 4) {
						matcar.SetTexture ("_MainTex", dpstex);
						text.color = new Color(255f,0,0);
						dpsO.gameObject.active = true;
			// Only direct children get the "Carismine" layer and "ismine" tag; deeper descendants
			// keep their own.
			for (int i = 0; i < transform.childCount; i++) {
					gameObject.transform.GetChild (i).gameObject.layer = LayerMask.NameToLayer("Carismine");
					gameObject.transform.GetChild (i).gameObject.tag = "ismine";
			}
				} else {
						dpsO.gameObject.active = false;
						matcar.SetTexture ("_MainTex", tex);
				}
		}	

}
