/*
 * Wraps an existing property descriptor and replaces only the name shown to the user. Type,
 * read-only state, component type and every get, set, reset and serialize call are passed on to
 * the wrapped descriptor.
 */
using System;
using System.ComponentModel;

namespace ElleLix.Visualization.WizardOptions
{
    class DisplayNamePropertyDescriptor : PropertyDescriptor
    {
        private string displayName = null;
        private PropertyDescriptor parent = null;
        
        /// <summary>
        /// base(parent) copies the parent's Name and attributes, so only DisplayName differs. When
        /// this descriptor reaches ChoiceGroupTypeConverter, the lookup keys are built from the
        /// name given here.
        /// </summary>
        public DisplayNamePropertyDescriptor(PropertyDescriptor parent, string displayName)
            : base(parent)
        {
            this.displayName = displayName;
            this.parent = parent;
        }
        public override string DisplayName
        {
            get
            {
                return this.displayName;
            }
        }

        public override Type PropertyType
        {
            get { return parent.PropertyType; }
        }

        public override bool IsReadOnly
        {
            get { return parent.IsReadOnly; }
        }

        public override Type ComponentType
        {

            get { return parent.ComponentType; }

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
