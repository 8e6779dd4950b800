/*
 * CollOff stores 1 and CollOn stores 0 under the PlayerPrefs key "green".
 */
using UnityEngine;

public class CollisionOnOff : MonoBehaviour {
	public void CollOff()
	{
		PlayerPrefs.SetInt("green", 1);
	}
	public void CollOn()
	{
		PlayerPrefs.SetInt("green", 0);
	}
}
