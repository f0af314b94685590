// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
namespace UnityEngine
{
	public static class Random
	{
		static System.Random s_random = new System.Random();
		static int s_seed;

		// Setting the seed makes the sequence repeatable (tests)
		public static int seed
		{
			get { return s_seed; }
			set { s_seed = value; s_random = new System.Random(value); }
		}

		// max is exclusive; min is returned when max <= min
		public static int Range(int min, int max)
		{
			if (max <= min) return min;
			return s_random.Next(min, max);
		}

		// both ends inclusive
		public static float Range(float min, float max)
		{
			return min + (float)s_random.NextDouble() * (max - min);
		}

		public static float value { get { return (float)s_random.NextDouble(); } }

		internal static void Reset() { s_seed = 0; s_random = new System.Random(); }
	}
}
