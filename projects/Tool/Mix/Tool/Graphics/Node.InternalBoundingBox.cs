/*
 * Builds a node's bounding box collection from native data, making one InternalBoundingBox per
 * native box in native order. If reading fails part-way, the finally block disposes the base
 * collection before the exception leaves the constructor, so a partly built collection does not
 * survive.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Mix.Tool.Graphics
{
    public partial class Node
    {
        private class InternalBoundingBoxCollection : Mix.Tool.Dynamics.Design.BoundingBoxCollection
        {
            /// <summary>
            /// このクラスのインスタンスを初期化します
            /// </summary>
            unsafe internal InternalBoundingBoxCollection(Win32.Graphics.Node* implNode)
            {
                bool commitResult = false;
                try
                {
                    if (implNode == null)
                        throw new System.ArgumentNullException("_implNode");

                    int count = NativeMethods.Graphics_Node_BoundingBox_GetCount(implNode);
                    for (int i = 0; i < count; ++i)
                        m_List.Add(new InternalBoundingBox(NativeMethods.Graphics_Node_BoundingBox_GetAt(implNode, i), implNode, (i == 0 ? 1 : 0) != 0));
                    commitResult = true;
                }
                finally
                {
                    if (!commitResult)
                        base.Dispose(true);
                }
                return;
            }



            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    try
                    {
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
        }
    }
}
