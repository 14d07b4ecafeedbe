// Stand-in for the Unity engine (not Unity itself): the values, camera, UI, settings and scene loading
// that Ride01's scripts use, written from what they call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float k) => new Vector3(a.x * k, a.y * k, a.z * k);

		// A critically damped spring toward target over this frame's time: x(t) = (x0 + (v0 + w x0) t) e^(-w t)
		public static Vector3 SmoothDamp (Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime) {
			float w = 2 / smoothTime, t = Time.deltaTime, e = (float)Math.Exp(-w * t);
			Vector3 k = currentVelocity + (current - target) * w;
			currentVelocity = (currentVelocity - k * (w * t)) * e;
			return target + (current - target + k * t) * e;
		}
	}

	// Sixty frames a second, scaled by timeScale: nothing moves while time is stopped
	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime => timeScale / 60;
	}

	// An orthographic camera around its own position
	public class Camera : Behaviour {
		public float orthographicSize = 5;
		public float aspect = 16f / 9;

		public Vector3 WorldToViewportPoint (Vector3 position) {
			Vector3 d = position - transform.position;
			return new Vector3(d.x / (2 * orthographicSize * aspect) + 0.5f, d.y / (2 * orthographicSize) + 0.5f, d.z);
		}

		public Vector3 ViewportToWorldPoint (Vector3 position) {
			return transform.position + new Vector3((position.x - 0.5f) * 2 * orthographicSize * aspect, (position.y - 0.5f) * 2 * orthographicSize, position.z);
		}
	}

	public class Canvas : Behaviour {
	}

	// Keeps its values in a file, so that a later start reads what an earlier one saved
	public static class PlayerPrefs {
		public static string file = "PlayerPrefs.txt";

		public static int GetInt (string key) {
			return Read().TryGetValue(key, out string value) ? int.Parse(value) : 0;
		}

		public static void SetInt (string key, int value) {
			Dictionary<string, string> values = Read();
			values[key] = value.ToString();
			File.WriteAllLines(file, values.Select(v => v.Key + "=" + v.Value));
		}

		static Dictionary<string, string> Read () {
			if (!File.Exists(file))
				return new Dictionary<string, string>();
			return File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(v => v[0], v => v[1]);
		}
	}

	// Quit tells the host to end
	public static class Application {
		public static event Action quitting;

		public static void Quit () {
			quitting?.Invoke();
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}
}

namespace UnityEngine.EventSystems {
	public class PointerEventData {
	}

	public interface IPointerDownHandler {
		void OnPointerDown (PointerEventData eventData);
	}
}

namespace UnityEngine.SceneManagement {
	// The host registers the code that builds each scene under its name
	public static class SceneManager {
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		public static void LoadScene (string sceneName) {
			Engine.Unload();
			scenes[sceneName]();
		}
	}
}
