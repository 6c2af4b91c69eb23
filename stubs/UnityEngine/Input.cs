// Stand-in for the Unity engine: input, time and screen.
namespace UnityEngine
{
	public static class Input
	{
		internal static GameObject clicked;
		internal static KeyCode? key;

		public static bool GetKeyDown(KeyCode key) => Input.key == key;

		/// <summary>
		/// True only for button 0 when an object was clicked; Unity reports a press anywhere on
		/// screen.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && clicked is not null;

		public static Vector3 mousePosition => new Vector3(Screen.width / 2f, Screen.height / 2f);

		internal static void Clear()
		{
			clicked = null;
			key = null;
		}
	}

	public static class Time
	{
		// One fixed frame step.
		public static float deltaTime => 1f / World.FramesPerSecond;
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
	}
}
