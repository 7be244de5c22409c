// Plain stand-in for the Unity engine, with Frame.Play for its loop.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => a + new Vector3(-b.x, -b.y, -b.z);
}
public record struct Quaternion { public static Quaternion identity => default; }
public record struct Rect(float x, float y, float width, float height);
public record WaitForSeconds(float seconds);
public class ExecuteInEditMode : Attribute { }
public class RequireComponent(Type type) : Attribute { }
public class AddComponentMenu(string menu) : Attribute { }
public class Sprite : Object { }
public class AudioClip : Object { }
public class SpriteRenderer : Component { public Sprite sprite; }
public class Behaviour : Component { public bool enabled = true; }
public static class Time { public static float deltaTime, time; }
public static class Screen { public static int width = 1000, height = 800; }

public class Object
{
	public string name;
	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
	{
		var map = new Dictionary<object, object>();
		GameObject Copy(GameObject g)
		{
			var c = new GameObject(g.name);
			map[g] = c;
			map[g.transform] = c.transform;
			foreach (var p in g.parts.Skip(1)) c.parts.Add((Component)(map[p] = Activator.CreateInstance(p.GetType())));
			foreach (var k in GameObject.all.Where(k => k.transform.parent == g.transform).ToList()) Copy(k);
			return c;
		}
		var copy = Copy(original);
		foreach (var (o, c) in map)
			foreach (var f in o.GetType().GetFields()) f.SetValue(c, f.GetValue(o) is { } v ? map.GetValueOrDefault(v, v) : null);
		copy.name += "(Clone)";
		copy.transform.position = position;
		return copy;
	}
	/// <summary>
	/// The object is removed at once here, while Unity destroys it after the current Update loop.
	/// </summary>
	public static void Destroy(GameObject o) => GameObject.all.Remove(o);
}

public class GameObject : Object
{
	internal static List<GameObject> all = new();
	internal List<Component> parts = new();
	public bool activeSelf = true;
	public GameObject(string name)
	{
		this.name = name;
		all.Add(this);
		AddComponent<Transform>();
	}
	public Transform transform => (Transform)parts[0];
	public bool activeInHierarchy => activeSelf && (transform.parent?.gameObject.activeInHierarchy ?? true);
	public void SetActive(bool value) => activeSelf = value;
	public T AddComponent<T>() where T : Component, new()
	{
		parts.Add(new T { gameObject = this });
		return (T)parts[^1];
	}
	public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
	/// <summary>
	/// Inactive objects can be found here and the newest match wins, while Unity's Find returns
	/// only active objects.
	/// </summary>
	public static GameObject Find(string name) => all.LastOrDefault(g => g.name == name);
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
	public Vector3 localPosition;
	public Transform parent;
	public Vector3 position
	{
		get => (parent?.position ?? default) + localPosition;
		set => localPosition = value - (parent?.position ?? default);
	}
	public void Translate(Vector3 translation) => localPosition += translation;
}

public class MonoBehaviour : Behaviour
{
	List<(IEnumerator run, float from, float wait)> runs = new();
	public void StartCoroutine(IEnumerator run)
	{
		if (run.MoveNext()) runs.Add((run, Time.time, (run.Current as WaitForSeconds)?.seconds ?? 0));
	}
	internal void Resume()
	{
		foreach (var r in runs.Where(r => Time.time > r.from && Time.time - r.from >= r.wait).ToList())
		{
			runs.Remove(r);
			StartCoroutine(r.run);
		}
	}
	internal void Call(string method) => GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, null);
}

public static class Frame
{
	static HashSet<MonoBehaviour> started = new();
	public static void Play(float deltaTime)
	{
		Time.time += Time.deltaTime = deltaTime;
		var all = GameObject.all.SelectMany(g => g.parts).OfType<MonoBehaviour>().ToList();
		foreach (var b in all) if (started.Add(b)) b.Call("Start");
		// Update is called even for disabled behaviours or inactive objects, while Unity skips
		// those.
		all.ForEach(b => b.Call("Update"));
		DG.Tweening.Tweener.all.ForEach(t => t.Step());
		all.ForEach(b => b.Resume());
		all.ForEach(b => b.Call("LateUpdate"));
	}
}

public class AudioSource
{
	public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine($"play {clip.name} at {position}");
}

public static class Resources
{
	public static Object Load(string path, Type type) =>
		File.Exists($"{AppContext.BaseDirectory}Resources/{path}.png") ? new Sprite { name = path } : null;
}

public class Camera : Behaviour
{
	public Rect rect;
	public float orthographicSize;
	public static Camera main { get; private set; }
	/// <summary>
	/// The first camera created becomes main, while Unity's main is the first enabled camera tagged
	/// MainCamera.
	/// </summary>
	public Camera() => main ??= this;
	// Nothing renders: a world unit is a pixel.
	public Vector3 WorldToScreenPoint(Vector3 position) => position;
}
