// A plain stand-in for the Unity engine: rendering state, input, time, PlayerPrefs, scene loading, log, sound and UI text.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	/// <summary>Holds the colours and texture the scripts set; nothing is drawn, so offsets and keywords change nothing.</summary>
	public class Material
	{
		Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureScale = new Vector2(1, 1);

		public void SetTextureOffset(string name, Vector2 offset) { }
		public void EnableKeyword(string keyword) { }
		public void SetColor(string name, Color value) => colors[name] = value;
		public Color GetColor(string name) => colors.TryGetValue(name, out Color c) ? c : default;
	}

	public class Renderer : Behaviour
	{
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer
	{
	}

	public class LineRenderer : Renderer
	{
		Vector3[] positions = new Vector3[2];

		public void SetPosition(int index, Vector3 position) => positions[index] = position;
		public Vector3 GetPosition(int index) => positions[index];
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Y = 121 }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>What the host gave for this one frame.</summary>
	public static class Input
	{
		internal static KeyCode? key;

		public static Touch[] touches { get; internal set; } = new Touch[0];

		public static bool GetKeyDown(KeyCode k) => key == k;
	}

	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> prefs = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out int v) ? v : defaultValue;
		public static void SetInt(string key, int value) => prefs[key] = value;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Loads at the end of this frame, or at once when no frame runs.</summary>
		public static void LoadLevel(int index) => Engine.LoadLevel(index);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}
}

namespace UnityStandardAssets.ImageEffects
{
	/// <summary>A stand-in for Grayscale of Unity's Standard Assets: GameManager only declares one.</summary>
	public class Grayscale : UnityEngine.MonoBehaviour
	{
	}
}
