// A stand-in for the Unity engine, not a rebuild of it: the engine's static classes that the scripts
// in src/ call (time, input, screen, GUI, levels), with the setters a host uses to drive them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { Return = 13, Space = 32 }

	public enum ScaleMode { StretchToFill }

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Input
	{
		static readonly HashSet<object> held = new HashSet<object>(), pressed = new HashSet<object>(), released = new HashSet<object>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		static void Set(object button, bool down)
		{
			if (down ? held.Add(button) : held.Remove(button)) (down ? pressed : released).Add(button);
		}

		public static void SetKey(KeyCode key, bool down) { Set(key, down); }
		public static void SetMouseButton(int button, bool down) { Set(button, down); }
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return released.Contains(key); }
		public static bool GetMouseButton(int button) { return held.Contains(button); }
		public static bool GetMouseButtonUp(int button) { return released.Contains(button); }
		/// <summary>
		/// An axis that was never set gives 0 here. Unity throws for an axis name its input
		/// settings do not define.
		/// </summary>
		public static float GetAxis(string axisName) { return axes.GetValueOrDefault(axisName); }

		internal static void EndFrame()
		{
			pressed.Clear();
			released.Clear();
		}

		internal static void Reset()
		{
			EndFrame();
			held.Clear();
			axes.Clear();
		}
	}

	public static class Screen
	{
		/// <summary>
		/// These stay at 1024 by 768 unless a caller assigns them. Unity's are read-only and report
		/// the actual window.
		/// </summary>
		public static int width = 1024, height = 768;
		public static bool lockCursor;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		internal static string levelToLoad;

		// The level loads at the end of the frame; scenes are not written, so it loads empty.
		public static void LoadLevel(string name) { levelToLoad = name; }
	}

	public static class RenderSettings
	{
		public static Color ambientLight;
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static int seed { set { generator = new System.Random(value); } }

		public static int Range(int min, int max) { return generator.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class GUIContent
	{
		public string text;
		public Texture2D image;

		public GUIContent(string text) { this.text = text; }
		public GUIContent(Texture2D image) { this.image = image; }
		public GUIContent(string text, Texture2D image) { this.text = text; this.image = image; }
	}

	// No fonts: each character is a fixed width and a line a fixed height.
	public class GUIStyle
	{
		public const float CharacterWidth = 8, LineHeight = 20;

		public Vector2 CalcSize(GUIContent content)
		{
			float textWidth = (content.text ?? "").Length * CharacterWidth;
			return new Vector2(textWidth + (content.image?.width ?? 0), Math.Max(LineHeight, content.image?.height ?? 0));
		}
	}

	public static class GUI
	{
		public record Item(string kind, string content, Rect position)
		{
			public override string ToString()
			{
				return kind + " " + content + " (" + position.x + ", " + position.y + ", " + position.width + ", " + position.height + ")";
			}
		}

		// What OnGUI drew in the last frame.
		public static readonly List<Item> Drawn = new List<Item>();

		public static void Label(Rect position, string text, GUIStyle style) { Drawn.Add(new Item("label", text, position)); }
		public static void Label(Rect position, GUIContent content, GUIStyle style)
		{
			Drawn.Add(new Item("label", content.text ?? content.image?.name, position));
		}
		public static void DrawTexture(Rect position, Texture2D image) { Drawn.Add(new Item("texture", image.name, position)); }
		public static void DrawTexture(Rect position, Texture2D image, ScaleMode scaleMode, bool alphaBlend) { DrawTexture(position, image); }
	}
}
