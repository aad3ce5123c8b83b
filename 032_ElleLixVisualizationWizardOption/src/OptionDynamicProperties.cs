/*
 * Holds eight on/off wizard options as bool fields, each paired with a default field, and exposes
 * them to a property grid through ICustomTypeDescriptor. The constructor builds the lookup tables:
 * ValueChanged delegates per option name for reading, writing, resetting and change detection, a
 * rule table that hides options, two name maps between internal names such as O1 and option names
 * such as AlarmStatus, and numbered custom rules. GetProperties asks GetRule about each browsable
 * property and wraps the ones it allows in DisplayNamePropertyDescriptor, so they appear under
 * their option names. OverriddenValues reports and restores only the options that differ from
 * their defaults. ChoiceGroupTypeConverter applies the same rules and name maps to enum-typed
 * properties.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Reflection;

namespace ElleLix.Visualization.WizardOptions
{
    /// <summary>
    /// Each option setter raises PropertyChanged, but the ValueChanged delegates write the backing
    /// fields directly, so values restored through OverriddenValues raise no event.
    /// </summary>
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
    {

        #region Properties
        /// <summary>
        /// Current value and default of option O1; the default field is only read, by the IsChanged
        /// and Reset delegates built in the constructor.
        /// </summary>
        private bool _O1 = true,
                     _O1D = true;

        /// <summary>
        /// All eight options use this exact category string, tabs included, so they are grouped
        /// together under one category.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Shows or hides the alarm severity indicators.")]
                     [Browsable(true)]
                     [Bindable(true)]
        public bool O1
        {
            get
            {
                return _O1;
            }
            set
            {
                _O1 = value;
                // An empty property name tells listeners that any property may have changed, which
                // also covers O2, whose visibility depends on O1 through its rule.
                if (this.PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        /// <summary>
        /// O2 defaults to false, and its rule hides it whenever O1 is false.
        /// </summary>
        private bool _O2 = false,
                     _O2D = false;

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Shows or hides the command panel.")]
                     [Browsable(true)]
                     [Bindable(true)]
        public bool O2
        {
            get
            {
                return _O2;
            }
            set
            {
                _O2 = value;
                if (this.PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        private bool _O3 = true,
                     _O3D = true;

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Shows or hides the Ack-Visible button.")]
                     [Browsable(true)]
                     [Bindable(true)]
        public bool O3
        {
            get
            {
                return _O3;
            }
            set
            {
                _O3 = value;
                if (this.PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        private bool _O4 = true,
                     _O4D = true;

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Shows or hides the Ack-Selected button.")]
                     [Browsable(true)]
                     [Bindable(true)]
        public bool O4
        {
            get
            {
                return _O4;
            }
            set
            {
                _O4 = value;
                if (this.PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        private bool _O5 = true,
                     _O5D = true;

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Shows or hides the Ack-All button.")]
                     [Browsable(true)]
                     [Bindable(true)]
        public bool O5
        {
            get
            {
                return _O5;
            }
            set
            {
                _O5 = value;
                if (this.PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        /// <summary>
        /// O6 defaults to false; every other option except O2 defaults to true.
        /// </summary>
        private bool _O6 = false,
                     _O6D = false;

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the detailed display of a selected shelved alarm.")]
                     [Browsable(true)]
                     [Bindable(true)]
        public bool O6
        {
            get
            {
                return _O6;
            }
            set
            {
                _O6 = value;
                if (this.PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        private bool _O7 = true,
                     _O7D = true;

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the descriptive label of the symbol. At run time, the label is shown or hidden using the LabelVisible custom property. ")]
                     [Browsable(true)]
                     [Bindable(true)]
        public bool O7
        {
            get
            {
                return _O7;
            }
            set
            {
                _O7 = value;
                if (this.PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        private bool _O8 = true,
                     _O8D = true;

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the data quality status indicator. ")]
                     [Browsable(true)]
                     [Bindable(true)]
        public bool O8
        {
            get
            {
                return _O8;
            }
            set
            {
                _O8 = value;
                if (this.PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        #endregion Properties


        #region Fields
        // Default setting part
        // Numbers of choice groups in this option. These groups contain the default values and the type of each is boolean.
        internal Dictionary<string, string> dictOptionToInternalNames;
        /// <summary>
        /// This map and dictOptionToInternalNames above are inverses; GetProperties and
        /// GetAllProperties index this one by C# property name for display names, so every
        /// browsable property needs an entry here or the lookup throws KeyNotFoundException.
        /// </summary>
        internal Dictionary<string, string> dictInternalToOptionNames;
        /// <summary>
        /// Numbered rules read by GetCustomRuleValue; the constructor fills ids 0 to 9.
        /// </summary>
        internal Dictionary<int, Func<bool>> dictCustomRules;
        private int choiceGroupCount = 0;
        /// <summary>
        /// Keyed by option name such as AlarmStatus, not by property name; each ValueChanged closes
        /// over one pair of backing fields.
        /// </summary>
        private Dictionary<string, ValueChanged> dictDefaultValues;

        // Limitation rule part
        private Dictionary<string, Func<bool>> dictRules;

        #endregion Fields

        public OptionDynamicProperties()
        {
            // The delegates capture this instance's fields, so IsChanged compares current and
            // default at call time; SetValue uses bool.Parse, which accepts True or False in any
            // casing and throws FormatException for other text.
            dictDefaultValues = new Dictionary<string, ValueChanged>()
            {
                {
                    "AlarmStatus",
                    new ValueChanged(
                        isChanged: () => _O1 != _O1D,
                        getValue: () => _O1,
                        setValue: (x) => _O1 = bool.Parse(x),
                        reset: () => _O1 = _O1D,
                        isBool: true)
                },
                {
                    "CommandPanel",
                    new ValueChanged(
                        isChanged: () => _O2 != _O2D,
                        getValue: () => _O2,
                        setValue: (x) => _O2 = bool.Parse(x),
                        reset: () => _O2 = _O2D,
                        isBool: true)
                },
                {
                    "Ack_Visible",
                    new ValueChanged(
                        isChanged: () => _O3 != _O3D,
                        getValue: () => _O3,
                        setValue: (x) => _O3 = bool.Parse(x),
                        reset: () => _O3 = _O3D,
                        isBool: true)
                },
                {
                    "Ack_Selected",
                    new ValueChanged(
                        isChanged: () => _O4 != _O4D,
                        getValue: () => _O4,
                        setValue: (x) => _O4 = bool.Parse(x),
                        reset: () => _O4 = _O4D,
                        isBool: true)
                },
                {
                    "Ack_All",
                    new ValueChanged(
                        isChanged: () => _O5 != _O5D,
                        getValue: () => _O5,
                        setValue: (x) => _O5 = bool.Parse(x),
                        reset: () => _O5 = _O5D,
                        isBool: true)
                },
                {
                    "AlarmShelveDetails",
                    new ValueChanged(
                        isChanged: () => _O6 != _O6D,
                        getValue: () => _O6,
                        setValue: (x) => _O6 = bool.Parse(x),
                        reset: () => _O6 = _O6D,
                        isBool: true)
                },
                {
                    "Label",
                    new ValueChanged(
                        isChanged: () => _O7 != _O7D,
                        getValue: () => _O7,
                        setValue: (x) => _O7 = bool.Parse(x),
                        reset: () => _O7 = _O7D,
                        isBool: true)
                },
                {
                    "QualityAndStatusIndicator",
                    new ValueChanged(
                        isChanged: () => _O8 != _O8D,
                        getValue: () => _O8,
                        setValue: (x) => _O8 = bool.Parse(x),
                        reset: () => _O8 = _O8D,
                        isBool: true)
                }
            };
            // Only O2 has a visibility rule; GetRule treats every other name as allowed.
            dictRules = new Dictionary<string, Func<bool>>()
            {
                { "O2", O2_rule }
            };
            // Keys must match the C# property names, because the descriptor methods look up
            // pd.Name here.
            dictInternalToOptionNames = new Dictionary<string, string>
            {
                { "O1", "AlarmStatus" },
                { "O2", "CommandPanel" },
                { "O3", "Ack_Visible" },
                { "O4", "Ack_Selected" },
                { "O5", "Ack_All" },
                { "O6", "AlarmShelveDetails" },
                { "O7", "Label" },
                { "O8", "QualityAndStatusIndicator" }
            };
            // The OverriddenValues setter and ChoiceGroupTypeConverter.ConvertFrom use this map to
            // turn option names back into internal names.
            dictOptionToInternalNames = new Dictionary<string, string>
            {
                { "AlarmStatus", "O1" },
                { "CommandPanel", "O2" },
                { "Ack_Visible", "O3" },
                { "Ack_Selected", "O4" },
                { "Ack_All", "O5" },
                { "AlarmShelveDetails", "O6" },
                { "Label", "O7" },
                { "QualityAndStatusIndicator", "O8" },
            };
            // Ids 0 to 9 map to C0 to C9; GetCustomRuleValue returns true for any other id.
            dictCustomRules = new Dictionary<int, Func<bool>>()
            {
                { 0, C0 },
                { 1, C1 },
                { 2, C2 },
                { 3, C3 },
                { 4, C4 },
                { 5, C5 },
                { 6, C6 },
                { 7, C7 },
                { 8, C8 },
                { 9, C9 }
            };

            RefreshData();
        }

        /// <summary>
        /// CommandPanel (O2) is listed by GetProperties only while AlarmStatus (O1) is true.
        /// </summary>
        private bool O2_rule()
        {
            return _O1;
        }


        #region RulesAndFunctions
        /// <summary>
        /// Each custom rule ANDs an option's current value with its visibility rule, so an option
        /// counts only when it is both on and allowed; for every option except O2 the rule part is
        /// true. C0 reads Ack_All (O5).
        /// </summary>
        private bool C0()
        {
            return _O5 && GetRule("O5");
        }
        private bool C1()
        {
            return _O3 && GetRule("O3");
        }
        private bool C2()
        {
            return _O4 && GetRule("O4");
        }
        private bool C3()
        {
            return _O1 && GetRule("O1");
        }
        private bool C4()
        {
            return _O8 && GetRule("O8");
        }
        private bool C5()
        {
            return _O7 && GetRule("O7");
        }
        private bool C6()
        {
            // Either indicator is enough: O1 false and O8 true gives true. The non-short-circuit |
            // evaluates both sides.
            return (_O8 && GetRule("O8")) | (_O1 && GetRule("O1"));
        }
        private bool C7()
        {
            // Both indicators are needed: O1 true and O8 false gives false.
            return (_O8 && GetRule("O8")) & (_O1 && GetRule("O1"));
        }
        private bool C8()
        { //To show command panel with O6-Alarm shelve details
            return _O6 && GetRule("O6");
        }
        private bool C9()
        { //O2 Command panel
            // Because O2's rule returns _O1, this equals _O2 && _O1: O2 true with O1 false gives
            // false.
            return _O2 && GetRule("O2");
        }
        #endregion RulesAndFunctions



        /// <summary>
        /// Clears choiceChanged and leaves after the first pass; while choiceGroupCount is zero the
        /// loop body does not run and choiceChanged keeps its value.
        /// </summary>
        private void RefreshData()
        {
            for (int nCount = 0; nCount < choiceGroupCount; nCount++)
            {
                choiceChanged = false;
                if (!choiceChanged)
                    break;
            }
        }

        #region Interface
        public event PropertyChangedEventHandler PropertyChanged;

                #region default values
        [Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues
        {
            // Despite the name, returns the current value of every option, changed or not, keyed
            // by option name; bool values become True or False through ToString, which the
            // OverriddenValues setter can parse back.
            get
            {
                Dictionary<string, string> dict = new Dictionary<string, string>();
                foreach(KeyValuePair<string, ValueChanged> kvp in dictDefaultValues)
                {
                    ValueChanged vc = kvp.Value;
                    object value = vc.GetValue();
                    if (value is bool)
                    {
                        dict.Add(kvp.Key, vc.GetValue().ToString());
                    }
                    else
		            {
                        // A non-bool value is treated as an enum whose member name is a key of
                        // dictInternalToOptionNames, and its option name is stored instead.
                        dict.Add(kvp.Key, dictInternalToOptionNames[vc.GetValue().ToString()]);
		            }
                }
                return dict;
            }
        }
                #endregion default values



                #region overridden values
        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues
        {
            // Returns only the options whose current value differs from the default; untouched
            // options give an empty dictionary. Example: setting O2 to true gives one entry,
            // CommandPanel with True.
            get
            {
                Dictionary<string, string> dict = new Dictionary<string, string>();

                foreach(KeyValuePair<string, ValueChanged> kvp in dictDefaultValues)
                {
                    ValueChanged vc = kvp.Value;
                    // IsChanged compares with the default fields, so setting an option back to its
                    // default removes it from this result.
                    if (vc.IsChanged())
                    {
                        object value = vc.GetValue();
                        if (value is bool)
                        {
                            dict.Add(kvp.Key, vc.GetValue().ToString());
                        }
                        else
		                {
                            dict.Add(kvp.Key, dictInternalToOptionNames[vc.GetValue().ToString()]);
		                }
                    }
                }
                return dict;
            }
            // Replaces rather than merges: each known option that is missing from the given
            // dictionary, or whose non-bool text is not found in dictOptionToInternalNames, is
            // reset to its default. Keys naming no option are ignored, and null leaves everything
            // unchanged.
            set
            {
                if(value != null)
                {
                    //Replace the current collection of pairs property name/value with the provided collection
                    foreach(KeyValuePair<string, ValueChanged> kvp in dictDefaultValues)
                    {
                        ValueChanged vc = kvp.Value;
                        bool foundValue = false;
                        string referencedValue;
                        // A bool option's text goes to bool.Parse as is; text that is not a bool
                        // throws FormatException and stops the loop with the earlier options
                        // already written.
                        if (value.TryGetValue(kvp.Key, out referencedValue))
                        {
                            if(!(vc.IsBool))
                            {
                                // The same variable receives the internal name; a failed lookup
                                // sets it to null, but the option is then reset instead of set.
                                if (dictOptionToInternalNames.TryGetValue(referencedValue, out referencedValue))
                                {
                                    foundValue = true;
                                }
                            }
                            else
                            {
                                foundValue = true;
                            }
                        }
                        if (foundValue)
                        {
                            // SetValue assigns the backing field directly, so no PropertyChanged
                            // event is raised here.
                            vc.SetValue(referencedValue);
                        }
                        else
                        {
                            vc.Reset();
                        }
                    }
                    RefreshData();
                }
                    
            }
        }
                #endregion overridden values



        /// <summary>
        /// These members pass true for noCustomTypeDesc, so TypeDescriptor reads the class's own
        /// metadata instead of calling back into this ICustomTypeDescriptor and recursing.
        /// </summary>
        public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }

        public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }

        public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }

        public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }

        public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }

        public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this, true); }

        public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }

        public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }

        public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }

        /// <summary>
        /// Ignores the attribute filter and builds its own list: a property appears only if it is
        /// browsable and GetRule allows its name, so DefaultOptionValues and OverriddenValues are
        /// left out and O2 disappears while O1 is false.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection original = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection collection = TypeDescriptor.GetProperties(this, true);
            if (collection != null)
            {
                RefreshData();

                foreach (PropertyDescriptor pd in collection)
                {
                    // AttributeCollection returns the attribute's default instance when the
                    // property has none, so the cast result is not null and properties without the
                    // attribute count as browsable.
                    BrowsableAttribute attr = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                    if (attr.Browsable && GetRule(pd.Name))
                    {
                        bool addName = true;
                        // An enum property stays only if at least one of its members passes
                        // GetRule by member name, matching the members ChoiceGroupTypeConverter
                        // would offer.
                        if (pd.PropertyType.IsEnum)
                        {
                            addName = false;
                            foreach (Enum item in Enum.GetValues(pd.PropertyType))
                            {
                                if (GetRule(item.ToString()))
                                {
                                    addName = true;
                                    break;
                                }
                            }
                        }
                        if (addName)
                        {
                            // The wrapper changes only the displayed name, O1 showing as
                            // AlarmStatus for example; reads and writes still reach the real
                            // property.
                            DisplayNamePropertyDescriptor displayNameAttr = new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]);
                            original.Add(displayNameAttr);
                        }
                    }
                }
            }
            return original;
        }

        /// <summary>
        /// Same listing as GetProperties but with no rule checks, so O2 is included even while O1
        /// is false.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties()
        {
            PropertyDescriptorCollection original = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection collection = TypeDescriptor.GetProperties(this, true);
            if (collection != null)
            {
                RefreshData();
                foreach (PropertyDescriptor pd in collection)
                {
                    BrowsableAttribute attr = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                    if (attr.Browsable)
                    {
                        DisplayNamePropertyDescriptor displayNameAttr = new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]);
                        original.Add(displayNameAttr);
                    }
                }
            }
            return original;
        }

        public PropertyDescriptorCollection GetProperties()
        {
            // The cast selects the overload taking an attribute array, which ignores its argument.
            return GetProperties((Attribute[])null);
        }

        /// <summary>
        /// Every descriptor acts on this instance itself.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd) { return this; }
        #endregion

        #region Rules
        /// <summary>
        /// Set by CheckRuleOrFindNextChoice when a choice had to be replaced, cleared by
        /// RefreshData.
        /// </summary>
        private bool choiceChanged;

        /// <summary>
        /// Unknown ids, and ids mapped to null, count as true.
        /// </summary>
        public bool GetCustomRuleValue(int id)
        {
            Func<bool> rule = null;
            if (dictCustomRules.TryGetValue(id, out rule) && rule != null)
            {
                return rule();
            }
            return true;
        }

        /// <summary>
        /// Internal so ChoiceGroupTypeConverter can filter enum members; any name other than O2
        /// returns true.
        /// </summary>
        internal bool GetRule(string optionName)
        {
            Func<bool> rule = null;
            if (dictRules.TryGetValue(optionName, out rule) && rule != null)
            {
                return rule();
            }
            return true;
        }

        /// <summary>
        /// Keeps a choice its rule allows; otherwise picks the next allowed member after it,
        /// wrapping to the start. Example: members A, B, C with only A allowed: B checks C, then
        /// wraps to A and returns A. If no member passes, the original choice is returned
        /// unchanged.
        /// </summary>
        private Enum CheckRuleOrFindNextChoice(System.Enum choice)
        {
            if (GetRule(choice.ToString()))
            {
                return choice;
            }

            choiceChanged = true;
            Array values = System.Enum.GetValues(choice.GetType());
            int choiceCount = values.Length;

            int nCurrentIndex;
            for (nCurrentIndex = 0; nCurrentIndex < choiceCount; nCurrentIndex++)
            {
                // Members are matched by integer value, so among members sharing a value the first
                // wins; if none matches, the index ends at choiceCount and the wrap-around loop
                // scans every member.
                if (Convert.ToInt32(values.GetValue(nCurrentIndex)) == Convert.ToInt32(choice))
                    break;
            }

            for (int nIndex = nCurrentIndex + 1; nIndex < choiceCount; nIndex++)
            {
                Enum altChoice = (Enum)values.GetValue(nIndex);
                if (GetRule(altChoice.ToString()))
                {
                    return altChoice;
                }
            }

            // Wrap-around pass, stopping just before the current member.
            for (int nIndex = 0; nIndex < nCurrentIndex; nIndex++)
            {
                Enum altChoice = (Enum)values.GetValue(nIndex);
                if (GetRule(altChoice.ToString()))
                {
                    return altChoice;
                }
            }

            return choice;
        }
        #endregion Rules



    }

    /// <summary>
    /// Bundles one option's accessors as delegates so OptionDynamicProperties can read, parse,
    /// reset and compare options by name without reflection. IsBool decides in the OverriddenValues
    /// setter whether text is parsed with bool.Parse or mapped from an option name to an internal
    /// name first.
    /// </summary>
    public class ValueChanged
    {
        //Constructor
        public ValueChanged(Func<bool> isChanged, Func<object> getValue, Action<string> setValue, Action reset, bool isBool)
        {
            IsChanged = isChanged;
            GetValue = getValue;
            SetValue = setValue;
            Reset = reset;
            IsBool = isBool;
        }

        //Properties
        public Func<bool> IsChanged { get; set; }
        /// <summary>
        /// Returns the boxed current value; DefaultOptionValues and OverriddenValues call ToString
        /// on it.
        /// </summary>
        public Func<object> GetValue { get; set; }
        public Action<string> SetValue { get; set; }
        public bool IsBool { get; set; }
        public Action Reset { get; set; }
    }

    /// <summary>
    /// Wraps a property descriptor to show another name; base(parent) copies the parent's name and
    /// attributes, and the overrides below forward every value operation to the parent.
    /// </summary>
    class DisplayNamePropertyDescriptor : PropertyDescriptor
    {
        string displayName;
        PropertyDescriptor parent;
        public DisplayNamePropertyDescriptor(PropertyDescriptor parent, string displayName)
            : base(parent)
        {
            this.displayName = displayName;
            this.parent = parent;
        }
        /// <summary>
        /// Only this member differs from the parent; Name stays the C# property name, which GetRule
        /// and the name maps depend on.
        /// </summary>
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
                return this.parent.PropertyType;
            }
        }

        //
        // Summary:
        //     When overridden in a derived class, gets a value indicating whether this property
        //     is read-only.
        //
        // Returns:
        //     true if the property is read-only; otherwise, false.
        public override bool IsReadOnly
        {
            get
            {
                return this.parent.IsReadOnly;
            }
        }
        //
        // Summary:
        //     When overridden in a derived class, gets the type of the component this property
        //     is bound to.
        //
        // Returns:
        //     A System.Type that represents the type of component this property is bound to.
        //     When the System.ComponentModel.PropertyDescriptor.GetValue(System.Object) or
        //     System.ComponentModel.PropertyDescriptor.SetValue(System.Object,System.Object)
        //     methods are invoked, the object specified might be an instance of this type.
        public override Type ComponentType
        {
            get
            {
                return this.parent.ComponentType;
            }
        }
        //
        // Summary:
        //     Determines a value indicating whether the value of this property needs to be
        //     persisted.
        //
        // Parameters:
        //   component:
        //     The component with the property to be examined for persistence.
        //
        // Returns:
        //     true if the property should be persisted; otherwise, false.
        public override bool ShouldSerializeValue(object component)
        {
            return this.parent.ShouldSerializeValue(component);
        }
        //
        // Summary:
        //     When overridden in a derived class, gets the current value of the property on a
        //     component.
        //
        // Parameters:
        //   component:
        //     The component with the property for which to retrieve the value.
        //
        // Returns:
        //     The value of a property for a given component.
        public override object GetValue(object component)
        {
            return this.parent.GetValue(component);
        }
        //
        // Summary:
        //     When overridden in a derived class, sets the value of the component to a different
        //     value.
        //
        // Parameters:
        //   component:
        //     The component with the property value that is to be set.
        //
        //   value:
        //     The new value.
        public override void SetValue(object component, object value)
        {
            this.parent.SetValue(component, value);
        }
        //
        // Summary:
        //     When overridden in a derived class, resets the value for this property of the
        //     component.
        //
        // Parameters:
        //   component:
        //     The component with the property value that is to be reset to the default value.
        public override void ResetValue(object component)
        {
            this.parent.ResetValue(component);
        }
        //
        // Summary:
        //     When overridden in a derived class, returns whether resetting an object changes
        //     its value.
        //
        // Parameters:
        //   component:
        //     The component to test for reset capability.
        //
        // Returns:
        //     true if resetting the component changes its value; otherwise, false.
        public override bool CanResetValue(object component)
        {
            return this.parent.CanResetValue(component);
        }
    }

    /// <summary>
    /// Enum converter for choice-group properties: it limits the drop-down to members the owner's
    /// rules allow and shows each member by the text after the first dot of its option name.
    /// </summary>
    internal class ChoiceGroupTypeConverter : EnumConverter
    {
        public ChoiceGroupTypeConverter(Type type)
            : base(type)
        {
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        /// <summary>
        /// Exclusive standard values mean only the listed members are accepted as input.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
        /// <summary>
        /// With no context, or no owner found, the list is empty.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            List<object> values = new List<object>();
            if (context != null)
            {
                // The edited object is either the options object itself or an object exposing it
                // through a WizardOptionPropertiesObject property.
                OptionDynamicProperties opsProp = context.Instance as OptionDynamicProperties;
                if (opsProp == null)
                {
                    opsProp = FindOptionProperties(context.Instance);
                }
                if (opsProp != null)
                {
                    Array objValues = Enum.GetValues(context.PropertyDescriptor.PropertyType);
                    if (objValues != null)
                    {
                        foreach (Enum item in objValues)
                        {
                            if (opsProp.GetRule(item.ToString()))
                                values.Add(item);
                        }
                    }
                }
            }
            return new StandardValuesCollection(values);
        }

        /// <summary>
        /// Rebuilds the option-name key as display name, dot, shown text: display name Group and
        /// text Item give Group.Item, which dictOptionToInternalNames must map to the member's name
        /// or the indexer throws KeyNotFoundException.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value != null && value.GetType() == typeof(string))
            {
                OptionDynamicProperties opsProp = context.Instance as OptionDynamicProperties;
                if (opsProp == null)
                {
                    opsProp = FindOptionProperties(context.Instance);
                }
                if (opsProp != null)
                {
                    string internalName = opsProp.dictOptionToInternalNames[context.PropertyDescriptor.DisplayName + "." + value.ToString()];
                    return Enum.Parse(context.PropertyDescriptor.PropertyType,internalName);
                }
            }
            // Non-string input, or no owner found, falls back to the normal enum conversion.
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && context != null)
            {
                OptionDynamicProperties opsProp = context.Instance as OptionDynamicProperties;
                if (opsProp == null)
                {
                    opsProp = FindOptionProperties(context.Instance);
                }
                if (opsProp != null)
                {
                    // The member name is looked up as an internal name, and an option name such as
                    // Group.Item is cut after the first dot to Item; ConvertFrom reverses this by
                    // adding the display name back. A name without a dot is shown whole.
                    string optionValue = opsProp.dictInternalToOptionNames[value.ToString()];
                    int idx = optionValue.IndexOf(".");
                    if (idx >= 0)
                    {
                        optionValue = optionValue.Substring(idx + 1);
                    }
                    return optionValue;
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Finds a public property by name through reflection; returns null for a null instance or
        /// a missing property, and the cast throws InvalidCastException if the property holds
        /// another type.
        /// </summary>
        private OptionDynamicProperties FindOptionProperties(object instance)
        {
            OptionDynamicProperties option = null;
            if (instance != null)
            {
                Type instanceType = instance.GetType();
                PropertyInfo info = instanceType.GetProperty("WizardOptionPropertiesObject");
                if (info != null)
                {
                    option = (OptionDynamicProperties)info.GetValue(instance, null);
                }
            }
            return option;
        }
    }

}
