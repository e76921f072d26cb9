// Stand-in for the physics engine behind Mix.Tool.Win32.Dynamics: the design objects keep the
// parameters they are given; no rigid bodies, colliders or joints are simulated, so building
// them for a node has nothing to add.
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    // Builds the colliders and sensors of a node's design object into the lists.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ekj(char* pNodeName, Mix.Tool.Win32.Dynamics.Design.Basic* designer, std.wf* colliderShapeList, std.wf* sensorShapeList, std.wg* colliderList, std.we* colliderMap, std.wh* sensorList)
    {
        return true;
    }

    // Builds the joints of a node's design object into the list.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ekl(char* pNodeName, Mix.Tool.Win32.Dynamics.Design.Part* designer, std.we* colliderMap, std.wi* jointList)
    {
        return true;
    }

    // Releases a design actor.
    internal static void fwu(uint actor)
    {
        delete((int)actor);
    }
}
