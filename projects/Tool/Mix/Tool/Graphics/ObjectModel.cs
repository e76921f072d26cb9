/*
 * Wraps a pointer to an underlying object model and forwards import finalization, pose reset, the
 * Jump call and motion saving to static functions that take that pointer. ResetPose, Jump and
 * SaveMotions throw InvalidOperationException if the pointer is null. ImportConfig gathers import
 * settings with ready-made defaults. InternalBoundingBoxCollection builds its list by asking the
 * model for a count and wrapping each indexed shape in an InternalBoundingBox, which refuses to
 * descend. Dispose releases managed resources first and calls the base class last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Mix.Tool.Math;
using Mix.Tool.Win32.Graphics;
using Mix.Tool.Dynamics.Design;


namespace Mix.Tool.Graphics
{
    /// <summary>
    /// FBX ,Collada など対応可能なモデルフォーマット
    /// </summary>
    public unsafe partial class ObjectModel : Model, IBasicDocument
    {
        #region enum,構造体


        /// <summary>
        /// Frame-rate choices for imported animation; ImportConfig starts at Frames60.
        /// </summary>
        public enum TimeModes{
            Frames30,
            Frames60
        }


        public class ImportConfig {
            private string m_FilePath;
            private ModelImportOption m_Option;
            private Single m_Scaling;
            private Mix.Tool.Math.Vector m_Rotation;
            private Mix.Tool.Math.Vector m_Translation;
            private Boolean m_bSmooting ;
            private Single m_SmootingAngle;
            private TimeModes m_TimeModes;
            /// <summary>
            /// Defaults are an empty path, ModelImportOption.Default, scale 1, zero rotation and
            /// translation, and smoothing off with a 45 angle.
            /// </summary>
            public ImportConfig() {
                this.m_FilePath = "";
                this.m_Option = ModelImportOption.Default;
                this.m_Scaling = 1f;
                this.m_Rotation = new Mix.Tool.Math.Vector(0f, 0f, 0f);
                this.m_Translation = new Mix.Tool.Math.Vector(0f, 0f, 0f);
                this.m_bSmooting = false;
                this.m_SmootingAngle = 45f;
                this.m_TimeModes = TimeModes.Frames60;

            }

            /// <summary>
            /// The getter and setter each build a new string from the characters. The setter turns
            /// null into an empty string, so m_FilePath is never null and the getter's ToCharArray
            /// call cannot fail on it.
            /// </summary>
            public String FilePath { 
                get{ return new String( this.m_FilePath.ToCharArray() ) ;}
                set {
                    if (value != null) {
                        this.m_FilePath = new String(value.ToCharArray());
                    } else {
                        this.m_FilePath = "";
                    }

                }
            }
            public ModelImportOption Option { 
                get{ return this.m_Option;}
                set{ this.m_Option = value ;}
            }
            public Single Scaling { 
                get{ return m_Scaling ;}
                set{ m_Scaling = value ;}
            }
            /// <summary>
            /// The getter hands out a new Vector built from the stored one. The setter copies X, Y
            /// and Z into the existing field instead of assigning the value itself.
            /// </summary>
            public Mix.Tool.Math.Vector Rotation { 
                get{ return new Mix.Tool.Math.Vector( m_Rotation );}
                set {
                    m_Rotation.X = value.X;
                    m_Rotation.Y = value.Y;
                    m_Rotation.Z = value.Z;
                }
            }
            /// <summary>
            /// Follows the same copy-in and copy-out pattern as Rotation.
            /// </summary>
            public Mix.Tool.Math.Vector Translation { 
                get{return new Mix.Tool.Math.Vector( m_Translation);}
                set {
                    m_Translation.X = value.X;
                    m_Translation.Y = value.Y;
                    m_Translation.Z = value.Z;
                }
            }
            public Boolean Smooting { 
                get{ return m_bSmooting ;}
                set{ m_bSmooting = value;}
            }
            public Single SmootingAngle { 
                get{ return m_SmootingAngle ;}
                set{ m_SmootingAngle = value ;}
            }
            public TimeModes TimeMode{ 
                get{ return m_TimeModes ;}
                set{m_TimeModes = value; }
            }
        }
        #endregion

        #region 内部クラス
        /// <summary>
        /// A bounding box built on a BASE_SHAPE pointer that is passed straight to the base
        /// constructor; it has no child levels.
        /// </summary>
        private class InternalBoundingBox : BoundingBox
        {
            private unsafe Mix.Tool.Win32.Graphics.ObjectModel* implObjModel;

            internal unsafe InternalBoundingBox( BASE_SHAPE* _implBaseShape)
                :base(_implBaseShape)
            {
            }
            private void ParameterConstructor() {

            }
            #region オーバーライド

            /// <summary>
            /// Returns false, so callers can check this before calling Descend, which throws.
            /// </summary>
            public override Boolean IsAvailableDescend
            {
                get { return false; }
            }
            /// <summary>
            /// Throws for every depth value, because descending is not valid on an object model.
            /// </summary>
            public override Mix.Tool.Dynamics.Design.BoundingBox Descend(Int32 depth)
            {
                throw new InvalidOperationException("オブジェクトモデルでの操作は無効です");
            }
            #endregion

            #region Dispose関係
            /// <summary>
            /// Both branches end with base.Dispose using the same flag. The finally block makes the
            /// base call run even if the try body throws.
            /// </summary>
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(Boolean A_0)
            {
                if (A_0)
                {
                    try
                    {

                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
                else
                {
                    

                    // アンマネージリソースの開放
                    base.Dispose(false);
                }
            }
            #endregion
        }



        /// <summary>
        /// Marks Item as the type's default member for reflection and indexer access.
        /// </summary>
        [System.Reflection.DefaultMember("Item")]
        private class InternalBoundingBoxCollection : BoundingBoxCollection
        {

            internal InternalBoundingBoxCollection()
            {

            }
            private void ParameterConstructor()
            {

            }



            /// <summary>
            /// Rejects a null pointer before any query. It then wraps each index from 0 to count-1.
            /// For example, a count of 3 adds boxes for indices 0, 1 and 2. A count of 0 or less
            /// adds nothing. Entries already in m_List are kept, not cleared.
            /// </summary>
            internal unsafe void Initialize(Mix.Tool.Win32.Graphics.ObjectModel* _implObjModel)
            {
                if (_implObjModel == null)
                {
                    throw new ArgumentNullException("_implObjModel");
                }


                int count = ObjectModel_GetCount(_implObjModel);

                for (int i = 0; i < count; i++)
                {

                    this.m_List.Add( new InternalBoundingBox(ObjectModel_Get(_implObjModel,i)) );
                }

            }

            #region Dispose関係
            /// <summary>
            /// Uses the same pattern as InternalBoundingBox.Dispose: the base call sits in finally
            /// so it still runs if the try body throws.
            /// </summary>
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(Boolean A_0)
            {
                if (A_0)
                {

                    try
                    {

                    }
                    finally
                    {

                        base.Dispose(true);
                    }
                }
                else
                {
                    // アンマネージリソースの開放
                    base.Dispose(false);
                }

            }


            #endregion
        }
        #endregion



        /// <summary>
        /// Pointer passed to every forwarded call. ResetPose, Jump and SaveMotions copy it to a
        /// local and refuse to run when it is null.
        /// </summary>
        private unsafe Mix.Tool.Win32.Graphics.ObjectModel* implObjectModel;

        /// <summary>
        /// Returned as-is by MotionControllers.
        /// </summary>
        private MotionControllerCollection m_MotionControllers;
        /// <summary>
        /// Controller for imported motion that was not bound to any shape; exposed through
        /// UnassignedMotionController.
        /// </summary>
        private MotionController m_UnassignedMotionCtrl;
        private RootTransform m_RootTransform;
        /// <summary>
        /// Stored as the internal type and exposed as the base BoundingBoxCollection by
        /// BoundingBoxes.
        /// </summary>
        private InternalBoundingBoxCollection m_BoundingBoxes;
        /// <summary>
        /// Exposed as Basic through DynamicsDesigner.
        /// </summary>
        private Actor m_DynamicsDesigner;

        /// <summary>
        /// インポートファイナライズ
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe Boolean ImportFinalize() {
            // Forwards the pointer without a null check, unlike ResetPose, Jump and SaveMotions.
            // The return is marshaled as a one-byte boolean.
            return ObjectModel_ImportFinalize( this.implObjectModel );
        }
        #region 公開プロパティ
        /// <summary>
        /// インポートしたモーションの任意の図形に結びつけられなかった残りのモーションコントローラー
        /// </summary>
        public MotionController UnassignedMotionController{
            get{
                return this.m_UnassignedMotionCtrl;
            }            
        }
        public MotionControllerCollection MotionControllers{
            get{
                return this.m_MotionControllers;
            }
        }
        public RootTransform RootTransform {
            get{
                return this.m_RootTransform;
            }
        }

        #endregion


        #region 公開メソッド
        /// <summary>
        /// 全てモデルのポーズをリセットする
        /// </summary>
        public unsafe void ResetPose()
        {
            // Reads the field once into a local, so the null check and the call both use the same
            // pointer value.
            Mix.Tool.Win32.Graphics.ObjectModel* impl = this.implObjectModel;
            if (impl == null)
            {
                throw new InvalidOperationException();
            }
            ObjectModel_ResetPose(impl);

        }
        /// <summary>
        /// ポーリング
        /// </summary>
        public unsafe void Jump()
        {
            // Uses the same guard as ResetPose. The summary calls this operation polling.
            Mix.Tool.Win32.Graphics.ObjectModel* impl = this.implObjectModel;
            if (impl == null)
            {
                throw new InvalidOperationException();
            }

            ObjectModel_Jump(impl);

        }
        #endregion



        /// <summary>
        /// The boolean result comes straight from ObjectModel_SaveMotions and is marshaled as one
        /// byte.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe Boolean SaveMotions() {
            Mix.Tool.Win32.Graphics.ObjectModel* objModel = this.implObjectModel;
            if (objModel == null)
            {
                throw new InvalidOperationException();
            }
            return ObjectModel_SaveMotions( objModel );
        }

        #region abstract
        /// <summary>
        /// Returns the stored InternalBoundingBoxCollection typed as its base class; overriders can
        /// supply another collection.
        /// </summary>
        public virtual BoundingBoxCollection BoundingBoxes {
            get { return this.m_BoundingBoxes; }
        }
        /// <summary>
        /// Returns the Actor field typed as Basic.
        /// </summary>
        public virtual Basic DynamicsDesigner {
            get { return this.m_DynamicsDesigner; }
        }

        #endregion abstract





        #region Dispose関係
        /// <summary>
        /// With true, ReleaseManagedResources runs inside try, and the base Dispose runs in finally
        /// so it still happens if that release throws. With false, only the base class is disposed.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(Boolean A_0) {
            if (A_0)
            {
                try
                {
                    // マネージリソースの開放
                    this.ReleaseManagedResources();
                }
                finally
                {
                    // Baseクラスは最後にDispose
                    base.Dispose(true);
                }
            }
            else
            {
                // アンマネージリソースの開放.


                // Baseクラスは最後にDispose
                base.Dispose(false);
            }
        }
        #endregion




    }


}
