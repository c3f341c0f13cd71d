// Stand-in for UnityEngine.Random (Unity engine): Range (int: upper bound exclusive, float: inclusive)
// and value.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random s_Random = new System.Random();

        public static int Range(int min, int max)
        {
            return min < max ? s_Random.Next(min, max) : min > max ? max + 1 + s_Random.Next(0, min - max) : min;
        }

        public static float Range(float min, float max)
        {
            return min + (float)(s_Random.Next(0, 16777217) / 16777216.0) * (max - min);
        }

        public static float value
        {
            get { return (float)s_Random.NextDouble(); }
        }
    }
}
