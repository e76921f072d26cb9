/*
 * Reads and writes the grid colour, pitch and extent of a native scene through a pointer it
 * borrows. Pitch and Extent check the pointer on every access, returning fixed values and ignoring
 * writes once Dispose has cleared it. The Color getter does the same with a zero vector, while the
 * Color setter writes through the native pointer without that check.
 */
using System;
using System.Runtime.InteropServices;

using Mix.Tool.Math;

using Mix.Tool.Win32.Graphics;

namespace Mix.Tool.Graphics
{
    /// <summary>
    /// Grid settings of a native scene through a borrowed pointer.
    /// </summary>
    public class GridProperty : IDisposable
    {
        /// <summary>
        /// Stores the scene pointer only; nothing is read from native code until a property is
        /// used.
        /// </summary>
        unsafe internal GridProperty(Mix.Tool.Win32.Graphics.Scene* _impl)
        {
            this.impl = _impl;

            return ;
        }

        public unsafe Vector Color
        {
            get 
            {
                // Four consecutive floats, copied into a new Vector.
                Mix.Tool.Win32.Graphics.Scene* impl = this.impl;
                if (impl == null)
                {
                    // After Dispose the colour reads as all zeros, alpha included.
                    return new Vector(0.0f, 0.0f, 0.0f, 0.0f);
                }
                float* vColor = (float*)Module1.Scene_GetGridColor(impl);
                return new Vector(vColor[0], vColor[1], vColor[2], vColor[3]);
            }
            // Writes into the native colour block in place; there is no separate native setter for
            // the grid colour.
            set { value.CopyTo((float*)Module1.Scene_GetGridColor(this.impl)); }
        }

        unsafe public float Pitch
        {
            get
            {
                // Local copy so the null check and the call use the same pointer.
                Mix.Tool.Win32.Graphics.Scene* impl = this.impl;
                if (impl != null)
                {
                    return Module1.Scene_GetGridPitch(impl);
                }
                // After Dispose, reads return 1.0 and writes are dropped silently.
                return 1.0f;
            }
            set
            {
                Mix.Tool.Win32.Graphics.Scene* impl = this.impl;
                if (impl != null)
                {
                    Module1.Scene_SetGridPitch(impl, value);
                }
            }
        }

        unsafe public float Extent
        {
            get
            {
                Mix.Tool.Win32.Graphics.Scene* impl = this.impl;
                if (impl != null)
                {
                    return Module1.Scene_GetGridExtent(impl);
                }
                // After Dispose, reads return 20.0 and writes are dropped silently.
                return 20.0f;
            }
            set
            {
                Mix.Tool.Win32.Graphics.Scene* impl = this.impl;
                if (impl != null)
                {
                    Module1.Scene_SetGridExtent(impl, value);
                }
            }
        }

#region Memeber Section
        /// <summary>
        /// Shared by all three properties; Dispose(true) is the only place it becomes null after
        /// construction.
        /// </summary>
        unsafe private Mix.Tool.Win32.Graphics.Scene* impl;
#endregion

#region Disposal Section
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Dispose(false) leaves the pointer set, so the null checks above only take effect
            // after Dispose() or Dispose(true).
            if (disposing == true)
            {
                this.impl = null;
            }
            return;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
#endregion
    }
}
