/*
 * Exposes the display colours and two scales of a native scene to managed code. Each colour getter
 * asks the native side for a pointer to a block of floats and copies four of them into a new
 * Vector. Each colour setter writes the Vector back through that same pointer, so the change lands
 * in native memory at once with no separate set call. The two scales use native get and set
 * function pairs instead. The only shared state is the borrowed scene pointer, which Dispose
 * clears, plus one flag kept on the managed side.
 */
using System;
using System.Runtime.InteropServices;

using Mix.Tool.Math;

using Mix.Tool.Win32.Graphics;

namespace Mix.Tool.Graphics
{
    /// <summary>
    /// Display colours and scales of a native scene. The pointer is borrowed, not owned.
    /// </summary>
    public class GeneralProperty : IDisposable
    {
        /// <summary>
        /// Takes a scene pointer that this object never frees; every accessor below passes it to
        /// native code without checking it for null.
        /// </summary>
        unsafe internal GeneralProperty(Mix.Tool.Win32.Graphics.Scene* _impl)
        {
            this.impl = _impl;
            // SelectedAlwaysDisplay lives only on the managed side and starts true. It is never
            // passed to the native scene.
            this.m_bSelectedAlwaysDisplay = true;

            return ;
        }

        public unsafe Vector BackgroundColor
        {
            get
            {
                // Reads four consecutive floats. The returned Vector is a copy, so later native
                // changes do not show in it.
                float* vColor = (float*)Module1.Scene_GetBackgroundColor(this.impl);
                // Only four floats are read, so the native block must hold at least that many.
                return new Vector(vColor[0], vColor[1], vColor[2], vColor[3]);
            }
            // No native colour setter is called: the Vector is written straight into the block
            // whose address the getter function returns.
            set { value.CopyTo((float*)Module1.Scene_GetBackgroundColor(this.impl)); }
        }

        public unsafe Vector TextColor
        {
            get
            {
                // Same pattern as BackgroundColor: each read builds a fresh Vector, so two reads
                // give separate copies.
                float* vColor = (float*)Module1.Scene_GetTextColor(this.impl);
                return new Vector(vColor[0], vColor[1], vColor[2], vColor[3]);
            }
            set { value.CopyTo((float*)Module1.Scene_GetTextColor(this.impl)); }
        }

        public unsafe Vector BoneColor
        {
            get
            {
                float* vColor = (float*)Module1.Scene_GetBoneColor(this.impl);
                return new Vector(vColor[0], vColor[1], vColor[2], vColor[3]);
            }
            set { value.CopyTo((float*)Module1.Scene_GetBoneColor(this.impl)); }
        }

        public unsafe Vector ViewVolumeColor
        {
            get
            {
                float* vColor = (float*)Module1.Scene_GetViewVolumeColor(this.impl);
                return new Vector(vColor[0], vColor[1], vColor[2], vColor[3]);
            }
            set { value.CopyTo((float*)Module1.Scene_GetViewVolumeColor(this.impl)); }
        }

        /// <summary>
        /// Only a getter is defined, so this colour cannot be changed through this class.
        /// </summary>
        public unsafe Vector KinematicCharacterColor
        {
            get
            {
                float* vColor = (float*)Module1.Scene_GetKinematicCharacterColor(this.impl);
                return new Vector(vColor[0], vColor[1], vColor[2], vColor[3]);
            }
        }

        public unsafe Vector SensorColor
        {
            get
            {
                float* vColor = (float*)Module1.Scene_GetSensorColor(this.impl);
                return new Vector(vColor[0], vColor[1], vColor[2], vColor[3]);
            }
            set { value.CopyTo((float*)Module1.Scene_GetSensorColor(this.impl)); }
        }

        public unsafe Vector CollisionColor
        {
            get
            {
                float* vColor = (float*)Module1.Scene_GetCollisionColor(this.impl);
                return new Vector(vColor[0], vColor[1], vColor[2], vColor[3]);
            }
            set { value.CopyTo((float*)Module1.Scene_GetCollisionColor(this.impl)); }
        }

        public unsafe Vector JointAxisColor
        {
            get
            {
                float* vColor = (float*)Module1.Scene_GetJointAxisColor(this.impl);
                return new Vector(vColor[0], vColor[1], vColor[2], vColor[3]);
            }
            set { value.CopyTo((float*)Module1.Scene_GetJointAxisColor(this.impl)); }
        }

        public unsafe Vector JointBallColor
        {
            get
            {
                float* vColor = (float*)Module1.Scene_GetJointBallColor(this.impl);
                return new Vector(vColor[0], vColor[1], vColor[2], vColor[3]);
            }
            set { value.CopyTo((float*)Module1.Scene_GetJointBallColor(this.impl)); }
        }

        public unsafe Vector JointLimitColor
        {
            get
            {
                float* vColor = (float*)Module1.Scene_GetJointLimitColor(this.impl);
                return new Vector(vColor[0], vColor[1], vColor[2], vColor[3]);
            }
            set { value.CopyTo((float*)Module1.Scene_GetJointLimitColor(this.impl)); }
        }

        /// <summary>
        /// Passed straight to the native scene with no range check.
        /// </summary>
        public unsafe float JointScale
        {
            // Unlike the colours, scales are plain values read and written by separate native
            // calls.
            get { return Module1.Scene_GetJointScale(this.impl); }
            set { Module1.Scene_SetJointScale(this.impl, value); }
        }

        public unsafe Vector SelectedColor
        {
            get
            {
                float* vColor = (float*)Module1.Scene_GetSelectedColor(this.impl);
                return new Vector(vColor[0], vColor[1], vColor[2], vColor[3]);
            }
            set { value.CopyTo((float*)Module1.Scene_GetSelectedColor(this.impl)); }
        }

        /// <summary>
        /// Managed-only flag; changing it does not call into native code.
        /// </summary>
        public bool SelectedAlwaysDisplay
        {
            get { return this.m_bSelectedAlwaysDisplay; }
            set { this.m_bSelectedAlwaysDisplay = value; }
        }

        /// <summary>
        /// Passed straight to the native scene with no range check.
        /// </summary>
        public unsafe float AxisScale
        {
            get { return Module1.Scene_GetAxisScale(this.impl); }
            set { Module1.Scene_SetAxisScale(this.impl, value); }
        }

#region Memeber Section
        /// <summary>
        /// Set only by the constructor and cleared only by Dispose(true); every native accessor
        /// reads it.
        /// </summary>
        unsafe private Mix.Tool.Win32.Graphics.Scene* impl;

        /// <summary>
        /// Backing field for SelectedAlwaysDisplay; no other member reads it.
        /// </summary>
        private bool m_bSelectedAlwaysDisplay;
#endregion

#region Disposal Section
        /// <summary>
        /// Only drops the borrowed pointer; the scene is not released here.
        /// </summary>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false the pointer is left as it is.
            if (disposing == true)
            {
                // A second Dispose just sets the field to null again.
                this.impl = null;
            }
            return;
        }

        public void Dispose()
        {
            // Clears the pointer first, then tells the garbage collector that no finalization is
            // needed.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
#endregion
    }
}
