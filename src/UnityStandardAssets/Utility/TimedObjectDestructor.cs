/*
 * Destroys its GameObject m_TimeOut seconds after Awake, one second by default.
 */
using UnityEngine;

namespace UnityStandardAssets.Utility
{
	public class TimedObjectDestructor : MonoBehaviour
	{
		[SerializeField] private bool m_DetachChildren;
		[SerializeField] private float m_TimeOut = 1.0f;


		private void Awake()
		{
			Invoke("DestroyNow", m_TimeOut);
		}


		private void DestroyNow()
		{
			// Unparented children are not destroyed along with this object.
			if (m_DetachChildren)
			{
				transform.DetachChildren();
			}
			DestroyObject(gameObject);
		}
	}
}
