// The engine's physics types (Mix.Tool.Win32.Dynamics) and design objects (Dynamics.Design),
// reached through pointers. Both are classes: the wrappers call functions on them
// (Dynamics.World_s_GetInstance, Dynamics.Design.Basic_*); the physics stand-in (stubs/Physics.cs)
// gives the types' fields and the functions.
namespace Mix.Tool.Win32
{
    public static partial class Dynamics
    {
        public static partial class Design
        {
            public partial struct Basic
            {
                public enum MODE { MODE_Stop, MODE_Stand, MODE_Ragdoll }
                public enum COLLIDER_TYPE { Static, Dynamic, Kinematic }
                public enum OBJECT_TYPE { Collider, Sensor }
            }
            public partial struct Actor { }
            public partial struct Part { }
            public partial struct Terrain { }
        }
    }
}
