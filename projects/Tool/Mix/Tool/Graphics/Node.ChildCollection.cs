/*
 * Holds the child Node wrappers of a node as an ordered list that is filled only through the
 * internal Add and exposed read-only by count, index, name search and enumeration. The collection
 * owns its children. Disposing it disposes each child node, which in turn disposes that child's
 * own children, and then empties the list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mix.Tool.Win32.Graphics;

namespace Mix.Tool.Graphics
{
    public partial class Node
    {
        public class ChildCollection : System.Collections.IEnumerable, System.IDisposable
        {
            private List<Graphics.Node> m_List = new List<Graphics.Node>();



            internal ChildCollection() { }



            private void ___dispose()
            {
                System.IDisposable disposable;
                if (m_List.Count > 0)
                {
                    foreach (Node item in m_List)
                    {
                        disposable = item as System.IDisposable;
                        if (disposable != null)
                            disposable.Dispose();
                    }
                    m_List.Clear();
                }
            }



            internal void Add(Node node) { m_List.Add(node); }



            public int Count { get { return m_List.Count; } }
            public Node this[int index] { get { try { return m_List[index]; } catch (System.Exception) { throw; } } }
            public int IndexOfName(string name)
            {
                const bool ___true = true;
                int count = m_List.Count;
                for (int index = 0; index < count; index++)
                {
                    // Returns the index of the first child whose Name matches, or -1 when none
                    // does, so absence can be told apart from index 0. Each Name read copies a
                    // string from native code.
                    if (m_List[index].Name.Equals(name) == ___true)
                        return index;
                }
                return -1;
            }


            public virtual System.Collections.IEnumerator GetEnumerator() { return m_List.GetEnumerator(); }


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
}
