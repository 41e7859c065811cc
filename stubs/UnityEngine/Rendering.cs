// Stand-in for the Unity engine (UnityEngine): renderers, materials, textures, meshes, cameras, lights,
// colliders and physics. Nothing is drawn: materials keep the values set on them, textures hold blank
// pixels, Graphics.Blit copies them and EncodeToPNG writes a real PNG.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's rendering, audio, physics and UI types with plain state and no drawing.
	/// Materials keep their values in a dictionary and textures keep pixel arrays.
	/// Camera.RenderEffects chains OnRenderImage calls through blank render textures, and
	/// Graphics.Blit copies pixels from one to the next. Physics.Raycast tests the world bounds of
	/// colliders, and the triangles of mesh colliders, instead of their real shapes. Shader.Find
	/// always returns a new shader, where Unity gives null for a name it cannot find.
	/// </summary>
	public class Shader : Object
	{
		public Shader(string name) { this.name = name; }
		public static Shader Find(string name) { return new Shader(name); }
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public Shader shader;

		public Material(Shader shader) { this.shader = shader; name = shader == null ? "Material" : shader.name; }
		public Material(Material source)
		{
			shader = source.shader;
			name = source.name;
			foreach (KeyValuePair<string, object> v in source.values) values[v.Key] = v.Value;
		}

		T Get<T>(string key, T fallback) { object v; return values.TryGetValue(key, out v) && v is T ? (T)v : fallback; }

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public void SetFloat(string key, float v) { values[key] = v; }
		public float GetFloat(string key) { return Get(key, 0f); }
		public void SetInt(string key, int v) { values[key] = (float)v; }
		public void SetColor(string key, Color v) { values[key] = v; }
		public Color GetColor(string key) { return Get(key, Color.white); }
		public void SetVector(string key, Vector4 v) { values[key] = v; }
		public Vector4 GetVector(string key) { return Get(key, new Vector4()); }
		public void SetTexture(string key, Texture v) { values[key] = v; }
		public Texture GetTexture(string key) { return Get<Texture>(key, null); }
		public void SetTextureOffset(string key, Vector2 v) { values[key + "_ST"] = v; }
		public void EnableKeyword(string k) { values["keyword:" + k] = true; }
		public void DisableKeyword(string k) { values.Remove("keyword:" + k); }
		public bool IsKeywordEnabled(string k) { return values.ContainsKey("keyword:" + k); }
	}

	public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }
	public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Default = 7 }
	public enum FilterMode { Point, Bilinear, Trilinear }

	public class Texture : Object
	{
		Color32[] data;
		internal int w, h;
		/// <summary>The pixels, blank until first used (a frame no one reads costs nothing).</summary>
		internal Color32[] pixels { get { return data ?? (data = new Color32[w * h]); } }
		internal bool Blank { get { return data == null; } }
		public FilterMode filterMode;
		public virtual int width { get { return w; } set { Resize(value, h); } }
		public virtual int height { get { return h; } set { Resize(w, value); } }
		internal void Resize(int nw, int nh) { w = Math.Max(0, nw); h = Math.Max(0, nh); data = null; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { Resize(width, height); }
		/// <summary>
		/// The format and mipmap arguments are ignored here, unlike Unity, which uses them for
		/// storage and mip levels; this stub always stores 32-bit colours.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { Resize(width, height); }

		/// <summary>
		/// Empty in this stub; in Unity, Apply uploads pixel changes to the GPU.
		/// </summary>
		public void Apply() { }

		/// <summary>Copies the active render texture's pixels in.</summary>
		public void ReadPixels(Rect source, int destX, int destY)
		{
			Texture from = RenderTexture.active;
			if (from == null) return;
			for (int y = 0; y < (int)source.height; y++)
				for (int x = 0; x < (int)source.width; x++)
				{
					int sx = (int)source.x + x, sy = (int)source.y + y, dx = destX + x, dy = destY + y;
					if (sx < from.w && sy < from.h && dx < w && dy < h) pixels[dy * w + dx] = from.pixels[sy * from.w + sx];
				}
		}

		/// <summary>A real PNG of the pixels: RGBA, 8 bits, zlib-compressed rows.</summary>
		public byte[] EncodeToPNG()
		{
			MemoryStream raw = new MemoryStream();
			for (int y = h - 1; y >= 0; y--)
			{
				raw.WriteByte(0);
				for (int x = 0; x < w; x++)
				{
					Color32 p = pixels[y * w + x];
					raw.WriteByte(p.r); raw.WriteByte(p.g); raw.WriteByte(p.b); raw.WriteByte(p.a);
				}
			}
			MemoryStream z = new MemoryStream();
			using (ZLibStream zs = new ZLibStream(z, CompressionLevel.Fastest, true)) raw.WriteTo(zs);
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			byte[] ihdr = new byte[13];
			BigEndian(ihdr, 0, (uint)w); BigEndian(ihdr, 4, (uint)h);
			ihdr[8] = 8; ihdr[9] = 6;
			Chunk(png, "IHDR", ihdr);
			Chunk(png, "IDAT", z.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static readonly uint[] crcTable = Enumerable.Range(0, 256).Select(n =>
		{
			uint c = (uint)n;
			for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
			return c;
		}).ToArray();

		static void BigEndian(byte[] b, int at, uint v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }

		static void Chunk(Stream s, string type, byte[] data)
		{
			byte[] head = new byte[8];
			BigEndian(head, 0, (uint)data.Length);
			for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
			s.Write(head, 0, 8);
			s.Write(data, 0, data.Length);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < 8; i++) crc = crcTable[(crc ^ head[i]) & 0xFF] ^ (crc >> 8);
			foreach (byte b in data) crc = crcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
			byte[] tail = new byte[4];
			BigEndian(tail, 0, crc ^ 0xFFFFFFFF);
			s.Write(tail, 0, 4);
		}
	}

	public class RenderTexture : Texture
	{
		public static RenderTexture active;
		public int depth;
		public RenderTextureFormat format;
		public RenderTexture(int width, int height, int depth) { Resize(width, height); this.depth = depth; }
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth) { this.format = format; }
		/// <summary>
		/// Always a new texture in this stub, unlike Unity, which may hand back a pooled one;
		/// ReleaseTemporary here does nothing.
		/// </summary>
		public static RenderTexture GetTemporary(int width, int height) { return new RenderTexture(width, height, 0); }
		public static RenderTexture GetTemporary(int width, int height, int depth) { return new RenderTexture(width, height, depth); }
		public static RenderTexture GetTemporary(int width, int height, int depth, RenderTextureFormat format) { return new RenderTexture(width, height, depth, format); }
		public static void ReleaseTemporary(RenderTexture t) { }
		public bool Create() { return true; }
		public void Release() { }
	}

	public class MovieTexture : Texture
	{
		public bool loop;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
	}

	public class Sprite : Object
	{
		public Texture2D texture;
	}

	public static class Graphics
	{
		/// <summary>Copies the source pixels to the destination, the screen when it is null; the material's values stay as they were set.</summary>
		public static void Blit(Texture source, RenderTexture dest) { Blit(source, dest, null, -1); }
		public static void Blit(Texture source, RenderTexture dest, Material mat) { Blit(source, dest, mat, -1); }
		/// <summary>
		/// A given material and pass are ignored here, unlike Unity, which draws through that
		/// material's shader. A null dest, which Unity takes as the screen, makes this stub do
		/// nothing.
		/// </summary>
		public static void Blit(Texture source, RenderTexture dest, Material mat, int pass)
		{
			blits++;
			if (dest == null || source == null) return;
			if (dest.w != source.w || dest.h != source.h || source.Blank) dest.Resize(source.w, source.h);
			if (!source.Blank) Array.Copy(source.pixels, dest.pixels, source.pixels.Length);
		}
		/// <summary>How many blits were made since the start: the host reads it back.</summary>
		public static int blits;
	}

	public class Mesh : Object
	{
		Vector3[] verts = new Vector3[0];
		public int[] triangles = new int[0];
		public Vector2[] uv = new Vector2[0];
		public Color[] colors = new Color[0];
		public Bounds bounds;
		public Vector3[] vertices { get { return (Vector3[])verts.Clone(); } set { verts = (Vector3[])value.Clone(); } }
		public int vertexCount { get { return verts.Length; } }
		public void RecalculateBounds()
		{
			if (verts.Length == 0) { bounds = new Bounds(); return; }
			Bounds b = new Bounds(verts[0], Vector3.zero);
			foreach (Vector3 v in verts) b.Encapsulate(v);
			bounds = b;
		}
		/// <summary>
		/// The submesh index is ignored, because this stub holds a single triangle list.
		/// </summary>
		public void SetTriangles(int[] indices, int submesh) { triangles = (int[])indices.Clone(); }
		public void RecalculateNormals() { }
		/// <summary>
		/// Unlike Unity's Clear, this keeps colors and bounds.
		/// </summary>
		public void Clear() { verts = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; }
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
		/// <summary>
		/// Unity's mesh getter gives a copy made on first access; this stub returns the shared mesh
		/// itself.
		/// </summary>
		public Mesh mesh { get { return sharedMesh; } set { sharedMesh = value; } }
	}

	public class Renderer : Component
	{
		public Material[] sharedMaterials = new Material[0];
		bool instanced;
		public bool enabled = true;
		public Rendering.ShadowCastingMode shadowCastingMode = Rendering.ShadowCastingMode.On;

		public Material sharedMaterial
		{
			get { return sharedMaterials.Length > 0 ? sharedMaterials[0] : null; }
			set { if (sharedMaterials.Length == 0) sharedMaterials = new Material[1]; sharedMaterials[0] = value; }
		}

		/// <summary>The first access copies the shared materials, so changes stay on this renderer.</summary>
		public Material[] materials
		{
			get
			{
				if (!instanced)
				{
					sharedMaterials = sharedMaterials.Select(m => m == null ? null : new Material(m)).ToArray();
					instanced = true;
				}
				return sharedMaterials;
			}
			set { sharedMaterials = value; instanced = true; }
		}

		public Material material
		{
			get { Material[] m = materials; return m.Length > 0 ? m[0] : null; }
			set { sharedMaterial = value; instanced = true; }
		}

		public Bounds bounds
		{
			get
			{
				MeshFilter f = GetComponent<MeshFilter>();
				Bounds local = f != null && f.sharedMesh != null ? f.sharedMesh.bounds : new Bounds(Vector3.zero, Vector3.one);
				return Collider.WorldBounds(transform, local);
			}
		}
	}

	public class MeshRenderer : Renderer { }

	public enum LightShadows { None, Hard, Soft }

	public class Light : Behaviour
	{
		public Color color = Color.white;
		public LightShadows shadows = LightShadows.Soft;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f, farClipPlane = 1000f, depth, aspect = 16f / 9f;
		public Color backgroundColor = Color.black;
		public RenderTexture targetTexture;
		public Rect rect = new Rect(0, 0, 1, 1);

		/// <summary>The enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				return Engine.Live<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera"));
			}
		}

		public int pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
		public int pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

		/// <summary>Fills the target with the background colour; the image effects run in RenderEffects.</summary>
		public void Render()
		{
			// Unity draws the scene here; this stub only fills targetTexture with the background
			// colour, and it does nothing when there is no target.
			RenderTexture target = targetTexture;
			if (target == null) return;
			Color32 bg = backgroundColor;
			for (int i = 0; i < target.pixels.Length; i++) target.pixels[i] = bg;
		}

		/// <summary>The frame's image effects: each component's OnRenderImage in turn, from a blank frame of the camera's size to the screen.</summary>
		internal void RenderEffects()
		{
			List<MonoBehaviour> effects = gameObject.GetComponents<MonoBehaviour>().Where(b => b.isActiveAndEnabled && Engine.HasMethod(b, "OnRenderImage")).ToList();
			if (effects.Count == 0) return;
			RenderTexture source = new RenderTexture(pixelWidth, pixelHeight, 0);
			for (int i = 0; i < effects.Count; i++)
			{
				RenderTexture dest = i == effects.Count - 1 ? targetTexture : new RenderTexture(pixelWidth, pixelHeight, 0);
				Engine.Call(effects[i], "OnRenderImage", source, dest);
				source = dest;
			}
		}

	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	/// <summary>3D text in the world, such as road signs.</summary>
	public class TextMesh : Component
	{
		public string text = "";
		public TextAnchor anchor;
		public Color color = Color.white;
		public int fontSize;
	}

	public class AudioClip : Object { public float length; }

	/// <summary>Pauses all sound.</summary>
	public static class AudioListener
	{
		public static bool pause;
		public static float volume = 1f;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop, mute;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		/// <summary>The world axis-aligned box around a local box.</summary>
		internal static Bounds WorldBounds(Transform t, Bounds local)
		{
			Vector3 e = local.extents;
			Bounds? world = null;
			for (int i = 0; i < 8; i++)
			{
				Vector3 corner = local.center + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z);
				Vector3 p = t.TransformPoint(corner);
				if (world == null) world = new Bounds(p, Vector3.zero);
				else { Bounds b = world.Value; b.Encapsulate(p); world = b; }
			}
			return world.Value;
		}

		protected virtual Bounds LocalBounds { get { return new Bounds(Vector3.zero, Vector3.one); } }
		public Bounds bounds { get { return WorldBounds(transform, LocalBounds); } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		protected override Bounds LocalBounds { get { return new Bounds(center, size); } }
	}

	public class MeshCollider : Collider
	{
		public Mesh sharedMesh;
		Mesh Shape { get { MeshFilter f = GetComponent<MeshFilter>(); return sharedMesh ?? (f == null ? null : f.sharedMesh); } }
		protected override Bounds LocalBounds { get { Mesh m = Shape; return m == null ? new Bounds() : m.bounds; } }

		/// <summary>Where the ray first meets one of the mesh's triangles (either face); a mesh with no triangles answers by its bounds.</summary>
		internal bool Hit(Ray ray, ref float distance)
		{
			Mesh m = Shape;
			if (m == null || m.triangles.Length < 3) return true;
			Vector3[] v = m.vertices;
			for (int i = 0; i < v.Length; i++) v[i] = transform.TransformPoint(v[i]);
			int[] t = m.triangles;
			float best = float.PositiveInfinity;
			for (int i = 0; i + 2 < t.Length; i += 3)
			{
				Vector3 a = v[t[i]], e1 = v[t[i + 1]] - a, e2 = v[t[i + 2]] - a, p = Vector3.Cross(ray.direction, e2);
				float det = Vector3.Dot(e1, p);
				if (Mathf.Abs(det) < 1e-9f) continue;
				Vector3 s = ray.origin - a, q = Vector3.Cross(s, e1);
				float u = Vector3.Dot(s, p) / det, w = Vector3.Dot(ray.direction, q) / det, d = Vector3.Dot(e2, q) / det;
				if (u >= 0 && w >= 0 && u + w <= 1 && d >= 0 && d < best) best = d;
			}
			if (float.IsPositiveInfinity(best)) return false;
			distance = best;
			return true;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = -5;

		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask)
		{
			return Raycast(ray.origin, ray.direction, out hit, maxDistance, layerMask);
		}
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) { return Raycast(ray, out hit, maxDistance, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity); }

		/// <summary>The nearest enabled collider on the masked layers whose world bounds (a mesh collider: its triangles) the ray meets within maxDistance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask)
		{
			hit = new RaycastHit();
			Ray ray = new Ray(origin, direction);
			float best = float.PositiveInfinity;
			foreach (Collider c in Engine.Live<Collider>())
			{
				float d;
				// Unity tests each collider's actual shape. This stub uses world bounds, and only
				// mesh colliders are refined by their triangles.
				if ((layerMask & (1 << c.gameObject.layer)) == 0 || !c.enabled || !c.bounds.IntersectRay(ray, out d) || c is MeshCollider && !((MeshCollider)c).Hit(ray, ref d) || d > maxDistance || d >= best) continue;
				best = d;
				hit = new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d) };
			}
			return hit.collider != null;
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
		{
			RaycastHit hit;
			return Raycast(origin, direction, out hit, maxDistance, layerMask);
		}
	}

	public class Canvas : Behaviour
	{
		public float scaleFactor = 1f;
	}

	/// <summary>Alpha and input flags for a UI subtree.</summary>
	public class CanvasGroup : Component
	{
		public float alpha = 1f;
		public bool interactable = true, blocksRaycasts = true, ignoreParentGroups;
	}

	public class CanvasRenderer : Component
	{
		Color color = Color.white;
		public void SetColor(Color c) { color = c; }
		public Color GetColor() { return color; }
		public void SetAlpha(float a) { color.a = a; }
		public float GetAlpha() { return color.a; }
	}
}

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}

namespace UnityEngine.PostProcessing
{
	public class PostProcessingBehaviour : MonoBehaviour { }
}
