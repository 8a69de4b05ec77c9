// Stand-in for Unity's scene components (Camera, Collider, Rigidbody, Renderer, TextMesh,
// AudioSource), Physics.Raycast against collider boxes with no physics engine, and Input.
// Input.Tap is the host's hook for a tap: one touch and mouse button 0 down for one frame.
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float orthographicSize = 5;

		public static Camera main
		{
			get { return Engine.Live().Where(go => go.tag == "MainCamera").Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c); }
		}

		public float aspect
		{
			get { return (float)Screen.width / Screen.height; }
		}

		// For an orthographic camera looking along +z.
		public Ray ScreenPointToRay(Vector3 position)
		{
			float height = orthographicSize * 2;
			Vector3 offset = new Vector3((position.x / Screen.width - 0.5f) * height * aspect, (position.y / Screen.height - 0.5f) * height, 0);
			return new Ray(transform.position + offset, Vector3.forward);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// The nearest active collider whose box, position plus or minus half its localScale in x and
		// y, holds the ray.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit
			{
				collider = Object.FindObjectsOfType<Collider>().Where(c =>
				{
					Vector3 p = c.transform.position, s = c.transform.localScale;
					return p.z >= ray.origin.z && System.Math.Abs(p.x - ray.origin.x) <= s.x / 2 && System.Math.Abs(p.y - ray.origin.y) <= s.y / 2;
				}).OrderBy(c => c.transform.position.z).FirstOrDefault()
			};
			return hit.collider;
		}
	}

	public class Collider : Component
	{
	}

	public class Rigidbody : Component
	{
		public void MovePosition(Vector3 position)
		{
			transform.position = position;
		}
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		Material mMaterial;

		public Material material
		{
			get { return mMaterial ?? (mMaterial = new Material()); }
		}
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class AudioClip : Object
	{
	}

	// Plays no sound.
	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		internal static bool tapped;
		static Vector2 point;

		public static int touchCount
		{
			get { return tapped ? 1 : 0; }
		}

		public static Touch GetTouch(int index)
		{
			return new Touch { position = point };
		}

		public static bool GetMouseButtonDown(int button)
		{
			return tapped && button == 0;
		}

		public static void Tap(Vector2 screenPoint)
		{
			point = screenPoint;
			tapped = true;
		}
	}
}
