// Stand-in for the Unity engine: what the scripts and the start use; it logs what it would show or play.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject (string name)
	{
		public string name = name;
		public bool activeSelf = true;
		List<Component> components = new ();

		public void SetActive (bool value)
		{
			activeSelf = value;
			Debug.Log (name + (value ? " shown" : " hidden"));
		}

		public T GetComponent<T> () where T : Component
		{
			return (T) components.Find (c => c is T);
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
		bool started;
		List<(float time, IEnumerator routine)> waiting = new ();

		object Call (string method)
		{
			return GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke (this, null);
		}

		public void Invoke (string method, float time)
		{
			Resume (Later (method, time));
		}

		IEnumerator Later (string method, float time)
		{
			yield return new WaitForSeconds (time);
			Call (method);
		}

		public void StartCoroutine (string method)
		{
			Resume ((IEnumerator) Call (method));
		}

		void Resume (IEnumerator routine)
		{
			// Only WaitForSeconds yields are handled here, resuming once Time.time reaches the end
			// of the wait; Unity also accepts null and other yield instructions.
			if (routine.MoveNext ())
				waiting.Add ((Time.time + ((WaitForSeconds) routine.Current).seconds, routine));
		}

		public void Step ()
		{
			if (!gameObject.activeSelf)
				return;
			if (!started)
			{
				started = true;
				Call ("Start");
			}
			Call ("Update");
			foreach (var wait in waiting.FindAll (w => w.time <= Time.time))
			{
				waiting.Remove (wait);
				Resume (wait.routine);
			}
		}
	}

	public class WaitForSeconds (float seconds)
	{
		public float seconds = seconds;
	}

	public class AudioClip
	{
		public string name;
	}

	public class Sprite
	{
		public string name;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public void Play ()
		{
			Debug.Log ("Sound " + clip.name);
		}
	}

	public struct Vector3 (float x, float y, float z)
	{
		public float x = x, y = y, z = z;

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return a + new Vector3 (-b.x, -b.y, -b.z);
		}
	}

	public class RectTransform : Component
	{
		public Vector3 localPosition
		{
			get;
			set
			{
				field = value;
				Debug.Log (gameObject.name + " at y " + value.y);
			}
		}
	}

	public static class Time
	{
		/// <summary>
		/// Unity's Time.time is read-only and advanced by the engine; here it is a plain field that
		/// the caller moves forward.
		/// </summary>
		public static float time, timeScale = 1;
	}

	public static class PlayerPrefs
	{
		public static int GetInt (string key, int defaultValue)
		{
			// Reads an environment variable rather than Unity's saved preferences; a missing or
			// non-numeric value gives the default.
			return int.TryParse (Environment.GetEnvironmentVariable (key), out int value) ? value : defaultValue;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine ($"{Time.time:0.00}s {message}");
		}
	}

	public static class Application
	{
		public static void OpenURL (string url)
		{
			Debug.Log ("Open " + url);
		}

		public static void LoadLevel (int index)
		{
			Debug.Log ("Load scene " + index);
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite
		{
			set { Debug.Log (gameObject.name + " shows " + value.name); }
		}
	}

	public class Button : Component
	{
		public bool interactable
		{
			set { Debug.Log (gameObject.name + " interactable " + value); }
		}
	}
}
