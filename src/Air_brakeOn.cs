/*
 * Each physics step shows brackO when rccl.brakel is 1, hides it at 0, and otherwise leaves it as
 * it is.
 */
using UnityEngine;

public class Air_brakeOn : MonoBehaviour {
	public RCC_Light rccl;
	public GameObject brackO;
	void FixedUpdate()
	{
		if (rccl.brakel == 1)
			brackO.gameObject.active = true;
		else if (rccl.brakel == 0)
			brackO.gameObject.active = false;
				
	}
}
