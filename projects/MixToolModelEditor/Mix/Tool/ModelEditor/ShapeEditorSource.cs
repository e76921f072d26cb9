/*
 * Holds an IBasicDocument and a Shape, set once in the constructor and exposed unchanged through
 * read-only properties, so both travel together as one object.
 */
using Mix.Tool.Dynamics.Design;
using Mix.Tool.Graphics;

namespace Mix.Tool.ModelEditor
{
    public class ShapeEditorSource
    {
        IBasicDocument doc;
        Shape shape;

        public ShapeEditorSource(IBasicDocument _doc, Shape _shape)
        {
            this.doc = _doc;
            this.shape = _shape;
        }

        public IBasicDocument Document
        {
            get { return doc; }
        }

        public Shape Shape
        {
            get { return shape; }
        }
    }
}
