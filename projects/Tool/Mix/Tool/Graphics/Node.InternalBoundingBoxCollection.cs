/*
 * Defines the bounding box type used for a node's boxes, which keeps the node pointer it came from
 * and a flag saying whether it may be descended. A box created from a native shape keeps the flag
 * as given. Descend makes a second box that holds a copy of this box's native shape and has the
 * flag off, so a descended box can never be descended again. Disposal clears the node pointer and
 * then always runs the base disposal.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using Mix.Tool.Dynamics.Design;

namespace Mix.Tool.Graphics
{
    public partial class Node
    {
        private class InternalBoundingBox : Mix.Tool.Dynamics.Design.BoundingBox
        {
            unsafe private Win32.Graphics.Node* implNode;
            private bool m_bAvailableDescend;



            unsafe internal InternalBoundingBox(Win32.Graphics.BASE_SHAPE* _implBaseShep, Win32.Graphics.Node* _implNode, [MarshalAs(UnmanagedType.U1)] bool bAvailableDescend)
                :base(_implBaseShep)
            {
                implNode = _implNode;
                m_bAvailableDescend = bAvailableDescend;
            }
            /// <summary>
            /// Within these classes only Descend uses this constructor. The flag is forced to
            /// false, and the caller fills in the shape pointer after construction.
            /// </summary>
            unsafe internal InternalBoundingBox(Win32.Graphics.Node* _implNode, int depth)
                :base(depth)
            {
                implNode = _implNode;
                m_bAvailableDescend = false;
            }



            private unsafe void __dispose()
            {
                implNode = null;
            }



            public override bool IsAvailableDescend
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get { return m_bAvailableDescend; }
            }



            /// <summary>
            /// A box of its own that copies this one, with the depth its children are leaves at.
            /// </summary>
            public override unsafe BoundingBox Descend(int depth)
            {
                // Throws when descending is not allowed or when the box has no native shape, so a
                // copy is never made from a null shape.
                if (!m_bAvailableDescend || implBoundingBox == null)
                    throw new System.InvalidOperationException();
                InternalBoundingBox box = new InternalBoundingBox(implNode, depth);
                box.implBoundingBox = Module1.Shape_Copy(implBoundingBox);
                return box;
            }
            
            
            
            
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
            {
                if (bDisposing)
                {
                    try
                    {
                        __dispose();
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                    return;
                }
                base.Dispose(false);
            }
        }
    }
}
