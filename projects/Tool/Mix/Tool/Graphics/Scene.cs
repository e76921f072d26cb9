/*
 * Holds the managed side of a native scene. It exposes wrappers for the general, grid, light and
 * camera settings, and writes the current draw object and the reflection texture name through to
 * the native scene.
 */
using System;
using System.Runtime.InteropServices;

using Mix.Tool.Win32.Graphics;

namespace Mix.Tool.Graphics
{
    public partial class Scene : IDisposable
    {
        public GeneralProperty General
        {
            get { return this.m_GeneProp; }
        }

        public GridProperty Grid
        {
            get { return this.m_GridProp; }
        }

        public LightProperty Light
        {
            get { return this.m_LightProp; }
        }

        public CameraCollection Cameras
        {
            get { return this.m_Cameras; }
        }

        unsafe public DrawObject DrawObject
        {
            get { return this.m_DrawObject; }
            set 
            {
                // The managed reference is kept for the getter, while the native scene receives
                // only the object's native pointer.
                this.m_DrawObject = value;
                Mix.Tool.Win32.Graphics.DrawObject* impl = null;
                // A null value clears the native draw object by passing a null pointer.
                if (value != null)
                {
                    impl = value.implDrawObject;
                }
                Module1.Scene_SetDrawObject(this.impl, impl);
            }
        }

        unsafe public string ReflectionTextureFileName
        {
            // Copies the native character buffer into a new managed string on each read.
            get { return new string(Module1.Scene_GetReflectionTextureFileName(this.impl)); }
            set { Module1.Scene_SetReflectionTextureFileName(this.impl, value); }
        }
        
#region Memeber Section
        unsafe private Mix.Tool.Win32.Graphics.Scene* impl;

        private GeneralProperty  m_GeneProp;
        private GridProperty     m_GridProp;
        private LightProperty    m_LightProp;
        private CameraCollection m_Cameras;
        private DrawObject       m_DrawObject;
#endregion

#region Disposal Section
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if(disposing == true)
            {
                // Runs only on explicit disposal, that is, when disposing is true.
                this.gax();
            }
            return ;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
#endregion
    }
}
