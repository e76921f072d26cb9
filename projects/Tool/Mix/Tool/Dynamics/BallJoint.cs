/*
 * Wraps a native ball joint pointer as a Joint and exposes it through the base Impl pointer.
 * Disposal releases that pointer before the base class cleans up.
 */
using System.Drawing.Design;
using System.ComponentModel;
using Mix.Tool.Utility;

namespace Mix.Tool.Dynamics
{
    [TypeConverter(typeof(DefinitionOrderTypeConverter))]
    public partial class BallJoint : Joint
    {
        unsafe private Win32.Dynamics.BallJoint* impl;
        unsafe internal override Win32.Dynamics.Joint* Impl { get { return (Win32.Dynamics.Joint*)impl; } }
        protected override void Dispose(bool disposing)
        {
            unsafe
            {
                if (disposing)
                {
                    // The finally block runs base.Dispose(true) even if ReleaseImpl throws. The
                    // finalizer path, where disposing is false, skips ReleaseImpl.
                    try
                    {
                        ReleaseImpl();
                    }
                    finally { base.Dispose(true); }
                }
                else
                    base.Dispose(false);
            }
        }
    }
}
