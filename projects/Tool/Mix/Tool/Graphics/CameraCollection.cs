/*
 * Wraps a native scene pointer so that cameras can be attached to or detached from it. Each Add
 * and Remove passes the camera's own native handle to the native scene functions. The pointer is
 * borrowed and never freed here: Dispose only clears it. After that, Add and Remove still reject
 * null cameras but otherwise do nothing.
 */
using System;
using System.Runtime.InteropServices;

using Mix.Tool.Win32.Graphics;

namespace Mix.Tool.Graphics
{
    public class CameraCollection : IDisposable
    {
        /// <summary>
        /// The pointer is stored as given; nothing here checks it or takes ownership of it.
        /// </summary>
        unsafe internal CameraCollection(Mix.Tool.Win32.Graphics.Scene* _impl)
        {
            this.impl = _impl;

            return;
        }

        unsafe public void Add(Camera camera)
        {
            if (camera == null)
            {
                throw new ArgumentNullException("camera");
            }
            else
            {
                // Copying to a local makes the null test and the call use the same pointer value.
                Mix.Tool.Win32.Graphics.Scene* impl = this.impl;
                if (impl != null)
                {
                    Module1.Scene_AddCamera(impl, camera.impl);
                }
            }
            return ;
        }

        unsafe public void Remove(Camera camera)
        {
            if (camera == null)
            {
                throw new ArgumentNullException("camera");
            }
            else
            {
                Mix.Tool.Win32.Graphics.Scene* impl = this.impl;
                if (impl != null)
                {
                    Module1.Scene_RemoveCamera(impl, camera.impl);
                }
            }
            return;
        }

#region Memeber Section
        unsafe private Mix.Tool.Win32.Graphics.Scene* impl;
#endregion

#region Disposal Section
        /// <summary>
        /// Only the explicit path (disposing true) clears the pointer, and no native memory is
        /// released.
        /// </summary>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if(disposing == true)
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
