/*
 * Implements ICustomTypeDescriptor so a property grid sees only the options the rules allow, each
 * labelled with its option name from the table. Most members forward to TypeDescriptor with
 * noCustomTypeDesc set to true, which requests the default description and so avoids calling back
 * into this class.
 */
using System;
using System.ComponentModel;

namespace ElleLix.Visualization.WizardOptions
{
    public partial class OptionDynamicProperties
    {
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public String GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public String GetComponentName()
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

        /// <summary>
        /// Refreshes the choices first so the rules read corrected values. It then keeps a property
        /// only if it is browsable, its name passes GetRule and, for an enum, at least one member
        /// passes. For example, with _O5 = O1, O22 fails O22_rule and is dropped.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection filteredProperties = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this, true);
            if (null != coll)
            {
                RefreshData();
                foreach (PropertyDescriptor p in coll)
                {
                    BrowsableAttribute browse = (BrowsableAttribute)p.Attributes[typeof(BrowsableAttribute)];
                    if (null != browse)
                        if (browse.Browsable && GetRule(p.Name))
                        {
                            bool add = true;
                            if (p.PropertyType.IsEnum)
                            {
                                add = false;
                                foreach (Enum value in Enum.GetValues(p.PropertyType))
                                {
                                    if (GetRule(value.ToString()))
                                    {
                                        add = true;
                                        break;
                                    }
                                }
                            }
                            // The indexer throws KeyNotFoundException for any browsable property
                            // whose name is not in dictInternalToOptionNames, so a new browsable
                            // property needs a table entry.
                            if (add)
                                filteredProperties.Add(new DisplayNamePropertyDescriptor(p, dictInternalToOptionNames[p.Name]));
                        }
                }
            }
            return filteredProperties;
        }

        /// <summary>
        /// Works like GetProperties but applies no rules, listing every browsable option; it still
        /// runs RefreshData and can therefore change field values.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties()
        {
            PropertyDescriptorCollection filteredProperties = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this, true);
            if (null != coll)
            {
                RefreshData();
                foreach (PropertyDescriptor p in coll)
                {
                    BrowsableAttribute browse = (BrowsableAttribute)p.Attributes[typeof(BrowsableAttribute)];
                    if (null != browse)
                        if (browse.Browsable)
                            filteredProperties.Add(new DisplayNamePropertyDescriptor(p, dictInternalToOptionNames[p.Name]));
                }
            }
            return filteredProperties;
        }

        public PropertyDescriptorCollection GetProperties()
        {
            // Forwards with null attributes, so it returns the same rule-filtered set.
            return GetProperties(null);
        }

        public Object GetPropertyOwner(PropertyDescriptor pd)
        {
            // Reports this instance as the owner of every property descriptor.
            return this;
        }
    }
}
