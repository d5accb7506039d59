// Stand-in for UnityEngine.Random (Unity is not served by any registry): System.Random behind Unity's calls.
namespace UnityEngine
{
	public static class Random
	{
		static System.Random s_rand = new System.Random();

		public static float value { get { return (float)s_rand.NextDouble(); } }
		public static float Range(float min, float max) { return min + (float)s_rand.NextDouble() * (max - min); }
		public static int Range(int min, int max) { return max <= min ? min : s_rand.Next(min, max); }
		public static int seed { set { s_rand = new System.Random(value); } }
	}
}
