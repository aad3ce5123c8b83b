/*
 * Supplies the choices and text shown for enum-typed option properties in a property editor: the
 * dropdown lists only the enum values the options object allows, and the text shown is translated
 * to and from enum member names. Each override first looks for an OptionDynamicProperties, either
 * the edited instance itself or one reached through its WizardOptionPropertiesObject property.
 * Both conversions fall back to the plain EnumConverter behaviour when there is no context or no
 * options object is found.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;

namespace ElleLix.Visualization.WizardOptions
{
    class ChoiceGroupTypeConverter : EnumConverter
    {
        public ChoiceGroupTypeConverter(Type type)
            : base(type)
        { }

        /// <summary>
        /// Returning true makes editors offer a list of values instead of only free text.
        /// </summary>
        public override bool GetStandardValuesSupported(
            ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// True marks the list as exclusive, so only values from GetStandardValues are accepted.
        /// </summary>
        public override bool GetStandardValuesExclusive(
            ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// With no context or no options object, the result is an empty collection, not the full
        /// enum.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(
            ITypeDescriptorContext context)
        {
            List<object> objCollection = new List<object>();
            if (context != null)
            {
                OptionDynamicProperties today = context.Instance as OptionDynamicProperties;
                if (today == null)
                {
                    today = this.FindOptionProperties(context.Instance);
                }
                if (today != null)
                {
                    // The enum type comes from the property being edited, not from the type passed
                    // to the constructor.
                    Array itemList = Enum.GetValues(context.PropertyDescriptor.PropertyType);
                    if (itemList != null)
                    {
                        // Each member is kept only when GetRule returns true for its name; order
                        // follows Enum.GetValues.
                        foreach (Enum item in itemList)
                        {
                            // check if the rule is true based on what the item is
                            if (today.GetRule(item.ToString()))
                                objCollection.Add(item);
                        }
                    }
                }
            }
            return new TypeConverter.StandardValuesCollection(objCollection);
        }


        public override object ConvertFrom(
            ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture,
            object value)
        {
            // Only string input with a context goes through the option map; any other input is
            // handled by EnumConverter.
            if (value != null && value.GetType() == typeof(string) && context != null)
            {
                OptionDynamicProperties today = context.Instance as OptionDynamicProperties;
                if (today == null)
                {
                    today = this.FindOptionProperties(context.Instance);
                }
                if (today != null)
                {
                    // The key is the display name, a dot, then the shown text: property "Mode"
                    // with text "Fast" looks up "Mode.Fast". The mapped value must be an enum
                    // member name, because Enum.Parse receives it.
                    string tomorrow = today.dictOptionToInternalNames[context.PropertyDescriptor.DisplayName + "." + value.ToString()];
                    return Enum.Parse(context.PropertyDescriptor.PropertyType, tomorrow);
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(
            ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture,
            object value,
            Type destinationType)
        {
            if (destinationType == typeof(string) && context != null)
            {
                OptionDynamicProperties today = context.Instance as OptionDynamicProperties;
                if (today == null)
                {
                    today = this.FindOptionProperties(context.Instance);
                }
                if (today != null)
                {
                    // This is the reverse map, from enum member name to qualified option name.
                    // Everything after the first dot is shown, so "Mode.Fast" becomes "Fast", and
                    // a name with no dot is shown whole. This matches the key format that
                    // ConvertFrom builds.
                    string tomorrow = today.dictInternalToOptionNames[value.ToString()];
                    int idx = tomorrow.IndexOf(".");
                    if (idx >= 0)
                    {
                        tomorrow = tomorrow.Substring(idx + 1);
                    }
                    return tomorrow.ToString();
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Reflection looks for a public property with that exact name. Null is returned for a null
        /// instance or one without the property. The cast throws if the property holds another
        /// type.
        /// </summary>
        private OptionDynamicProperties FindOptionProperties(object instance)
        {
            OptionDynamicProperties retVal = null;
            if (instance != null)
            {
                Type typeInstance = instance.GetType();
                PropertyInfo info = typeInstance.GetProperty("WizardOptionPropertiesObject");
                if (info != null)
                {
                    retVal = (OptionDynamicProperties)info.GetValue(instance, null);
                }
            }
            return retVal;
        }
    }
}
