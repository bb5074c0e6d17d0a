// Stand-in for the Unity engine, which is not rebuilt: only the members that the scripts in src/ and
// the host example call, doing what Unity does with them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

public class Object {
	public virtual string name { get; set; }

	public static Object Instantiate(Object original) {
		return Instantiate(original, new Vector3(), Quaternion.identity);
	}
	// The clone joins the scene as NAME(Clone); a component in, the clone's transform out.
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
		GameObject clone = new GameObject(original.name + "(Clone)");
		clone.transform.position = position;
		return original is Component ? clone.transform : clone;
	}
	public static void DontDestroyOnLoad(Object target) {
		((GameObject)target).kept = true;
	}
}

public class GameObject : Object {
	// The loaded scene's objects in the order they were made; kept ones outlive the next load.
	public static List<GameObject> scene = new List<GameObject>();
	public List<Component> components = new List<Component>();
	public bool kept;
	public bool activeSelf { get; private set; } = true;
	public Transform transform;

	public GameObject(string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		scene.Add(this);
	}
	public void SetActive(bool value) {
		activeSelf = value;
	}
	public Component AddComponent(Type type) {
		Component component = (Component)Activator.CreateInstance(type);
		component.gameObject = this;
		components.Add(component);
		return component;
	}
	public T AddComponent<T>() where T : Component {
		return (T)AddComponent(typeof(T));
	}
	public T GetComponent<T>() where T : Component {
		return components.OfType<T>().FirstOrDefault();
	}
}

public class Component : Object {
	public GameObject gameObject { get; internal set; }
	public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
	public Transform transform { get { return gameObject.transform; } }
	public Collider collider { get { return gameObject.GetComponent<Collider>(); } }
	public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
}

public class MonoBehaviour : Component {}

public class Transform : Component {
	public Vector3 position;
	public Vector3 eulerAngles;

	// The scripts spin about one axis each, so the angles add up.
	public void Rotate(Vector3 angles) {
		eulerAngles = new Vector3(eulerAngles.x + angles.x, eulerAngles.y + angles.y, eulerAngles.z + angles.z);
	}
}

public class Collider : Component {
	public bool enabled = true;
}

public class Renderer : Component {
	public bool enabled = true;
	public Material material;
}

public class Material : Object {}

public struct Vector3 {
	public float x, y, z;

	public Vector3(float x, float y, float z) {
		this.x = x;
		this.y = y;
		this.z = z;
	}
	public static Vector3 up { get { return new Vector3(0, 1, 0); } }
	public static Vector3 back { get { return new Vector3(0, 0, -1); } }
	public static Vector3 operator *(Vector3 a, float d) {
		return new Vector3(a.x * d, a.y * d, a.z * d);
	}
	public override string ToString() {
		return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z);
	}
}

public struct Quaternion {
	public static Quaternion identity;
}

public static class Time {
	public static float deltaTime;
}

public static class Physics {
	public static Vector3 gravity = new Vector3(0, -9.81f, 0);
}

// Ints by key, kept in a file beside the program so that progress outlives a restart.
public static class PlayerPrefs {
	static string file = Path.Combine(AppContext.BaseDirectory, "prefs.txt");
	static Dictionary<string, int> ints = File.Exists(file)
		? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
		: new Dictionary<string, int>();

	public static int GetInt(string key) {
		int value;
		ints.TryGetValue(key, out value);
		return value;
	}
	public static void SetInt(string key, int value) {
		ints[key] = value;
		File.WriteAllLines(file, ints.Select(p => p.Key + "=" + p.Value));
	}
}

public static class Application {
	// The build's scene names, set by the host, which loads the scene asked for at the end of the frame.
	public static string[] levels;
	public static int asked = -1;
	public static int loadedLevel;

	public static void LoadLevel(int index) {
		asked = index;
	}
	public static void LoadLevel(string name) {
		asked = Array.IndexOf(levels, name);
	}
	public static void OpenURL(string url) {
		Console.WriteLine("open " + url);
	}
}

public static class Resources {
	// A prefab that stands in the Resources folder beside the program, else null.
	public static Object Load(string path) {
		if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab"))) return null;
		GameObject prefab = new GameObject(path);
		GameObject.scene.Remove(prefab);
		return prefab;
	}
}
}
