// Stand-in for the FBX SDK (fbxsdk_2015_1): the types the engine code names and the calls it
// makes. A node keeps its children; it carries no animation curves, so importing a node's
// curves into a motion adds nothing.
using System.Runtime.InteropServices;

namespace fbxsdk_2015_1
{
    public unsafe struct FbxNode
    {
        public int ChildCount;
        public FbxNode** Children;
    }
    public struct FbxAnimLayer { }
    public struct FbxTime
    {
        public enum EMode { }
    }
    public struct FbxVector2 { }
    public struct FbxVector4 { }
    public struct FbxLayerElementArray { }
    public struct ce { }
    public struct cf { }
    public struct ch { }
    public struct ck { }
    public struct cl { }
    public struct cm { }
    public struct cn { }
    public struct co { }
}

internal unsafe partial class Module1
{
    // FbxNode::GetChildCount(recursive)
    internal static unsafe int ftu(fbxsdk_2015_1.FbxNode* node, [MarshalAs(UnmanagedType.U1)] bool recursive)
    {
        int count = node->ChildCount;
        if (recursive)
        {
            for (int i = 0; i < node->ChildCount; i++)
            {
                count += ftu(node->Children[i], true);
            }
        }
        return count;
    }

    // FbxNode::GetChild(index)
    internal static unsafe fbxsdk_2015_1.FbxNode* ftt(fbxsdk_2015_1.FbxNode* node, int index)
    {
        return index >= 0 && index < node->ChildCount ? node->Children[index] : null;
    }

    // Imports the node's animation curves into the motion.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cpp(Mix.Tool.Win32.Graphics.FBX* fbx, fbxsdk_2015_1.FbxTime.EMode timeMode, fbxsdk_2015_1.FbxNode* node, fbxsdk_2015_1.FbxAnimLayer* layer, Mix.Tool.Win32.Graphics.Motion* motion)
    {
        return node != null;
    }

    // FbxLayerElementArray destructor: the array holds no storage of its own here.
    internal static unsafe void fpr(fbxsdk_2015_1.FbxLayerElementArray* array)
    {
    }

    // FbxFree
    internal static void fqm(uint memory)
    {
        delete((int)memory);
    }
}
