using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a fresh world: no objects, no saved keys, every static of the game at its initial value.
public abstract class GameTest
{
	static GameTest()
	{
		// The process id in the file name gives each test run its own prefs file.
		Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", Path.Combine(Path.GetTempPath(), "game-tests-prefs-" + Environment.ProcessId + ".txt"));
	}

	protected GameTest()
	{
		Host.Echo = false;
		// Host state and saved keys are cleared before the statics, so nothing left from the
		// previous test survives into the next.
		Host.Reset();
		Host.ClearPrefs();
		// Every writable static is zeroed first, so a type without an initializer still ends at
		// its defaults.
		foreach (Type type in typeof(ButMenu).Assembly.GetTypes())
		{
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				// Constants and readonly fields cannot be written through reflection and are left
				// alone.
				if (!field.IsLiteral && !field.IsInitOnly)
					field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
			}
			// An open generic definition has no concrete statics to initialize and its initializer
			// cannot be called.
			if (type.TypeInitializer != null && !type.IsGenericTypeDefinition)
			{
				// The runtime runs a static initializer once: call its code again for the field initial values.
				var init = new DynamicMethod("init", null, Type.EmptyTypes, type.Module, true);
				ILGenerator il = init.GetILGenerator();
				il.Emit(OpCodes.Call, type.TypeInitializer);
				il.Emit(OpCodes.Ret);
				((Action)init.CreateDelegate(typeof(Action)))();
			}
		}
	}

	// Places the given scripts on a new object, as a scene would hold them.
	protected static GameObject Place(string name, params Type[] scripts)
	{
		return Host.Place(name, null, scripts);
	}

	protected static bool Shown(string text)
	{
		return Host.Log.Exists(line => line.Contains(text));
	}

	// The bag and its item list, kept from the main menu on.
	protected static void PlaceInventory()
	{
		Host.Place("Inventory", "Item Database", typeof(ItemDatabase), typeof(Inventory));
	}

	// Opens the bag and picks (or puts back) an item.
	protected static void Pick(string item)
	{
		Inventory.showInventory = true;
		Host.Gui(item);
	}

	protected static bool Drawn(string text) => Host.Drawn.Contains(text);

	// A part the scene holds hidden until a script shows it.
	protected static SpriteRenderer Hide(string name)
	{
		SpriteRenderer sprite = GameObject.Find(name).GetComponent<SpriteRenderer>();
		sprite.enabled = false;
		return sprite;
	}

	protected static string TextOf(string name) => GameObject.Find(name).GetComponent<Text>().text;
}
