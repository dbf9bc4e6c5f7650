// A plain stand-in for the Unity engine, not the engine: only the members that the scripts in src/ use,
// so that they build and run here. Debug writes each message on its own line to standard output.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}
		public override string ToString() {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public class Transform {
		public Vector3 position;
		public Vector3 localPosition;
	}

	public class MonoBehaviour {
		public string name;
		public Transform transform = new Transform();
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
		public static void LogWarning(object message) {
			Console.WriteLine("Warning: " + message);
		}
		public static void LogError(object message) {
			Console.WriteLine("Error: " + message);
		}
		public static void LogException(Exception exception) {
			Console.WriteLine("Exception: " + exception);
		}
	}
}
