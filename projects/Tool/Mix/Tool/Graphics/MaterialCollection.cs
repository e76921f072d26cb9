/*
 * Wraps a native material slot's materials as a managed list of Material objects. The list is
 * built once at construction by reading the native count and each entry in turn. After that it is
 * kept in step by hand: Add appends natively and then locally, and Remove drops the local entry
 * only when the native removal succeeds. Lookups by name, index and active state read only the
 * managed list. Disposal disposes every wrapped material before clearing the slot pointer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mix.Tool.Graphics
{
    public class MaterialCollection : System.Collections.IEnumerable, System.IDisposable
    {
        /// <summary>
        /// Native slot pointer, the same one the owning MaterialSlot holds; this class never frees
        /// it and only sets it to null on dispose.
        /// </summary>
        private unsafe Win32.Graphics.MaterialSlot* impl;
        private List<Graphics.Material> m_List;



        unsafe internal MaterialCollection(Win32.Graphics.MaterialSlot* _impl)
        {
            impl = _impl;
            m_List = new List<Graphics.Material>();
            // The count is re-read from native code on each iteration, and one wrapper is made per
            // native entry in native order, so managed indexes match native indexes when
            // construction ends.
            for (uint i = 0; i < NativeMethods.Graphics_MaterialSlot_GetCount(impl); i++)
                m_List.Add(new Graphics.Material(NativeMethods.Graphics_MaterialSlot_GetAt(impl, i)));
        }


        private unsafe void ___dispose()
        {
            if (m_List != null)
            {
                foreach (System.IDisposable item in m_List)
                {
                    if (item != null)
                        item.Dispose();
                }
                m_List.Clear();

                System.IDisposable __disposable = m_List as System.IDisposable;
                if (__disposable != null)
                    __disposable.Dispose();
            }
            impl = null;
        }



        public int Count { get { return m_List.Count; } }
        public Graphics.Material this[string name]
        {
            get
            {
                const bool ___true = true;
                foreach (Graphics.Material a in m_List)
                {
                    // Returns the first match in list order; when no name matches, the result is
                    // null rather than an exception.
                    if (a.Name.Equals(name) == ___true)
                        return a;
                }
                return null;
            }
        }
        public Graphics.Material this[int index] { get { try { return m_List[index]; } catch (System.Exception) { throw; } } }

        public Graphics.Material ActiveMaterial
        {
            get
            {
                const bool ___true = true;
                foreach (Graphics.Material a in m_List)
                {
                    if (a.IsActive == ___true)
                        return a;
                }
                return null;
            }
            set
            {
                const bool ___true = true;
                if (value == null)
                    throw new System.ArgumentNullException("ActiveMaterial");

                // A material that this collection does not hold is silently ignored: nothing is
                // activated and no exception is thrown.
                if (m_List.Contains(value) == ___true)
                    value.Activate();
            }
        }




        unsafe public Graphics.Material Add()
        {
            Graphics.Material mat = new Graphics.Material(NativeMethods.Graphics_MaterialSlot_Append(impl));
            m_List.Add(mat);
            return mat;
        }
        /// <summary>
        /// Removes and disposes a material of this slot. The default material is never removed.
        /// </summary>
        unsafe public void Remove(Graphics.Material material)
        {
            if (material == null)
                throw new System.ArgumentNullException("material");
            // Contains is checked first, so a material from elsewhere never reaches the native
            // call. The managed entry is removed and disposed only when the native removal returns
            // true, so a refused removal leaves both sides unchanged.
            if (m_List.Contains(material) && Module1.MaterialSlot_RemoveMaterial(impl, material.Impl))
            {
                m_List.Remove(material);
                material.Dispose();
            }
        }
        public virtual System.Collections.IEnumerator GetEnumerator() { return (System.Collections.IEnumerator)m_List.GetEnumerator(); }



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
