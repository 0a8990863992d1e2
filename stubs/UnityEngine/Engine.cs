// Stand-in for the Unity engine, which these machines lack: the scene, its frame loop and the hooks the host calls
// (run a frame, feed input, read the screen, build a level), with time, input, GUI, levels and PlayerPrefs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static List<string> screen = new List<string>();
		public static Action<string> build;
		public static bool quit;
		internal static string level;
		internal static double time;
		internal static List<(GameObject target, double due)> destroys = new List<(GameObject, double)>();
		static List<Routine> routines = new List<Routine>();
		static GameObject pointed;
		static int frame;

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double until;
			public int frame;
		}

		public static void Load(string name)
		{
			objects.Clear();
			routines.Clear();
			destroys.Clear();
			Physics.touching.Clear();
			screen = new List<string>();
			pointed = null;
			build(name);
		}

		public static void Frame()
		{
			// Each frame is a fixed 0.02 seconds scaled by timeScale, unlike Unity, where
			// deltaTime follows real frame time.
			Time.deltaTime = 0.02f * Time.timeScale;
			time += Time.deltaTime;
			frame++;
			// Start runs here even for disabled behaviours, unlike Unity, which waits until a
			// script is enabled.
			foreach(var behaviour in All<MonoBehaviour>().Where(behaviour => !behaviour.started))
			{
				behaviour.started = true;
				Call(behaviour, "Main");
				Call(behaviour, "Start");
			}
			Physics.Step();
			foreach(var behaviour in All<MonoBehaviour>())
				if(behaviour.enabled && behaviour.gameObject.active)
					Call(behaviour, "Update");
			foreach(var routine in routines.Where(r => r.frame < frame && time >= r.until - 1e-6).ToList())
			{
				routines.Remove(routine);
				if(objects.Contains(routine.owner.gameObject))
					Resume(routine);
			}
			foreach(var animation in All<Animation>())
				animation.Advance();
			var over = Input.over == null ? null : GameObject.Find(Input.over);
			if(over != pointed)
			{
				pointed?.SendMessage("OnMouseExit");
				over?.SendMessage("OnMouseEnter");
				pointed = over;
			}
			if(over != null && Input.GetMouseButtonDown(0))
				over.SendMessage("OnMouseDown");
			screen = new List<string>();
			foreach(var behaviour in All<MonoBehaviour>())
				if(behaviour.enabled)
					Call(behaviour, "OnGUI");
			foreach(var text in All<GUIText>())
				screen.Add(text.text + " " + text.color);
			foreach(var destroy in destroys.Where(d => d.due <= time + 1e-6).ToList())
			{
				destroys.Remove(destroy);
				destroy.target.transform.Attach(null);
				Remove(destroy.target);
			}
			Input.last = Input.held;
			if(level != null)
			{
				var name = level;
				level = null;
				Load(name);
			}
		}

		static void Remove(GameObject target)
		{
			objects.Remove(target);
			foreach(var child in target.transform.children)
				Remove(child.gameObject);
		}

		internal static List<T> All<T>() => objects.Where(o => o.active).SelectMany(o => o.components.OfType<T>()).ToList();

		internal static void Call(MonoBehaviour behaviour, string methodName, object value = null)
		{
			var method = behaviour.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if(method == null)
				return;
			var result = method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
			if(result is IEnumerator routine)
				behaviour.StartCoroutine(routine);
		}

		internal static void Resume(Routine routine)
		{
			if(!routine.steps.MoveNext())
				return;
			routine.until = time + ((routine.steps.Current as WaitForSeconds)?.seconds ?? 0);
			routine.frame = frame;
			routines.Add(routine);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) {}
	}

	public static class Time
	{
		public static float deltaTime, timeScale = 1, fixedDeltaTime = 0.02f;
	}

	public static class Screen
	{
		public static int width = 800, height = 600;
		public static bool showCursor = true, lockCursor;
	}

	public enum KeyCode { E, I, Escape, LeftShift }

	public static class Input
	{
		public static HashSet<string> held = new HashSet<string>();
		internal static HashSet<string> last = new HashSet<string>();
		public static float mouseX, mouseY;
		public static string over, clicked;

		public static bool GetKey(string name) => held.Contains(name);
		public static bool GetKeyDown(string name) => held.Contains(name) && !last.Contains(name);
		public static bool GetKeyUp(string name) => !held.Contains(name) && last.Contains(name);
		public static bool GetKey(KeyCode key) => GetKey(key.ToString().ToLower());
		public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLower());
		public static bool GetMouseButtonDown(int button) => GetKeyDown("mouse" + button);

		/// <summary>
		/// Any axis name not listed reads as mouseY here, whereas Unity throws for an axis that is
		/// not set up.
		/// </summary>
		public static float GetAxisRaw(string axisName) => axisName switch
		{
			"Horizontal" => Axis("d", "a"),
			"Vertical" => Axis("w", "s"),
			"Mouse X" => mouseX,
			_ => mouseY
		};

		static float Axis(string positive, string negative) => (GetKey(positive) ? 1 : 0) - (GetKey(negative) ? 1 : 0);
	}

	public class GUISkin {}

	public class GUIText : Component
	{
		public string text;
		public Color color = Color.white;
	}

	public static class GUI
	{
		public static GUISkin skin;
		/// <summary>
		/// GUI calls ignore the Rect here, where Unity draws at it; they only add their text to the
		/// screen list.
		/// </summary>
		public static void Box(Rect position, string text) => Engine.screen.Add(text);
		public static void Label(Rect position, string text) => Engine.screen.Add(text);

		public static bool Button(Rect position, string text)
		{
			Engine.screen.Add("[" + text + "]");
			return Input.clicked == text;
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name) => Engine.level = name;
		public static void Quit() => Engine.quit = true;
	}

	public static class PlayerPrefs
	{
		public const string path = "PlayerPrefs.txt";

		/// <summary>
		/// Prefs live here in a text file of key=value lines, not in Unity's platform store.
		/// </summary>
		static Dictionary<string, string> Read() => File.Exists(path)
			? File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => pair[1])
			: new Dictionary<string, string>();

		static void Write(string key, object value)
		{
			var prefs = Read();
			prefs[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
			File.WriteAllLines(path, prefs.Select(pair => pair.Key + "=" + pair.Value));
		}

		public static void SetInt(string key, int value) => Write(key, value);
		public static void SetFloat(string key, float value) => Write(key, value);
		public static int GetInt(string key) => int.Parse(Read().GetValueOrDefault(key, "0"));
		public static float GetFloat(string key) => float.Parse(Read().GetValueOrDefault(key, "0"), CultureInfo.InvariantCulture);
	}
}
