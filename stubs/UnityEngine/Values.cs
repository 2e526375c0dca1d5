// Stand-in for Unity: the value types and math helpers that the scripts use.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x,float y)
        {
            this.x=x;
            this.y=y;
        }

        public static Vector2 zero => new Vector2(0,0);

        public static Vector2 operator +(Vector2 a,Vector2 b) => new Vector2(a.x+b.x,a.y+b.y);

        public static Vector2 operator *(Vector2 a,float d) => new Vector2(a.x*d,a.y*d);

        /// <summary>
        /// This is an exact comparison, unlike Unity, whose == treats vectors within a tiny
        /// distance of each other as equal.
        /// </summary>
        public static bool operator ==(Vector2 a,Vector2 b) => a.x==b.x && a.y==b.y;

        public static bool operator !=(Vector2 a,Vector2 b) => !(a==b);

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x,v.y,0);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x,v.y);

        public override bool Equals(object other) => other is Vector2 v && this==v;

        public override int GetHashCode() => x.GetHashCode()^y.GetHashCode();
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x,float y,float z)
        {
            this.x=x;
            this.y=y;
            this.z=z;
        }

        public static Vector3 operator *(Vector3 a,float d) => new Vector3(a.x*d,a.y*d,a.z*d);
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;

        public static Color grey => new Color{r=0.5f,g=0.5f,b=0.5f};
    }

    public static class Mathf
    {
        // Halves round to the even number, as in Unity
        public static float Round(float f) => (float)System.Math.Round(f);
    }

    public static class Random
    {
        static System.Random random=new System.Random();

        public static void InitState(int seed)
        {
            random=new System.Random(seed);
        }

        /// <summary>
        /// max is never reached, since NextDouble is always below 1; Unity's float Range can return
        /// max.
        /// </summary>
        public static float Range(float min,float max) => min+(float)random.NextDouble()*(max-min);

        // max is excluded
        public static int Range(int min,int max) => random.Next(min,max);
    }
}
