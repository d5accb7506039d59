// Stand-in for UnityEngine.LineRenderer (Unity is not served by any registry): a renderer that draws nothing.
namespace UnityEngine
{
	public class LineRenderer : Renderer
	{
	}
}
