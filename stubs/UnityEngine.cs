// Stand-in for the Unity engine, with what Direction uses; its GUI prints what it would draw.
using System;

namespace UnityEngine {

	public class MonoBehaviour {
		public bool enabled = true;
	}

	public class Texture2D {}

	public enum TouchPhase { Began, Moved, Ended, Canceled }

	public struct Touch {
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		public static Touch[] touches = {};
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 600, where Unity reports the real screen height.
		/// </summary>
		public static int height = 600;
	}

	public static class Time {
		public static float deltaTime;
	}

	public struct Vector2(float x, float y) {
		public float x = x, y = y;
		public static Vector2 zero, up = new Vector2(0, 1);

		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
		public static float Distance(Vector2 a, Vector2 b) => float.Hypot(a.x - b.x, a.y - b.y);
		public static float Angle(Vector2 from, Vector2 to) => Math.Abs(float.Atan2Pi(from.x * to.y - from.y * to.x, from.x * to.x + from.y * to.y)) * 180;
	}

	public struct Rect(float x, float y, float width, float height) {
		public float x = x, y = y, width = width, height = height;
		public Vector2 center => new Vector2(x + width / 2, y + height / 2);
		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public static class Mathf {
		public static float Abs(float f) => Math.Abs(f);
		public static bool Approximately(float a, float b) => Math.Abs(a - b) <= 1e-6f * Math.Max(Math.Abs(a), Math.Abs(b));
	}

	public struct Matrix4x4 {
		public float angle;
		public Vector2 pivot;
	}

	public static class GUIUtility {
		/// <summary>
		/// Adds the angle and keeps only the latest pivot, where Unity multiplies a rotation about
		/// the pivot into GUI.matrix.
		/// </summary>
		public static void RotateAroundPivot(float angle, Vector2 pivot)
		{
			GUI.matrix = new Matrix4x4 { angle = GUI.matrix.angle + angle, pivot = pivot };
		}
	}

	public static class GUI {
		public static Matrix4x4 matrix;

		public static void DrawTexture(Rect position, Texture2D image)
		{
			Console.WriteLine($"draw {position.x} {position.y} turned {matrix.angle} about {matrix.pivot.x} {matrix.pivot.y}");
		}
	}
}
