// Stand-in for the Unity engine: the static services (GUI, Time, Input, Application, Screen, Debug).
// Their state is what the host's side gives them (see Host).
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		// True in the OnGUI of a frame whose press falls inside the rect; GUI y counts from the top.
		public static bool Button(Rect position, string text) =>
			Host.press && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		internal static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>();

		public static Vector3 mousePosition { get; internal set; }

		// Touches last for the frame they are given in.
		public static Touch[] touches { get; internal set; } = new Touch[0];

		public static bool GetKey(string name) => held.Contains(name);

		// True on the one frame the key went down.
		public static bool GetKeyDown(string name) => down.Contains(name);

		public static bool GetButton(string buttonName) => buttonName == "Jump" && GetKey("space");

		// From the arrow keys, without smoothing.
		public static float GetAxis(string axisName) =>
			axisName == "Horizontal" ? Axis("right", "left") : Axis("up", "down");

		static float Axis(string positive, string negative) => (GetKey(positive) ? 1 : 0) - (GetKey(negative) ? 1 : 0);
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform { get; set; }
		public static int targetFrameRate { get; set; }
		public static int loadedLevel { get; internal set; }

		// At the end of the frame every object goes and the level's scene builder runs.
		public static void LoadLevel(int index) => Host.levelToLoad = index;

		public static void Quit() => Host.Quitted = true;
	}

	public enum ScreenOrientation { Portrait, LandscapeLeft }

	public static class Screen
	{
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 480;
		public static ScreenOrientation orientation { get; set; }
	}

	public static class Debug
	{
		public static void Log(object message) => System.Console.WriteLine(message);
	}
}
