/*
 * Exposes a native mesh behind a node: its shared key, whether it renders in the view, and its
 * material slots. Each native accessor checks the mesh pointer first. Disposal clears the slots
 * and drops the pointer, so any later read or write of Key or Visible throws
 * InvalidOperationException.
 */
using System;
using Mix.Tool.Win32.Graphics;

namespace Mix.Tool.Graphics
{
    #region MeshNode

    public partial class MeshNode : Node
    {
        #region ConstructCode

        unsafe Mesh* implMesh;

        MaterialSlotCollection m_MaterialSlotCollection;
        internal unsafe Mesh* ImplMesh { get { return implMesh; } }

        #endregion

        #region DocumentCode

        public MaterialSlotCollection MaterialSlots { get { return m_MaterialSlotCollection; } }


        public unsafe UInt32 Key
        { get { if (implMesh == null) throw new System.InvalidOperationException(); return implMesh->share_MeshKey; } }

        public unsafe bool Visible
        {
            get { if (implMesh == null) throw new System.InvalidOperationException(); return implMesh->enableViewRenderingMesh;}
            // Writes go through Module1.Mesh_SetState rather than setting the field that the
            // getter reads.
            set { if (implMesh == null) throw new System.InvalidOperationException(); Module1.Mesh_SetState(implMesh, value); }
        }
        #endregion

        #region DisposeTask
        /// <summary>
        /// The slot collection is emptied before the pointer is dropped. Base disposal in the
        /// caller's finally still runs if Clear throws.
        /// </summary>
        unsafe void __dispose()
        {
            if (m_MaterialSlotCollection != null)
                m_MaterialSlotCollection.Clear();
            implMesh = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    __dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion

    }

    #endregion

}
