// Stand-in for Unity's immediate-mode GUI (GUI, GUILayout, GUIStyle), Screen, Cursor and the
// inspector attributes. Nothing is drawn: GUI.drawn records the labels of the last frame, and
// GUILayout.Press is the host's hook for pressing a button by its label.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor
	{
		UpperLeft
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		public static readonly List<string> drawn = new List<string>();

		public static void Label(Rect position, string text, GUIStyle style)
		{
			drawn.Add(text);
		}
	}

	public static class GUILayout
	{
		internal static readonly HashSet<string> pressed = new HashSet<string>();

		public static void Press(string label)
		{
			pressed.Add(label);
		}

		public static bool Button(string text)
		{
			GUI.drawn.Add(text);
			return pressed.Remove(text);
		}

		public static void Label(string text)
		{
			GUI.drawn.Add(text);
		}

		public static string TextField(string text)
		{
			GUI.drawn.Add(text);
			return text;
		}

		public static void Space(float pixels)
		{
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public class HideInInspector : Attribute
	{
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
