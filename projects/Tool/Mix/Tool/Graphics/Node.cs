/*
 * Wraps a native scene node and builds its managed companions at construction. These are the
 * bounding box collection read from the node, an empty child collection filled through its
 * internal Add, and a dynamics part designer only when the native node has one. Disposal releases
 * the designer, the boxes and the children in that order and then drops the node pointer, so
 * disposing a root node disposes its whole subtree.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Mix.Tool.Win32.Graphics;
using Mix.Tool.Dynamics.Design;

namespace Mix.Tool.Graphics
{
    /// <summary>
    ///  ノード情報クラスです
    /// </summary>
    public partial class Node : Mix.Tool.Dynamics.Design.IBasicDocument, System.IDisposable
    {
        internal unsafe Win32.Graphics.Node* implNode;
        private InternalBoundingBoxCollection m_BoundingBoxes;
        private Mix.Tool.Dynamics.Design.Part m_DynamicsPartDesigner;
        private ChildCollection m_Childs;



        unsafe internal Node(Win32.Graphics.Node* _implNode)
        {
            implNode = _implNode;
            m_BoundingBoxes = new InternalBoundingBoxCollection(_implNode);
            m_DynamicsPartDesigner = null;
            m_Childs = new ChildCollection();
            Win32.Dynamics.Design.Part* implPart = NativeMethods.Graphics_Node_GetDynamicsPartDesignOrNull(_implNode);
            // A node without dynamics data leaves DynamicsDesigner null, so callers must check it
            // before use.
            if (implPart != null)
                m_DynamicsPartDesigner = new Mix.Tool.Dynamics.Design.Part(implPart);
        }



        private unsafe void ___dispose()
        {
            if (m_DynamicsPartDesigner != null)
                m_DynamicsPartDesigner.Dispose();
            if (m_BoundingBoxes != null)
                m_BoundingBoxes.Dispose();
            if (m_Childs != null)
                m_Childs.Dispose();
            implNode = null;
        }



        unsafe public string Name { get { return new string(NativeMethods.Graphics_Node_GetName(implNode)); } }
        public ChildCollection Childs { get { return m_Childs; } }
        public virtual BoundingBoxCollection BoundingBoxes { get { return m_BoundingBoxes; } }
        public virtual Basic DynamicsDesigner { get { return m_DynamicsPartDesigner; } }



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
