/*
 * Wraps a native hinge joint pointer and hands it to Joint callers as a base Joint pointer through
 * Impl. Disposal releases it before base cleanup.
 */
using System.Drawing.Design;
using System.ComponentModel;
using Mix.Tool.Utility;

namespace Mix.Tool.Dynamics
{
    [TypeConverter(typeof(DefinitionOrderTypeConverter))]
    public partial class HingeJoint : Joint
    {
        unsafe private Win32.Dynamics.HingeJoint* impl;
        unsafe internal override Win32.Dynamics.Joint* Impl { get { return (Win32.Dynamics.Joint*)impl; } }
        protected override void Dispose(bool disposing)
        {
            unsafe
            {
                if (disposing)
                {
                    // If ReleaseImpl throws, base.Dispose(true) still runs. Finalization, where
                    // disposing is false, only calls the base.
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
