/*
 * Each physics step sets equal, opposite forces on two wheels: compressions 0.3 and 0.1 give
 * ±1200.
 */
using UnityEngine;

public class TSAntiRollBar : MonoBehaviour 
{
	public TSSimpleCar_Wheel wheel1 = null;
	public TSSimpleCar_Wheel wheel2 = null;
	public float coefficient = 6000; 

	void FixedUpdate () 
	{
		float force = (wheel1.compression - wheel2.compression)*coefficient; 
		wheel1.AntiRollBarForce = force;
		wheel2.AntiRollBarForce = -force;
	}
}
