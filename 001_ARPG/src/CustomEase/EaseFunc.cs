/*
 * Easing curves that map 0..1 to 0..1. In curves start slow and Out curves end slow, e.g.
 * QuadOut(0.5)=0.75 and CubicOut(0.5)=0.875.
 */
namespace CustomEase
{
	/// <summary>
	/// イージング式 (進捗 0..1 を 0..1 に写す).
	/// </summary>
	public static class EaseFunc
	{
		public static float QuadIn(float t)
		{
			return t * t;
		}

		public static float QuadOut(float t)
		{
			return t * (2f - t);
		}

		public static float CubicOut(float t)
		{
			float u = t - 1f;
			return u * u * u + 1f;
		}

		public static float QuintOut(float t)
		{
			float u = t - 1f;
			return u * u * u * u * u + 1f;
		}
	}
}
