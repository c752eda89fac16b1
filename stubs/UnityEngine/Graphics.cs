// Stands in for the engine's textures, renderers, meshes and WWW. There is no renderer, so the
// screen is blank (black); PNG coding is handed on to BigGustave.
using System.IO;
using BigGustave;

namespace UnityEngine {

	public enum TextureFormat { RGB24 = 3 }

	public class Texture : Object {
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture {
		Color[] pixels;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) {
			Resize(width, height);
		}

		void Resize(int width, int height) {
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		// Copies the screen, which is blank, into the texture from (destX, destY).
		public void ReadPixels(Rect source, int destX, int destY) {
			for (int y = 0; y < source.height && destY + y < height; y++)
				for (int x = 0; x < source.width && destX + x < width; x++)
					pixels[(destY + y) * width + destX + x] = Color.black;
		}

		public void Apply() { }

		public byte[] EncodeToPNG() {
			PngBuilder png = PngBuilder.Create(width, height, true);
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++) {
					Color c = pixels[y * width + x];
					png.SetPixel(new Pixel((byte)(c.r * 255), (byte)(c.g * 255), (byte)(c.b * 255), (byte)(c.a * 255), false), x, height - 1 - y);
				}
			return png.Save();
		}

		internal void LoadPNG(byte[] data) {
			Png png = Png.Open(data);
			Resize(png.Width, png.Height);
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++) {
					Pixel p = png.GetPixel(x, height - 1 - y);
					pixels[y * width + x] = new Color(p.R / 255f, p.G / 255f, p.B / 255f, p.A / 255f);
				}
		}
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	// Reads file:// addresses; there is no network, so any other address fails.
	public class WWW : YieldInstruction {
		public string error { get; private set; }
		public byte[] bytes { get; private set; }

		public WWW(string url) {
			const string scheme = "file://";
			string path = url.StartsWith(scheme) ? url.Substring(scheme.Length) : null;
			if (path == null)
				error = "Cannot connect to destination host";
			else if (!File.Exists(path))
				error = "Couldn't open file " + path;
			else
				bytes = File.ReadAllBytes(path);
		}

		public void LoadImageIntoTexture(Texture2D texture) {
			texture.LoadPNG(bytes);
		}
	}

	public class Mesh : Object {
		int[][] submeshes = { new int[0] };
		public Vector3[] normals = new Vector3[0];

		public int[] triangles {
			get { return submeshes[0]; }
			set { submeshes = new int[][] { value }; }
		}

		public int subMeshCount {
			get { return submeshes.Length; }
		}

		public int[] GetTriangles(int submesh) {
			return (int[])submeshes[submesh].Clone();
		}

		public void SetTriangles(int[] triangles, int submesh) {
			submeshes[submesh] = (int[])triangles.Clone();
		}
	}

	public class MeshFilter : Component {
		public Mesh mesh = new Mesh();
	}
}
