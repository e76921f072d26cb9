using System;
using System.Drawing;
using System.Windows.Forms;
using Mix.Tool.Math;

namespace Mix.Tool.Graphics
{
    public partial class Manager
    {
        /// <summary>
        /// The engine's graphics manager: the engine code reaches it through Manager_GetInstance(). The
        /// device supports the shader models it reports at +104.
        /// </summary>
        internal unsafe Manager()
        {
            this.impl = Module1.Manager_Create();
            Module1.biq = this.impl;
            this.m_SupportShaderModels = (ShaderModels)Module1.Manager_GetSupportShaderModels(this.impl);
            this.m_EffectPackage = new EffectPackageProperty(this.impl);
            this.m_Perspective = new PerspectiveProperty(this.impl);
            this.m_MouseSensitivity = new MouseSensitivityProperty(this.impl);
        }

        private unsafe void _Dispose()
        {
            if (this.m_EffectPackage != null) this.m_EffectPackage.Dispose();
            if (this.m_Perspective != null) this.m_Perspective.Dispose();
            if (this.m_MouseSensitivity != null) this.m_MouseSensitivity.Dispose();
            if (this.impl != null)
            {
                Module1.Manager_Destroy(this.impl);
                this.impl = null;
            }
        }
    }

    public partial class Scene
    {
        /// <summary>
        /// A scene of the engine's graphics manager (the Engine must exist): it draws its
        /// DrawObject in each of its cameras.
        /// </summary>
        public unsafe Scene()
        {
            Mix.Tool.Win32.Graphics.Manager* manager = Module1.Manager_GetInstance();
            if (manager == null)
            {
                throw new InvalidOperationException("グラフィックスマネージャーが作成されていません");
            }
            this.impl = Module1.Scene_Create(manager);
            this.m_GeneProp = new GeneralProperty(this.impl);
            this.m_GridProp = new GridProperty(this.impl);
            this.m_LightProp = new LightProperty(this.impl);
            this.m_Cameras = new CameraCollection(this.impl);
        }

        private unsafe void gax()
        {
            if (this.m_GeneProp != null) this.m_GeneProp.Dispose();
            if (this.m_GridProp != null) this.m_GridProp.Dispose();
            if (this.m_LightProp != null) this.m_LightProp.Dispose();
            if (this.m_Cameras != null) this.m_Cameras.Dispose();
            this.m_DrawObject = null;
            if (this.impl != null)
            {
                Module1.Scene_Destroy(this.impl);
                this.impl = null;
            }
        }
    }

    public partial class Camera
    {
        private Control m_Panel;

        /// <summary>
        /// A camera that shows its scene in the control.
        /// </summary>
        public unsafe Camera(Control panel)
        {
            if (panel == null)
            {
                throw new ArgumentNullException("panel");
            }
            this.m_Panel = panel;
            this.impl = Module1.Camera_Create((HWND__*)panel.Handle);
        }

        private unsafe void _Dispose()
        {
            if (this.impl != null)
            {
                Module1.Camera_Destroy(this.impl);
                this.impl = null;
            }
            this.m_Panel = null;
        }

        /// <summary>
        /// Places the camera: the eye's offset from the target, the target and the pose.
        /// </summary>
        public unsafe void Initialize(Vector localPos, Vector target, Vector pose)
        {
            if (this.impl == null)
            {
                throw new InvalidOperationException();
            }
            float* l = stackalloc float[3] { localPos.X, localPos.Y, localPos.Z };
            float* t = stackalloc float[3] { target.X, target.Y, target.Z };
            float* p = stackalloc float[4] { pose.X, pose.Y, pose.Z, pose.W };
            Module1.Camera_Initialize(this.impl, l, t, p);
        }

        /// <summary>
        /// The world point under the control's pixel (X, Y) at depth Z (0 near, 1 far).
        /// </summary>
        public unsafe Vector Unproject(Vector v)
        {
            if (this.impl == null)
            {
                throw new InvalidOperationException();
            }
            Size size = this.m_Panel.ClientSize;
            float* result = stackalloc float[3];
            Module1.Camera_Unproject(this.impl, v.X, v.Y, v.Z, size.Width, size.Height, result);
            return new Vector(result[0], result[1], result[2], 1f);
        }

        /// <summary>
        /// The key of the nearest mesh under the control's point, 0 when none is.
        /// </summary>
        public unsafe uint SelectDrawObjectMesh(Point point)
        {
            if (this.impl == null)
            {
                throw new InvalidOperationException();
            }
            Size size = this.m_Panel.ClientSize;
            return Module1.Camera_SelectMesh(this.impl, point.X, point.Y, size.Width, size.Height);
        }
    }
}
