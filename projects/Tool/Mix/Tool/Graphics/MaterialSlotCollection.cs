/*
 * Holds the managed MaterialSlot wrappers of a model together with a current selection. Slots are
 * appended through the internal Add overloads, and the first slot added to an empty list becomes
 * the selection automatically. Clear empties the list without disposing anything or resetting the
 * selection. Public access is read-only apart from Selected, which accepts only a slot already in
 * the list, and DataSource hands out the live list itself for binding. Disposal disposes every
 * slot and clears the selection.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Mix.Tool.Graphics;

namespace Mix.Tool.Graphics
{
    public class MaterialSlotCollection : System.Collections.IEnumerable, System.IDisposable
    {
        private List<Graphics.MaterialSlot> m_List;
        private Graphics.MaterialSlot m_Selected;



        internal MaterialSlotCollection()
        {
            m_Selected = null;
            m_List = new List<MaterialSlot>();
        }



        private void ___dispose()
        {
            if (m_List != null && m_List.Count > 0)
            {
                foreach (MaterialSlot item in m_List)
                {
                    if (item != null)
                        item.Dispose();
                }
                m_List.Clear();
            }
            m_Selected = null;
        }



        #region サブスレッドから使えるメソッド
        internal void Clear()
        {
            // Only the references are removed: slots are not disposed here, and m_Selected can
            // still point at a removed slot until a later Add makes a new first entry and selects
            // it.
            List<MaterialSlot> list = m_List;
            if (list != null)
                list.Clear();
        }
        internal void Add(MaterialSlot materialSlot)
        {
            m_List.Add(materialSlot);
            // Selecting when the count is exactly one means only the first slot added to an empty
            // list becomes the selection; for example, adding A then B leaves A selected.
            if (m_List.Count == 1)
                m_Selected = m_List[0];
        }
        unsafe internal void Add(Win32.Graphics.MaterialSlot* implMaterialSlot)
        {
            m_List.Add(new MaterialSlot(implMaterialSlot));
            if (m_List.Count == 1)
                m_Selected = m_List[0];
        }
        [return: MarshalAs(UnmanagedType.U1)]
        internal bool ContainsNyName(string name)
        {
            const bool ___true = true;
            foreach (Graphics.MaterialSlot a in m_List)
            {
                // ContainsNyName and the name indexer both scan in list order and compare each
                // slot's Name, which is copied from native code on every access.
                if (a.Name.Equals(name) == ___true)
                    return true;
            }
            return false;
        }
        #endregion





        public int Count { get { return m_List.Count; } }
        public Graphics.MaterialSlot this[string name]
        {
            get
            {
                const bool ___true = true;
                foreach (Graphics.MaterialSlot a in m_List)
                {
                    if (a.Name.Equals(name) == ___true)
                        return a;
                }
                return null;
            }
        }
        public Graphics.MaterialSlot this[int index] { get { try { return m_List[index]; } catch (System.Exception) { throw; } } }
        public Graphics.MaterialSlot Selected
        {
            get { return m_Selected; }
            set
            {
                const bool ___true = true;
                if (value == null)
                    throw new ArgumentNullException("Selected");
                if (m_List.Contains(value) == ___true)
                {
                    m_Selected = value;
                    return;
                }
                throw new System.ArgumentException("選択しようとしたマテリアルはコレクション内に存在しません");
            }
        }



        public System.Collections.IList DataSource { get { return m_List; } }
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
