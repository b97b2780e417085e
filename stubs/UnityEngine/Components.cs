// A stand-in for the Unity engine, not a rebuild of it: the components and assets that the scripts
// in src/ call. Nothing is rendered, no physics runs and no sound is heard: textures, clips and
// materials are blank placeholders.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;
		Quaternion normalized = new Quaternion(0, 0, 0, 1);

		public Quaternion rotation
		{
			get { return normalized; }
			set { normalized = Quaternion.From(System.Numerics.Quaternion.Normalize(value.Sys)); }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		// Turns about the local axes.
		public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers); }

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		// Turns +Z toward the point, with no roll.
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			float pitch = -MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)), yaw = MathF.Atan2(d.x, d.z);
			eulerAngles = new Vector3(pitch, yaw, 0) * (180 / MathF.PI);
		}

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = { new Material() };
		public Material material { get { return materials[0]; } }
		public bool isVisible { get { return enabled && gameObject.active; } }
	}

	public class ParticleRenderer : Renderer { }

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); }
		}

		public static Camera mainCamera { get { return main; } }

		// A 60-degree vertical field of view; the point is in pixels from the bottom left, z units
		// ahead.
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float half = Screen.height / 2f, scale = MathF.Tan(MathF.PI / 6) * p.z / half;
			Vector3 local = new Vector3((p.x - Screen.width / 2f) * scale, (p.y - half) * scale, p.z);
			return transform.position + transform.rotation * local;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	// Moves over a flat floor at y = 0.
	public class CharacterController : Collider
	{
		public bool isGrounded;
		public Vector3 velocity;

		public void Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			isGrounded = p.y <= 0;
			if (isGrounded) p.y = 0;
			velocity = (p - transform.position) * (1 / Time.deltaTime);
			transform.position = p;
		}
	}

	public class ControllerColliderHit
	{
		public GameObject gameObject;

		public ControllerColliderHit(GameObject gameObject) { this.gameObject = gameObject; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public static readonly List<AudioClip> ClipsPlayedAtPoint = new List<AudioClip>();

		public bool isPlaying;
		public float time;

		public void Play() { isPlaying = true; }

		public void Stop()
		{
			isPlaying = false;
			time = 0;
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { ClipsPlayedAtPoint.Add(clip); }
	}

	public class Texture2D : Object
	{
		public int width, height;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}
}
