// Stand-in for UnityEngine.Camera (Unity is not served by any registry): holds its settings; maps
// points with a plain orthographic view of the screen (nothing is drawn).
namespace UnityEngine
{
	public enum CameraClearFlags
	{
		Skybox = 1,
		Color = 2,
		SolidColor = 2,
		Depth = 3,
		Nothing = 4
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (Object o in Player.FindAll(typeof(Camera)))
					if (((Camera)o).CompareTag("MainCamera")) return (Camera)o;
				return null;
			}
		}
		public static Camera current { get { return main; } }
		public static Camera[] allCameras
		{
			get
			{
				System.Collections.Generic.List<Object> all = Player.FindAll(typeof(Camera));
				Camera[] r = new Camera[all.Count];
				for (int i = 0; i < r.Length; i++) r[i] = (Camera)all[i];
				return r;
			}
		}

		public float fieldOfView { get; set; } = 60f;
		public float orthographicSize { get; set; } = 1f;
		public bool orthographic { get; set; }
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public Color backgroundColor { get; set; }
		public CameraClearFlags clearFlags { get; set; }
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 l = transform.InverseTransformPoint(p);
			float s = Screen.height / (2f * orthographicSize);
			return new Vector3(l.x * s + Screen.width / 2f, l.y * s + Screen.height / 2f, l.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float s = (2f * orthographicSize) / Screen.height;
			return transform.TransformPoint(new Vector3((p.x - Screen.width / 2f) * s, (p.y - Screen.height / 2f) * s, p.z));
		}
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 sp = WorldToScreenPoint(p);
			return new Vector3(sp.x / Screen.width, sp.y / Screen.height, sp.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 p) { return ScreenToWorldPoint(new Vector3(p.x * Screen.width, p.y * Screen.height, p.z)); }
		public Vector3 ScreenToViewportPoint(Vector3 p) { return new Vector3(p.x / Screen.width, p.y / Screen.height, p.z); }
		public Vector3 ViewportToScreenPoint(Vector3 p) { return new Vector3(p.x * Screen.width, p.y * Screen.height, p.z); }
		public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(p), transform.forward); }
		public Ray ViewportPointToRay(Vector3 p) { return new Ray(ViewportToWorldPoint(p), transform.forward); }
		public void Render() { }
	}
}
