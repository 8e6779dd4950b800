/*
 * At start, shows one of the first seven tex textures on ri, chosen at random; Random.Range
 * excludes 7, so indices run 0 to 6.
 */
using UnityEngine;
using UnityEngine.UI;

public class zagruzphon : MonoBehaviour {
	public RawImage ri;
	int rand;
	public Texture[] tex;
	void Start () {
		rand = Random.Range (0,7);
		if (rand == 0) {ri.texture = tex[0];}
		if (rand == 1) {ri.texture = tex[1];}
		if (rand == 2) {ri.texture = tex[2];}
		if (rand == 3) {ri.texture = tex[3];}
		if (rand == 4) {ri.texture = tex[4];}
		if (rand == 5) {ri.texture = tex[5];}
		if (rand == 6) {ri.texture = tex[6];}

	}


}
