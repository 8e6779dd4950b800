// Stand-in for the engine's built-in components and assets that src/ uses: rendering (Renderer,
// Material, Shader, Texture, Camera, TextMesh, render and quality settings), sound, animation and
// physics bodies. They hold the values the scripts set; nothing is drawn or simulated.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Holds the values that scripts set on rendering, sound, animation and physics components and
	/// settings, and draws or simulates nothing; Renderer gives itself its own copy of each shared
	/// material the first time material or materials is read.
	/// </summary>
	public class Texture : Object { }
	public class Cubemap : Texture { }

	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> builtIn = new[] { "Standard", "Standard (Specular setup)", "Diffuse", "Diffuse Detail" }
			.ToDictionary(n => n, n => new Shader { name = n });
		/// <summary>Null for a shader that is not in the build.</summary>
		public static Shader Find(string name) { Shader s; return builtIn.TryGetValue(name, out s) ? s : null; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();
		public Color color = Color.white;
		public Shader shader;

		public Material(string name) { this.name = name; }
		public Material(Material source)
		{
			name = source.name + " (Instance)";
			color = source.color; shader = source.shader;
			textures = new Dictionary<string, Texture>(source.textures);
			offsets = new Dictionary<string, Vector2>(source.offsets);
			scales = new Dictionary<string, Vector2>(source.scales);
		}
		public void SetTexture(string name, Texture value) { textures[name] = value; }
		public Texture GetTexture(string name) { Texture t; return textures.TryGetValue(name, out t) ? t : null; }
		public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }
		public Vector2 GetTextureOffset(string name) { Vector2 v; return offsets.TryGetValue(name, out v) ? v : Vector2.zero; }
		public void SetTextureScale(string name, Vector2 value) { scales[name] = value; }
		public Vector2 GetTextureScale(string name) { Vector2 v; return scales.TryGetValue(name, out v) ? v : new Vector2(1, 1); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] sharedMaterials = new Material[0];
		Material[] instances;
		public Material sharedMaterial
		{
			get { return sharedMaterials.Length == 0 ? null : sharedMaterials[0]; }
			set { sharedMaterials = new[] { value }; }
		}
		public Material material { get { return materials.Length == 0 ? null : materials[0]; } }
		/// <summary>The first use gives this renderer its own copy of each shared material.</summary>
		public Material[] materials
		{
			get { return instances ?? (instances = sharedMaterials.Select(m => m == null ? null : new Material(m)).ToArray()); }
		}
	}

	public class Camera : Behaviour
	{
		public float farClipPlane = 1000f;
		/// <summary>The enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get { return FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera"); }
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public static class RenderSettings
	{
		public static Material skybox;
		public static bool fog;
		public static Color fogColor;
		public static float fogDensity;
		public static Texture customReflection;
		public static Color ambientSkyColor;
		internal static void Reset() { skybox = null; fog = false; fogColor = default(Color); fogDensity = 0f; customReflection = null; ambientSkyColor = default(Color); }
	}

	public enum ShadowQuality { Disable, All }

	public static class QualitySettings
	{
		static int level = 3;
		public static ShadowQuality shadows = ShadowQuality.All;
		/// <summary>
		/// The applyExpensiveChanges argument is ignored and only the level number changes, so
		/// shadows keeps its value; in Unity, switching level also brings in that level's settings.
		/// </summary>
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
		public static int GetQualityLevel() { return level; }
		internal static void Reset() { level = 3; shadows = ShadowQuality.All; }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// In this stub isPlaying turns true with or without a clip and never turns false again; in
		/// Unity it goes false when playback ends.
		/// </summary>
		public void Play() { isPlaying = true; }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
	}

	public enum RigidbodyConstraints { FreezeRotation = 112 }

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
	}

	public class Collider : Component { }

	public class PhysicMaterial : Object
	{
		public float dynamicFriction = 0.6f;
		public float staticFriction = 0.6f;
	}
}
