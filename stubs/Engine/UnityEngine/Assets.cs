// Stand-in for Unity's asset types (Unity is not served by any registry): TextAsset holds real bytes;
// textures, materials, shaders, meshes and ScriptableObject are blank named holders.
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		byte[] m_bytes;

		public TextAsset() : this(new byte[0]) { }
		public TextAsset(string text) : this(Encoding.UTF8.GetBytes(text)) { }
		internal TextAsset(byte[] bytes) { m_bytes = bytes; }

		public byte[] bytes { get { return m_bytes; } }
		public string text { get { return Encoding.UTF8.GetString(m_bytes); } }
		public override string ToString() { return text; }
	}

	public class ScriptableObject : Object
	{
		public static ScriptableObject CreateInstance(System.Type type) { return (ScriptableObject)Player.Blank(type, type.Name); }
		public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
	}

	public class Texture : Object
	{
		public virtual int width { get; set; } = 2;
		public virtual int height { get; set; } = 2;
	}

	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }

		/// <summary>
		/// In this stub, any non-empty data counts as loaded without decoding, and the size stays
		/// as it is; Unity decodes PNG or JPG data and resizes the texture to fit.
		/// </summary>
		public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }
		public void SetPixel(int x, int y, Color c) { }
		public void Apply() { }
	}

	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			Shader s = new Shader();
			s.name = name;
			return s;
		}
	}

	public class Material : Object
	{
		public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
		public Material(Material source) { shader = source.shader; color = source.color; mainTexture = source.mainTexture; name = source.name; }

		public Shader shader { get; set; }
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }
		public void SetFloat(string prop, float v) { }
		public void SetTexture(string prop, Texture t) { if (prop == "_MainTex") mainTexture = t; }
	}
}
