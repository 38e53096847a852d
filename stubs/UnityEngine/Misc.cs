// Stand-in for the engine's small services: Animator, Camera, Screen, Input, KeyCode, Time,
// Application, PlayerPrefs, WaitForSeconds and HideInInspector. The host sets what they report.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public class Animator : Behaviour {

		/// <summary>The last state played, for the host to read.</summary>
		public string state;

		public void Play (string stateName) {
			state = stateName;
		}
	}

	public class Camera : Behaviour {

		public float orthographicSize = 5;

		public static Camera main {
			get { return Host.Live ().Where (go => go.tag == "MainCamera").Select (go => go.GetComponent<Camera> ()).FirstOrDefault (); }
		}

		public Vector3 ScreenToWorldPoint (Vector3 p) {
			float halfWidth = orthographicSize * Screen.width / Screen.height;
			Vector3 c = transform.position;
			return new Vector3 (c.x + (p.x / Screen.width * 2 - 1) * halfWidth, c.y + (p.y / Screen.height * 2 - 1) * orthographicSize, c.z + p.z);
		}
	}

	public static class Screen {

		public static int width = 1080, height = 1920;
	}

	public enum KeyCode {
		Escape
	}

	public static class Input {

		internal static bool held;
		internal static HashSet<string> keys = new HashSet<string> ();

		public static Vector3 mousePosition;

		public static bool GetMouseButton (int button) {
			return button == 0 && held;
		}

		public static bool GetKey (KeyCode key) {
			return GetKey (key.ToString ().ToLowerInvariant ());
		}

		public static bool GetKey (string name) {
			return keys.Contains (name);
		}
	}

	public static class Time {

		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Application {

		internal static bool quit;

		public static void Quit () {
			quit = true;
		}
	}

	/// <summary>Ints by key, 0 when missing; written to the host's file, if it names one, on each SetInt.</summary>
	public static class PlayerPrefs {

		internal static Dictionary<string, int> values = new Dictionary<string, int> ();
		internal static string file;

		public static int GetInt (string key) {
			values.TryGetValue (key, out int value);
			return value;
		}

		public static void SetInt (string key, int value) {
			values [key] = value;
			if (file != null) {
				File.WriteAllLines (file, values.Select (kv => kv.Key + "=" + kv.Value));
			}
		}
	}

	public class WaitForSeconds {

		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class HideInInspector : Attribute {
	}
}
