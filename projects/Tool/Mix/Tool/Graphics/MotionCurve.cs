/*
 * Wraps a native motion curve pointer so callers can switch the curve on or off and read the name
 * of the node it links to. Every accessor copies the pointer into a local, checks it for null and
 * throws InvalidOperationException when it is missing. As a result, use after Dispose fails in
 * managed code instead of reaching native code. Disposing only clears the pointer and frees
 * nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace Mix.Tool.Graphics
{
    /// <summary>
    /// Objectに設定されている MotionCurve を操作するクラスです
    /// </summary>
    public class MotionCurve : System.IDisposable
    {
        unsafe private Win32.Graphics.MotionCurve* impl;



        unsafe internal MotionCurve(Win32.Graphics.MotionCurve* _impl) { impl = _impl; }



        unsafe private void ___dispose()
        {
            impl = null;
        }



        public unsafe bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Because of the local copy, the null check and the native call use the same
                // pointer value even if Dispose clears the field in between.
                Win32.Graphics.MotionCurve* implTrue = impl;
                if (implTrue == null)
                    throw new System.InvalidOperationException("モーションカーブが初期化されていないか、既に解放されているため、この操作は行えません");
                return NativeMethods.Graphics_MotionCurve_GetEnabled(implTrue);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Win32.Graphics.MotionCurve* implTrue = impl;
                if (implTrue == null)
                    throw new System.InvalidOperationException("モーションカーブが初期化されていないか、既に解放されているため、この操作は行えません");
                NativeMethods.Graphics_MotionCurve_SetEnabled(implTrue, value);
            }
        }
        public unsafe string LinkNodeName
        {
            get
            {
                Win32.Graphics.MotionCurve* implTrue = impl;
                if (implTrue == null)
                    throw new System.InvalidOperationException("モーションカーブが初期化されていないか、既に解放されているため、この操作は行えません");
                return new string(NativeMethods.Graphics_MotionCurve_GetLinkNodeName(implTrue));
            }
        }


        #region implement disposable methods
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
                ___dispose();
            return;
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
