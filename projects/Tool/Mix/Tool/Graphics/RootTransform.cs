/*
 * Edits the root-motion settings of a native object model: the active components, the rotation and
 * translation axes, the horizontal plane, the vertical axis and the followed node. Each setter
 * writes to the native model and then calls Update, which asks the model to recompute its root
 * transform unless BeginUpdate has paused that. Enum values are mapped case by case between the
 * managed and native types, and the native flag word is mapped to RootTransformFlags bit by bit.
 * The pointer is borrowed; Dispose only clears it.
 */
using System;
using System.Runtime.InteropServices;

using Mix.Tool.Win32.Graphics;

namespace Mix.Tool.Graphics
{
    public class RootTransform : IDisposable
    {
        unsafe internal RootTransform(Mix.Tool.Win32.Graphics.ObjectModel* _impl)
        {
            this.impl = _impl;
            // Updates start enabled. Only the ObjectModel_UpdateRootTransform call is deferred by
            // BeginUpdate; setters still write straight through.
            this.m_bUpdate = true;
        }

        unsafe private void Release()
        {
            this.impl = null;
        }

        /// <summary>
        /// This is the one place the recompute happens. While m_bUpdate is false, writes still land
        /// in native memory, but the model is not recomputed until EndUpdate.
        /// </summary>
        unsafe void Update()
        {
            if (this.m_bUpdate == true)
            {
                Module1.ObjectModel_UpdateRootTransform(this.impl);
            }
        }

        /// <summary>
        /// Maps by case rather than by numeric value. A native value that matches no case comes
        /// back as default(RootTransformVector).
        /// </summary>
        private RootTransformVector ToCLRVector(MOTION_RT_VECTOR src)
        {
            RootTransformVector dst = default(RootTransformVector);
            switch (src)
            {
            case MOTION_RT_VECTOR.NEGATIVE_X: dst = RootTransformVector.NegativeX; break;
            case MOTION_RT_VECTOR.POSITIVE_X: dst = RootTransformVector.PositiveX; break;
            case MOTION_RT_VECTOR.NEGATIVE_Y: dst = RootTransformVector.NegativeY; break;
            case MOTION_RT_VECTOR.POSITIVE_Y: dst = RootTransformVector.PositiveY; break;
            case MOTION_RT_VECTOR.NEGATIVE_Z: dst = RootTransformVector.NegativeZ; break;
            case MOTION_RT_VECTOR.POSITIVE_Z: dst = RootTransformVector.PositiveZ; break;
            }
            return dst;
        }

        private MOTION_RT_VECTOR ToWIN32Vector(RootTransformVector src)
        {
            // A managed value that matches no case falls through to NEGATIVE_X.
            MOTION_RT_VECTOR dst = MOTION_RT_VECTOR.NEGATIVE_X;
            switch(src)
            {
            case RootTransformVector.NegativeX: dst = MOTION_RT_VECTOR.NEGATIVE_X; break;
            case RootTransformVector.PositiveX: dst = MOTION_RT_VECTOR.POSITIVE_X; break;
            case RootTransformVector.NegativeY: dst = MOTION_RT_VECTOR.NEGATIVE_Y; break;
            case RootTransformVector.PositiveY: dst = MOTION_RT_VECTOR.POSITIVE_Y; break;
            case RootTransformVector.NegativeZ: dst = MOTION_RT_VECTOR.NEGATIVE_Z; break;
            case RootTransformVector.PositiveZ: dst = MOTION_RT_VECTOR.POSITIVE_Z; break;
            }
            return dst;
        }

        unsafe public RootTransformFlags Active
        {
            get
            {
                RootTransformFlags dst = RootTransformFlags.Init;
                uint src = Module1.ObjectModel_GetRootTransformFlags(this.impl);
                // Native bit 1 means rotation. This assignment replaces the Init starting value
                // rather than combining with it.
                if ((src & 1u) != 0)
                {
                    dst = RootTransformFlags.Rotation;
                }
                // Translation needs both native bits 2 and 4. For example, 5 (1|4) yields Rotation
                // only, while 7 yields Rotation | Translation.
                if ((src & 6u) == 6u)
                {
                    dst |= RootTransformFlags.Translation;
                }
                return dst;
            }
            set
            {
                uint dst = 0;
                // Sharing any bit with Rotation sets native bit 1. Translation, by contrast, must
                // be present in full to set bits 2 and 4 together (6).
                if((value & RootTransformFlags.Rotation) != 0)
                {
                    dst |= 1u;
                }
                if((value & RootTransformFlags.Translation) == RootTransformFlags.Translation)
                {
                    dst |= 6u;
                }
                Module1.ObjectModel_SetRootTransformFlags(this.impl, dst);
                this.Update();
            }
        }

        unsafe public RootTransformAxis RotationAxis
        {
            get
            {
                // The native axis is read as three consecutive vector values in X, Y, Z order, the
                // same layout that SetAxis writes.
                MOTION_RT_AXIS* src = Module1.ObjectModel_GetRootRotationAxis(this.impl);
                MOTION_RT_VECTOR* vectors = (MOTION_RT_VECTOR*)src;
                return new RootTransformAxis(this.ToCLRVector(vectors[0]), this.ToCLRVector(vectors[1]), this.ToCLRVector(vectors[2]));
            }
            set
            {
                this.SetAxis(Module1.ObjectModel_GetRootRotationAxis(this.impl), value);
            }
        }

        unsafe public RootTransformHorizonal TranslationHorizonal
        {
            get
            {
                RootTransformHorizonal dst = default(RootTransformHorizonal);
                MOTION_RT_HORIZONAL src = Module1.ObjectModel_GetRootTranslationHorizonal(this.impl);
                // A native value that matches no case yields default(RootTransformHorizonal).
                switch (src)
                {
                case MOTION_RT_HORIZONAL.MOTION_RT_HORIZONTAL_XY:
                    { dst = RootTransformHorizonal.XY; break; }
                case MOTION_RT_HORIZONAL.MOTION_RT_HORIZONTAL_XZ:
                    { dst = RootTransformHorizonal.XZ; break; }
                case MOTION_RT_HORIZONAL.MOTION_RT_HORIZONTAL_YZ:
                    { dst = RootTransformHorizonal.YZ; break; }
                }
                return dst;
            }
            set
            {
                // A managed value that matches no case is sent as the XY plane.
                MOTION_RT_HORIZONAL dst = MOTION_RT_HORIZONAL.MOTION_RT_HORIZONTAL_XY;
                switch(value)
                {
                case RootTransformHorizonal.XY: { dst = MOTION_RT_HORIZONAL.MOTION_RT_HORIZONTAL_XY; break; }
                case RootTransformHorizonal.XZ: { dst = MOTION_RT_HORIZONAL.MOTION_RT_HORIZONTAL_XZ; break; }
                case RootTransformHorizonal.YZ: { dst = MOTION_RT_HORIZONAL.MOTION_RT_HORIZONTAL_YZ; break; }
                }
                Module1.ObjectModel_SetRootTranslationHorizonal(this.impl, dst);
                this.Update();
            }
        }

        unsafe public RootTransformVertical TranslationVertical
        {
            get
            {
                RootTransformVertical dst = default(RootTransformVertical);
                MOTION_RT_VERTICAL src = Module1.ObjectModel_GetRootTranslationVertical(this.impl);
                switch (src)
                {
                case MOTION_RT_VERTICAL.X: { dst = RootTransformVertical.X; break; }
                case MOTION_RT_VERTICAL.Y: { dst = RootTransformVertical.Y; break; }
                case MOTION_RT_VERTICAL.Z: { dst = RootTransformVertical.Z; break; }
                }
                return dst;
            }
            set
            {
                // A managed value that matches no case is sent as X.
                MOTION_RT_VERTICAL dst = MOTION_RT_VERTICAL.X;
                switch (value)
                {
                case RootTransformVertical.X: { dst = MOTION_RT_VERTICAL.X; break; }
                case RootTransformVertical.Y: { dst = MOTION_RT_VERTICAL.Y; break; }
                case RootTransformVertical.Z: { dst = MOTION_RT_VERTICAL.Z; break; }
                }
                Module1.ObjectModel_SetRootTranslationVertical(this.impl, dst);
                this.Update();
            }
        }

        unsafe public RootTransformAxis TranslationAxis
        {
            get
            {
                MOTION_RT_AXIS* src = Module1.ObjectModel_GetRootTranslationAxis(this.impl);
                MOTION_RT_VECTOR* vectors = (MOTION_RT_VECTOR*)src;
                return new RootTransformAxis(this.ToCLRVector(vectors[0]), this.ToCLRVector(vectors[1]), this.ToCLRVector(vectors[2]));
            }
            set
            {
                this.SetAxis(Module1.ObjectModel_GetRootTranslationAxis(this.impl), value);
            }
        }

        /// <summary>
        /// The name of the node the root motion follows ("" when the model has no nodes). An
        /// unknown name selects the first node.
        /// </summary>
        unsafe public string NodeName
        {
            get { return Module1.ObjectModel_GetRootNodeName(this.impl); }
            set
            {
                Module1.ObjectModel_SetRootNodeName(this.impl, value);
                // Update runs after the name is stored, so the recompute uses the new node.
                this.Update();
            }
        }

        /// <summary>
        /// Both axis setters share this method. dst is the native axis block, which is overwritten
        /// in place one component at a time.
        /// </summary>
        unsafe private void SetAxis(MOTION_RT_AXIS* dst, RootTransformAxis value)
        {
            if (value == null)
            {
                // The exception is thrown before any component is written, so a null value leaves
                // the native axis unchanged.
                throw new ArgumentNullException("value");
            }
            MOTION_RT_VECTOR* vectors = (MOTION_RT_VECTOR*)dst;
            vectors[0] = this.ToWIN32Vector(value.X);
            vectors[1] = this.ToWIN32Vector(value.Y);
            vectors[2] = this.ToWIN32Vector(value.Z);
            // A single Update follows all three writes, so the model is never recomputed with a
            // half-written axis.
            this.Update();
        }

        /// <summary>
        /// Pauses recomputation. Typical use is BeginUpdate, then several property sets, then
        /// EndUpdate, which gives one native recompute instead of one per setter.
        /// </summary>
        public void BeginUpdate()
        {
            this.m_bUpdate = false;
        }

        public void EndUpdate()
        {
            // The flag is set before Update so that the pending recompute actually runs. EndUpdate
            // triggers a recompute even when nothing changed.
            this.m_bUpdate = true;
            this.Update();
        }

#region Memeber Section
        unsafe private Mix.Tool.Win32.Graphics.ObjectModel* impl;

        /// <summary>
        /// True except between BeginUpdate and EndUpdate. Calls do not nest, so one EndUpdate
        /// re-enables updates after any number of BeginUpdate calls.
        /// </summary>
        private bool m_bUpdate;
#endregion

#region Disposal Section
        unsafe protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if(disposing == true)
            {
                // Release only nulls the pointer; no native memory is freed.
                this.Release();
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
