// Stand-in for UnityEngine.Camera (Unity is not served by any registry): holds its settings; maps
// points with a plain orthographic view of the screen (nothing is drawn).
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (Object o in Player.FindAll(typeof(Camera)))
					if (((Camera)o).enabled && ((Camera)o).gameObject.tag == "MainCamera") return (Camera)o;
				return null;
			}
		}
		public static Camera current { get { return main; } }

		public float orthographicSize { get; set; } = 5f;	// Unity's default
		public float depth { get; set; }
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
		public float aspect { get { return (float)Screen.width / Screen.height; } }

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
	}
}
