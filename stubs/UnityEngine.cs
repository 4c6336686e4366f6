// Stand-in for the Unity engine, its renderer, the store and the sign-in service: only what src/ calls.
// Player runs the scene's scripts frame by frame and prints what a user would see.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public static class Player {
		public static List<Component> scene = new List<Component>();
		public static Action<string> build;
		public static string level;
		public static Vector3? click;
		public static float time;
		static List<(IEnumerator routine, float at)> waits = new List<(IEnumerator, float)>();

		public static void Log(string text) => Console.WriteLine(time + "s: " + text);

		public static void Run(IEnumerator routine) {
			if (routine.MoveNext()) {
				// Every yielded value is cast to WaitForSeconds, so yielding null throws here,
				// unlike Unity, which waits one frame on null.
				waits.Add((routine, time + ((WaitForSeconds)routine.Current).seconds));
			}
		}

		static void Call(string message) {
			foreach (var c in scene.ToArray()) {
				c.GetType().GetMethod(message)?.Invoke(c, null);
			}
		}

		public static void Frame() {
			foreach (var w in waits.ToArray()) {
				if (w.at <= time) {
					waits.Remove(w);
					Run(w.routine);
				}
			}
			Call("Update");
			Call("OnGUI");
			while (level != null) {
				scene.Clear();
				Log("loaded " + level);
				build(level);
				level = null;
				Call("Start");
			}
			click = null;
			time += 0.5f;
		}
	}

	public class Object {
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Always builds a fresh Transform carrying only the original's name, unlike Unity,
			// which clones the whole object.
			var copy = new Transform { gameObject = new GameObject(((Component)original).gameObject.name), position = position, rotation = rotation };
			Player.scene.Add(copy);
			Player.Log("spawned " + copy.gameObject.name + " at " + position);
			return copy;
		}

		public static void Destroy(Object obj) {
			// Removes the component at once, unlike Unity, which destroys it after the current
			// update loop.
			Player.scene.Remove((Component)obj);
			Player.Log("destroyed " + obj.GetType().Name);
		}
	}

	public class GameObject : Object {
		public string name;
		public GameObject(string name) => this.name = name;
		public static GameObject Find(string name) => Player.scene.Find(c => c.gameObject.name == name)?.gameObject;
		public Component GetComponent(Type type) => Player.scene.Find(c => c.gameObject == this && type.IsInstanceOfType(c));
	}

	public class Component : Object {
		public GameObject gameObject;
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine(IEnumerator routine) => Player.Run(routine);
	}

	public record WaitForSeconds(float seconds);

	public record struct Vector3(float x, float y, float z) {
		public static Vector3 zero;
		public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public record struct Matrix4x4(Vector3 scale) {
		/// <summary>
		/// Keeps only the scale and ignores position and rotation, unlike Unity's full transform
		/// matrix.
		/// </summary>
		public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale) => new Matrix4x4(scale);
	}

	public record struct Rect(float x, float y, float width, float height);

	public class Texture2D {
		public int width, height;
	}

	public class GUIStyle {
	}

	public static class GUI {
		public static Matrix4x4 matrix;

		public static void DrawTexture(Rect position, Texture2D image) {
		}

		public static bool Button(Rect r, Texture2D image, GUIStyle style) {
			var s = matrix.scale;
			return Player.click is Vector3 c && c.x >= r.x * s.x && c.x < (r.x + r.width) * s.x && c.y >= r.y * s.y && c.y < (r.y + r.height) * s.y;
		}
	}

	public static class Screen {
		public static int width = 2560, height = 1600;
	}

	public static class Application {
		public static void LoadLevel(string name) => Player.level = name;
		public static void OpenURL(string url) => Player.Log("opened " + url);
	}

	public class LocalUser {
		public void Authenticate(Action<bool> callback) {
			Player.Log("sign in? (y/n)");
			callback(Console.ReadLine() == "y");
		}
	}

	public static class Social {
		public static LocalUser localUser = new LocalUser();
		public static void ShowLeaderboardUI() => Player.Log("showed leaderboard");
	}

	public static class PlayerPrefs {
		public static void SetInt(string key, int value) => File.WriteAllText(key + ".pref", value.ToString());
		public static int GetInt(string key) => File.Exists(key + ".pref") ? int.Parse(File.ReadAllText(key + ".pref")) : 0;
	}
}
