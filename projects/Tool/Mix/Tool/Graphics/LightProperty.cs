/*
 * Exposes the scene's light settings by reading and writing the native scene's memory through the
 * pointers that the native getters return. Ambient color and shading share one four-float block:
 * the first three floats are the color and the fourth is Shading. Once the pointer is cleared,
 * reading AmbientColor or Pose throws ObjectDisposedException. DiffuseColor, Shading and Scale
 * instead fall back to fixed defaults, and their setters do nothing.
 */
using System;
using System.Runtime.InteropServices;

using Mix.Tool.Math;

using Mix.Tool.Win32.Graphics;

namespace Mix.Tool.Graphics
{
    public class LightProperty : IDisposable
    {
        unsafe internal LightProperty(Mix.Tool.Win32.Graphics.Scene* _impl)
        {
            this.impl = _impl;

            return;
        }

        public unsafe Vector AmbientColor
        {
            get
            {
                if (this.impl == null)
                {
                    throw new ObjectDisposedException(this.GetType().Name);
                }
                // Reads red, green and blue from the native block. The returned fourth component
                // is fixed at 1.0, so Shading is never reported through this property.
                float* vColor = (float*)Module1.Scene_GetAmbientColor(this.impl);
                return new Vector(vColor[0], vColor[1], vColor[2], 1.0f);
            }
            set
            {
                // Only red, green and blue are written; the fourth float is Shading.
                value.CopyTo((float*)Module1.Scene_GetAmbientColor(this.impl), 3);
            }
        }

        public unsafe Vector DiffuseColor
        {
            get
            {
                Mix.Tool.Win32.Graphics.Scene* impl = this.impl;
                if (impl != null)
                {
                    float* vColor = (float*)Module1.Scene_GetLightDiffuseColor(impl);
                    // All four floats are read here, unlike AmbientColor.
                    return new Vector(vColor[0], vColor[1], vColor[2], vColor[3]);
                }
                // The fallback when detached is opaque white (1, 1, 1, 1).
                return new Vector(1.0f, 1.0f, 1.0f, 1.0f);
            }
            set
            {
                Mix.Tool.Win32.Graphics.Scene* impl = this.impl;
                if (impl != null)
                {
                    // All four components are written straight into native memory.
                    value.CopyTo((float*)Module1.Scene_GetLightDiffuseColor(impl));
                }
            }
        }

        public unsafe float Shading
        {
            get
            {
                Mix.Tool.Win32.Graphics.Scene* impl = this.impl;
                if (impl != null)
                {
                    // Byte offset 12 is the fourth float (3 × 4 bytes) of the ambient block from
                    // Scene_GetAmbientColor.
                    return ((float*)((byte*)Module1.Scene_GetAmbientColor(impl) + 12))[0];
                }
                // The fallback when detached; no stored value is consulted.
                return 0.5f;
            }
            set
            {
                Mix.Tool.Win32.Graphics.Scene* impl = this.impl;
                if (impl != null)
                {
                    ((float*)((byte*)Module1.Scene_GetAmbientColor(impl) + 12))[0] = value;
                }
            }
        }

        public unsafe float Scale
        {
            get
            {
                Mix.Tool.Win32.Graphics.Scene* impl = this.impl;
                if (impl != null)
                {
                    return Module1.Scene_GetLightScale(impl);
                }
                // The fallback of 1.0 when detached.
                return 1.0f;
            }
            set
            {
                Mix.Tool.Win32.Graphics.Scene* impl = this.impl;
                if (impl != null)
                {
                    Module1.Scene_SetLightScale(impl, value);
                }
            }
        }

        unsafe public Vector Pose
        {
            get
            {
                if (this.impl == null)
                {
                    throw new ObjectDisposedException(this.GetType().Name);
                }
                // The four quaternion floats are returned in native memory order.
                float* qPose = (float*)Module1.Scene_GetLightPose(this.impl);
                return new Vector(qPose[0], qPose[1], qPose[2], qPose[3]);
            }
            set
            {
                // The pose matrix follows the quaternion, as ResetPose does.
                D3DXQUATERNION* qPose = Module1.Scene_GetLightPose(this.impl);
                value.CopyTo((float*)qPose);
                // PoseMatrix runs only after CopyTo, so it reads the newly written quaternion
                // rather than the previous one.
                Module1.PoseMatrix((float*)Module1.Scene_GetLightPoseMatrix(this.impl), qPose);
            }
        }

        unsafe public void ResetPose()
        {
            Mix.Tool.Win32.Graphics.Scene* impl = this.impl;
            if (impl != null)
            {
                // Resetting is left entirely to the native side, and nothing is cached here that
                // would need refreshing.
                Module1.Scene_ResetLightPose(impl);
            }
            return;
        }

#region Memeber Section
        unsafe private Mix.Tool.Win32.Graphics.Scene* impl;
#endregion

#region Disposal Section
        /// <summary>
        /// Clears the borrowed pointer only; the native scene stays alive.
        /// </summary>
        unsafe protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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
