using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace Mix.Tool.Math
{
    /// <summary>
    /// A four-component vector of floats (a position, a colour or a quaternion). ToString writes
    /// "X, Y, Z, W" with the invariant culture, and Parse reads that text back.
    /// </summary>
    public class Vector
    {
        private float m_X;
        private float m_Y;
        private float m_Z;
        private float m_W;

        public Vector()
        {
        }

        public Vector(float x, float y, float z)
        {
            m_X = x;
            m_Y = y;
            m_Z = z;
        }

        public Vector(float x, float y, float z, float w)
        {
            m_X = x;
            m_Y = y;
            m_Z = z;
            m_W = w;
        }

        public Vector(Vector v)
        {
            if (v == null) { throw new ArgumentNullException("v"); }
            m_X = v.m_X;
            m_Y = v.m_Y;
            m_Z = v.m_Z;
            m_W = v.m_W;
        }

        /// <summary>
        /// Red, green, blue and alpha as 0 to 1 in X, Y, Z and W.
        /// </summary>
        public Vector(Color color)
            : this(color.R / 255f, color.G / 255f, color.B / 255f, color.A / 255f)
        {
        }

        public float X { get { return m_X; } set { m_X = value; } }
        public float Y { get { return m_Y; } set { m_Y = value; } }
        public float Z { get { return m_Z; } set { m_Z = value; } }
        public float W { get { return m_W; } set { m_W = value; } }

        /// <summary>
        /// Writes X, Y, Z and, when count is 4, W to the floats at v.
        /// </summary>
        internal unsafe void CopyTo(float* v, int count = 4)
        {
            v[0] = m_X;
            v[1] = m_Y;
            v[2] = m_Z;
            if (count == 4) v[3] = m_W;
        }

        /// <summary>
        /// The colour of X, Y, Z and W as red, green, blue and alpha, each clamped to 0 to 1.
        /// </summary>
        public Color ToColor()
        {
            return Color.FromArgb(ToByte(m_W), ToByte(m_X), ToByte(m_Y), ToByte(m_Z));
        }

        private static int ToByte(float value)
        {
            return (int)(System.Math.Max(0f, System.Math.Min(1f, value)) * 255f + 0.5f);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:R}, {1:R}, {2:R}, {3:R}", m_X, m_Y, m_Z, m_W);
        }

        /// <summary>
        /// Reads "X, Y, Z" or "X, Y, Z, W" (W is 0 when left out).
        /// </summary>
        public static Vector Parse(string s)
        {
            if (s == null) { throw new ArgumentNullException("s"); }
            string[] items = s.Split(',');
            if (items.Length < 3 || items.Length > 4) { throw new FormatException(s); }
            float[] v = new float[4];
            for (int i = 0; i < items.Length; i++)
            {
                v[i] = float.Parse(items[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            return new Vector(v[0], v[1], v[2], v[3]);
        }
    }

    /// <summary>
    /// Shows a vector in a PropertyGrid as its text, expandable into X, Y, Z and W.
    /// </summary>
    public class VectorConverter : ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string s = value as string;
            return s != null ? Vector.Parse(s) : base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            Vector v = value as Vector;
            return destinationType == typeof(string) && v != null ? v.ToString() : base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
