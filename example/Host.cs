// Host helpers for the scene builders (stand-in for the Unity editor's scene data): plain object makers and
// Fill, which gives every unset inspector reference of a component a blank placeholder named after its field.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	// A tappable object: a unit box collider at (x, y, z) under parent.
	public static GameObject Button(string name, GameObject parent, float x, float y, float z = 10)
	{
		var go = Obj(name, parent, x, y, z);
		go.AddComponent<BoxCollider>();
		return go;
	}

	public static T Add<T>(GameObject go) where T : Component => go.AddComponent<T>();

	public static TextMesh Text(string name, GameObject parent, string text = "")
	{
		var t = Obj(name, parent).AddComponent<TextMesh>();
		t.text = text;
		return t;
	}

	// Every null public field of an engine type (GameObject, Transform, TextMesh, AudioSource, Texture ...) gets a blank
	// placeholder named after the field, under the component's object; arrays get the size given (else kept, or 1 when
	// null), their empty slots filled the same way. Game scripts' own types are left alone: their Awake finds them.
	public static void Fill(object component, params (string field, int size)[] arrays)
	{
		var owner = (component as Component)?.gameObject;
		foreach (var f in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			var t = f.FieldType;
			int size = arrays.Where(a => a.field == f.Name).Select(a => a.size).DefaultIfEmpty(-1).First();
			if (t.IsArray)
			{
				var et = t.GetElementType();
				var old = (Array)f.GetValue(component);
				if (size < 0 && !IsEngineObject(et)) continue;
				if (size < 0) size = old?.Length ?? 1;
				var arr = Array.CreateInstance(et, size);
				if (old != null) Array.Copy(old, arr, Math.Min(old.Length, size));
				for (int i = 0; i < size; i++)
				{
					var v = arr.GetValue(i);
					if (IsEngineObject(et) && (v == null || (v is UnityEngine.Object o && o == null)))
						arr.SetValue(Blank(et, f.Name + "[" + i + "]", owner), i);
					else if (et == typeof(string) && v == null) arr.SetValue("", i);
				}
				f.SetValue(component, arr);
			}
			else if (IsEngineObject(t))
			{
				var v = f.GetValue(component) as UnityEngine.Object;
				if (v == null) f.SetValue(component, Blank(t, f.Name, owner));
			}
		}
	}

	static bool IsEngineObject(Type t) => typeof(UnityEngine.Object).IsAssignableFrom(t) && t.Assembly == typeof(GameObject).Assembly;

	// A blank GameObject (with a renderer, as visible scene objects have), component or asset.
	static object Blank(Type t, string name, GameObject owner)
	{
		if (t == typeof(GameObject)) { var go = Obj(name, owner); go.AddComponent<Renderer>(); return go; }
		if (t == typeof(Transform)) return Obj(name, owner).transform;
		if (typeof(Component).IsAssignableFrom(t)) return Obj(name, owner).AddComponent(t);
		var asset = (UnityEngine.Object)(Activator.CreateInstance(t, true));
		asset.name = name;
		return asset;
	}
}
