// Stand-in for the Unity engine: the immediate-mode GUI. It records what is drawn each frame and
// answers the host's button press.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		internal static string press;
		internal static bool pressTaken;
		internal static List<string> drawn = new List<string>(), lastDrawn = new List<string>();
		static HashSet<string> shown = new HashSet<string>(), shownBefore = new HashSet<string>();
		static readonly List<(Rect rect, string name)> textures = new List<(Rect, string)>();
		static readonly Dictionary<string, float> alphas = new Dictionary<string, float>();

		public static Color color { get; set; } = Color.white;
		public static int depth { get; set; }
		public static GUISkin skin { get; set; } = new GUISkin();

		public static void Label(Rect position, string text) => Record("label", text, true);

		public static void Box(Rect position, string text) => Record("box", text, true);

		public static void DrawTexture(Rect position, Texture image)
		{
			if (image is null) return;
			textures.Add((position, image.name));
			if (!string.IsNullOrEmpty(image.name) && color.a > 0) drawn.Add(image.name); // what is drawn fully clear is not seen
			// A texture drawn again in the same place with GUI.color faded to 0 or 1 (a screen fade) is shown.
			string label = string.IsNullOrEmpty(image.name) ? $"GUI texture (blank {position.width}x{position.height})" : $"GUI texture \"{image.name}\"";
			string place = $"{label} {position.x},{position.y},{position.width},{position.height} #{System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(image)}";
			if (alphas.TryGetValue(place, out float before)) World.ShowAlpha(label, before, color.a);
			alphas[place] = color.a;
		}

		public static bool Button(Rect position, string text) => Button(position, text, null);

		// A button with no caption is named by the texture last drawn on the same rect this frame.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			string name = text;
			if (string.IsNullOrEmpty(name))
				name = textures.FindLast(t => t.rect.Equals(position)).name;
			Record("button", name, !string.IsNullOrEmpty(text));
			if (press == null || pressTaken || name == null) return false;
			if (name != press && name.Substring(name.LastIndexOf('/') + 1) != press) return false;
			pressTaken = true;
			return true;
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar) => scrollPosition;

		public static void EndScrollView() { }

		static void Record(string kind, string text, bool isText)
		{
			if (string.IsNullOrEmpty(text)) return;
			if (isText) drawn.Add(text);
			string line = $"GUI {kind}: {World.OneLine(text)}";
			if (shown.Add(line) && !shownBefore.Contains(line)) World.Show(line);
		}

		internal static void BeginFrame()
		{
			drawn = new List<string>();
			shown = new HashSet<string>();
			textures.Clear();
		}

		internal static void EndFrame()
		{
			lastDrawn = drawn;
			shownBefore = shown;
		}

		internal static void Reset()
		{
			BeginFrame();
			EndFrame();
			alphas.Clear();
			press = null;
			pressTaken = false;
			color = Color.white;
			depth = 0;
			skin = new GUISkin();
		}
	}
}
