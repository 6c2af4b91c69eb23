// Stand-in for the Unity engine: engine components (renderers, colliders, sound, animation, camera).
using System;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled { get => on; set => Enable(value); }
		public int sortingOrder { get; set; }
	}

	public class SpriteRenderer : Renderer
	{
		Color current = Color.white;

		public Color color
		{
			get => current;
			set { World.ShowAlpha(Label, current.a, value.a); current = value; }
		}
	}

	public class Collider : Component
	{
		public bool enabled { get => on; set => Enable(value); }

		// No geometry: the ray hits the enabled colliders of the object the player clicked this frame.
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			// hitInfo stays empty and the ray and maxDistance are ignored, unlike Unity, which
			// tests geometry and fills in the hit details.
			hitInfo = default;
			return on && !destroyed && ReferenceEquals(Input.clicked, go);
		}
	}

	public class BoxCollider : Collider { }

	public class CapsuleCollider : Collider { }

	public class SphereCollider : Collider { }

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D { }

	public class PolygonCollider2D : Collider2D { }

	public class AudioSource : Behaviour
	{
		public float volume { get; set; } = 1;
		public float panStereo { get; set; }

		public void Play() => World.Show($"{Label}: play");
		public void Pause() => World.Show($"{Label}: pause");
		public void Stop() => World.Show($"{Label}: stop");
	}

	public class Animation : Behaviour
	{
		public bool Play()
		{
			World.Show($"{Label}: play");
			return true;
		}

		public bool Play(string animation)
		{
			World.Show($"{Label}: play {animation}");
			return true;
		}

		public void Stop() => World.Show($"{Label}: stop");
	}

	public class Animator : Behaviour
	{
		public float speed { get; set; } = 1;

		public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity) => World.Show($"{Label}: play");
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// Never null here: without a MainCamera-tagged object a placeholder is made and given a
		/// Camera, where Unity returns null.
		/// </summary>
		public static Camera main => GameObject.FindWithTag("MainCamera").GetComponent<Camera>();

		public Ray ScreenPointToRay(Vector3 position) => new Ray();
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) { }
	}
}
