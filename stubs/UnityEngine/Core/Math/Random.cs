// Stand-in for UnityEngine.Random (Unity engine): Range (int: upper bound exclusive, float: inclusive),
// value and points in the unit sphere, seeded by InitState.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random s_Random = new System.Random();

        public static void InitState(int seed)
        {
            s_Random = new System.Random(seed);
        }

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

        public static Vector3 insideUnitSphere
        {
            get { return onUnitSphere * Mathf.Pow(value, 1f / 3f); }
        }

        public static Vector3 onUnitSphere
        {
            get
            {
                float z = Range(-1f, 1f);
                float angle = Range(0f, 2f * Mathf.PI);
                float r = Mathf.Sqrt(1f - z * z);
                return new Vector3(r * Mathf.Cos(angle), r * Mathf.Sin(angle), z);
            }
        }

        public static Vector2 insideUnitCircle
        {
            get
            {
                float angle = Range(0f, 2f * Mathf.PI);
                float r = Mathf.Sqrt(value);
                return new Vector2(r * Mathf.Cos(angle), r * Mathf.Sin(angle));
            }
        }
    }
}
