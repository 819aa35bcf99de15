// Stand-in for the Unity engine's components: 2D physics, rendering, camera, animator and audio.
// Nothing is drawn or heard; each keeps the state that the scripts set and read. Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public Bounds bounds;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	/// <summary>
	/// An orthographic camera.
	/// </summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public float aspect = 16f / 9f;

		/// <summary>
		/// The active camera tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject gameObject in EngineLoop.Objects)
				{
					if (gameObject.tag == "MainCamera" && gameObject.activeInHierarchy && gameObject.GetComponent<Camera>() != null)
					{
						return gameObject.GetComponent<Camera>();
					}
				}
				return null;
			}
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			Vector3 center = transform.position;
			return new Vector3(center.x + (position.x * 2f - 1f) * orthographicSize * aspect, center.y + (position.y * 2f - 1f) * orthographicSize, center.z + position.z);
		}
	}

	/// <summary>
	/// Keeps its parameters and the state last played; it animates nothing.
	/// </summary>
	public class Animator : Behaviour
	{
		public readonly Dictionary<string, int> integers = new Dictionary<string, int>();
		public readonly List<string> triggers = new List<string>();
		public string state;

		public void SetInteger(string name, int value)
		{
			integers[name] = value;
		}

		public void SetTrigger(string name)
		{
			triggers.Add(name);
		}

		public void Play(string stateName)
		{
			state = stateName;
		}
	}

	/// <summary>
	/// Keeps whether it is playing; it makes no sound.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
		public float gravityScale = 1f;

		/// <summary>
		/// A force over one physics step on a body of mass 1.
		/// </summary>
		public void AddForce(Vector2 force)
		{
			velocity.x += force.x * EngineLoop.FixedDeltaTime;
			velocity.y += force.y * EngineLoop.FixedDeltaTime;
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;

		internal virtual Vector2 Size
		{
			get { return new Vector2(); }
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);

		internal override Vector2 Size
		{
			get { return size; }
		}
	}

	public class PolygonCollider2D : Collider2D
	{
	}

	public static class Physics2D
	{
		const float Gravity = 9.81f;

		/// <summary>
		/// The enabled colliders of active objects, on a layer in the mask, that overlap the circle.
		/// </summary>
		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask)
		{
			List<Collider2D> found = new List<Collider2D>();
			foreach (Collider2D collider in Colliders())
			{
				if ((layerMask & (1 << collider.gameObject.layer)) == 0)
				{
					continue;
				}
				Vector3 center = collider.transform.position;
				Vector2 size = collider.Size;
				float dx = System.Math.Max(System.Math.Abs(point.x - center.x) - size.x / 2f, 0f);
				float dy = System.Math.Max(System.Math.Abs(point.y - center.y) - size.y / 2f, 0f);
				if (dx * dx + dy * dy <= radius * radius)
				{
					found.Add(collider);
				}
			}
			return found.ToArray();
		}

		static List<Collider2D> Colliders()
		{
			List<Collider2D> colliders = new List<Collider2D>();
			foreach (GameObject gameObject in EngineLoop.Objects)
			{
				if (gameObject.activeInHierarchy)
				{
					foreach (Collider2D collider in gameObject.GetComponents<Collider2D>())
					{
						if (collider.enabled)
						{
							colliders.Add(collider);
						}
					}
				}
			}
			return colliders;
		}

		// One physics step: gravity on dynamic bodies, velocity moves every body, and a body
		// falling onto a solid box stops on its top.
		internal static void Step()
		{
			float dt = EngineLoop.FixedDeltaTime;
			List<Collider2D> colliders = Colliders();
			foreach (GameObject gameObject in EngineLoop.Objects)
			{
				Rigidbody2D body = gameObject.GetComponent<Rigidbody2D>();
				if (body == null || !gameObject.activeInHierarchy)
				{
					continue;
				}
				if (!body.isKinematic)
				{
					body.velocity.y -= Gravity * body.gravityScale * dt;
				}
				Vector3 from = gameObject.transform.position;
				Vector3 to = from + new Vector3(body.velocity.x * dt, body.velocity.y * dt, 0f);
				BoxCollider2D box = gameObject.GetComponent<BoxCollider2D>();
				if (box != null && body.velocity.y < 0f)
				{
					float half = box.size.y / 2f;
					foreach (Collider2D solid in colliders)
					{
						BoxCollider2D ground = solid as BoxCollider2D;
						if (ground == null || ground.isTrigger || ground.gameObject == gameObject)
						{
							continue;
						}
						Vector3 center = ground.transform.position;
						float top = center.y + ground.size.y / 2f;
						bool above = System.Math.Abs(to.x - center.x) < (ground.size.x + box.size.x) / 2f;
						if (above && from.y - half >= top - 0.0001f && to.y - half < top)
						{
							to.y = top + half;
							body.velocity.y = 0f;
						}
					}
				}
				gameObject.transform.position = to;
			}
		}
	}
}
