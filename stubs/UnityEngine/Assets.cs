// Stand-in for the Unity engine: assets (sprites, textures, skins, styles) and Resources.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class ScriptableObject : Object { }

	public class Sprite : Object
	{
		internal Sprite() { }
	}

	public class Texture : Object
	{
		internal Texture() { }
	}

	public class Texture2D : Texture
	{
		internal Texture2D() { }

		public Texture2D(int width, int height) { }

		public void SetPixel(int x, int y, Color color) { }

		public void Apply() { }
	}

	public class GUISkin : ScriptableObject
	{
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

		public GUIStyle GetStyle(string styleName)
		{
			if (!styles.TryGetValue(styleName, out GUIStyle style)) styles[styleName] = style = new GUIStyle();
			return style;
		}
	}

	public class GUIStyle
	{
		internal GUIStyle() { }

		public int fontSize { get; set; }

		public static GUIStyle none => new GUIStyle();
	}

	public static class Resources
	{
		// No art ships with the scripts: every load gives a blank asset named by its path.
		public static T Load<T>(string path) where T : Object
		{
			var asset = (T)Activator.CreateInstance(typeof(T), true);
			asset.name = path;
			return asset;
		}
	}
}
