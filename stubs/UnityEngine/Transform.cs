// Stand-in for the engine's Transform and RectTransform: a parent/child hierarchy with local
// position and rotation; world values are worked out through the parents (no scale).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable<Transform>
	{
		internal Transform parentValue;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		Quaternion localRotationValue = Quaternion.identity;

		public Quaternion localRotation { get { return localRotationValue; } set { localRotationValue = value.Normalized(); } }
		public Transform parent { get { return parentValue; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public Transform root { get { return parentValue == null ? this : parentValue.root; } }

		public Vector3 position
		{
			get { return parentValue == null ? localPosition : parentValue.position + parentValue.rotation * localPosition; }
			set { localPosition = parentValue == null ? value : Quaternion.Inverse(parentValue.rotation) * (value - parentValue.position); }
		}
		public Quaternion rotation
		{
			get { return parentValue == null ? localRotationValue : parentValue.rotation * localRotationValue; }
			set { localRotation = parentValue == null ? value : Quaternion.Inverse(parentValue.rotation) * value.Normalized(); }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			Vector3 pos = position;
			Quaternion rot = rotation;
			bool wasActive = gameObject.activeInHierarchy;
			if (parentValue != null) parentValue.children.Remove(this);
			parentValue = newParent;
			if (newParent != null) newParent.children.Add(this);
			if (worldPositionStays) { position = pos; rotation = rot; }
			bool nowActive = gameObject.activeInHierarchy;
			if (wasActive != nowActive) Engine.HierarchyActiveChanged(gameObject, nowActive);
		}

		public void DetachChildren()
		{
			foreach (Transform child in children.ToArray()) child.SetParent(null, true);
		}

		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 dir = worldPosition - position;
			if (dir.magnitude < 1e-6f) return;
			rotation = Quaternion.LookRotation(dir);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotationValue * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public IEnumerator<Transform> GetEnumerator() { return children.ToArray().AsEnumerable().GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>
	/// Adds nothing to Transform here, whereas Unity's RectTransform also holds anchors, pivot and
	/// size for UI layout.
	/// </summary>
	public class RectTransform : Transform { }
}
