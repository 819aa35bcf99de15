// Stand-in for the Unity engine: UnityEngine.Object, GameObject and components. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		internal virtual bool IsGone
		{
			get { return destroyed; }
		}

		/// <summary>
		/// The object leaves the scene at once; its scripts' coroutines stop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			// Removal is immediate in this stub, unlike Unity, which destroys the object after the
			// current frame's update loop.
			GameObject gameObject = obj as GameObject;
			if (gameObject != null)
			{
				EngineLoop.Remove(gameObject);
			}
			obj.destroyed = true;
		}

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.IsGone;
			bool bNull = (object)b == null || b.IsGone;
			if (aNull || bNull)
			{
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public class Sprite : Object
	{
	}

	public sealed class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		bool active = true;

		/// <summary>
		/// Any string is accepted as a tag here, unlike Unity, which throws for a tag not defined
		/// in the project.
		/// </summary>
		public string tag = "Untagged";
		public int layer;
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			EngineLoop.Add(this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		internal bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		/// <summary>
		/// The active object of that name, or null: inactive objects are not found.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject gameObject in EngineLoop.Objects)
			{
				if (gameObject.name == name && gameObject.activeInHierarchy)
				{
					return gameObject;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			// Awake waits for the next EngineLoop.Step in this stub, unlike Unity, which calls it
			// inside AddComponent on an active object.
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component component in components)
			{
				T found = component as T;
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		public T[] GetComponents<T>() where T : class
		{
			List<T> found = new List<T>();
			foreach (Component component in components)
			{
				if (component is T)
				{
					found.Add(component as T);
				}
			}
			return found.ToArray();
		}

		/// <summary>
		/// Calls the named method, whatever its visibility, on every script of this object; the
		/// value is converted to the method's parameter type.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
			{
				MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method == null)
				{
					continue;
				}
				ParameterInfo[] parameters = method.GetParameters();
				object[] arguments = null;
				if (parameters.Length == 1)
				{
					Type type = parameters[0].ParameterType;
					arguments = new object[] { type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture) };
				}
				method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments, null);
				received = true;
			}
			if (!received)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		internal override bool IsGone
		{
			get { return destroyed || gameObject.destroyed; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Rigidbody2D rigidbody2D
		{
			get { return GetComponent<Rigidbody2D>(); }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public sealed class Transform : Component
	{
		Vector3 localPosition;
		Transform parentTransform;

		public Vector3 position
		{
			// Only the parent's position is added, unlike Unity, which also applies the parent's
			// rotation and scale.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// Setting the parent keeps the world position, so a child keeps its offset afterwards.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform = value;
				position = world;
			}
		}

		public void Translate(float x, float y, float z)
		{
			position = position + new Vector3(x, y, z);
		}

		public void Translate(Vector3 translation)
		{
			position = position + translation;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			EngineLoop.StartCoroutine(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeFieldAttribute : Attribute
	{
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
