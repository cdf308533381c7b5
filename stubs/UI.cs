// Stand-in for Unity's UI and events (UnityEngine.UI, UnityEngine.Events): the controls that the game's
// scripts and the start use, each printing what a player would see change. It is not Unity.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
	/// <summary>
	/// Imitates Unity's event and UI classes: a value setter that changes something prints the
	/// change while the object is seen and, on Toggle, Dropdown, Slider and InputField, fires
	/// onValueChanged. Persistent calls run before listeners added in code.
	/// </summary>
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	// A call set up in the scene, as the Inspector wires it: a method of an object, with a fixed argument or the event's own.
	public class PersistentCall
	{
		public Object target;
		public string method;
		public object argument;
	}

	public class UnityEventBase
	{
		public List<PersistentCall> calls = new List<PersistentCall>();

		public void AddPersistentListener(Object target, string method, object argument = null)
		{
			calls.Add(new PersistentCall { target = target, method = method, argument = argument });
		}

		protected void InvokePersistent(object[] dynamic)
		{
			foreach (PersistentCall c in calls.ToArray())
				if (!Engine.Call(c.target, c.method, c.argument != null ? new[] { c.argument } : dynamic)) Engine.Call(c.target, c.method);
		}
	}

	public class UnityEvent : UnityEventBase
	{
		List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) { listeners.Add(call); }
		public void Invoke()
		{
			InvokePersistent(new object[0]);
			foreach (UnityAction l in listeners.ToArray()) l();
		}
	}

	public class UnityEvent<T0> : UnityEventBase
	{
		List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
		public void Invoke(T0 arg0)
		{
			InvokePersistent(new object[] { arg0 });
			foreach (UnityAction<T0> l in listeners.ToArray()) l(arg0);
		}
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class Text : Behaviour
	{
		[SerializeField] string m_Text = "";
		public string text
		{
			get { return m_Text; }
			set { if (m_Text != value && seen) Engine.Say(name + " text \"" + value + "\""); m_Text = value; }
		}
		internal override string Look() { return "\"" + m_Text + "\""; }
	}

	public class Image : Behaviour
	{
		[SerializeField] Sprite m_Sprite;
		[SerializeField] float m_Fill = 1;
		[SerializeField] Color m_Color = new Color(1, 1, 1);

		public Sprite sprite { get { return m_Sprite; } set { if (m_Sprite != value) Show("sprite " + value); m_Sprite = value; } }
		public float fillAmount
		{
			get { return m_Fill; }
			set { value = value < 0 ? 0 : value > 1 ? 1 : value; if (m_Fill != value) Show("fill " + Engine.Num(value)); m_Fill = value; }
		}
		public Color color { get { return m_Color; } set { if (!m_Color.Equals(value)) Show("color " + value); m_Color = value; } }

		void Show(string what) { if (seen) Engine.Say(name + " " + what); }
		internal override string Look() { return (m_Sprite != null ? "sprite " + m_Sprite : "") + (m_Fill < 1 ? " fill " + Engine.Num(m_Fill) : ""); }
	}

	public struct ColorBlock
	{
		public Color normalColor, highlightedColor;
	}

	public class Button : Behaviour
	{
		public UnityEvent onClick = new UnityEvent();
		public ColorBlock colors;
	}

	public class Toggle : Behaviour
	{
		[SerializeField] bool m_IsOn = true;
		public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();
		public bool isOn
		{
			get { return m_IsOn; }
			set {
				if (m_IsOn == value) return;
				m_IsOn = value;
				if (seen) Engine.Say(name + (value ? " on" : " off"));
				onValueChanged.Invoke(value);
			}
		}
		internal override string Look() { return m_IsOn ? "on" : "off"; }
	}

	public class Dropdown : Behaviour
	{
		public class OptionData
		{
			public string text;
			public OptionData() { }
			public OptionData(string text) { this.text = text; }
		}

		public List<OptionData> options = new List<OptionData>();
		public UnityEvent<int> onValueChanged = new UnityEvent<int>();
		[SerializeField] int m_Value;

		public int value
		{
			get { return m_Value; }
			set {
				value = System.Math.Max(0, System.Math.Min(value, options.Count - 1));
				if (m_Value == value) return;
				m_Value = value;
				if (seen) Engine.Say(name + " shows \"" + options[value].text + "\"");
				onValueChanged.Invoke(value);
			}
		}
		internal override string Look() { return "value " + m_Value + (m_Value < options.Count ? " \"" + options[m_Value].text + "\"" : ""); }
	}

	public class Slider : Behaviour
	{
		public float minValue = 0, maxValue = 1;
		[SerializeField] float m_Value;
		public UnityEvent<float> onValueChanged = new UnityEvent<float>();
		public float value
		{
			get { return m_Value; }
			set {
				value = System.Math.Max(minValue, System.Math.Min(value, maxValue));
				if (m_Value == value) return;
				m_Value = value;
				if (seen) Engine.Say(name + " at " + Engine.Num(value));
				onValueChanged.Invoke(value);
			}
		}
		internal override string Look() { return "value " + Engine.Num(m_Value); }
	}

	public class InputField : Behaviour
	{
		[SerializeField] string m_Text = "";
		public UnityEvent<string> onValueChanged = new UnityEvent<string>();
		public string text
		{
			get { return m_Text; }
			set { if (m_Text == value) return; m_Text = value; onValueChanged.Invoke(value); }
		}
		internal override string Look() { return "input \"" + m_Text + "\""; }
	}
}

namespace UnityEngine
{
	public class CanvasGroup : Behaviour
	{
		[SerializeField] float m_Alpha = 1;
		public float alpha { get { return m_Alpha; } set { m_Alpha = value < 0 ? 0 : value > 1 ? 1 : value; } }
		internal override string Look() { return "alpha " + Engine.Num(m_Alpha); }
	}
}
