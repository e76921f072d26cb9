/*
 * Wraps the native two-body joints. The abstract Joint gives every kind a shared Native reference
 * over its Impl pointer, the collision flag and vector conversions. Each derived class creates its
 * native joint in its parameterless constructor and frees it in its release method. Parameterised
 * constructors chain to that constructor first, then set each property through Native, so values
 * go straight into native memory. Vector properties convert between Vector and D3DXVECTOR3 on
 * every get and set, so a returned Vector is a new object and changing it leaves the joint
 * unchanged.
 */
using System;
using System.ComponentModel;
using Mix.Tool.Math;
using W32 = Mix.Tool.Win32.Dynamics;

namespace Mix.Tool.Dynamics
{
    /// <summary>
    /// 軸です。
    /// </summary>
    public enum Axis
    {
        X,
        Y,
        Z,
    }

    /// <summary>
    /// ２剛体間の拘束の基部です。ネイティブのジョイントは派生クラスが作成し、解放します。
    /// </summary>
    public abstract class Joint : IDisposable
    {
        /// <summary>
        /// Each derived class supplies its own native pointer; Native checks it for null before
        /// every access.
        /// </summary>
        unsafe internal abstract W32.Joint* Impl { get; }

        protected Joint()
        {
        }

        /// <summary>
        /// 拘束した２剛体間の衝突を無効にするかどうかを取得、設定します。
        /// </summary>
        [Browsable( false )]
        public unsafe bool CollisionDisabled
        {
            // The native side keeps the flag as an int: any nonzero value reads as true, and
            // setting writes exactly 1 or 0.
            get { return Native.collisionDisabled != 0; }
            set { Native.collisionDisabled = value ? 1 : 0; }
        }

        // The native joint; throws once it has been released.
        internal unsafe ref W32.Joint Native
        {
            get
            {
                if ( Impl == null )
                    throw new InvalidOperationException();
                return ref *Impl;
            }
        }

        /// <summary>
        /// Builds a new Vector from the three native components on every call.
        /// </summary>
        internal static unsafe Vector ToVector( D3DXVECTOR3 v )
        {
            return new Vector( v.x, v.y, v.z );
        }

        internal static unsafe D3DXVECTOR3 ToNative( Vector v )
        {
            // A null vector is refused before any native field is written; the parameter name
            // reported is that of the property setter's value.
            if ( v == null )
                throw new ArgumentNullException( "value" );
            return new D3DXVECTOR3 { x = v.X, y = v.Y, z = v.Z };
        }

        protected virtual void Dispose( bool disposing )
        {
        }

        public void Dispose()
        {
            // The base Dispose(bool) does nothing; the call goes through it so an override can
            // release the native joint.
            Dispose( true );
            GC.SuppressFinalize( this );
        }
    }

    public partial class PointJoint
    {
        public unsafe PointJoint()
        {
            // The native joint is created here and owned by this wrapper; OnDestruct frees it.
            impl = (W32.PointJoint*)W32.Joint.Create();
        }

        public PointJoint( bool collisionDisabled, float spring, float damper )
            : this()
        {
            // Runs after this(), so Native already has a joint to write into; without it these
            // setters would throw.
            CollisionDisabled = collisionDisabled;
            Spring = spring;
            Damper = damper;
        }

        [Description( "ばねの強さを指定します。" )]
        public float Spring { get { return Native.spring; } set { Native.spring = value; } }

        [Description( "減衰の強さを指定します。" )]
        public float Damper { get { return Native.damper; } set { Native.damper = value; } }

        private unsafe void OnDestruct()
        {
            // Frees without an ownership check, since the constructors here always create their
            // own joint; impl is then null so further property access throws.
            Module1.delete( impl );
            impl = null;
        }
    }

    public partial class HingeJoint
    {
        public unsafe HingeJoint()
        {
            impl = (W32.HingeJoint*)W32.Joint.Create();
            // Gives the new hinge an axis whose X component is 1.
            Native.axis.x = 1f;
        }

        public HingeJoint( Vector axis, float lowerLimit, float upperLimit, bool collisionDisabled, float limitSpring, float limitDamper )
            : this()
        {
            Axis = axis;
            LowerLimit = lowerLimit;
            UpperLimit = upperLimit;
            CollisionDisabled = collisionDisabled;
            LimitSpring = limitSpring;
            LimitDamper = limitDamper;
        }

        [TypeConverter( typeof( VectorConverter ) )]
        [Description( "回転軸を指定します。" )]
        public Vector Axis { get { return ToVector( Native.axis ); } set { Native.axis = ToNative( value ); } }

        [Description( "回転の下限を指定します。" )]
        public float LowerLimit { get { return Native.lowerLimit; } set { Native.lowerLimit = value; } }

        [Description( "回転の上限を指定します。" )]
        public float UpperLimit { get { return Native.upperLimit; } set { Native.upperLimit = value; } }

        [Description( "制限のばねの強さを指定します。" )]
        public float LimitSpring { get { return Native.limitSpring; } set { Native.limitSpring = value; } }

        [Description( "制限の減衰の強さを指定します。" )]
        public float LimitDamper { get { return Native.limitDamper; } set { Native.limitDamper = value; } }

        private unsafe void ReleaseImpl()
        {
            Module1.delete( impl );
            impl = null;
        }
    }

    public partial class BallJoint
    {
        public unsafe BallJoint()
        {
            impl = (W32.BallJoint*)W32.Joint.Create();
            // The swing axis gets X set to 1 and the twist axis gets Y set to 1.
            Native.axis.x = 1f;
            Native.twistAxis.y = 1f;
        }

        public BallJoint( Vector swingAxis, Vector twistAxis, float swingLimit1, float swingLimit2, float twistLimit, bool collisionDisabled, float spring, float damper, float limitSpring, float limitDamper )
            : this()
        {
            // Each setter writes straight to the native struct, so a null axis throws here after
            // the native joint has already been created.
            SwingAxis = swingAxis;
            TwistAxis = twistAxis;
            SwingLimit1 = swingLimit1;
            SwingLimit2 = swingLimit2;
            TwistLimit = twistLimit;
            CollisionDisabled = collisionDisabled;
            Spring = spring;
            Damper = damper;
            LimitSpring = limitSpring;
            LimitDamper = limitDamper;
        }

        [TypeConverter( typeof( VectorConverter ) )]
        [Description( "スイングの軸を指定します。" )]
        public Vector SwingAxis { get { return ToVector( Native.axis ); } set { Native.axis = ToNative( value ); } }

        [TypeConverter( typeof( VectorConverter ) )]
        [Description( "ツイストの軸を指定します。" )]
        public Vector TwistAxis { get { return ToVector( Native.twistAxis ); } set { Native.twistAxis = ToNative( value ); } }

        /// <summary>
        /// The two swing limits reuse the native lowerLimit and upperLimit fields, where a hinge
        /// keeps its rotation limits.
        /// </summary>
        [Description( "スイングの制限１を指定します。" )]
        public float SwingLimit1 { get { return Native.lowerLimit; } set { Native.lowerLimit = value; } }

        [Description( "スイングの制限２を指定します。" )]
        public float SwingLimit2 { get { return Native.upperLimit; } set { Native.upperLimit = value; } }

        [Description( "ツイストの制限を指定します。" )]
        public float TwistLimit { get { return Native.twistLimit; } set { Native.twistLimit = value; } }

        [Description( "ばねの強さを指定します。" )]
        public float Spring { get { return Native.spring; } set { Native.spring = value; } }

        [Description( "減衰の強さを指定します。" )]
        public float Damper { get { return Native.damper; } set { Native.damper = value; } }

        [Description( "制限のばねの強さを指定します。" )]
        public float LimitSpring { get { return Native.limitSpring; } set { Native.limitSpring = value; } }

        [Description( "制限の減衰の強さを指定します。" )]
        public float LimitDamper { get { return Native.limitDamper; } set { Native.limitDamper = value; } }

        private unsafe void ReleaseImpl()
        {
            // As for the other joints, the native joint is freed here without an ownership check
            // and impl is cleared.
            Module1.delete( impl );
            impl = null;
        }
    }
}
