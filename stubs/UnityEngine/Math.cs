// Stand-in for Unity's engine (not Unity itself): vectors, rotations held as Euler angles in
// degrees, colours and rects.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 one { get { return new Vector3(1, 1, 1); } }

        public static Vector3 Max(Vector3 a, Vector3 b)
        {
            return new Vector3(Math.Max(a.x, b.x), Math.Max(a.y, b.y), Math.Max(a.z, b.z));
        }

        public static Vector3 Min(Vector3 a, Vector3 b)
        {
            return new Vector3(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Min(a.z, b.z));
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    /// <summary>Holds Euler angles in degrees, applied z, then x, then y, as Unity does, and reads
    /// them back as Unity does, with x within -90..90: (120, 0, 0) reads (60, 180, 180).</summary>
    public struct Quaternion
    {
        /// <summary>
        /// Zero angles here mean no rotation, so default(Quaternion) leaves vectors unchanged.
        /// Unity's default quaternion is all zeros instead.
        /// </summary>
        Vector3 euler;

        public Vector3 eulerAngles
        {
            get { return euler; }
            // Unity lets scripts assign eulerAngles. In this stub the setter is private, so only
            // Euler sets the angles.
            private set
            {
                float x = Normalize(value.x);
                if (x > 90 && x < 270)
                {
                    value = new Vector3(180 - x, value.y + 180, value.z + 180);
                }
                euler = new Vector3(Normalize(value.x), Normalize(value.y), Normalize(value.z));
            }
        }

        public static Quaternion Euler(Vector3 angles)
        {
            return new Quaternion { eulerAngles = angles };
        }

        /// <summary>Yaw and pitch that turn the forward axis onto the given direction.</summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            double yaw = Math.Atan2(forward.x, forward.z);
            double pitch = Math.Atan2(-forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z));
            return Euler(new Vector3((float)(pitch * 180 / Math.PI), (float)(yaw * 180 / Math.PI), 0));
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            double rz = q.euler.z * Math.PI / 180, rx = q.euler.x * Math.PI / 180, ry = q.euler.y * Math.PI / 180;
            double x = v.x * Math.Cos(rz) - v.y * Math.Sin(rz), y = v.x * Math.Sin(rz) + v.y * Math.Cos(rz), z = v.z;
            double y2 = y * Math.Cos(rx) - z * Math.Sin(rx), z2 = y * Math.Sin(rx) + z * Math.Cos(rx);
            return new Vector3((float)(x * Math.Cos(ry) + z2 * Math.Sin(ry)), (float)y2, (float)(-x * Math.Sin(ry) + z2 * Math.Cos(ry)));
        }

        static float Normalize(float angle)
        {
            float a = angle % 360f;
            return a < 0 ? a + 360f : a;
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white { get { return new Color(1, 1, 1, 1); } }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public struct Rect
    {
        /// <summary>
        /// Unity's Rect also holds x and y and has a public four-argument constructor. This one
        /// holds only a size, and its constructor is internal.
        /// </summary>
        internal Rect(float width, float height)
        {
            this.width = width;
            this.height = height;
        }

        public float width { get; private set; }
        public float height { get; private set; }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }
}
