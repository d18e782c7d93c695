// A plain stand-in for the Unity engine's vector math and random numbers, written from this project's calls; not the engine.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y) : this(x, y, 0) { }
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3(0, 0, 0);
        internal float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
        /// <summary>Equal within 1e-5, as the engine compares; Equals is exact.</summary>
        public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object other) => other is Vector3 v && x == v.x && y == v.y && z == v.z;
        public override int GetHashCode() => (x, y, z).GetHashCode();
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);

        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
        static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var distance = Distance(current, target);
            return distance <= maxDistanceDelta || distance == 0 ? target : current + (target - current) / distance * maxDistanceDelta;
        }

        /// <summary>Turns the direction current by at most maxRadiansDelta toward target; its length moves
        /// by at most maxMagnitudeDelta toward the target's.</summary>
        public static Vector3 RotateTowards(Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta)
        {
            float length = current.magnitude, targetLength = target.magnitude;
            if (length == 0 || targetLength == 0) return current;
            Vector3 from = current / length, to = target / targetLength;
            var angle = Math.Acos(Math.Clamp(Dot(from, to), -1f, 1f));
            var side = to - from * Dot(from, to);
            if (side.magnitude < 1e-6f) side = new Vector3(from.z, 0, -from.x);
            var turn = Math.Min(angle, maxRadiansDelta);
            var dir = side.magnitude == 0 ? from : from * (float)Math.Cos(turn) + side / side.magnitude * (float)Math.Sin(turn);
            return dir * (length + Math.Clamp(targetLength - length, -maxMagnitudeDelta, maxMagnitudeDelta));
        }
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;

        /// <summary>The yaw and pitch that turn +z toward forward.</summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            var flat = Math.Sqrt(forward.x * forward.x + forward.z * forward.z);
            var rad = 180 / Math.PI;
            return new Quaternion { eulerAngles = new Vector3((float)(-Math.Atan2(forward.y, flat) * rad), (float)(Math.Atan2(forward.x, forward.z) * rad), 0) };
        }
    }

    public static class Mathf
    {
        public static int Max(int a, int b) => Math.Max(a, b);
        public static float Abs(float f) => Math.Abs(f);
    }

    public static class Random
    {
        static System.Random _random = new System.Random();

        public static void InitState(int seed) => _random = new System.Random(seed);
        /// <summary>max is excluded.</summary>
        public static int Range(int min, int max) => max <= min ? min : _random.Next(min, max);
        /// <summary>Both ends included.</summary>
        public static float Range(float min, float max) => min + (float)(_random.Next() / (double)(int.MaxValue - 1)) * (max - min);
    }
}
