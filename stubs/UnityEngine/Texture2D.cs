// Stand-in for Unity's screen capture (UnityEngine): the renderer is not rebuilt, so the screen holds
// nothing drawn and a captured texture stays blank; EncodeToPNG writes a real PNG of its pixels.
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine {
	public static class Screen {
		public static int width = 640;
		public static int height = 360;
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public enum TextureFormat {
		RGB24,
	}

	public class Texture2D : Object {
		readonly int width, height;
		readonly byte[] pixels;

		public Texture2D (int width, int height, TextureFormat format, bool mipmap) {
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 3];
		}

		// Copies the screen, which nothing is drawn on, so the pixels stay blank.
		public void ReadPixels (Rect source, int destX, int destY) {
		}

		public void Apply () {
		}

		public byte[] EncodeToPNG () {
			MemoryStream png = new MemoryStream();
			new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlue, png);
			return png.ToArray();
		}
	}

	public static partial class Application {
		// An existing folder; the host may point it at one of its own.
		public static string persistentDataPath = Path.GetTempPath();

		// The stand-in plays a device build.
		public static bool isEditor { get { return false; } }
	}
}
