/*
 * Wraps one native material slot and exposes its names and a MaterialCollection built over the
 * same native pointer at construction. Disposing the slot disposes that collection and then drops
 * the pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Mix.Tool.Graphics
{
    /// <summary>
    /// マテリアルスロットクラスです
    /// </summary>
    public class MaterialSlot : System.IDisposable
    {
        private unsafe Win32.Graphics.MaterialSlot* impl;
        private MaterialCollection m_MaterialCollection;


        internal unsafe MaterialSlot(Win32.Graphics.MaterialSlot* _impl)
        {
            impl = _impl;
            m_MaterialCollection = new MaterialCollection(_impl);
        }



        private unsafe void ___dispose()
        {
            MaterialCollection mc = m_MaterialCollection;
            if (mc != null)
                mc.Dispose();
            impl = null;
        }



        /// <summary>
        /// DefaultName and Name each copy a native character string into a new managed string on
        /// every read.
        /// </summary>
        unsafe public string DefaultName { get { return new string(NativeMethods.Graphics_MaterialSlot_GetDefaultName(impl)); } }
        unsafe public string Name
        {
            get { return new string(NativeMethods.Graphics_MaterialSlot_GetName(impl)); }
            // Made unique among the model's slots; an empty name is ignored.
            set { fixed (char* pName = value) { Module1.MaterialSlot_SetName(impl, pName); } }
        }
        /// <summary>
        /// Returns the same collection instance for the slot's whole lifetime, and that instance is
        /// still returned, already disposed, after Dispose.
        /// </summary>
        public MaterialCollection Materials { get { return m_MaterialCollection; } }



        #region implement IDisposable
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
                ___dispose();
        }
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
