// A plain stand-in for the Unity engine: a text player that runs the scripts as Unity would.
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine {
public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x=x; this.y=y; this.z=z; }
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x+b.x, a.y+b.y, a.z+b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x-b.x, a.y-b.y, a.z-b.z);
}
public struct Quaternion { public static Quaternion identity; }
public struct Rect {
	public float x, y, width, height;
	public Rect(float x, float y, float width, float height) { this.x=x; this.y=y; this.width=width; this.height=height; }
	public float yMax => y+height;
}
public struct Color { public float a; }
public struct Bounds { public Vector3 size; }
public enum KeyCode { Escape }
public enum SystemLanguage { English, Russian, Chinese }

public class Object {
	public virtual string name { get; set; }
	/// <summary>
	/// Removes the object and its children at once; Unity waits until the end of the frame.
	/// </summary>
	public static void Destroy(Object o) => ((GameObject)o).remove();
	/// <summary>
	/// The rotation is ignored here, unlike in Unity.
	/// </summary>
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		var g=((GameObject)original).copy(null);
		g.transform.position=position;
		return g;
	}
	public static T[] FindObjectsOfType<T>() => Player.objects.Where(g => g.active).SelectMany(g => g.components.OfType<T>()).ToArray();
}

public class GameObject:Object {
	public Transform transform;
	internal List<Component> components=new();
	bool self=true;
	public GameObject(string name, params Type[] types) {
		this.name=name;
		transform=new Transform { gameObject=this };
		Player.objects.Add(this);
		foreach (var t in types) AddComponent(t);
	}
	public bool active => self && (transform.parent?.gameObject.active ?? true);
	public void SetActive(bool value) => self=value;
	public Renderer renderer => GetComponent<Renderer>();
	public Collider2D collider2D => GetComponent<Collider2D>();
	public Component AddComponent(Type type) {
		var c=(Component)Activator.CreateInstance(type);
		components.Add(c);
		c.gameObject=this;
		return c;
	}
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public T GetComponentInChildren<T>() =>
		components.OfType<T>().Concat(transform.children.Select(t => t.gameObject.GetComponentInChildren<T>())).FirstOrDefault(c => c!=null);
	public static GameObject Find(string name) => Player.objects.FirstOrDefault(g => g.name==name && g.active);
	internal void send(string message, params object[] args) {
		foreach (var b in components.OfType<MonoBehaviour>().ToArray()) b.send(message, args);
	}
	internal void remove() {
		Player.objects.Remove(this);
		transform.SetParent(null);
		foreach (var t in transform.children.ToArray()) t.gameObject.remove();
	}
	internal GameObject copy(Transform parent) {
		var g=new GameObject(name);
		foreach (var c in components) g.components.Add(c.copy(g));
		g.transform.SetParent(parent);
		g.transform.position=transform.position;
		foreach (var t in transform.children) t.gameObject.copy(g.transform);
		return g;
	}
}

public class Component:Object {
	public GameObject gameObject;
	public override string name { get => gameObject.name; set => gameObject.name=value; }
	public Transform transform => gameObject.transform;
	public Renderer renderer => gameObject.renderer;
	public Collider2D collider2D => gameObject.collider2D;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
	internal Component copy(GameObject g) {
		var c=(Component)MemberwiseClone();
		c.gameObject=g;
		return c;
	}
}
public class Behaviour:Component { public bool enabled=true; }
public class MonoBehaviour:Behaviour {
	internal bool started;
	internal void send(string message, object[] args) {
		for (var t=GetType(); t!=typeof(MonoBehaviour); t=t.BaseType) {
			var m=t.GetMethod(message, Instance|Public|NonPublic|DeclaredOnly);
			if (m!=null) { m.Invoke(this, args); return; }
		}
	}
}

public class Transform:Component {
	Vector3 local;
	internal List<Transform> children=new();
	public Transform parent { get; private set; }
	public Vector3 position {
		get => local+(parent?.position ?? default);
		set => local=value-(parent?.position ?? default);
	}
	public void SetParent(Transform p) {
		var world=position;
		parent?.children.Remove(this);
		parent=p;
		p?.children.Add(this);
		position=world;
	}
	/// <summary>
	/// Matches direct children by name only; Unity's Find also takes paths with slashes.
	/// </summary>
	public Transform Find(string name) => children.FirstOrDefault(t => t.name==name);
}
public class Renderer:Component {
	public bool enabled=true;
	public string sortingLayerName;
	public int sortingOrder;
	/// <summary>
	/// Every renderer is a fixed 1 by 1 box here; Unity measures the actual sprite or mesh.
	/// </summary>
	public Bounds bounds=new() { size=new(1, 1, 0) };
	public Color color=new() { a=1 };
}
public class TextMesh:Component { public string text; }
public class Collider2D:Behaviour {
	internal bool near(Vector3 p, float d) {
		var q=transform.position-p;
		return Math.Abs(q.x)<d && Math.Abs(q.y)<d;
	}
}
public class AudioClip:Object { }
public class AudioSource:Behaviour {
	public AudioClip clip;
	public void Play() => Console.WriteLine(("sound "+name+" "+clip?.name).TrimEnd());
}
public class Camera:Behaviour {
	/// <summary>
	/// Takes the first camera on an active object; Unity requires the MainCamera tag.
	/// </summary>
	public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault();
	/// <summary>
	/// Uses a fixed 100 pixels per world unit around the camera, unlike Unity, which uses the
	/// camera's projection.
	/// </summary>
	public Vector3 ScreenToWorldPoint(Vector3 p) => transform.position+new Vector3((p.x-Screen.width/2f)/100, (p.y-Screen.height/2f)/100, 0);
}
public static class Screen { public static int width, height; }
public static class Time { public static float timeScale; }
public static class Input {
	public static Vector3 mousePosition;
	internal static bool escape;
	/// <summary>
	/// Ignores the key and is true after any back command; Unity checks the key asked for.
	/// </summary>
	public static bool GetKeyDown(KeyCode key) => escape;
}
public static class Debug { public static void Log(object message) => Console.WriteLine("log "+message); }
public static class Resources {
	/// <summary>
	/// Only checks for a file in a Resources folder beside the program and returns an empty object
	/// named for it; Unity loads the asset itself.
	/// </summary>
	public static T Load<T>(string name) where T:Object, new() =>
		System.IO.Directory.GetFiles(AppContext.BaseDirectory+"Resources", name+".*").Any() ? new T { name=name } : null;
}
public static class Application {
	/// <summary>
	/// Read from the first two letters of the LANG variable; Unity asks the operating system.
	/// </summary>
	public static SystemLanguage systemLanguage => (Environment.GetEnvironmentVariable("LANG")+"  ")[..2] switch {
		"ru" => SystemLanguage.Russian, "zh" => SystemLanguage.Chinese, _ => SystemLanguage.English
	};
	public static void LoadLevel(string name) => Player.next=name;
	public static void Quit() { Console.WriteLine("quit"); Player.quit=true; }
}

// The player loop: the scenes by name, and typed commands, a frame after each.
public static class Player {
	public static Dictionary<string, Action> scenes;
	internal static List<GameObject> objects=new();
	internal static string next;
	internal static bool quit;
	static List<(Collider2D, Collider2D)> touching=new();

	public static void Run(string first) {
		Screen.width=800; Screen.height=600; Time.timeScale=1; quit=false;
		next=first;
		load();
		frame();
		for (string line; !quit && (line=Console.ReadLine())!=null; frame()) {
			var w=line.Split(' ');
			var n=w.Skip(1).Select(float.Parse).ToArray();
			switch (w[0]) {
			case "click":
				var g=touch(n[0], n[1]);
				g?.send("OnMouseDown"); g?.send("OnMouseUp"); g?.send("OnMouseUpAsButton");
				break;
			case "drag":
				g=touch(n[0], n[1]);
				g?.send("OnMouseDown");
				touch(n[2], n[3]);
				g?.send("OnMouseDrag");
				frame();
				g?.send("OnMouseUp");
				break;
			case "back": Input.escape=true; break;
			case "resize": Screen.width=(int)n[0]; Screen.height=(int)n[1]; break;
			case "look":
				foreach (var o in objects.Where(o => o.active && o.renderer?.enabled==true)) {
					var p=o.transform.position;
					var a=o.renderer.color.a;
					Console.WriteLine($"{o.name} {p.x} {p.y}"+(a<1 ? " alpha "+a : "")+(o.GetComponent<TextMesh>() is TextMesh t ? " "+t.text : ""));
				}
				break;
			}
		}
	}

	static GameObject touch(float x, float y) { // the last-made object there
		Vector3 p=new(x, y, 0);
		var s=p-Camera.main.transform.position;
		Input.mousePosition=new(s.x*100+Screen.width/2f, s.y*100+Screen.height/2f, 0);
		return objects.LastOrDefault(o => o.active && o.collider2D is Collider2D c && c.enabled && c.near(p, .5f));
	}

	static void frame() {
		foreach (var g in objects.ToArray())
			foreach (var b in g.components.OfType<MonoBehaviour>())
				if (g.active && objects.Contains(g)) {
					if (!b.started) b.send("Start", null);
					b.started=true;
					b.send("Update", null);
				}
		Input.escape=false;
		if (Time.timeScale>0) {
			var c=Object.FindObjectsOfType<Collider2D>().Where(x => x.enabled);
			var now=(from a in c from b in c where a!=b && a.near(b.transform.position, 1) select (a, b)).ToList();
			foreach (var (a, b) in now.Except(touching)) a.gameObject.send("OnTriggerEnter2D", b);
			touching=now;
		}
		if (next!=null && load()) frame();
	}

	static bool load() {
		var name=next;
		next=null;
		var found=scenes.TryGetValue(name, out var build);
		Console.WriteLine(found ? "scene "+name : $"scene {name} is not in the build");
		if (found) { objects.Clear(); build(); }
		return found;
	}
}
}
