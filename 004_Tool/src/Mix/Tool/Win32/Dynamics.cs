// The engine's physics design objects (32-bit layouts), reached through pointers.
namespace Mix.Tool.Win32.Dynamics.Design
{
    public struct Basic { }
    public struct Actor { }
    public struct Part { }
    public struct Terrain { }
}
