// Stand-in for the Unity engine: plain value types, enums and yield instructions.
using System.Collections;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) { }
	}

	/// <summary>
	/// Holds no fields, unlike Unity's x, y, z and w, so a rotation carries nothing.
	/// </summary>
	public struct Quaternion { }

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color black => new Color(0, 0, 0, 1);
		public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1);
		public static Color white => new Color(1, 1, 1, 1);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Ray { }

	public struct RaycastHit { }

	public enum KeyCode { Escape = 27, L = 108, Q = 113, R = 114 }

	public enum SendMessageOptions { DontRequireReceiver = 1 }

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// A running coroutine: its routine, what it waits for, and since when.
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string name;
		internal IEnumerator routine;
		internal bool done;
		internal object wait;
		internal int waitFrame;
		internal double waitStart;

		internal Coroutine() { }

		internal bool Ready()
		{
			if (World.FrameCount <= waitFrame) return false;
			// This is counted on the fixed frame clock rather than Unity's real time: at 30 frames
			// a second, WaitForSeconds(1) yielded during frame 10 is ready in frame 40.
			if (wait is WaitForSeconds w) return World.Clock + 1e-6 >= waitStart + w.seconds;
			if (wait is Coroutine other) return other.done || other.owner.destroyed;
			return true;
		}
	}
}
