// The start: the Unity player's part. It places the scenes' scripts, runs frames and passes the
// player's input to the engine stand-in, which prints what the player sees and hears.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

static class Program
{
	static readonly string[] StepNames = { "click", "gui", "ui", "call", "key", "wait" };

	// The game's prefabs that its scripts clone (by the inspector field or tag of that name), loaded with the game.
	static readonly string[] Prefabs =
	{
		"Doll#Doll=putDoll", "DollColider1#DollColider=DollHitColider", "CrestColider1#CrestColider1=CrestHitColider",
		"CrestColider2#CrestColider2=crestcoliderman", "CombColider#CombColider=", "CombColider2#CombColider2=", "CombColider3#CombColider3=",
	};

	static void Main(string[] args)
	{
		bool steps = false;
		foreach (string arg in args)
			steps |= Array.IndexOf(StepNames, Key(arg)) >= 0;
		foreach (string prefab in Prefabs)
			Place(Key(prefab), prefab.Substring(prefab.IndexOf('=') + 1), true);
		if (args.Length == 0)
		{
			// As Unity starts the game: the main menu scene with its scripts.
			Host.SetScene("0");
			Run("Inventory#Item Database=ItemDatabase+Inventory");
			Run("Canvas=ButMenu");
			Run("Fon=BlackIn");
		}
		foreach (string arg in args)
			Run(arg);
		if (steps) return;
		Host.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length > 0 && !line.StartsWith("#") && !Run(line)) break;
		}
	}

	static string Key(string token) => token.Split('=')[0];

	// Runs one setup or step token; false once the game has quit.
	static bool Run(string token)
	{
		int mark = Host.Log.Count;
		int eq = token.IndexOf('=');
		string key = Key(token), value = eq < 0 ? "" : token.Substring(eq + 1);
		switch (key)
		{
			case "scene": Host.SetScene(value); break;
			case "click": Host.Click(value); break;
			case "gui": Host.Gui(value); break;
			case "ui": Host.Ui(value); break;
			case "call": Call(value, token); break;
			case "hide": Hide(value, token); break;
			case "key":
				if (Enum.TryParse(value, true, out KeyCode k)) Host.Key(k); else Bad(token);
				break;
			case "wait":
				if (float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float s)) Host.Wait(s); else Bad(token);
				break;
			default:
				if (eq > 0) Place(key, value); else Bad(token);
				break;
		}
		return Host.Log.IndexOf("quit", mark) < 0;
	}

	// <object>.<Method>[:<arg>]
	static void Call(string value, string token)
	{
		int colon = value.IndexOf(':');
		string target = colon < 0 ? value : value.Substring(0, colon);
		int dot = target.LastIndexOf('.');
		if (dot <= 0) Bad(token);
		else Host.Call(target.Substring(0, dot), target.Substring(dot + 1), colon < 0 ? null : value.Substring(colon + 1));
	}

	// <object>.<Component>: a part that the scene holds switched off (scenes are not here).
	static void Hide(string value, string token)
	{
		int dot = value.LastIndexOf('.');
		Component part = dot <= 0 ? null : GameObject.Find(value.Substring(0, dot)).GetComponent(value.Substring(dot + 1));
		if (part is Behaviour b) b.enabled = false;
		else if (part is Renderer r) r.enabled = false;
		else if (part is Collider c) c.enabled = false;
		else Bad(token);
	}

	// <object>[#<tag>]=<Script>[+<Script>...]
	static void Place(string target, string scripts, bool prefab = false)
	{
		string[] nameTag = target.Split('#', 2);
		var types = new List<Type>();
		foreach (string name in scripts.Split('+', StringSplitOptions.RemoveEmptyEntries))
		{
			Type t = typeof(ButMenu).Assembly.GetType(name.Trim());
			if (t != null && typeof(MonoBehaviour).IsAssignableFrom(t)) types.Add(t);
			else Console.WriteLine($"error: no game script \"{name}\"");
		}
		string tag = nameTag.Length > 1 ? nameTag[1] : null;
		if (prefab) Host.Prefab(nameTag[0], tag, types.ToArray());
		else Host.Place(nameTag[0], tag, types.ToArray());
	}

	static void Bad(string token) => Console.WriteLine($"error: bad step \"{token}\"");
}
