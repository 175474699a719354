// Stand-in for the Unity engine: what would be drawn. Nothing is drawn; each holds the values the scripts set and read.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		public Material() { color = Color.white; }

		public Material(Material source)
		{
			name = source.name;
			properties = new Dictionary<string, object>(source.properties);
		}

		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

		public void SetColor(string name, Color value) { properties[name] = value; }
		public Color GetColor(string name) { object v; return properties.TryGetValue(name, out v) ? (Color)v : Color.white; }
		public void SetFloat(string name, float value) { properties[name] = value; }
		public float GetFloat(string name) { object v; return properties.TryGetValue(name, out v) ? (float)v : 0f; }
		public void SetTexture(string name, Texture value) { properties[name] = value; }
		public Texture GetTexture(string name) { object v; return properties.TryGetValue(name, out v) ? (Texture)v : null; }
		public void SetTextureScale(string name, Vector2 value) { properties[name + "_Scale"] = value; }
		public Vector2 GetTextureScale(string name) { object v; return properties.TryGetValue(name + "_Scale", out v) ? (Vector2)v : new Vector2(1, 1); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		/// <summary>The material as the scene holds it (or as assigned), shared until this renderer is asked for its own.</summary>
		public Material sharedMaterial = new Material();
		bool ownMaterial;

		public Material material
		{
			get
			{
				if (!ownMaterial && sharedMaterial != null)
				{
					// The copy keeps the plain name, whereas Unity adds " (Instance)" to it.
					sharedMaterial = new Material(sharedMaterial);
					ownMaterial = true;
				}
				return sharedMaterial;
			}
			set
			{
				sharedMaterial = value;
				ownMaterial = false;
			}
		}

		internal override void OnCloned() { ownMaterial = false; }
	}

	public class MeshRenderer : Renderer { }

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		public Color[] colors = new Color[0];

		internal Mesh Copy()
		{
			Mesh m = new Mesh();
			m.name = name;
			m.vertices = (Vector3[])vertices.Clone();
			m.uv = (Vector2[])uv.Clone();
			m.colors = (Color[])colors.Clone();
			return m;
		}
	}

	public class MeshFilter : Component
	{
		/// <summary>The mesh as the scene holds it, shared with copies until one is asked for its own.</summary>
		internal Mesh sharedMesh = new Mesh();
		bool ownMesh;

		public Mesh mesh
		{
			get
			{
				if (!ownMesh && sharedMesh != null)
				{
					sharedMesh = sharedMesh.Copy();
					ownMesh = true;
				}
				return sharedMesh;
			}
			set
			{
				sharedMesh = value;
				ownMesh = true;
			}
		}

		internal override void OnCloned() { ownMesh = false; }
	}

	public enum TextAnchor { UpperRight = 2 }

	public class TextMesh : Component
	{
		public string text = "";
		public int fontSize;
		public float characterSize = 1f;
		public TextAnchor anchor;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float pixelWidth { get { return Screen.width; } }
		public float pixelHeight { get { return Screen.height; } }
	}

	public class Light : Behaviour
	{
		public Texture cookie;
		public float shadowStrength = 1f;
	}

	public class ParticleSystem : Component
	{
		public bool loop = true;
		public float startLifetime = 1f;
		public float startSpeed = 1f;
	}
}
