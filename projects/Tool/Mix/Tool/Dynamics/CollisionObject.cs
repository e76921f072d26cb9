/*
 * Abstract base whose subclasses each expose a native collision object pointer through Impl.
 */
using System.Drawing.Design;

namespace Mix.Tool.Dynamics
{
    public abstract class CollisionObject
    {
        unsafe internal abstract Win32.Dynamics.CollisionObject* Impl { get; }

        public CollisionObject()
        {
        }
    }
}
