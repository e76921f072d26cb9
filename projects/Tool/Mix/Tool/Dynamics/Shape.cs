/*
 * Abstract base whose subclasses expose a native shape pointer through Impl.
 */
using System.Drawing.Design;

namespace Mix.Tool.Dynamics
{
    public abstract class Shape
    {
        unsafe internal abstract Win32.Dynamics.Shape* Impl { get; }

        public Shape()
        {
        }
    }
}
