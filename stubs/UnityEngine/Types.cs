// Unity引擎的替身(stand-in), 不是引擎本身: 游戏代码用到的简单类型
using System;
using System.IO;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public static readonly Vector3 up = new Vector3(0, 1, 0);
		public static readonly Vector3 zero = new Vector3(0, 0, 0);

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public override string ToString() {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Quaternion {
		public static readonly Quaternion identity = new Quaternion();
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Random {
		private static System.Random random = new System.Random();

		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}

		public static void LogError(object message) {
			Console.WriteLine("Error: " + message);
		}
	}

	//数据都在程序自己的目录
	public static class Application {
		public static readonly string persistentDataPath = AppContext.BaseDirectory;
		public static readonly string streamingAssetsPath = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
	}

	public class AudioClip : Object {
	}

	//没有声音设备: 打印声音的名字
	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip) {
			Console.WriteLine("(sound: " + clip.name + ")");
		}
	}
}
