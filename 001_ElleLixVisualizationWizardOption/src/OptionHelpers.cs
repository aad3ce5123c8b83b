using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace ElleLix.Visualization.WizardOptions
{
    /// <summary>
    /// Holds the callbacks one option uses to report, read, set and reset its value; IsBool marks
    /// an option whose value is a boolean.
    /// </summary>
    public class ValueChanged
    {
        /// <summary>
        /// The delegates are stored as given, with no null check, so a caller invoking one that was
        /// passed as null gets NullReferenceException.
        /// </summary>
        public ValueChanged(Func<bool> isChanged, Func<object> getValue,
            Action<string> setValue, Action reset, bool isBool = false)
        {
            IsChanged = isChanged;
            GetValue = getValue;
            SetValue = setValue;
            Reset = reset;
            IsBool = isBool;
        }

        public Func<bool> IsChanged { get; set; }

        public Func<object> GetValue { get; set; }

        public Action<string> SetValue { get; set; }

        public Action Reset { get; set; }

        public bool IsBool { get; set; }
    }

    /// <summary>
    /// Decorating PropertyDescriptor to replace DisplayName.
    /// </summary>
    internal class DisplayNamePropertyDescriptor : PropertyDescriptor
    {
        #region Data members
        /// <summary>
        /// Only the display name is replaced; every other member defers to parent, so reading,
        /// writing and resetting act on the wrapped property.
        /// </summary>
        private string displayName;
        private PropertyDescriptor parent;
        #endregion

        #region Construction
        /// <summary>
        ///     Constructs a new DisplayNamePropertyDescriptor.
        /// </summary>
        public DisplayNamePropertyDescriptor(PropertyDescriptor parent, string displayName)
            : base(parent)
        {
            this.displayName = displayName;
            this.parent = parent;
        }

        #endregion

        #region Overridden PropertyDescriptor methods
        /// <summary>
        ///     Gets the name that can be displayed in a window like a 
        ///     Properties window.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                // The property grid shows and sorts by this name, and ChoiceGroupTypeConverter
                // builds its lookup keys from it.
                return displayName;
            }
        }

        /// <summary>
        ///     Gets the type of the property.
        /// </summary>
        public override Type PropertyType
        {
            get
            {
                return parent.PropertyType;
            }
        }

        /// <summary>
        ///     Gets whether this property is read-only.
        /// </summary>
        public override bool IsReadOnly
        {
            get
            {
                return parent.IsReadOnly;
            }
        }

        /// <summary>
        ///     Gets the type of the component this property is bound to.
        /// </summary>
        public override Type ComponentType
        {
            get
            {
                return parent.ComponentType;
            }
        }

        /// <summary>
        ///     Indicates whether value of this property needs to be persisted.
        /// </summary>
        public override bool ShouldSerializeValue(object component)
        {
            return parent.ShouldSerializeValue(component);
        }

        /// <summary>
        ///     Retrieves the current value of the property on component, 
        ///     invoking the getter method.
        /// </summary>
        public override object GetValue(object component)
        {
            return parent.GetValue(component);
        }

        /// <summary>
        ///     Sets the value of the component to a different value, 
        ///     using a type converter.
        /// </summary>
        public override void SetValue(object component, object value)
        {
            parent.SetValue(component, value);
        }

        /// <summary>
        ///     Resets the value for this property of the component 
        ///     to the default value.
        /// </summary>
        public override void ResetValue(object component)
        {
            parent.ResetValue(component);
        }

        /// <summary>
        ///     Determines a value indicating whether the value of 
        ///     this property needs to be persisted.
        /// </summary>
        public override bool CanResetValue(object component)
        {
            return parent.CanResetValue(component);
        }

        #endregion
    }

    /// <summary>
    /// Overriding the TypeConverter to make it so that the ChoiceGroup 
    /// enum values show the possible values.
    /// </summary>
    internal class ChoiceGroupTypeConverter : EnumConverter
    {
        #region Constructor
        /// <summary>
        /// In the base class of EnumConverter constructor,
        /// it initializes cache for enum (type) fields.
        /// This type must be correct as it is used in subsequent
        /// conversions.
        /// </summary>
        public ChoiceGroupTypeConverter(Type type)
            : base(type)
        {
        }

        #endregion

        #region Overridden EnumConverter methods

        /// <summary>
        /// Indicates whether this converter supports a standard set of values.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Indicates whether the standard values are an exclusive list.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Exclusive means the grid shows a drop-down only and rejects typed text that is not
            // in the list.
            return true;
        }

        /// <summary>
        /// Overriding this method to show customized enum values
        /// in PropertyGrid.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            List<object> values = new List<object>();

            if (context != null)
            {
                // The selected object may be the options object itself or a wrapper exposing it
                // through a property.
                OptionDynamicProperties options = context.Instance as OptionDynamicProperties;
                if (options == null)
                {
                    options = FindOptionProperties(context.Instance);
                }

                // Generating a list of customized values.
                if (options != null)
                {
                    // The values come from the property's own enum type, not from the type given
                    // to the constructor.
                    Array enums = Enum.GetValues(context.PropertyDescriptor.PropertyType);

                    if (enums != null)
                    {
                        foreach (Enum value in enums)
                        {
                            // A value is offered only when the current option rules allow it, so
                            // the list can shrink or grow as other options change.
                            if (options.GetRule(value.ToString()))
                            {
                                values.Add(value);
                            }
                        }
                    }
                }
            }

            // With no context or no options object found, the list is empty, and because the
            // values are exclusive the user then has nothing to pick.
            return new TypeConverter.StandardValuesCollection(values);
        }

        /// <summary>
        /// Converts a Customized value (from PropertyGrid UI)
        /// to an enum value.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Only string input from the grid takes the custom path; other input, or a call
            // without context, goes to the enum converter and is parsed by the plain enum names.
            if (value != null && value.GetType() == typeof(string) &&
                context != null)
            {
                OptionDynamicProperties options = context.Instance as OptionDynamicProperties;
                if (options == null)
                {
                    options = FindOptionProperties(context.Instance);
                }

                if (options != null)
                {
                    string customizedName = context.PropertyDescriptor.DisplayName + "." + value.ToString();
                    // The key is the display name, a dot, then the shown item name, so it must
                    // match the group-prefixed form stored in dictOptionToInternalNames; a name
                    // with no entry throws KeyNotFoundException rather than falling back to the
                    // base conversion.
                    string valueName = options.dictOptionToInternalNames[customizedName];

                    return Enum.Parse(
                        context.PropertyDescriptor.PropertyType,
                        valueName);
                }
            }

            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Converts an enum value to a Customized value (to PropertyGrid UI)
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) &&
                context != null)
            {
                OptionDynamicProperties options = context.Instance as OptionDynamicProperties;
                if (options == null)
                {
                    options = FindOptionProperties(context.Instance);
                }

                if (options != null)
                {
                    // Every enum value shown in the grid needs an entry here; a missing one throws
                    // KeyNotFoundException, and a null value throws before the lookup.
                    string option = options.dictInternalToOptionNames[value.ToString()];

                    // Getting rid of group name prefix before showing item name.
                    int index = option.IndexOf(".");
                    if (index >= 0)
                    {
                        option = option.Substring(index + 1);
                    }

                    return option;
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Find the Options object from the current PropertyGrid instance
        /// </summary>
        private OptionDynamicProperties FindOptionProperties(object instance)
        {
            OptionDynamicProperties options = null;

            if (instance != null)
            {
                // current PropertyGrid instance should be the top level instance,
                // and this converter is associated with property of enumerate type.
                // Shall have a "WizardOptionPropertiesObject" property defined
                Type parentType = instance.GetType();
                // The grid's selected object may wrap the options object; the property is found by
                // this exact name, and when it is absent the converters fall back to their
                // defaults.
                PropertyInfo propertyInfo = parentType.GetProperty("WizardOptionPropertiesObject");
                if (propertyInfo != null)
                {
                    // The property must return an OptionDynamicProperties or null, because any
                    // other type makes this cast throw InvalidCastException.
                    options = (OptionDynamicProperties)propertyInfo.GetValue(instance, null);
                }
            }

            return options;
        }

        #endregion
    }
}
