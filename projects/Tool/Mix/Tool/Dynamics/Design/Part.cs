/*
 * Wraps a native design-time part so managed code can attach a joint to it and read or write the
 * joint pivot. The joint setter switches the native joint first and only then disposes the
 * previous managed joint, throwing if the native call reports failure. Disposal detaches the
 * native joint and clears the handle, after which the setters and the pivot getter throw
 * InvalidOperationException.
 */
namespace Mix.Tool.Dynamics.Design
{
    using Mix.Tool;
    using Mix.Tool.Dynamics.Design;
    using Mix.Tool.Math;
    using static Mix.Tool.Win32.Dynamics.Design;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class Part : Basic
    {
        /// <summary>
        /// Native part handle; null after DestroyImpl, which makes the guarded accessors throw.
        /// </summary>
        private unsafe Mix.Tool.Win32.Dynamics.Design.Part* implPart;
        private Joint m_Joint;

        /// <summary>
        /// Clears the native joint while the handle is valid; the managed joint reference is only
        /// cleared, not disposed.
        /// </summary>
        private unsafe void DestroyImpl()
        {
            Mix.Tool.Win32.Dynamics.Design.Part* implPart = this.implPart;
            if (implPart != null)
            {
                Module1.Part_SetJoint(implPart, null);
                this.implPart = null;
            }
            this.m_Joint = null;
        }

        /// <summary>
        /// base.Dispose runs in the finally block even if DestroyImpl throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            try
            {
                if (disposing)
                {
                    this.DestroyImpl();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        public unsafe Joint Joint
        {
            get
            {
                return this.m_Joint;
            }
            set
            {
                Mix.Tool.Win32.Dynamics.Design.Part* implPart = this.implPart;
                if (implPart == null)
                {
                    InvalidOperationException inner = new InvalidOperationException();
                    throw inner;
                }
                Joint joint = this.m_Joint;
                // Reassigning the same joint is a no-op.
                if (joint != value)
                {
                    if (value != null)
                    {
                        if (value.Impl == null)
                        {
                            Exception exception2 = new Exception("設定しようとしたジョイントは既に破棄されています");
                            throw exception2;
                        }
                        // If native code refuses the joint, the exception leaves m_Joint unchanged
                        // and the old joint undisposed.
                        if (!Module1.Part_SetJoint(this.implPart, value.Impl))
                        {
                            Exception exception1 = new Exception("Joint_Set( value->Impl ) がエラーを返しました");
                            throw exception1;
                        }
                    }
                    else if (!Module1.Part_SetJoint(implPart, null))
                    {
                        Exception exception = new Exception("Joint_Set( NULL ) がエラーを返しました");
                        throw exception;
                    }
                    // The old joint is disposed only after native code has accepted the new one,
                    // or null.
                    joint = this.m_Joint;
                    if (joint != null)
                    {
                        ((IDisposable) joint).Dispose();
                        this.m_Joint = null;
                    }
                    this.m_Joint = value;
                }
            }
        }

        public unsafe Vector JointPivot
        {
            get
            {
                Mix.Tool.Win32.Dynamics.Design.Part* implPart = this.implPart;
                if (implPart == null)
                {
                    InvalidOperationException inner = new InvalidOperationException();
                    throw inner;
                }
                float* pfVector = (float*) Module1.Part_GetJointPivot(implPart);
                // Reads three floats from native memory and fixes W at 1.
                return new Vector(pfVector[0], pfVector[1], pfVector[2], 1f);
            }
            set
            {
                if (this.implPart == null)
                {
                    throw new InvalidOperationException();
                }
                // Writes only X, Y and Z into native memory; W is ignored.
                value.CopyTo((float*) Module1.Part_GetJointPivot(this.implPart), 3);
            }
        }
    }
}
