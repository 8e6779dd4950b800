// Part of the start: fills what the scene's components would get from the editor. Every unset
// reference becomes a placeholder (an empty object, a blank texture or material, an engine
// component on its own object), and a script reference points at that script in the same
// object tree, else in the scene. Arrays get the lengths the code reads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class SceneFiller
{
	static readonly Dictionary<string, int> lengths = new Dictionary<string, int> {
		{ "materials", 24 }, { "texLeto", 24 }, { "texZima", 24 }, { "texOsen", 3 },
		{ "tex", 7 }, { "texcar", 6 }, { "texcar2", 5 } };

	/// <summary>Fills every component of the given objects and of what the filling adds.</summary>
	public static void Fill(IEnumerable<GameObject> roots)
	{
		var queue = new Queue<Component>(roots.SelectMany(r => Tree(r)).SelectMany(g => g.GetComponents<Component>()));
		while (queue.Count > 0)
		{
			Component c = queue.Dequeue();
			if (!(c is MonoBehaviour)) continue;
			for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Photon.MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					object value = f.GetValue(c);
					if (f.FieldType.IsArray && f.FieldType.GetElementType().IsSubclassOf(typeof(UnityEngine.Object)))
					{
						if (value != null && ((Array)value).Length > 0) continue;
						int n = lengths.ContainsKey(f.Name) ? lengths[f.Name] : 2;
						Array array = Array.CreateInstance(f.FieldType.GetElementType(), n);
						for (int i = 0; i < n; i++) array.SetValue(Make(f.FieldType.GetElementType(), f.Name + i, c, queue), i);
						f.SetValue(c, array);
					}
					else if (f.FieldType.IsSubclassOf(typeof(UnityEngine.Object)) && (UnityEngine.Object)value == null)
						f.SetValue(c, Make(f.FieldType, f.Name, c, queue));
				}
		}
	}

	static IEnumerable<GameObject> Tree(GameObject go)
	{
		yield return go;
		foreach (Transform child in go.transform)
			foreach (GameObject g in Tree(child.gameObject)) yield return g;
	}

	static object Make(Type type, string name, Component owner, Queue<Component> queue)
	{
		if (type == typeof(Material)) return new Material(name);
		if (type == typeof(PhysicMaterial)) return new PhysicMaterial { name = name };
		if (typeof(Texture).IsAssignableFrom(type)) { var tex = (Texture)Activator.CreateInstance(type); tex.name = name; return tex; }
		if (type.IsSubclassOf(typeof(MonoBehaviour)))
		{
			GameObject root = owner.transform.root.gameObject;
			object found = Tree(root).Select(g => g.GetComponent(type)).FirstOrDefault(x => x != null)
				?? UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().FirstOrDefault(type.IsInstanceOfType);
			if (found != null) return found;
		}
		var go = new GameObject(name);
		go.SetActive(false);
		go.transform.SetParent(owner.transform, false);
		if (type == typeof(GameObject)) return go;
		if (type == typeof(RectTransform)) return go.AddComponent<RectTransform>();
		if (type == typeof(Transform)) return go.transform;
		Component added = go.AddComponent(type);
		queue.Enqueue(added);
		return added;
	}

	static Component GetComponent(this GameObject go, Type type)
	{
		return go.GetComponents<Component>().FirstOrDefault(type.IsInstanceOfType);
	}
}
