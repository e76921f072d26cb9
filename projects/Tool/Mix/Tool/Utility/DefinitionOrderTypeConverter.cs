using System;
using System.ComponentModel;
using System.Linq;

namespace Mix.Tool.Utility
{
    /// <summary>
    /// Expands an object in a PropertyGrid with its properties in the order the class declares them
    /// (base class members after the derived ones) rather than by name.
    /// </summary>
    public class DefinitionOrderTypeConverter : ExpandableObjectConverter
    {
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(value, attributes);
            string[] order = value.GetType().GetProperties().Select(p => p.Name).ToArray();
            return properties.Sort(order);
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
