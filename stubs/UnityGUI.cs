// Stand-in for the Unity engine's immediate-mode GUI. Written from the callers in src/, not
// recalled from Unity's own code. OnGUI runs once a frame; the calls are recorded in drawing order
// for the host to print, and a button is pressed by the host's tap.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ScaleMode { StretchToFill, ScaleToFit }
	public enum TextAnchor { MiddleCenter }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public Font font;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();
		public float fixedWidth, fixedHeight;
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle(), box = new GUIStyle(), button = new GUIStyle();
		public GUIStyle verticalScrollbar = new GUIStyle(), verticalScrollbarThumb = new GUIStyle();
	}

	public static class GUI
	{
		static readonly GUISkin defaultSkin = new GUISkin();
		static GUISkin current = defaultSkin;
		public static Color backgroundColor;
		/// <summary>This frame's tap in GUI points from the top left, until a button uses it.</summary>
		public static (float x, float y)? tap;
		/// <summary>What this frame drew: kind, text or texture name, rect.</summary>
		public static readonly List<(string kind, string text, Rect rect)> drawn = new List<(string, string, Rect)>();

		/// <summary>Null gives the default skin back.</summary>
		public static GUISkin skin
		{
			get { return current; }
			set { current = value ?? defaultSkin; }
		}

		internal static void begin() { drawn.Clear(); }

		static string name(Texture t) { return t == null ? "none" : t.name; }

		public static void Label(Rect position, string text) { drawn.Add(("label", text, position)); }
		public static void Box(Rect position, string text) { drawn.Add(("box", text, position)); }

		public static void DrawTexture(Rect position, Texture image) { drawn.Add(("texture", name(image), position)); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) { DrawTexture(position, image); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { DrawTexture(position, image); }

		public static bool Button(Rect position, Texture image) { return Button(position, name(image)); }

		/// <summary>True for the first button whose rect holds this frame's tap.</summary>
		public static bool Button(Rect position, string text)
		{
			drawn.Add(("button", text, position));
			if (tap == null || !position.Contains(tap.Value.x, tap.Value.y)) return false;
			tap = null;
			return true;
		}
	}
}
