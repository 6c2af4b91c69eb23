// Stand-in for the Unity engine: UnityEvents and the UI components (Text, Image, Button).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public abstract class UnityEventBase
	{
		internal readonly List<UnityAction> calls = new List<UnityAction>();

		public void RemoveAllListeners() => calls.Clear();
	}

	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) => calls.Add(call);

		public void Invoke()
		{
			foreach (UnityAction call in calls.ToArray())
			{
				try { call(); }
				catch (Exception e) { World.Error(call.Method.DeclaringType?.Name + "." + call.Method.Name, e); }
			}
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
	using UnityEngine.EventSystems;
	using UnityEngine.Events;

	public class Graphic : UIBehaviour
	{
		Color current = Color.white;

		public virtual Color color
		{
			get => current;
			// Unlike Unity's Graphic, this stub also reports every colour set, with the old and
			// new alpha, through World.ShowAlpha.
			set { World.ShowAlpha(Label, current.a, value.a); current = value; }
		}
	}

	public class MaskableGraphic : Graphic { }

	public class Image : MaskableGraphic
	{
		Sprite current;

		public Sprite sprite
		{
			get => current;
			set
			{
				if (current?.name != value?.name) World.Show($"{Label} sprite: {(value is null ? "none" : value.name)}");
				current = value;
			}
		}
	}

	public class Text : MaskableGraphic
	{
		string current = "";

		public int fontSize { get; set; } = 14;

		public virtual string text
		{
			get => current;
			set
			{
				// Unlike Unity's Text, a changed text is also reported through World.Show.
				if (value != current) World.Show($"{Label}: {World.OneLine(value)}");
				current = value;
			}
		}
	}

	public class Selectable : UIBehaviour { }

	public class Button : Selectable
	{
		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

		public class ButtonClickedEvent : UnityEvent { }
	}
}
