/*
 * Holds four wizard options (a database choice, an authentication mode, a label on/off flag and a
 * label type), each with its default value, and presents them to property-grid style editors
 * through ICustomTypeDescriptor. Availability rules keyed by internal names such as "O7" decide
 * which properties and which enum choices are offered. RefreshData moves any selection that a rule
 * forbids to the next allowed choice, and it runs before properties are listed or after values are
 * loaded. Internal names are translated to readable option names for display, through
 * DisplayNamePropertyDescriptor, and for the string dictionaries read and written through
 * DefaultOptionValues and OverriddenValues. ChoiceGroupTypeConverter filters each enum drop-down
 * through the same rules and converts between enum members and their short option names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ElleLix.Visualization.WizardOptions
{
    /// <summary>
    /// Each option lives in a current field and a default field. Enum member names, property names
    /// and rule keys all share one O-number scheme, so an enum member's ToString result is the key
    /// used for the rule and translation lookups; renaming a member breaks those lookups.
    /// </summary>
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
    {

        /// <summary>
        /// All lookup tables are built before RefreshData is called, because RefreshData reads
        /// dictRules through GetRule and would hit a null dictionary if called earlier.
        /// </summary>
        public OptionDynamicProperties()
		{
            #region Set Default Values
            // Keyed by public option names rather than internal names. Each entry wraps one
            // current/default field pair in delegates, so OverriddenValues can read, write,
            // compare and reset every option in one loop. Enum setters take an internal name such
            // as "O3"; the bool setter passes its text to bool.Parse, which throws FormatException
            // on anything else.
            dictDefaultValues = new Dictionary<string, ValueChanged>() 
            { 
                { 
                    "Database", new ValueChanged( 
                    () => !(this._O4 == this._O4D), // isChanged
                    () => this._O4, // get value
                    (x) => this._O4 = (EnumO4)Enum.Parse(typeof(EnumO4),x), // set value
                    () => this._O4 = this._O4D, // reset
                    false // isbool
                )  
                },
                { 
                    "AuthenticationMode", new ValueChanged( 
                    () => !(this._O8 == this._O8D), // isChanged
                    () => this._O8, // get value
                    (x) => this._O8 = (EnumO8)Enum.Parse(typeof(EnumO8),x), // set value
                    () => this._O8 = this._O8D, // reset
                    false // isbool
                    ) 
                },
                { 
                    "Label", new ValueChanged( 
                    () => !(this._O12 == this._O12D), // isChanged
                    () => this._O12, // get value
                    (x) => this._O12 = bool.Parse(x), // set value
                    () => this._O12 = this._O12D, // reset
                    true // isbool
                    ) 
                },
                { 
                    "LabelType", new ValueChanged( 
                    () => !(this._O11 == this._O11D), // isChanged
                    () => this._O11, // get value
                    (x) => this._O11 = (EnumO11)Enum.Parse(typeof(EnumO11),x), // set value
                    () => this._O11 = this._O11D, // reset
                    false // isbool
                    ) 
                }
            };
            #endregion


            #region Rules
            // Only these two names carry rules, and GetRule treats any other name as allowed. "O7"
            // is an enum member (SQLServer) checked while filtering choices, while "O11" is a
            // property name checked while filtering rows.
            dictRules = new Dictionary<string, Func<bool>> 
            { 
                { "O7", O7_rule },
                { "O11", O11_rule }
            };
            #endregion


            #region Name Translations
            // Enum members map to Group.Choice strings whose prefix equals the display name of
            // their property; ChoiceGroupTypeConverter depends on this when it converts in both
            // directions.
            dictInternalToOptionNames = new Dictionary<string, string>()
            {
                {"O1","Database.HistoryBlocks"},
                {"O2","Database.A2ALMDB"},
                {"O3","Database.WWALMDB"},
                {"O4","Database"},
                {"O5","AuthenticationMode.WindowsIntegrated"},
                {"O6","AuthenticationMode.WindowsAccount"},
                {"O7","AuthenticationMode.SQLServer"},
                {"O8","AuthenticationMode"},
                {"O9","LabelType.StaticText"},
                {"O10","LabelType.CustomPropertyLabel"},
                {"O11","LabelType"},
                {"O12","Label"}
            };

            // Exact inverse of the previous table. The two must be edited together, or conversion
            // in one direction throws KeyNotFoundException.
            dictOptionToInternalNames = new Dictionary<string, string>()
            {
                {"Database.HistoryBlocks","O1"},
                {"Database.A2ALMDB","O2"},
                {"Database.WWALMDB","O3"},
                {"Database","O4"},
                {"AuthenticationMode.WindowsIntegrated","O5"},
                {"AuthenticationMode.WindowsAccount","O6"},
                {"AuthenticationMode.SQLServer","O7"},
                {"AuthenticationMode","O8"},
                {"LabelType.StaticText","O9"},
                {"LabelType.CustomPropertyLabel","O10"},
                {"LabelType","O11"},
                {"Label","O12"}
            };
            #endregion


            #region Custom Rules
            // Indexed by number for GetCustomRuleValue, where an id with no entry counts as
            // satisfied.
            dictCustomRules = new Dictionary<int, Func<bool>>() 
            {
                {0, C0},
                {1, C1},
                {2, C2},
                {3, C3},
                {4, C4},
                {5, C5},
                {6, C6},
                {7, C7},
                {8, C8},
                {9, C9},
                {10, C10},
                {11, C11},
                {12, C12},
                {13, C13}

            };
            #endregion

			// Corrects the initial field values against the rules. With the defaults here (_O4 =
			// O2) the SQLServer rule passes, so nothing moves.
			RefreshData();
		}
		/// <summary>
		/// SQLServer authentication is allowed only while the database is not HistoryBlocks (O1).
		/// </summary>
		private bool O7_rule()
		{
			return !(_O4 == EnumO4.O1);
		}
		/// <summary>
		/// The LabelType row is allowed only while the Label flag is on.
		/// </summary>
		private bool O11_rule()
		{
			return _O12;
		}
		/// <summary>
		/// Each C method tests that given choices are both selected and currently allowed. GetRule
		/// returns true for names with no rule, so for most terms only the equality test decides.
		/// </summary>
		private bool C0()
        {
            return _O12 && GetRule("O12"); //T0
        }

		private bool C1()
        {
            return _O11 == EnumO11.O9 && GetRule("O11") && GetRule("O9"); //T1
        }

		private bool C2()
        {
            return _O11 == EnumO11.O10 && GetRule("O11") && GetRule("O10"); //T2
        }

		/// <summary>
		/// Example: _O8 = O5 (WindowsIntegrated) with _O4 = O3 (WWALMDB) gives true; the same mode
		/// with _O4 = O2 gives false.
		/// </summary>
		private bool C3()
        {
            return _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5") && //T3
            _O4 == EnumO4.O3 && GetRule("O4") && GetRule("O3"); //T8
        }

		private bool C4()
        {
            return _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6") && //T4
            _O4 == EnumO4.O3 && GetRule("O4") && GetRule("O3"); //T8
        }

		/// <summary>
		/// The GetRule("O7") term passes whenever the other half holds, because _O4 must then be
		/// O3, not O1.
		/// </summary>
		private bool C5()
        {
            return _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7") && //T5
            _O4 == EnumO4.O3 && GetRule("O4") && GetRule("O3"); //T8
        }

		private bool C6()
        {
            return _O4 == EnumO4.O2 && GetRule("O4") && GetRule("O2"); //T6
        }

		private bool C7()
        {
            return _O4 == EnumO4.O1 && GetRule("O4") && GetRule("O1"); //T7
        }

		private bool C8()
        {
            return _O4 == EnumO4.O3 && GetRule("O4") && GetRule("O3"); //T8
        }

		private bool C9()
        {
            return _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6") && //T9
            _O4 == EnumO4.O1 && GetRule("O4") && GetRule("O1"); //T7
        }

		private bool C10()
        {
            return _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5") && //T10
            _O4 == EnumO4.O1 && GetRule("O4") && GetRule("O1"); //T7
        }

		private bool C11()
        {
            return _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5") && //T11
            _O4 == EnumO4.O2 && GetRule("O4") && GetRule("O2"); //T6
        }

		private bool C12()
        {
            return _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6") && //T12
            _O4 == EnumO4.O2 && GetRule("O4") && GetRule("O2"); //T6
        }

		/// <summary>
		/// Example: _O8 = O7 with _O4 = O2 gives true, and O7_rule passes because O2 is not
		/// HistoryBlocks.
		/// </summary>
		private bool C13()
        {
            return _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7") && //T13
            _O4 == EnumO4.O2 && GetRule("O4") && GetRule("O2"); //T6
        }

        #region Instance State/Logic
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO4 
        { 
		O1,
		O2,
		O3
		 } 
        
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO8 
		{ 
		O5,
		O6,
		O7,
		} 

            [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO11 
		{ 
		O9,
		O10,
		} 

        /// <summary>
        /// Caps the passes RefreshData makes, one per enum group, so a change in one group that
        /// invalidates a choice in another still gets a further pass.
        /// </summary>
        private int choiceGroupCount = 3;
        #region Instance Variables

        /// <summary>
        /// Starts at A2ALMDB. The matching D field holds the default that IsChanged compares
        /// against and Reset restores.
        /// </summary>
        private EnumO4 _O4 = EnumO4.O2;
		private EnumO4 _O4D = EnumO4.O2;
		private EnumO8 _O8 = EnumO8.O5;
		private EnumO8 _O8D = EnumO8.O5;
		/// <summary>
		/// Starts true, so O11_rule passes and the LabelType row is visible by default.
		/// </summary>
		private bool _O12 = true;
		private bool _O12D = true;
		private EnumO11 _O11 = EnumO11.O9;
		private EnumO11 _O11D = EnumO11.O9;
        #endregion

        #region Instance Properties
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("User can select the database name.")]
        public EnumO4 O4
        {
            get { return _O4; }
            set
            {
                _O4 = value;
                // Raised with an empty property name, which bindings treat as every property having
                // changed. Rules may hide or alter other rows, so a full refresh is needed.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Description("User can select the authentication mode.")]
        public EnumO8 O8
        {
            get { return _O8; }
            set
            {
                // Setters only store the value; any rule correction happens in RefreshData when
                // the grid next asks for properties.
                _O8 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Bindable(true)]
        [Description("Enables the descriptive label of the symbol. At run time, the label is shown or hidden using the LabelVisible custom property.")]
        public bool O12
        {
            get { return _O12; }
            set
            {
                // Setting this to false makes O11_rule fail, so the next GetProperties call drops
                // the LabelType row.
                _O12 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("These options determine how the symbol's label is specified.  StaticText, which is a static string set with the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname.")]
        public EnumO11 O11
        {
            get { return _O11; }
            set
            {
                _O11 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }
        #endregion

        #region Instance Methods
        /// <summary>
        /// Repeats until a full pass moves no selection or choiceGroupCount passes are used. _O4 is
        /// checked before _O8 because the SQLServer rule reads _O4. Example: _O4 = O1 and _O8 = O7
        /// makes GetRule("O7") false, so _O8 wraps round to O5 and choiceChanged is set; the second
        /// pass then changes nothing and stops.
        /// </summary>
        private void RefreshData()
        {
            for (int i = 0; i < choiceGroupCount; i++)
            {
                // Cleared at the start of each pass. CheckRuleOrFindNextChoice sets it whenever it
                // rejects a value, even when it finds no replacement.
                choiceChanged = false;
                this._O4 = (EnumO4)CheckRuleOrFindNextChoice(this._O4);
                this._O8 = (EnumO8)CheckRuleOrFindNextChoice(this._O8);
                this._O11 = (EnumO11)CheckRuleOrFindNextChoice(this._O11);
                if (!choiceChanged) break;
            }

        }

        /// <summary>
        /// Raised by the property setters with an empty property name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
		[Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues 
        {
            // Reports the current value of every option, not only the changed ones. Bools come out
            // as "True" or "False" and enums as Group.Choice names; for example, _O8 = O6 yields
            // "AuthenticationMode" -> "AuthenticationMode.WindowsAccount".
            get 
            {
                Dictionary<string, string> ret = new Dictionary<string, string>();
                foreach (var k in dictDefaultValues)
                {
                    var item = k.Value;
                    var val = item.GetValue();
                    // GetValue returns the boxed field. The type test chooses the text form; for
                    // enums, ToString gives the internal name used as the translation key.
                    if (val is bool)
                        ret.Add(k.Key, item.GetValue().ToString());
                    else
                        ret.Add(k.Key, dictInternalToOptionNames[item.GetValue().ToString()]);
                }
                return ret;
            }
        }


        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues
        {
            // Same format as DefaultOptionValues, but only for options whose current value differs
            // from the default. With every default in place the result is empty.
            get
            {
                Dictionary<string, string> ret = new Dictionary<string, string>();
                foreach (var k in dictDefaultValues)
                {
                    var item = k.Value;
                    if (item.IsChanged())
                    {
                        var val = item.GetValue();
                        if (val is bool)
                            ret.Add(k.Key, item.GetValue().ToString());
                        else
                            ret.Add(k.Key, dictInternalToOptionNames[item.GetValue().ToString()]);
                    }
                }
                return ret;
            }
            // Replaces the whole state. Each option present in the input with a usable value is
            // set, every other option is reset to its default, and RefreshData then corrects any
            // value the rules forbid. A null dictionary changes nothing.
            set
            {
                if (value != null)
                {
                    ValueChanged item;
                    string str;
                    bool found;
                    foreach (var k in dictDefaultValues)
                    {
                        item = k.Value;
                        found = false;
                        if (value.TryGetValue(k.Key, out str))
                        {
                            if (!item.IsBool)
                            {
                                // str is reused as the out target. On success it holds the
                                // internal name, such as "O7" for "AuthenticationMode.SQLServer";
                                // unknown enum text leaves found false, so the option is reset.
                                if (dictOptionToInternalNames.TryGetValue(str, out str))
                                    found = true;
                            }
                            else
                                found = true;
                        }
                        // Bool text goes straight to bool.Parse, so a non-boolean string throws
                        // here instead of resetting the option.
                        if (found)
                            item.SetValue(str);
                        else
                            item.Reset();
                    }

                    // Needed because the values above are written straight to the fields without
                    // checking rules. For example, SQLServer loaded together with HistoryBlocks
                    // becomes WindowsIntegrated.
                    RefreshData();
                }

            }
        }
        #endregion

        #region Custom Type Descriptor
        /// <summary>
        /// Like the other pass-through members, this passes the true flag so that TypeDescriptor
        /// uses plain reflection for this type and does not call back into this
        /// ICustomTypeDescriptor.
        /// </summary>
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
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

        /// <summary>
        /// Ignores the attributes filter and builds the visible rows. RefreshData runs first, so
        /// rules are judged against corrected values. A row is kept when it is browsable and its
        /// own name passes GetRule; an enum row also needs at least one allowed member. Each kept
        /// row is renamed, for example O8 to "AuthenticationMode".
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection coll = new PropertyDescriptorCollection(null);
            // The true flag returns the plain reflected properties; without it TypeDescriptor
            // would call back into this method and recurse.
            PropertyDescriptorCollection orig = TypeDescriptor.GetProperties(this, true);
            if (orig != null)
            {
                RefreshData();
                foreach (PropertyDescriptor item in orig)
                {
                    // Properties marked Browsable(false), such as OverriddenValues, are skipped
                    // here. This also keeps them out of the translation lookup, which has no entry
                    // for them and would throw.
                    var att = (BrowsableAttribute)item.Attributes[typeof(BrowsableAttribute)];
                    if (att.Browsable && GetRule(item.Name))
                    {
                        bool show = true;
                        if (item.PropertyType.IsEnum)
                        {
                            // to control the drop down
                            show = false;
                            // Tests each member by name with the same check
                            // ChoiceGroupTypeConverter uses to fill the drop-down, so a row is
                            // listed only when its drop-down would have at least one entry.
                            foreach (Enum choice in Enum.GetValues(item.PropertyType))
                            {
                                if (GetRule(choice.ToString()))
                                {
                                    show = true;
                                    break;
                                }
                            }
                        }
                        if (show)
                            coll.Add(new DisplayNamePropertyDescriptor(item, dictInternalToOptionNames[item.Name]));
                    }
                }
            }
            return coll;
        }

        /// <summary>
        /// Same as GetProperties but without rules: every browsable option is listed under its
        /// display name, whether or not it is currently allowed.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties()
        {
            PropertyDescriptorCollection coll = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection orig = TypeDescriptor.GetProperties(this, true);
            if (orig != null)
            {
                RefreshData();
                foreach (PropertyDescriptor item in orig)
                {
                    var att = (BrowsableAttribute)item.Attributes[typeof(BrowsableAttribute)];
                    if (att.Browsable)
                    {
                        coll.Add(new DisplayNamePropertyDescriptor(item, dictInternalToOptionNames[item.Name]));
                    }
                }
            }
            return coll;
        }

        public PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        /// <summary>
        /// Property descriptors read and write this instance itself.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }
        #endregion

        #region Customer Rule Functions
        /// <summary>
        /// Returns false only when the id has a non-null rule and that rule returns false. Example:
        /// id 0 with _O12 false gives false; id 14 has no entry and gives true.
        /// </summary>
        public bool GetCustomRuleValue(int id)
        {
            Func<bool> func = null;
            // returns true if there is no rule
            return !(dictCustomRules.TryGetValue(id, out func) && // has rule and
                    func != null && // (not null and
                    !func()); // function returns false)
        }
        #endregion

        #region Rule Validation
        /// <summary>
        /// Shared by the row filter, the choice filter, RefreshData and the converter. A name
        /// without a rule, such as "Database", yields true.
        /// </summary>
        internal bool GetRule(string optionName)
        {
            Func<bool> func = null;
            // returns true if there is no rule
            return !(dictRules.TryGetValue(optionName, out func) && // has rule and
                    func != null && // (not null and
                    !func()); // function returns false)
        }

        /// <summary>
        /// Keeps an allowed choice. Otherwise it searches the members after it in declaration
        /// order, then wraps to the ones before it, and returns the first allowed member; if none
        /// is allowed, the original choice comes back unchanged.
        /// </summary>
        private Enum CheckRuleOrFindNextChoice(Enum choice)
        {
            if (GetRule(choice.ToString()))
                return choice;

            choiceChanged = true;
            Array values = Enum.GetValues(choice.GetType());
            int len = values.Length;
            int position;


            // Finds the current member by its numeric value. The members here have distinct
            // values, so the match is unique.
            for (position = 0; position < len; position++)
            {
                if (Convert.ToInt32(values.GetValue(position)) == Convert.ToInt32(choice))
                    break;
            }



            for (int i = position + 1; i < len; i++)
            {
                Enum new_value = (Enum)values.GetValue(i);
                if (GetRule(new_value.ToString()))
                    return new_value;
            }

            for (int j = 0; j < position; j++)
            {
                Enum new_value = (Enum)values.GetValue(j);
                if (GetRule(new_value.ToString()))
                    return new_value;
            }
            return choice;
        }

        Dictionary<string, Func<bool>> dictRules;
        internal Dictionary<int, Func<bool>> dictCustomRules;
        bool choiceChanged;
        private Dictionary<string, ValueChanged> dictDefaultValues;
        #endregion

        #region Name Translations
        internal Dictionary<string, string> dictInternalToOptionNames;
        internal Dictionary<string, string> dictOptionToInternalNames;



        #endregion

        #endregion

    }
    #region support classes


    /// <summary>
    /// Bundles the delegates for one option so enum and bool options can be handled the same way.
    /// IsBool tells the OverriddenValues setter to skip name translation.
    /// </summary>
    public class ValueChanged
    {
        public ValueChanged(Func<bool> isChanged
            , Func<object> getValue
            , Action<string> setValue
            , Action reset
            , bool isBool)
        {
            this.IsChanged = isChanged;
            this.GetValue = getValue;
            this.SetValue = setValue;
            this.Reset = reset;
            this.IsBool = isBool;
        }

        public Func<bool> IsChanged { get; set; }
        public Func<object> GetValue { get; set; }
        public Action<string> SetValue { get; set; }
        public Action Reset { get; set; }
        public bool IsBool { get; set; }
    }

    /// <summary>
    /// Wraps a property and replaces only its display name; every read, write and reset goes to the
    /// wrapped descriptor. The display name also serves as the group prefix that
    /// ChoiceGroupTypeConverter uses.
    /// </summary>
    internal class DisplayNamePropertyDescriptor : PropertyDescriptor
    {
        private string displayName;
        private PropertyDescriptor parent;

        public DisplayNamePropertyDescriptor(PropertyDescriptor parent, string displayName)
            : base(parent)
        {
            this.displayName = displayName;
            this.parent = parent;
        }
        public override string DisplayName
        {
            get { return displayName; }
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

    /// <summary>
    /// Turns each enum property into a closed drop-down of the currently allowed members, shown by
    /// their short option names.
    /// </summary>
    class ChoiceGroupTypeConverter : EnumConverter
    {

        public ChoiceGroupTypeConverter(Type type)
            : base(type)
        {
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Exclusive, so the editor accepts only listed values and no free text.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// The list is empty when there is no context or no owner. Example: with _O4 = O1 the
        /// AuthenticationMode list holds O5 and O6 but not O7.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            List<object> values = new List<object>();
            if (context != null)
            {
                // The owner is either the edited object itself or an object it exposes through a
                // WizardOptionPropertiesObject property.
                OptionDynamicProperties owner = context.Instance as OptionDynamicProperties;
                if (owner == null)
                    owner = FindOptionProperties(context.Instance);
                if (owner != null)
                {
                    Array arr = Enum.GetValues(context.PropertyDescriptor.PropertyType);
                    if (arr != null)
                    {
                        foreach (Enum item in arr)
                        {
                            if (owner.GetRule(item.ToString()))
                                values.Add(item);
                        }
                    }
                }
            }

            return new TypeConverter.StandardValuesCollection(values);
        }

        /// <summary>
        /// Rebuilds the full option name from the property's display name and the short text, for
        /// example "AuthenticationMode" + "." + "SQLServer" -&gt; "O7" -&gt; EnumO8.O7. This needs
        /// the display name set by DisplayNamePropertyDescriptor; text missing from the table
        /// throws KeyNotFoundException.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value != null && value.GetType() == typeof(string) && context != null)
            {
                OptionDynamicProperties owner = context.Instance as OptionDynamicProperties;
                if (owner == null)
                    owner = FindOptionProperties(context.Instance);
                if (owner != null)
                {
                    string str = owner.dictOptionToInternalNames[context.PropertyDescriptor.DisplayName + "." + value.ToString()];
                    return Enum.Parse(context.PropertyDescriptor.PropertyType, str);
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Maps an enum member to its short label, for example EnumO4.O3 -&gt; "Database.WWALMDB"
        /// -&gt; "WWALMDB". Without an owner, the base EnumConverter handles the value and yields
        /// the member name itself.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && context != null)
            {
                OptionDynamicProperties owner = context.Instance as OptionDynamicProperties;
                if (owner == null)
                    owner = FindOptionProperties(context.Instance);

                if (owner != null)
                {
                    string str = owner.dictInternalToOptionNames[value.ToString()];
                    // Strip off the group prefix
                    int index = str.IndexOf(".");
                    // A name with no dot is returned whole.
                    if (index >= 0)
                        str = str.Substring(index + 1);

                    return str;
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Looks up a public WizardOptionPropertiesObject property by reflection and casts its
        /// value. Returns null when the instance is null or has no such property.
        /// </summary>
        private OptionDynamicProperties FindOptionProperties(object instance)
        {
            OptionDynamicProperties ret = null;
            if (instance != null)
            {
                Type type = instance.GetType();
                var prop = type.GetProperty("WizardOptionPropertiesObject");
                if (prop != null)
                    ret = (OptionDynamicProperties)prop.GetValue(instance, null);
            }


            return ret;
        }
    }
    #endregion
}
