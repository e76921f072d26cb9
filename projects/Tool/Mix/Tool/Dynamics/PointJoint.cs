/*
 * Holds a native point-joint pointer, exposes it to Joint through Impl as a generic native joint
 * pointer, and chains disposal to the base class.
 */
using System.ComponentModel;

namespace Mix.Tool.Dynamics
{
    /// <summary>
    /// ２剛体間を単一の拘束点により結びます。
    /// </summary>
    [TypeConverter(typeof(Mix.Tool.Utility.DefinitionOrderTypeConverter))]
    public partial class PointJoint : Joint
    {
        internal override unsafe Win32.Dynamics.Joint* Impl
        {
            get { return ((Win32.Dynamics.Joint*)impl); }
        }
        unsafe Win32.Dynamics.PointJoint* impl;

        protected override unsafe void Dispose(bool A_0)
        {
            // The finally makes base.Dispose(true) run even when OnDestruct throws; finalization
            // skips OnDestruct.
            if (A_0)
            {
                try
                {
                    OnDestruct();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
