/*
 * Wraps a native design-time actor so managed code can attach a kinematic character and a world to
 * it, read and write the character's center, and switch its simulation mode. Each accessor except
 * the two plain getters first checks the native pointer and throws InvalidOperationException once
 * it is null. Disposing detaches the character and world on the native side before the pointer is
 * cleared. The actor owns the kinematic character it is given and disposes it when it is replaced
 * or torn down; the world is only referenced.
 */
namespace Mix.Tool.Dynamics.Design
{
    using Mix.Tool;
    using Mix.Tool.Dynamics.Design;
    using Mix.Tool.Math;
    using static Mix.Tool.Win32.Dynamics.Design;
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class Actor : Basic, ISimulator
    {
        /// <summary>
        /// Native actor handle; every setter and native read tests it for null, and DestroyImpl
        /// sets it to null so later calls throw instead of touching released memory.
        /// </summary>
        private unsafe Mix.Tool.Win32.Dynamics.Design.Actor* implActor;
        /// <summary>
        /// Owned by this actor: disposed when replaced through the property or when the actor is
        /// destroyed.
        /// </summary>
        private KinematicCharacter m_KinematicCharacter;
        /// <summary>
        /// Held only as a reference; never disposed here.
        /// </summary>
        private World m_World;

        /// <summary>
        /// Detaches the character and world in native code while the handle is still valid, then
        /// clears the handle and disposes the managed character.
        /// </summary>
        private unsafe void DestroyImpl()
        {
            Mix.Tool.Win32.Dynamics.Design.Actor* implActor = this.implActor;
            if (implActor != null)
            {
                // Done before the managed character is disposed below, so native code no longer
                // points at it by then.
                Module1.Actor_SetKinematicCharacter(implActor, null);
                Module1.Actor_SetWorld(this.implActor, null);
                this.implActor = null;
            }
            // Runs even when the handle was already null, so the character is still disposed.
            if (this.m_KinematicCharacter != null)
            {
                ((IDisposable) this.m_KinematicCharacter).Dispose();
            }
            this.m_KinematicCharacter = null;
            this.m_World = null;
        }

        /// <summary>
        /// base.Dispose sits in the finally block, so it still runs if DestroyImpl throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            try
            {
                if (disposing)
                {
                    this.DestroyImpl();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        public unsafe KinematicCharacter KinematicCharacter
        {
            get
            {
                return this.m_KinematicCharacter;
            }
            // Assigning the current reference again does nothing; otherwise the native side is
            // switched first and the old character is disposed afterwards, e.g. assigning A and
            // then B disposes A.
            set
            {
                Mix.Tool.Win32.Dynamics.Design.Actor* implActor = this.implActor;
                if (implActor == null)
                {
                    throw new InvalidOperationException();
                }
                KinematicCharacter character = this.m_KinematicCharacter;
                if (character != value)
                {
                    if (value != null)
                    {
                        // A character whose native handle is gone is rejected with an Exception,
                        // and nothing changes.
                        if (value.ImplW32KinematicCharacter == null)
                        {
                            Exception inner = new Exception("設定しようとしたキネマティックキャラクターは既に破棄されています");
                            throw inner;
                        }
                        Module1.Actor_SetKinematicCharacter(this.implActor, value.ImplW32KinematicCharacter);
                    }
                    else
                    {
                        Module1.Actor_SetKinematicCharacter(implActor, null);
                    }
                    character = this.m_KinematicCharacter;
                    if (character != null)
                    {
                        ((IDisposable) character).Dispose();
                        this.m_KinematicCharacter = null;
                    }
                    this.m_KinematicCharacter = value;
                }
            }
        }

        /// <summary>
        /// Exposes three floats held in native memory; the returned Vector is a new value, so
        /// changing it does not write back.
        /// </summary>
        public unsafe Vector KinematicCharacterCenterPosition
        {
            get
            {
                Mix.Tool.Win32.Dynamics.Design.Actor* implActor = this.implActor;
                if (implActor == null)
                {
                    InvalidOperationException inner = new InvalidOperationException();
                    throw inner;
                }
                float* pfVector = (float*) Module1.Actor_GetKinematicCharacterCenter(implActor);
                // W is always 1, whatever was last assigned.
                return new Vector(pfVector[0], pfVector[1], pfVector[2], 1f);
            }
            set
            {
                if (this.implActor == null)
                {
                    throw new InvalidOperationException();
                }
                // Only X, Y and Z are written straight into native memory; W is dropped.
                value.CopyTo((float*) Module1.Actor_GetKinematicCharacterCenter(this.implActor), 3);
            }
        }

        public virtual unsafe World World
        {
            get
            {
                return this.m_World;
            }
            // Unlike KinematicCharacter, no equality check or disposal: the native world is set,
            // or cleared for null, and the reference is stored.
            set
            {
                Mix.Tool.Win32.Dynamics.Design.Actor* implActor = this.implActor;
                if (implActor == null)
                {
                    InvalidOperationException inner = new InvalidOperationException();
                    throw inner;
                }
                if (value != null)
                {
                    Module1.Actor_SetWorld(this.implActor, value.Impl);
                }
                else
                {
                    Module1.Actor_SetWorld(implActor, null);
                }
                this.m_World = value;
            }
        }

        public virtual unsafe SimulationMode SimulationMode
        {
            get
            {
                Mix.Tool.Win32.Dynamics.Design.Actor* implActor = this.implActor;
                if (implActor == null)
                {
                    InvalidOperationException inner = new InvalidOperationException();
                    throw inner;
                }
                // The actor handle is passed as a Basic pointer because the mode is read through
                // the Basic entry point.
                switch (Module1.Basic_GetSimulationMode((Mix.Tool.Win32.Dynamics.Design.Basic*) implActor))
                {
                    case Mix.Tool.Win32.Dynamics.Design.Basic.MODE.MODE_Stop:
                        return SimulationMode.Stop;

                    case Mix.Tool.Win32.Dynamics.Design.Basic.MODE.MODE_Stand:
                        return SimulationMode.Stand;

                    case Mix.Tool.Win32.Dynamics.Design.Basic.MODE.MODE_Ragdoll:
                        return SimulationMode.Ragdoll;
                }
                // Any native mode not listed above maps to default(SimulationMode).
                return default(SimulationMode);
            }
            set
            {
                Mix.Tool.Win32.Dynamics.Design.Basic.MODE mode;
                Mix.Tool.Win32.Dynamics.Design.Actor* implActor = this.implActor;
                if (implActor == null)
                {
                    InvalidOperationException inner = new InvalidOperationException();
                    throw inner;
                }
                switch (value)
                {
                    case SimulationMode.Stop:
                        mode = Mix.Tool.Win32.Dynamics.Design.Basic.MODE.MODE_Stop;
                        break;

                    case SimulationMode.Stand:
                        mode = Mix.Tool.Win32.Dynamics.Design.Basic.MODE.MODE_Stand;
                        break;

                    case SimulationMode.Ragdoll:
                        mode = Mix.Tool.Win32.Dynamics.Design.Basic.MODE.MODE_Ragdoll;
                        break;

                    // Any value outside the three known modes is sent to native code as MODE_Stop.
                    default:
                        mode = Mix.Tool.Win32.Dynamics.Design.Basic.MODE.MODE_Stop;
                        break;
                }
                Module1.Actor_SetSimulationMode(implActor, mode);
            }
        }
    }
}
