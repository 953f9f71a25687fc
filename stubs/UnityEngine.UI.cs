// 代替品：Unity 的界面组件（UnityEngine.UI），Unity 替身的一部分，只有脚本用到的成员。
// 文字改了、按钮或勾选框能否点击变了、勾选框开关变了，都在标准输出写一行。
using UnityEngine;

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = new Color(1, 1, 1);
	}

	public class Text : Graphic
	{
		string m_text = "";
		public string text
		{
			get { return m_text; }
			set { m_text = value; Engine.Screen(gameObject, ": " + value); }
		}
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class Selectable : Behaviour
	{
		bool m_interactable = true;
		public bool interactable
		{
			get { return m_interactable; }
			set
			{
				if (m_interactable == value) return;
				m_interactable = value;
				Engine.Screen(gameObject, value ? " interactable" : " not interactable");
			}
		}
	}

	public class Button : Selectable { }
	public class Scrollbar : Selectable { }
	public class Slider : Selectable
	{
		/// <summary>
		/// This is a plain field in this stub: no clamping to the slider's range and no
		/// onValueChanged call, unlike Unity's Slider.value.
		/// </summary>
		public float value;
	}

	public class Toggle : Selectable
	{
		bool m_isOn;
		public bool isOn
		{
			get { return m_isOn; }
			set
			{
				if (m_isOn == value) return;
				m_isOn = value;
				Engine.Screen(gameObject, value ? " on" : " off");
			}
		}
	}
}
