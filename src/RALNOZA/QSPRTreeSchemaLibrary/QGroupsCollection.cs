/*
 * Keeps a list of group-name strings on top of CollectionBase, with Add, Remove and a read-only
 * string indexer over the base List. It also implements ICustomTypeDescriptor. Most queries go to
 * TypeDescriptor with noCustomTypeDesc set to true, so the default descriptors are used rather
 * than calling back into this class. The class reports itself as the owner of every property and
 * supplies no property descriptors.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace RALNOZA.QSPRTreeSchemaLibrary
{
    /// <summary>
    /// Collection of the QGroup names allowed to edit the tree.
    /// </summary>
    public class QGroupsCollection : CollectionBase, ICustomTypeDescriptor
    {
        public QGroupsCollection()
        {
        }

        /// <summary>
        /// List is CollectionBase's IList view, so the string lands in the inner list; an equal
        /// name already present is not rejected, so duplicates are kept.
        /// </summary>
        public void Add(string group)
        {
            List.Add(group);
        }

        /// <summary>
        /// Removes the first equal string; CollectionBase's List throws ArgumentException when the
        /// name is not in the collection.
        /// </summary>
        public void Remove(string group)
        {
            List.Remove(group);
        }

        /// <summary>
        /// Items added through Add are strings, so the cast succeeds for them; an index outside
        /// 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public string this[int index]
        {
            get { return (string)List[index]; }
        }

        #region ICustomTypeDescriptor implementation
        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return GetProperties();
        }

        /// <summary>
        /// Returns null, and the attribute-filtered overload above forwards here, so its filter is
        /// ignored.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            return null;
        }
        #endregion
    }
}
