// Stand-in for the Unity engine: time, input, scene loading, screen, PlayerPrefs and math types.
// Not Unity's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		// Scaled seconds since the first frame; WaitForSeconds resumes against it.
		internal static double now;

		public static float deltaTime { get; internal set; }

		public static float timeScale = 1f;
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}
	}

	public static class Application
	{
		internal static string pendingLevel;

		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// At the end of the frame every object of the scene is destroyed and the named scene is
		/// loaded.
		/// </summary>
		public static void LoadLevel(string name)
		{
			pendingLevel = name;
		}
	}

	public enum ScreenOrientation
	{
		LandscapeLeft = 3,
		LandscapeRight = 4
	}

	public static class Screen
	{
		/// <summary>
		/// Setting the orientation here only stores the value, while Unity also turns the screen to
		/// it.
		/// </summary>
		public static ScreenOrientation orientation { get; set; }
	}

	/// <summary>
	/// Kept in PlayerPrefs.txt in the working directory, read at first use and written at each
	/// change, so the values last between runs.
	/// </summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static SortedDictionary<string, string> values;

		/// <summary>
		/// Every key and its value, for the host to show.
		/// </summary>
		public static IDictionary<string, string> All
		{
			get { return Values; }
		}

		static SortedDictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new SortedDictionary<string, string>(StringComparer.Ordinal);
					if (File.Exists(FileName))
					{
						foreach (string line in File.ReadAllLines(FileName))
						{
							string[] pair = line.Split('\t');
							values[pair[0]] = pair[1];
						}
					}
				}
				return values;
			}
		}

		static void Set(string key, string value)
		{
			Values[key] = value;
			Save();
		}

		static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in Values)
			{
				lines.Add(pair.Key + "\t" + pair.Value);
			}
			File.WriteAllLines(FileName, lines);
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, value.ToString("R", CultureInfo.InvariantCulture));
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}

		public static int GetInt(string key)
		{
			int value;
			string text;
			// Values of every type share one text store here, so SetFloat(key, 3f) saves "3" and
			// GetInt(key) then returns 3, whereas Unity keeps each value's type and gives 0 for a
			// key that holds a float.
			return Values.TryGetValue(key, out text) && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
		}

		public static float GetFloat(string key)
		{
			float value;
			string text;
			return Values.TryGetValue(key, out text) && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0f;
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 down
		{
			get { return new Vector3(0f, -1f, 0f); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}
	}

	public struct Bounds
	{
		/// <summary>
		/// Only size is kept, unlike Unity's Bounds, which also has center, extents, min and max.
		/// </summary>
		public Vector3 size;
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator int(LayerMask mask)
		{
			return mask.value;
		}

		public static implicit operator LayerMask(int value)
		{
			LayerMask mask = new LayerMask();
			mask.value = value;
			return mask;
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}
	}
}
