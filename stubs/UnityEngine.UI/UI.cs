// Stand-in for the engine's UI and event-system types that src/ uses: labels, images, buttons,
// sliders, input fields, and the pointer handler interfaces. Nothing is drawn; a click invokes
// the button's listeners.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class RawImage : Behaviour
	{
		public Texture texture;
	}

	public class Button : Behaviour
	{
		public class ButtonClickedEvent
		{
			readonly List<Action> listeners = new List<Action>();
			public void AddListener(Action call) { listeners.Add(call); }
			public void Invoke() { foreach (Action call in listeners.ToArray()) call(); }
		}
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}

	public class Slider : Behaviour
	{
		public float value;
	}

	public class InputField : Behaviour { }
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
		/// <summary>The screen position of the pointer that raised the event.</summary>
		public Vector2 position;
	}
	public interface IDragHandler { void OnDrag(PointerEventData eventData); }
	public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}
