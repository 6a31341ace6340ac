// Stand-in for the Unity engine (not Unity's code): the screen, GUI textures and texts, the
// immediate-mode GUI and cameras. Nothing is rendered: the host prints what would be drawn.
using System.Collections.Generic;
using static System.MathF;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class Font : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		/// <summary>Its transform's viewport position times the screen, plus pixelInset; origin bottom left.</summary>
		public Rect GetScreenRect()
		{
			var p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Material material = new Material();
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) =>
			GUI.matrix = new Matrix4x4 { angle = GUI.matrix.angle + angle, pivot = pivotPoint };
	}

	/// <summary>GUI rects have their origin top left. What a frame draws is kept for the host.</summary>
	public static class GUI
	{
		public static Matrix4x4 matrix;
		internal static Dictionary<Vector2, string> labels = new Dictionary<Vector2, string>();
		internal static List<string> drawn = new List<string>();
		static Dictionary<Vector2, string> frameLabels;
		static List<string> frameDrawn;

		internal static void Begin()
		{
			frameLabels = new Dictionary<Vector2, string>();
			frameDrawn = new List<string>();
		}

		internal static void End()
		{
			foreach (var l in frameLabels)
				if (!labels.TryGetValue(l.Key, out var old) || old != l.Value)
					System.Console.WriteLine("label " + l.Value);
			(labels, drawn) = (frameLabels, frameDrawn);
		}

		public static void Label(Rect position, string text, GUIStyle style) => frameLabels[new Vector2(position.x, position.y)] = text;

		public static bool Button(Rect position, string text, GUIStyle style) =>
			Input.GetMouseButtonUp(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));

		public static void DrawTexture(Rect position, Texture image) =>
			frameDrawn.Add($"draw {image?.name} {position} turned {matrix.angle % 360:F0} about ({matrix.pivot.x:F0}, {matrix.pivot.y:F0})");
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60, nearClipPlane = 0.3f;

		public static Camera main
		{
			get
			{
				foreach (var g in Engine.Live())
					if (g.tag == "MainCamera" && g.camera is Camera c && c.enabled)
						return c;
				return null;
			}
		}

		float Slope => Tan(fieldOfView * Mathf.Deg2Rad / 2);
		static float Aspect => (float)Screen.width / Screen.height;

		public Ray ScreenPointToRay(Vector3 p) => new Ray(transform.position, transform.rotation *
			new Vector3((p.x / Screen.width * 2 - 1) * Slope * Aspect, (p.y / Screen.height * 2 - 1) * Slope, 1));

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			var d = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			return new Vector3((d.x / d.z / Slope / Aspect + 1) / 2 * Screen.width, (d.y / d.z / Slope + 1) / 2 * Screen.height, d.z);
		}
	}
}
