// A plain stand-in for the Unity engine, not Unity's code: the members the game's scripts call, and the few a host
// needs to drive them (make objects, run frames and coroutines, hold keys, send messages). It draws nothing,
// plays no sound and has no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
public enum KeyCode { E, F, Q, Escape }

public struct Vector2
{
public float x, y;

public Vector2(float x, float y)
{
	this.x = x;
	this.y = y;
}
}

public class GameObject
{
internal static List<GameObject> all = new List<GameObject>();
public string name;
public bool activeSelf = true;
public Transform transform = new Transform();
internal List<Component> components = new List<Component>();

public GameObject(string name)
{
	this.name = name;
	all.Add(this);
}

public void SetActive(bool value)
{
	// Only the flag changes: unlike Unity, no OnEnable or OnDisable runs.
	activeSelf = value;
}

public T AddComponent<T>() where T : Component, new()
{
	var component = new T { gameObject = this };
	components.Add(component);
	return component;
}

public T GetComponent<T>() where T : Component
{
	return components.OfType<T>().FirstOrDefault();
}

// Calls the method, private ones too, on each behaviour of the object, as Unity does.
public void SendMessage(string methodName, object value)
{
	foreach (var behaviour in components.OfType<MonoBehaviour>().ToList()) {
		behaviour.Call(methodName, value);
	}
}
}

public class Transform
{
public Vector2 position;

public void Translate(float x, float y, float z)
{
	// z is dropped, unlike Unity, which moves the object on all three axes.
	position = new Vector2(position.x + x, position.y + y);
}
}

public class Component
{
public GameObject gameObject;
public Transform transform { get { return gameObject.transform; } }

public T GetComponent<T>() where T : Component
{
	return gameObject.GetComponent<T>();
}
}

public class MonoBehaviour : Component
{
static double now;
bool started;
Dictionary<IEnumerator, double> waiting = new Dictionary<IEnumerator, double>();

// Runs the coroutine at once up to its first yield.
public void StartCoroutine(IEnumerator routine)
{
	waiting.Remove(routine);
	if (routine.MoveNext()) {
		waiting[routine] = now + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
	}
}

internal void Call(string method, params object[] args)
{
	GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

// The objects of a loaded scene end, and an inactive one waits.
bool Live()
{
	return gameObject.activeSelf && GameObject.all.Contains(gameObject);
}

// The host's frame of dt seconds: Start once for each new live behaviour, then Update, then the coroutines whose time came.
public static void Frame(float dt)
{
	Time.deltaTime = dt;
	var behaviours = GameObject.all.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
	foreach (var b in behaviours) {
		if (!b.started && b.Live()) {
			b.started = true;
			b.Call("Start");
		}
	}
	foreach (var b in behaviours) {
		if (b.started && b.Live()) {
			b.Call("Update");
		}
	}
	now += dt;
	foreach (var b in behaviours) {
		foreach (var routine in b.waiting.Where(w => w.Value <= now).Select(w => w.Key).ToList()) {
			if (b.Live()) {
				b.StartCoroutine(routine);
			}
		}
	}
}
}

public class WaitForSeconds
{
internal float seconds;

public WaitForSeconds(float seconds)
{
	this.seconds = seconds;
}
}

public static class Time
{
public static float deltaTime;
}

public static class Input
{
public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
public static Dictionary<string, float> axes = new Dictionary<string, float>();

public static bool GetKey(KeyCode key)
{
	return keys.Contains(key);
}

public static float GetAxisRaw(string axisName)
{
	return axes.TryGetValue(axisName, out var value) ? value : 0;
}
}

public static class Application
{
public static event Action quitting;

public static void Quit()
{
	quitting?.Invoke();
}
}

public class TextMesh : Component
{
public string text;
}

public class Collider2D : Component
{
}

public class Rigidbody2D : Component
{
public Vector2 velocity;
}

public class Animator : Component
{
Dictionary<string, float> floats = new Dictionary<string, float>();

public void SetFloat(string name, float value)
{
	floats[name] = value;
}

public float GetFloat(string name)
{
	return floats.GetValueOrDefault(name);
}
}

// A blank placeholder: the game's sound files are missing art.
public class AudioClip
{
public string name;
}

public static class Resources
{
public static T Load<T>(string path) where T : AudioClip, new()
{
	// Never null here, unlike Unity, which gives null when no asset is at the path.
	return new T { name = path };
}
}

public class AudioSource : Component
{
public List<AudioClip> played = new List<AudioClip>();

public void PlayOneShot(AudioClip clip)
{
	played.Add(clip);
}
}
}
