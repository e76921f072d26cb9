/*
 * Holds a material slot and a material, set once in the constructor and exposed unchanged through
 * read-only properties, so the pair can be handed on as one object.
 */
using Mix.Tool.Graphics;

namespace Mix.Tool.ModelEditor
{
    public class MaterialEditorSource
    {
        MaterialSlot materialSlot;
        Material material;

        public MaterialEditorSource(MaterialSlot _materialslot, Material _material)
        {
            this.materialSlot = _materialslot;
            this.material = _material;
        }

        public MaterialSlot MaterialSlot
        {
            get{ return materialSlot; }
        }

        public Material Material
        {
            get { return material; }
        }

    }
}
