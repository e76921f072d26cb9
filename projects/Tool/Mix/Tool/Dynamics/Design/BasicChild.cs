/*
 * Wraps one native object held by a native Basic designer and exposes its collider settings and
 * center resets as managed members. Each setter and reset method first requires both native
 * pointers and calls the matching Basic_ function. It throws if that call returns false, and only
 * then records the value in a managed field that the getter returns. The shape collection is
 * created from the same pointers at construction and shares their lifetime, while the physics
 * material is kept only on the managed side. Dispose releases the shapes, deletes the native
 * object and clears both pointers, after which the native-backed members throw.
 */
using System;
using Mix.Tool.Win32;

namespace Mix.Tool.Dynamics.Design
{
    /// <summary>ベーシック オブジェクトに追加するデータです。</summary>
    public partial class BasicChild : IDisposable
    {
        /// <summary>BasicChild の名前が変更されたときに発生するイベントです。</summary>
        public event System.EventHandler NameChanged;

        /// <summary>
        /// Owns the native object: Dispose deletes hObject through Basic_Object_Delete.
        /// </summary>
        private unsafe Win32.Dynamics.Design.Basic* implBasic;
        /// <summary>
        /// Handle of this object inside implBasic, passed with it to every native call and exposed
        /// through Win32Handle; it is null once Dispose has run.
        /// </summary>
        private unsafe void* hObject;
        private ShapeCollection m_Shapes;
        /// <summary>
        /// Held only here: the PhysicsMaterial setter makes no native call, and Dispose drops the
        /// reference without disposing the material.
        /// </summary>
        private PhysicsMaterial m_PhysicsMaterial;

        /// <summary>
        /// The ShapeCollection is built over the same two handles, so its shapes belong to this
        /// native object.
        /// </summary>
        internal unsafe BasicChild(Win32.Dynamics.Design.Basic* _implBasic, void* _hObject)
        {
            implBasic = null;
            hObject = null;
            m_Shapes = null;
            m_PhysicsMaterial = null;
            // Both pointers are checked before either is stored, so a ShapeCollection is never
            // built over a null pointer.
            if (_implBasic == null)
            {
                throw new ArgumentNullException("_implBasic");
            }
            if (_hObject == null)
            {
                throw new ArgumentNullException("_hObject");
            }
            implBasic = _implBasic;
            hObject = _hObject;
            m_Shapes = new ShapeCollection( _implBasic, _hObject );

            if (m_Shapes == null)
            {
                throw new OutOfMemoryException();
            }
        }

    #region "Implements Disposable"

        /// <summary>
        /// The shapes are disposed before the native object they were added to is deleted.
        /// </summary>
        private unsafe void Dispose_self()
        {
            // The material is not disposed here, only released, so whoever assigned it keeps it
            // usable.
            m_PhysicsMaterial = null;
            if (m_Shapes != null)
            {
                ((IDisposable)m_Shapes).Dispose();
            }
            // Deletion needs both pointers. A second Dispose finds them null and makes no second
            // delete call.
            if (implBasic != null)
            {
                if (hObject != null)
                {
                    Win32.Dynamics.Design.Basic_Object_Delete(implBasic, hObject);
                }
            }
            // With both handles cleared, every setter and reset method throws
            // InvalidOperationException from now on.
            hObject = null;
            implBasic = null;
        }

    #endregion

        /// <summary>ベーシック オブジェクトのリソースへのハンドルを取得します。</summary>
        internal unsafe void* Win32Handle
        {
            get
            {
                // Returns null after Dispose, so callers holding the handle must not use it past
                // that point.
                return hObject;
            }
        }

        /// <summary>オブジェクトの回転の中心をリセットします。</summary>
        public unsafe void ResetCenterRotation()
        {
            // A disposed object gives InvalidOperationException, while a live object whose native
            // call fails gives a plain Exception with the function name.
            if ((implBasic != null) && (hObject != null))
            {
                if (!Win32.Dynamics.Design.Basic_Object_ResetCenterRotation(implBasic, hObject))
                {
                    throw new Exception("Basic::Object_ResetCenterRotation がエラーを返しました");
                }
                return;
            }
            throw new InvalidOperationException();
        }

        /// <summary>オブジェクトの位置の中心をリセットします。</summary>
        public unsafe void ResetCenterPosition()
        {
            if ((implBasic != null) && (hObject != null))
            {
                if (!Win32.Dynamics.Design.Basic_Object_ResetCenterPosition(implBasic, hObject))
                {
                    throw new Exception("Basic::Object_ResetCenterPosition がエラーを返しました");
                }
                return;
            }
            throw new InvalidOperationException();
        }

        /// <summary>BasicChild に属しているシェイプのリストを取得します。</summary>
        public ShapeCollection Shapes
        {
            get
            {
                // The same collection instance is returned for the whole life of this object,
                // including after Dispose has disposed it.
                return m_Shapes;
            }
        }

        /// <summary>このオブジェクトが使用する物理マテリアルを取得または設定します。</summary>
        public PhysicsMaterial PhysicsMaterial
        {
            get
            {
                return m_PhysicsMaterial;
            }
            set
            {
                // No validation and no native call: null is accepted and simply read back.
                m_PhysicsMaterial = value;
            }
        }

        /// <summary>剛体の物理的な表示状態を設定します。</summary>
        public unsafe BasicChildStatus Status
        {
            // Reads back the last value sent to native.
            get
            {
                return m_Status;
            }
            set
            {
                Win32.Dynamics.Design.Basic.COLLIDER_TYPE type;

                // The pointer checks come before the switch, so a disposed object throws
                // InvalidOperationException even for an unsupported value.
                if (implBasic == null)
                {
                    throw new InvalidOperationException();
                }
                if (hObject == null)
                {
                    throw new InvalidOperationException();
                }
                // Default maps to the Dynamic collider type. Any other value, such as an integer
                // cast to BasicChildStatus, reaches the default branch and throws before any
                // native call.
                switch (value)
                {
                case BasicChildStatus.Default:
                    type = Win32.Dynamics.Design.Basic.COLLIDER_TYPE.Dynamic;
                    break;
                case BasicChildStatus.Static:
                    type = Win32.Dynamics.Design.Basic.COLLIDER_TYPE.Static;
                    break;
                case BasicChildStatus.Kinematic:
                    type = Win32.Dynamics.Design.Basic.COLLIDER_TYPE.Kinematic;
                    break;
                default:
                    throw new Exception("Type で指定された値はサポートされていません");
                }
                if (!Win32.Dynamics.Design.Basic_Collider_SetType(implBasic, hObject, type))
                {
                    throw new Exception("Basic::Collider_SetType がエラーを返しました");
                }
                // Assigned only after native success, so a failed call leaves the getter showing
                // the previous status.
                m_Status = value;
            }
        }

        /// <summary>剛体の質量を設定します。</summary>
        public unsafe float Mass
        {
            get
            {
                return m_Mass;
            }
            set
            {
                float mass;

                if ((implBasic != null) && (hObject != null))
                {
                    // The mass is clamped to at least 0.01: 0 or -5 becomes 0.01, and 2.5 passes
                    // unchanged. NaN fails the comparison and is passed through as is.
                    if (0.01 > value)
                    {
                        mass = 0.01f;
                    }
                    else {
                        mass = value;
                    }
                    if (!Win32.Dynamics.Design.Basic_Collider_SetMass(implBasic, hObject, mass))
                    {
                        throw new Exception("Basic::Collider_SetMass がエラーを返しました");
                    }
                    // The clamped value is what gets stored, so setting 0 reads back 0.01 rather
                    // than 0.
                    m_Mass = mass;
                    return;
                }
                throw new InvalidOperationException();
            }
        }

        /// <summary>シミュレーション中、剛体を常にアクティブに保つかどうかを設定します。</summary>
        public unsafe bool AlwaysActive
        {
            get
            {
                return m_AlwaysActive;
            }
            set
            {
                if ((implBasic != null) && (hObject != null))
                {
                    if (!Win32.Dynamics.Design.Basic_Collider_SetAlwaysActive(implBasic, hObject, value))
                    {
                        throw new Exception("Basic::Collider_SetAlwaysActive がエラーを返しました");
                    }
                    // Stored only after the native call succeeds, keeping the getter in step with
                    // what native last accepted.
                    m_AlwaysActive = value;
                    return;
                }
                throw new InvalidOperationException();
            }
        }

        /// <summary>剛体の回転可能軸を指すフラグを設定します。</summary>
        public unsafe RotationAxisFlags RotationAxisFlags
        {
            get
            {
                return m_RotationAxisFlags;
            }
            set
            {
                int flags;

                if ((implBasic != null) && (hObject != null))
                {
                    // The native bits are fixed as X=1, Y=2, Z=4, whatever the managed enum values
                    // are, and other bits are dropped. For example, X|Z gives 5, and no axes gives
                    // 0.
                    flags = 0;
                    if ((value & RotationAxisFlags.X) != 0)
                    {
                        flags |= 1;
                    }
                    if ((value & RotationAxisFlags.Y) != 0)
                    {
                        flags |= 2;
                    }
                    if ((value & RotationAxisFlags.Z) != 0)
                    {
                        flags |= 4;
                    }
                    if (!Win32.Dynamics.Design.Basic_Collider_SetRotationAxis(implBasic, hObject, flags))
                    {
                        throw new Exception("Basic::Collider_SetRotationAxis がエラーを返しました");
                    }
                    // Unknown bits are also removed from the stored value, so the getter returns
                    // only the axes that were actually sent. For example, X plus an undefined bit
                    // reads back as X alone.
                    m_RotationAxisFlags = value & (RotationAxisFlags.X | RotationAxisFlags.Y | RotationAxisFlags.Z);
                    return;
                }
                throw new InvalidOperationException();
            }
        }

        #region "Implements Disposable"

        // Dispose() は継承クラスでオーバーライドする
        protected virtual void Dispose(bool disposing)
        {
            // With disposing false nothing is released, so the native object is deleted only
            // through an explicit Dispose().
            if (disposing)
            {
                Dispose_self();
            }
        }

        // Dispose()	继承类中无需而且无法重写 Dispose() 方法，因为调用的始终是基类中的方法。
        // https://msdn.microsoft.com/zh-cn/library/b1yfkh5e.aspx
        // https://msdn.microsoft.com/ja-jp/library/b1yfkh5e.aspx
        public void Dispose()
        {
            Dispose(true);
            // Suppresses finalization because all cleanup for this object has already been done by
            // Dispose(true).
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
