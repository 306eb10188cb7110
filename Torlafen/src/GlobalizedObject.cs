/*
 * Supplies a property list to designers such as a property grid, with every property of the object
 * wrapped in a GlobalizedPropertyDescriptor. All other type-descriptor queries get the default
 * reflection-based answers. The wrapped collection is built on the first GetProperties call and
 * then reused for the object's lifetime.
 */
using System;
using System.ComponentModel;

namespace Torlafen
{
    /// <summary>
    /// Base of the classes shown in a property grid: each property is handed out wrapped in a
    /// GlobalizedPropertyDescriptor, which gives its name, description and category from the
    /// localized tables.
    /// </summary>
    public class GlobalizedObject : ICustomTypeDescriptor
    {
        private PropertyDescriptorCollection globalizedProps;

        /// <summary>
        /// Passing true skips this class's own ICustomTypeDescriptor, so these calls get the plain
        /// reflected data instead of calling back into this object.
        /// </summary>
        public String GetClassName() { return TypeDescriptor.GetClassName(this, true); }
        public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
        public String GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
        public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
        public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
        public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this, true); }
        public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
        public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
        public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
        public object GetPropertyOwner(PropertyDescriptor pd) { return this; }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // Built once; later calls return the cached collection whatever attributes they pass.
            if (globalizedProps == null)
            {
                // The true argument keeps this call from coming back into GetProperties and
                // recursing.
                PropertyDescriptorCollection baseProps = TypeDescriptor.GetProperties(this, attributes, true);
                globalizedProps = new PropertyDescriptorCollection(null);
                foreach (PropertyDescriptor oProp in baseProps)
                    globalizedProps.Add(new GlobalizedPropertyDescriptor(oProp));
            }
            return globalizedProps;
        }

        public PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }
    }
}
