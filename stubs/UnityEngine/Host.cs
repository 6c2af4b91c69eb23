// Stand-in for the Unity engine: what the Unity player does around the game (places the scenes' scripts,
// runs frames, passes the player's clicks, keys and button presses). Not an engine API: used by the
// Player and the tests.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		public static bool Echo = true;
		public static readonly List<string> Log = new List<string>();

		public static List<string> Drawn => GUI.lastDrawn;

		public static void Reset()
		{
			World.Reset();
			Log.Clear();
		}

		public static void ClearPrefs() => PlayerPrefs.Clear();

		public static void ReloadPrefs() => PlayerPrefs.Forget();

		public static void SetScene(string nameOrIndex)
		{
			int index = World.SceneIndex(nameOrIndex);
			if (index < 0)
			{
				World.Show($"unknown scene: {nameOrIndex}");
				return;
			}
			World.ActiveScene = index;
			World.Show(World.SceneLine(index));
		}

		public static GameObject Place(string objectName, string tag, params Type[] scripts) => World.Place(objectName, tag, scripts);

		// A prefab the game's scripts clone: the project's asset, out of every scene.
		public static GameObject Prefab(string objectName, string tag, params Type[] scripts) => World.Place(objectName, tag, scripts, true);

		public static void Frame() => World.Frame(null);

		public static void Wait(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Ceiling(seconds * World.FramesPerSecond - 1e-3));
			for (int i = 0; i < frames; i++) Frame();
		}

		public static void Click(string objectName)
		{
			GameObject go = GameObject.Find(objectName);
			Input.clicked = go;
			// OnMouseDown needs a collider that is hit: none on the object stands for the scene's own, all disabled means none.
			var colliders = go.components.Where(c => c is Collider || c is Collider2D).ToList();
			bool hit = colliders.Count == 0 || colliders.Any(c => c is Collider k ? k.enabled : ((Collider2D)c).enabled);
			World.Frame(() => { if (hit) World.Send(go, "OnMouseDown", null, false, SendMessageOptions.DontRequireReceiver, false); });
		}

		public static void Key(KeyCode key)
		{
			Input.key = key;
			Frame();
		}

		public static void Gui(string captionOrTexture)
		{
			GUI.press = captionOrTexture;
			GUI.pressTaken = false;
			Frame();
			if (!GUI.pressTaken) World.Show($"no GUI button \"{captionOrTexture}\"");
		}

		public static void Ui(string objectName)
		{
			UI.Button button = GameObject.Find(objectName).GetComponent<UI.Button>();
			World.Frame(() =>
			{
				// A disabled button takes no press.
				if (!button.enabled) World.Show($"{button.Label}: disabled");
				else if (button.onClick.calls.Count == 0) World.Show($"{button.Label}: no listener");
				else button.onClick.Invoke();
			});
		}

		public static void Call(string objectName, string method, string arg)
		{
			GameObject go = GameObject.Find(objectName);
			World.Frame(() => go.SendMessage(method, arg, arg != null, 0));
		}
	}
}
