namespace Mix.Tool.Graphics
{
    /// <summary>
    /// The native calls of Node, MaterialSlot, MaterialCollection and MotionCurve, each joined to
    /// the engine function that does its work. Declared in this namespace so that it is found
    /// before the framework's own NativeMethods classes.
    /// </summary>
    internal static unsafe class NativeMethods
    {
        internal static char* Graphics_Node_GetName(Win32.Graphics.Node* node) { return Module1.Node_GetName(node); }
        internal static Win32.Dynamics.Design.Part* Graphics_Node_GetDynamicsPartDesignOrNull(Win32.Graphics.Node* node) { return Module1.NodeGetPartDesigner(node); }
        internal static int Graphics_Node_BoundingBox_GetCount(Win32.Graphics.Node* node) { return Module1.NodeGetShapeCount(node); }
        internal static Win32.Graphics.BASE_SHAPE* Graphics_Node_BoundingBox_GetAt(Win32.Graphics.Node* node, int index) { return Module1.NodeGetShape(node, index); }

        // MaterialSlot: +12 the name it was imported with, +36 its name, +60 its materials.
        internal static uint Graphics_MaterialSlot_GetCount(Win32.Graphics.MaterialSlot* slot) { return Module1.MaterialSlot_GetMaterialCount(slot); }
        internal static Win32.Graphics.Material* Graphics_MaterialSlot_GetAt(Win32.Graphics.MaterialSlot* slot, uint index) { return (*(Win32.Graphics.Material***)((byte*)slot + 60))[index]; }
        internal static Win32.Graphics.Material* Graphics_MaterialSlot_Append(Win32.Graphics.MaterialSlot* slot) { return Module1.MaterialSlot_AddMaterial(slot); }
        internal static char* Graphics_MaterialSlot_GetName(Win32.Graphics.MaterialSlot* slot) { return Module1.CStr((std.bb*)((byte*)slot + 36)); }
        internal static char* Graphics_MaterialSlot_GetDefaultName(Win32.Graphics.MaterialSlot* slot) { return Module1.CStr((std.bb*)((byte*)slot + 12)); }

        internal static bool Graphics_MotionCurve_GetEnabled(Win32.Graphics.MotionCurve* curve) { return Module1.MotionCurve_IsEnabled(curve); }
        internal static void Graphics_MotionCurve_SetEnabled(Win32.Graphics.MotionCurve* curve, bool state) { Module1.MotionCurve_SetEnabled(curve, state); }
        internal static char* Graphics_MotionCurve_GetLinkNodeName(Win32.Graphics.MotionCurve* curve) { return curve->GetName(); }
    }
}
