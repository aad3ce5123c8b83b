/*
 * Wraps an existing property descriptor so a property browser shows a different label, while every
 * value read, write, reset, serialization check and type query still goes to the wrapped
 * descriptor. OptionDynamicProperties creates one for each property it exposes and passes the
 * label from its name map, so the property O4 is listed as "Type".
 */
using System;
using System.ComponentModel;

namespace ElleLix.Visualization.WizardOptions
{
    internal class DisplayNamePropertyDescriptor : PropertyDescriptor
    {
        private string displayName;
        private PropertyDescriptor parent;

        /// <summary>
        /// base(parent) copies the wrapped descriptor's name and attributes, so lookups by Name and
        /// Browsable checks still see the original name, such as "O4". Only DisplayName differs.
        /// </summary>
        public DisplayNamePropertyDescriptor( PropertyDescriptor parent, string displayName )
            : base(parent)
        {
            this.displayName = displayName;
            this.parent = parent;
        }

        public override string DisplayName
        {
            get
            {
                return displayName;
            }
        }

        public override Type PropertyType
        {
            get
            {
                return parent.PropertyType;
            }
        }

        public override bool IsReadOnly
        {
            get
            {
                return parent.IsReadOnly;
            }
        }

        public override Type ComponentType
        {
            get
            {
                return parent.ComponentType;
            }
        }

        public override bool ShouldSerializeValue(object component)
        {
            return parent.ShouldSerializeValue(component);
        }

        public override object GetValue(object component)
        {
            return parent.GetValue(component);
        }

        public override void SetValue(object component, object value)
        {
            parent.SetValue(component, value);
        }

        public override void ResetValue(object component)
        {
            parent.ResetValue(component);
        }

        public override bool CanResetValue(object component)
        {
            return parent.CanResetValue(component);
        }
    }

}
