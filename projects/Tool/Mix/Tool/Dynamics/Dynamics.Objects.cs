/*
 * Wraps the engine's native physics objects for the tool: the wrappers hold native pointers and
 * reach native data through them. Their private cleanup methods drop those pointers, freeing with
 * Module1.delete only objects the wrapper created itself (m_bInternalImpl set), while
 * RigidBodyChild only clears its references. The world disposes its collision-object collection
 * and picker before dropping its own pointer. The Picker keeps a native body pointer from Catch
 * through repeated Update calls until Release.
 */
using System;
using System.ComponentModel;
using Mix.Tool.Math;
using MixWin32 = Mix.Tool.Win32;

namespace Mix.Tool.Dynamics
{
    public partial class World
    {
        /// <summary>
        /// Engine.Update calls this once a frame: one step of the physics world at the frame rate.
        /// </summary>
        internal unsafe void Update( float fps )
        {
            // After Cleanup impl is null, so a late frame call is skipped instead of reaching the
            // native world.
            if ( impl != null )
                MixWin32.Dynamics.World_Update( impl, fps );
        }

        // The world itself is the engine's one instance and stays; only this wrapper's parts go.
        private unsafe void Cleanup()
        {
            if ( m_CollObjCollection != null )
                m_CollObjCollection.Dispose();

            if ( m_Picker != null )
                m_Picker.Dispose();

            // Cleared after the collection and picker are disposed, so Update does nothing from
            // here on.
            impl = null;
        }
    }

    public partial class Picker
    {
        // The body held between Catch and Release.
        unsafe private MixWin32.Dynamics.CollisionObject* m_pCaught;

        /// <summary>
        /// Catches the body the ray from p0 to p1 meets first. True when a body was caught.
        /// </summary>
        public unsafe bool Catch( Vector camPos, Vector p0, Vector p1 )
        {
            // Throws when the picker has no native object.
            if ( impl == null )
                throw new InvalidOperationException();

            // The native ray test takes plain three-float arrays, so both ends are copied onto the
            // stack; they live only for this call.
            float* from = stackalloc float[3] { p0.X, p0.Y, p0.Z };
            float* to = stackalloc float[3] { p1.X, p1.Y, p1.Z };
            // A null result means the ray met nothing, and it also replaces any body caught
            // earlier.
            m_pCaught = MixWin32.Dynamics.World_RayTest( impl, from, to );
            return m_pCaught != null;
        }

        /// <summary>
        /// Drags the caught body along the ray from the camera to p.
        /// </summary>
        public unsafe void Update( Vector camPos, Vector p )
        {
            if ( impl == null )
                throw new InvalidOperationException();

            // With nothing caught (no Catch yet, a missed ray, or after Release) the call does
            // nothing.
            if ( m_pCaught != null )
            {
                float* from = stackalloc float[3] { camPos.X, camPos.Y, camPos.Z };
                float* to = stackalloc float[3] { p.X, p.Y, p.Z };
                // The drag ray starts at the camera position, not at a point of the ray Catch
                // used.
                MixWin32.Dynamics.World_Drag( impl, m_pCaught, from, to );
            }
        }

        /// <summary>
        /// Lets the caught body go.
        /// </summary>
        public unsafe void Release()
        {
            // Only forgets the pointer; the native body itself is left as it is.
            m_pCaught = null;
        }
    }

    public partial class CollisionObjectCollection
    {
        private unsafe void Cleanup()
        {
            // Items that are not IDisposable are only dropped from the list by the Clear below.
            foreach ( CollisionObject item in m_List )
            {
                IDisposable disposable = item as IDisposable;
                if ( disposable != null )
                    disposable.Dispose();
            }

            m_List.Clear();
            impl = null;
        }
    }

    public partial class RigidBody
    {
        private unsafe void Cleanup()
        {
            if ( m_Childs != null )
                m_Childs.Dispose();

            // Children are disposed first; the native body is freed only when this wrapper created
            // it, otherwise it belongs to whoever supplied it.
            if ( m_bInternalImpl )
                Module1.delete( impl );

            impl = null;
            m_PhysicsMaterial = null;
        }
    }

    public partial class RigidBodyChild
    {
        private unsafe void Cleanup()
        {
            implRigidBody = null;
            implShapeHandle = null;
            m_Shape = null;
        }
    }

    public partial class StaticPlane
    {
        private unsafe void Cleanup()
        {
            if ( m_bInternalImpl )
                Module1.delete( impl );

            impl = null;
            m_PhysicsMaterial = null;
        }
    }

    public partial class SphereShape
    {
        private unsafe void Cleanup()
        {
            if ( m_bInternalImpl )
                Module1.delete( impl );

            impl = null;
        }
    }

    public partial class BoxShape
    {
        private unsafe void DisposeBoxShape()
        {
            if ( m_bInternalImpl )
                Module1.delete( impl );

            impl = null;
        }
    }

    public partial class CapsuleShape
    {
        private unsafe void DisposeCapsuleShape()
        {
            if ( m_bInternalImpl )
                Module1.delete( impl );

            impl = null;
        }
    }

    public partial class KinematicCharacter
    {
        /// <summary>
        /// A character of its own, with the physics engine's defaults.
        /// </summary>
        public unsafe KinematicCharacter()
        {
            // This constructor owns the native character, so DisposeKinematicCharacter frees it
            // with Module1.delete.
            impl = MixWin32.Dynamics.KinematicCharacter.Create();
            m_bInternalImpl = true;
        }

        private unsafe void DisposeKinematicCharacter()
        {
            if ( m_bInternalImpl )
                Module1.delete( impl );

            impl = null;
            m_PhysicsMaterial = null;
        }

        /// <summary>
        /// Returns a reference into the native struct, so each property below reads and writes
        /// native memory directly; once impl is null every property access throws.
        /// </summary>
        private unsafe ref MixWin32.Dynamics.KinematicCharacter Native
        {
            get
            {
                if ( impl == null )
                    throw new InvalidOperationException();
                return ref *impl;
            }
        }

        /// <summary>
        /// Values are stored as given, with no range checks on this side.
        /// </summary>
        [Description( "高さを指定します。" )]
        public float Height { get { return Native.height; } set { Native.height = value; } }

        [Description( "半径を指定します。" )]
        public float Radius { get { return Native.radius; } set { Native.radius = value; } }

        [Description( "重力加速度を指定します。" )]
        public float Gravity { get { return Native.gravity; } set { Native.gravity = value; } }

        [Description( "最大落下速度を指定します。" )]
        public float MaxFallSpeed { get { return Native.maxFallSpeed; } set { Native.maxFallSpeed = value; } }

        [Description( "ジャンプの初速を指定します。" )]
        public float InitJumpSpeed { get { return Native.initJumpSpeed; } set { Native.initJumpSpeed = value; } }

        [Description( "登れる段差の高さを指定します。" )]
        public float StepOffset { get { return Native.stepOffset; } set { Native.stepOffset = value; } }

        [Description( "登れる斜面の角度を指定します。" )]
        public float SlopeLimit { get { return Native.slopeLimit; } set { Native.slopeLimit = value; } }
    }
}
