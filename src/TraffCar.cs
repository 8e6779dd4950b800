/*
 * When enabled, gives the car a random body texture from texcar and tints the matdirt materials to
 * match the pogodaR mode read from the pogoda component on the object named MAIN.
 */
using UnityEngine;

public class TraffCar : MonoBehaviour {

	public Texture[] texcar;
	public Material matcar;
	public GameObject mcar;
	public int Color = 0;
	public Material[] matdirt;
	public int maxTexInt;
	void OnEnable () {
		matcar = mcar.GetComponent<Renderer>().material;
		// Random.Range on ints excludes maxTexInt, so 6 gives 0 to 5; only 0 to 5 pick a texture
		// below.
		Color = Random.Range(0,maxTexInt);


		if (GameObject.Find ("MAIN").GetComponent<pogoda>().pogodaR == 1) {
			for(int d =0; d<matdirt.Length;d+=1){
				matdirt[d].color=new Color(0.15f,0.15f,0.15f,1.0f);}
		}
		else if (GameObject.Find ("MAIN").GetComponent<pogoda>().pogodaR == 2) {
			for(int d =0; d<matdirt.Length;d+=1){
				matdirt[d].color=new Color(0.58f,0.58f,0.58f,1.0f);}
		}
		else if (GameObject.Find ("MAIN").GetComponent<pogoda>().pogodaR == 0) {
			for(int d =0; d<matdirt.Length;d+=1){
				// Mode 0 keeps the color but sets alpha to 0.
				matdirt[d].color=new Color(matdirt[d].color.r,matdirt[d].color.g,matdirt[d].color.b,0);}
		}

		if(Color==0){matcar.SetTexture ("_MainTex",texcar[0]);}
		if(Color==1){matcar.SetTexture ("_MainTex",texcar[1]);}
		if(Color==2){matcar.SetTexture ("_MainTex",texcar[2]);}
		if(Color==3){matcar.SetTexture ("_MainTex",texcar[3]);}
		if(Color==4){matcar.SetTexture ("_MainTex",texcar[4]);}
		if(Color==5){matcar.SetTexture ("_MainTex",texcar[5]);}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
