/*
 * Declares the graphics option enums and RootTransformAxis, a mutable triple of
 * RootTransformVector values. RootTransformAxis turns into text as the three enum names joined by
 * ", ", and Parse splits that text back into the same three values.
 */
using System;

namespace Mix.Tool.Graphics
{
    public enum ModelImportOption
    {
        Default,
        FBX_Maya,
        FBX_3DStudioMax,
    }

    public enum MotionState
    {
        Play,
        Pause,
        Stop,
    }

    public enum BlendModes
    {
        Copy,
        Normal,
        Add,
        Sub,
        Mul,
        Screen,
    }

    public enum DiffuseTypes
    {
        Lambert,
        HalfLambert,
    }

    public enum ReflectTypes
    {
        None,
        Normal,
        Fresnel,
    }

    /// <summary>
    /// The native bits: rotation 1, horizontal translation 2, vertical translation 4.
    /// </summary>
    [Flags]
    public enum RootTransformFlags
    {
        Init = 0,
        Rotation = 1,
        TranslationXZ = 2,
        TranslationY = 4,
        /// <summary>
        /// Combined values: Translation is 2|4 = 6 and All is 1|6 = 7.
        /// </summary>
        Translation = TranslationXZ | TranslationY,
        All = Rotation | Translation,
    }

    public enum RootTransformHorizonal
    {
        XY,
        XZ,
        YZ,
    }

    /// <summary>
    /// Three directions that give the model's axes for the root transform. ToString writes
    /// "X, Y, Z" with the direction names, and Parse reads that text back.
    /// </summary>
    public class RootTransformAxis
    {
        private RootTransformVector m_X;
        private RootTransformVector m_Y;
        private RootTransformVector m_Z;

        /// <summary>
        /// Default axes are PositiveX, PositiveY, PositiveZ, which ToString writes as "PositiveX,
        /// PositiveY, PositiveZ".
        /// </summary>
        public RootTransformAxis()
            : this(RootTransformVector.PositiveX, RootTransformVector.PositiveY, RootTransformVector.PositiveZ)
        {
        }

        public RootTransformAxis(RootTransformVector x, RootTransformVector y, RootTransformVector z)
        {
            m_X = x;
            m_Y = y;
            m_Z = z;
        }

        public RootTransformVector X { get { return m_X; } set { m_X = value; } }
        public RootTransformVector Y { get { return m_Y; } set { m_Y = value; } }
        public RootTransformVector Z { get { return m_Z; } set { m_Z = value; } }

        public override string ToString()
        {
            return string.Format("{0}, {1}, {2}", m_X, m_Y, m_Z);
        }

        public static RootTransformAxis Parse(string s)
        {
            if (s == null) { throw new ArgumentNullException("s"); }
            // Splitting on ',' and trimming each part lets Parse read ToString's output, e.g.
            // "PositiveX, PositiveZ, PositiveY" gives X=PositiveX, Y=PositiveZ, Z=PositiveY; two
            // or four parts throw FormatException.
            string[] items = s.Split(',');
            if (items.Length != 3) { throw new FormatException(s); }
            return new RootTransformAxis(ParseVector(items[0]), ParseVector(items[1]), ParseVector(items[2]));
        }

        private static RootTransformVector ParseVector(string s)
        {
            // Enum.Parse is case-sensitive here and throws ArgumentException on an unknown or
            // empty name, so one bad part fails the whole parse.
            return (RootTransformVector)Enum.Parse(typeof(RootTransformVector), s.Trim());
        }
    }
}
