// Plays Unity's part for the scripts in src/: the build's scenes, the inspector's wiring, the frame
// loop, button presses and trigger contacts, one command a line on standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Scripts and host share two static channels. GameObject.scene holds every object, and
/// Application.asked holds a pending scene request. A LoadLevel call from a script takes effect
/// only after the current frame or click ends.
/// </summary>
public static class Host {
	public static void Main() {
		// Starts on the loading scene. Each input line gets one status line back, and the loop
		// ends when standard input closes and ReadLine returns null.
		load(0);
		string line;
		while ((line = Console.ReadLine()) != null) Console.WriteLine(command(line));
	}

	// Drops the objects that are not kept, makes the scene's own, wires them, then Awake and Start.
	public static void load(int level) {
		// The order of names matters. LoadLevel("Menu") resolves through Array.IndexOf to 1, and
		// the status line prints levels[loadedLevel].
		Application.levels = new[] { "Loading", "Menu", "Levels" };
		Application.loadedLevel = level;
		// A fixed frame step, so "wait 1" runs round(1 / 0.02) = 50 rounds of Update.
		Time.deltaTime = 0.02f;
		// Objects marked by DontDestroyOnLoad survive the load. first marks where this scene's own
		// objects begin, so kept objects are not wired, woken or started again.
		GameObject.scene.RemoveAll(g => !g.kept);
		int first = GameObject.scene.Count;
		if (level == 0) new GameObject("loading").AddComponent<Loading_screen>();
		if (level == 1) {
			new GameObject("menu").AddComponent<Menu_script>().map_num = 1;
			new GameObject("map1");
		}
		if (level == 2) {
			new GameObject("Gamemanager").AddComponent<Gamemanager>();
			new GameObject("Level_selection").AddComponent<Level_selection>();
			// The ball and star carry a Collider for the touch command and a Renderer for the
			// status line's hidden mark.
			GameObject ball = body("ball");
			ball.AddComponent<trigger_finish>();
			// Four materials named map1 to map4, at indexes 0 to 3.
			ball.AddComponent<textureChange>().materials = Enumerable.Range(1, 4).Select(i => new Material { name = "map" + i }).ToArray();
			body("star").AddComponent<Star_prefab>().transform.position = new Vector3(3, 2, 0);
			new GameObject("loop").AddComponent<Loop_rotate>().speed = 90;
			// Each zone needs a Collider, because touch reads one from the named object.
			foreach (string name in new[] { "finish trigger", "Rot_right", "Rot_up", "Rot_down", "Rot_left" })
				new GameObject(name).AddComponent<Collider>();
		}
		// Wiring may make objects, which are wired in turn.
		for (int i = first; i < GameObject.scene.Count; i++)
			foreach (MonoBehaviour script in scripts(new[] { GameObject.scene[i] })) wire(script);
		// Taken after wiring, so objects that wiring made also get Awake and Start.
		List<MonoBehaviour> made = scripts(GameObject.scene.Skip(first));
		// Every Awake runs before any Start.
		foreach (MonoBehaviour script in made) call(script, "Awake");
		foreach (MonoBehaviour script in made) call(script, "Start");
	}

	static GameObject body(string name) {
		GameObject body = new GameObject(name);
		body.AddComponent<Collider>();
		body.AddComponent<Renderer>();
		return body;
	}

	// The inspector's part: objects by the field's name, scripts by the field's type.
	static void wire(MonoBehaviour script) {
		// GetFields() returns public fields only, so non-public fields are never wired.
		foreach (FieldInfo field in script.GetType().GetFields()) {
			Type type = field.FieldType;
			if (type == typeof(GameObject) || type == typeof(Transform)) {
				// Finds the first object with the field's exact name. If none exists, an inactive
				// placeholder is made, so the field is never null, and the placeholder gets no
				// Update and stays out of the status line.
				GameObject found = find(field.Name);
				if (found == null) {
					found = new GameObject(field.Name);
					found.SetActive(false);
				}
				field.SetValue(script, type == typeof(Transform) ? found.transform : found);
			}
			// Takes the first script in scene order of that type or a subtype. Otherwise it makes
			// an object named after the type that carries one; that object is appended to the
			// scene, so load's loop wires it too.
			if (type.IsSubclassOf(typeof(MonoBehaviour)))
				field.SetValue(script, scripts(GameObject.scene).FirstOrDefault(type.IsInstanceOfType) ?? new GameObject(type.Name).AddComponent(type));
		}
	}

	public static string command(string line) {
		// Splits into at most two parts, so "touch finish trigger" keeps "finish trigger" as one
		// name.
		string[] words = line.Split(new[] { ' ' }, 2);
		if (words[0] == "wait")
			for (int frame = (int)Math.Round(float.Parse(words[1]) / Time.deltaTime); frame > 0; frame--) {
				// Only active objects' scripts update, and the list is taken each frame. Pending
				// loads run between frames, so later frames of one wait run in the new scene.
				foreach (MonoBehaviour script in scripts(GameObject.scene.Where(g => g.activeSelf))) call(script, "Update");
				load_asked();
			}
		if (words[0] == "click") {
			// A button of the scene's own objects first, then of the kept ones.
			call(scripts(GameObject.scene.OrderBy(g => g.kept)).First(s => s.GetType().GetMethod(words[1]) != null), words[1]);
			load_asked();
		}
		if (words[0] == "touch") {
			// Both the ball and the named object must exist and carry a Collider.
			Collider ball = find("ball").GetComponent<Collider>(), other = find(words[1]).GetComponent<Collider>();
			// A disabled collider, such as a collected star's, gets no further contacts.
			if (ball.enabled && other.enabled) {
				// Both sides get OnTriggerEnter with the other's collider.
				enter(ball, other);
				enter(other, ball);
			}
		}
		// Missing PlayerPrefs keys read as 0.
		return Application.levels[Application.loadedLevel] + ": "
			+ string.Join(" ", GameObject.scene.Where(g => g.activeSelf).Select(g => g.name + (g.components.OfType<Renderer>().Any(r => !r.enabled) ? " (hidden)" : "")))
			+ " | lvl_num " + PlayerPrefs.GetInt("lvl_num") + " | coins " + PlayerPrefs.GetInt("coins") + " | gravity " + Physics.gravity;
	}

	static void enter(Collider self, Collider other) {
		foreach (MonoBehaviour script in scripts(new[] { self.gameObject })) call(script, "OnTriggerEnter", other);
	}

	static void load_asked() {
		// Reset before loading, so a request made during the new scene's Awake or Start waits for
		// the next frame or click.
		int level = Application.asked;
		Application.asked = -1;
		if (level >= 0) load(level);
	}

	public static GameObject find(string name) {
		// Returns the first match in scene order, or null. Prefabs from Resources.Load are taken
		// out of the scene, so they are never found here.
		return GameObject.scene.FirstOrDefault(g => g.name == name);
	}

	static List<MonoBehaviour> scripts(IEnumerable<GameObject> objects) {
		return objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
	}

	static void call(MonoBehaviour script, string method, params object[] args) {
		// Includes non-public methods, so private Update or OnTriggerEnter methods run. A script
		// without the method is skipped.
		MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (found != null) found.Invoke(script, args);
	}
}
