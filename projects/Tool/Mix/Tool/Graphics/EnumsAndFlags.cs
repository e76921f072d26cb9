/*
 * Declares the enumerations that graphics settings are chosen from; the two marked Flags hold
 * single bits combined by bitwise OR, and the rest number their members from zero in declaration
 * order.
 */
namespace Mix.Tool.Graphics
{
    public enum RootTransformVector
    {
        NegativeX,
        PositiveX,
        NegativeY,
        PositiveY,
        NegativeZ,
        PositiveZ,
    }

    public enum RootTransformVertical
    {
        X,
        Y,
        Z,
    }

    [System.Flags]
    public enum ShaderModels
    {
        /// <summary>
        /// Zero sets no bit, so a value starts empty and gains models by OR.
        /// </summary>
        Init = 0,

        DirectX9_3_0 = 0x00000001,
        DirectX10_4_0 = 0x00000002,
        DirectX11_5_0 = 0x00000004,
    }

    [System.Flags]
    public enum ShaderProcessFlags
    {
        Init = 0x00000000,

        Fog = 0x00000001,
        Shadow = 0x00000002,
        Refract = 0x00000004,

        Atmosphere = 0x00000040,

        SSAO = 0x00000100,

        /// <summary>
        /// Equals the OR of every named bit above: 0x100 | 0x40 | 0x4 | 0x2 | 0x1 = 0x147.
        /// </summary>
        All = 0x00000147,
    }

    public enum ShaderTypes
    {
        Normal,
        Water,
        Shadeless,
    }

    public enum SpecularTypes
    {
        None,
        Phong,
        BlinnPhong,
        CookTorrance
    }

    public enum TextureAddressTypes
    {
        Wrap,
        Clamp,
    }

    public enum TextureFilterTypes
    {
        Point,
        Linear,
        Anisotropic,
    }

    public enum TransparencyMethods
    {
        Lump,
        Individual,
    }

    public enum WaveDirs
    {
        NegativeU,
        PositiveU,
        NegativeV,
        PositiveV,
    }

    public enum WaveTypes
    {
        Normal,
        Refract,
    }
}
