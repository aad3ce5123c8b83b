/*
 * Holds the wizard options of one symbol, four enum choice groups and five on/off flags, and
 * presents them to a property grid or binding through ICustomTypeDescriptor. Each option has a
 * current field and a default field, and dictDefaultValues wraps each pair under its option name.
 * That lets OverriddenValues export only the options that differ from their default, and import a
 * saved set that resets every option it does not name. Rules keyed by internal names (O15, O1,
 * ...) decide which properties GetProperties exposes, and RefreshData moves any enum choice whose
 * value is ruled out to the next allowed value. GetCustomRuleValue evaluates numbered combinations
 * of the current choices, while two dictionaries translate between internal names and option names
 * such as "Orientation.Horizontal".
 */
using System.ComponentModel;
using System.Reflection;
using System.Collections.Generic;

namespace ElleLix.Visualization.WizardOptions
{
    /// <summary>
    /// Property setters only store the value and notify. The rule pass runs from the constructor,
    /// the OverriddenValues setter and both property-listing methods, so rule-driven corrections
    /// show up only after one of those calls.
    /// </summary>
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
    {
        #region Choice Group Declarations
    /// <summary>
    /// First choice group, exported as option "Type". Its member names O1–O3 are the keys used in
    /// rule lookups and in dictInternalToOptionNames, so a renamed member needs the same rename in
    /// both name dictionaries.
    /// </summary>
    [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO4 {O1, O2, O3}
            /// <summary>
            /// Current Type choice. RefreshData replaces it with the next allowed value if its
            /// member name is ruled out.
            /// </summary>
            private EnumO4 _O4 = EnumO4.O1;
            /// <summary>
            /// The leading tab characters are part of the category name and sort before letters, so
            /// an alphabetically sorted grid lists this category ahead of ones starting with a
            /// letter.
            /// </summary>
            [Category("\t\t\t\t\t\t\tWizard Options")]
            [Description("Selects the representation of different operational modes of an HVLV switch.")]
            [Browsable(true)]
            [Bindable(true)]
            public EnumO4 O4 {
                get { return _O4; }
                set {
                    _O4 = value;
                    // Raised with an empty property name. It does not name
                    // the changed property. Setting a value does not run RefreshData; dependent
                    // corrections happen on the next GetProperties call.
                    if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
                } 
            }
            /// <summary>
            /// Default for O4. It is the target of the reset lambda and the baseline that decides
            /// whether "Type" appears in OverriddenValues, and nothing assigns it after
            /// initialization.
            /// </summary>
            private EnumO4 _O4D = EnumO4.O1;
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO7 {O5, O6}
            private EnumO7 _O7 = EnumO7.O5;
            [Category("\t\t\t\t\t\t\tWizard Options")]
            [Description("Options determine the Vertical/Horizontal orientation of the switch symbol.")]
            [Browsable(true)]
            [Bindable(true)]
            public EnumO7 O7 {
                get { return _O7; }
                set {
                    _O7 = value;
                    if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
                } 
            }
            /// <summary>
            /// Default for O7, in the same role as _O4D for "Orientation".
            /// </summary>
            private EnumO7 _O7D = EnumO7.O5;
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO11 {O8, O9, O10}
            private EnumO11 _O11 = EnumO11.O8;
            [Category("\t\t\t\t\t\t\tWizard Options")]
            [Description("Options determine the line weight of all graphic elements that appear in the symbol.")]
            [Browsable(true)]
            [Bindable(true)]
            public EnumO11 O11 {
                get { return _O11; }
                set {
                    _O11 = value;
                    if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
                } 
            }
            private EnumO11 _O11D = EnumO11.O8;
            /// <summary>
            /// Label flag. Besides its own row, it gates the LabelType property through O15_rule
            /// and feeds custom rules C6–C8.
            /// </summary>
            private bool _O16 = true;
            [Category("\t\t\t\t\t\t\tWizard Options")]
            [Description("Makes the symbol's descriptive Label available.")]
            [Browsable(true)]
            [Bindable(true)]
            public bool O16 {
                get { return _O16; }
                set {
                    _O16 = value;
                    if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
                } 
            }
            private bool _O16D = true;
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO15 {O12, O13, O14}
            /// <summary>
            /// LabelType choice. GetProperties lists it only while _O16 is true.
            /// </summary>
            private EnumO15 _O15 = EnumO15.O12;
            [Category("\t\t\t\t\t\t\tWizard Options")]
            [Description("These options determine how the symbol's label is specified. StaticText, which is a static string set from the Substitute Strings function. ")]
            [Browsable(true)]
            [Bindable(true)]
            public EnumO15 O15 {
                get { return _O15; }
                set {
                    _O15 = value;
                    if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
                } 
            }
            private EnumO15 _O15D = EnumO15.O12;
            private bool _O17 = true;
            [Category("\t\t\t\t\t\t\tWizard Options")]
            [Description("Shows or hides connection points in ElleLix Graphic Editor during design time.  In case of undesired connectors that appear on top of an embedded symbol, use the Order option from the Arrange menu and select BringToFront of the symbol or SendToBack of the specific connector.")]
            [Browsable(true)]
            [Bindable(true)]
            public bool O17 {
                get { return _O17; }
                set {
                    _O17 = value;
                    if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
                } 
            }
            private bool _O17D = true;
            private bool _O18 = true;
            [Category("\t\t\t\t\t\t\tWizard Options")]
            [Description("Enables the display of the Equipment Mode of operation.")]
            [Browsable(true)]
            [Bindable(true)]
            public bool O18 {
                get { return _O18; }
                set {
                    _O18 = value;
                    if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
                } 
            }
            private bool _O18D = true;
            private bool _O19 = true;
            [Category("\t\t\t\t\t\t\tWizard Options")]
            [Description("Enables the display of the data quality status indicator.")]
            [Browsable(true)]
            [Bindable(true)]
            public bool O19 {
                get { return _O19; }
                set {
                    _O19 = value;
                    if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
                } 
            }
            private bool _O19D = true;
            /// <summary>
            /// Has no initializer, so both the AlarmBorder value and its default start false,
            /// unlike the other four flags, which start true.
            /// </summary>
            private bool _O20;
            [Category("\t\t\t\t\t\t\tWizard Options")]
            [Description("Defines whether an Alarm Border is shown during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, and AlarmIndicatorVisible.")]
            [Browsable(true)]
            [Bindable(true)]
            public bool O20 {
                get { return _O20; }
                set {
                    _O20 = value;
                    if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
                } 
            }
            private bool _O20D;
        #endregion Choice Group Declarations

        /// <summary>
        /// Builds every lookup table before calling RefreshData, because the rule pass reads
        /// dictRules. Each dictionary initializer throws ArgumentException at construction if a key
        /// is listed twice.
        /// </summary>
        public OptionDynamicProperties()
        {
            // Keyed by the option names used in saved value sets. Each entry is given, in order, a
            // comparison with the default field, a getter of the current field, a parser from the
            // stored string, a reset to the default, and true for the five bool options. The enum
            // parsers use Enum.Parse on an internal member name such as "O6", which throws
            // ArgumentException for a name that is not a member.
            dictDefaultValues = new Dictionary<string, ValueChanged>()
            {
                {
                    "Type",
                    new ValueChanged(
                        () => (_O4 != _O4D), 
                        () => _O4, 
                        x => _O4 = (EnumO4)System.Enum.Parse(typeof(EnumO4), x), 
                        () => _O4 = _O4D,
                        false
                    )
                },

                {
                    "Orientation",
                    new ValueChanged(
                        () => (_O7 != _O7D), 
                        () => _O7, 
                        x => _O7 = (EnumO7)System.Enum.Parse(typeof(EnumO7), x), 
                        () => _O7 = _O7D,
                        false
                    )
                },

                {
                    "LineWeight",
                    new ValueChanged(
                        () => (_O11 != _O11D), 
                        () => _O11, 
                        x => _O11 = (EnumO11)System.Enum.Parse(typeof(EnumO11), x), 
                        () => _O11 = _O11D,
                        false
                    )
                },

                {
                    "Label",
                    new ValueChanged(
                        () => (_O16 != _O16D), 
                        () => _O16, 
                        x => _O16 = bool.Parse(x), 
                        () => _O16 = _O16D,
                        true
                    )
                },

                {
                    "LabelType",
                    new ValueChanged(
                        () => (_O15 != _O15D), 
                        () => _O15, 
                        x => _O15 = (EnumO15)System.Enum.Parse(typeof(EnumO15), x), 
                        () => _O15 = _O15D,
                        false
                    )
                },

                {
                    "ConnectionPoints",
                    new ValueChanged(
                        () => (_O17 != _O17D), 
                        () => _O17, 
                        x => _O17 = bool.Parse(x), 
                        () => _O17 = _O17D,
                        true
                    )
                },

                {
                    "EquipmentModeIndicator",
                    new ValueChanged(
                        () => (_O18 != _O18D), 
                        () => _O18, 
                        x => _O18 = bool.Parse(x), 
                        () => _O18 = _O18D,
                        true
                    )
                },

                {
                    "QualityStatusIndicator",
                    new ValueChanged(
                        () => (_O19 != _O19D), 
                        () => _O19, 
                        x => _O19 = bool.Parse(x), 
                        () => _O19 = _O19D,
                        true
                    )
                },

                {
                    "AlarmBorder",
                    new ValueChanged(
                        () => (_O20 != _O20D), 
                        () => _O20, 
                        x => _O20 = bool.Parse(x), 
                        () => _O20 = _O20D,
                        true
                    )
                }
                        };

            // Visibility rules keyed by internal name. GetRule treats every name absent here as
            // allowed, so O15 (LabelType) is the only property that can be hidden.
            dictRules = new Dictionary<string, System.Func<bool>>() {
                {
                    "O15",
                    new System.Func<bool>(O15_rule)
                }

            };

            // Maps property names and enum member names to option names. Every browsable property
            // and every enum member needs an entry, because GetProperties, GetAllProperties and
            // both value-dictionary getters index this map directly and throw KeyNotFoundException
            // on a gap.
            dictInternalToOptionNames = new Dictionary<string, string>() {
                        {"O1", "Type.IndicationOnly"}
                        ,{"O2", "Type.Mnemonic"}
                        ,{"O3", "Type.OperationViaDCS"}
                        ,{"O4", "Type"}
                        ,{"O5", "Orientation.Vertical"}
                        ,{"O6", "Orientation.Horizontal"}
                        ,{"O7", "Orientation"}
                        ,{"O8", "LineWeight.Thin"}
                        ,{"O9", "LineWeight.Medium"}
                        ,{"O10", "LineWeight.Thick"}
                        ,{"O11", "LineWeight"}
                        ,{"O12", "LabelType.StaticText"}
                        ,{"O13", "LabelType.CustomPropertyLabel"}
                        ,{"O14", "LabelType.ObjectTagname"}
                        ,{"O15", "LabelType"}
                        ,{"O16", "Label"}
                        ,{"O17", "ConnectionPoints"}
                        ,{"O18", "EquipmentModeIndicator"}
                        ,{"O19", "QualityStatusIndicator"}
                        ,{"O20", "AlarmBorder"}
            };


            // Inverse of dictInternalToOptionNames. The OverriddenValues setter uses it to turn a
            // stored value such as "LineWeight.Thick" back into "O10" before parsing, so an entry
            // added to one map needs its counterpart here.
            dictOptionToInternalNames = new Dictionary<string, string>() {
                        {"Type.IndicationOnly", "O1"}
                        ,{"Type.Mnemonic", "O2"}
                        ,{"Type.OperationViaDCS", "O3"}
                        ,{"Type", "O4"}
                        ,{"Orientation.Vertical", "O5"}
                        ,{"Orientation.Horizontal", "O6"}
                        ,{"Orientation", "O7"}
                        ,{"LineWeight.Thin", "O8"}
                        ,{"LineWeight.Medium", "O9"}
                        ,{"LineWeight.Thick", "O10"}
                        ,{"LineWeight", "O11"}
                        ,{"LabelType.StaticText", "O12"}
                        ,{"LabelType.CustomPropertyLabel", "O13"}
                        ,{"LabelType.ObjectTagname", "O14"}
                        ,{"LabelType", "O15"}
                        ,{"Label", "O16"}
                        ,{"ConnectionPoints", "O17"}
                        ,{"EquipmentModeIndicator", "O18"}
                        ,{"QualityStatusIndicator", "O19"}
                        ,{"AlarmBorder", "O20"}
            };


            // Numbered combination rules, read through GetCustomRuleValue. Ids 0–19 map to C0–C19,
            // and any other id reports true.
            dictCustomRules = new Dictionary<int, System.Func<bool>>() {
                {0, new System.Func<bool>(C0)}
                 ,{1, new System.Func<bool>(C1)}
                 ,{2, new System.Func<bool>(C2)}
                 ,{3, new System.Func<bool>(C3)}
                 ,{4, new System.Func<bool>(C4)}
                 ,{5, new System.Func<bool>(C5)}
                 ,{6, new System.Func<bool>(C6)}
                 ,{7, new System.Func<bool>(C7)}
                 ,{8, new System.Func<bool>(C8)}
                 ,{9, new System.Func<bool>(C9)}
                 ,{10, new System.Func<bool>(C10)}
                 ,{11, new System.Func<bool>(C11)}
                 ,{12, new System.Func<bool>(C12)}
                 ,{13, new System.Func<bool>(C13)}
                 ,{14, new System.Func<bool>(C14)}
                 ,{15, new System.Func<bool>(C15)}
                 ,{16, new System.Func<bool>(C16)}
                 ,{17, new System.Func<bool>(C17)}
                 ,{18, new System.Func<bool>(C18)}
                 ,{19, new System.Func<bool>(C19)}
            };

            // Brings the initial choices into line with the rules before the object is used.
            RefreshData();
        }

        #region Methods - Rule functions
        /// <summary>
        /// Allows LabelType only while Label is on. With _O16 false, GetProperties drops the O15
        /// row.
        /// </summary>
        private bool O15_rule() {
            return _O16;
        }

        /// <summary>
        /// C0–C5 cover the six Type × Orientation pairs: O1, O2 and O3 each with O5 (C0, C2, C4)
        /// and with O6 (C1, C3, C5). None of these names has a rule, so exactly one of the six is
        /// true in any state. For example, _O4 = O2 with _O7 = O6 makes only C3 true.
        /// </summary>
        private bool C0() {
            return ((_O4 == EnumO4.O1 && GetRule("O4") && GetRule("O1")) && (_O7 == EnumO7.O5 && GetRule("O7") && GetRule("O5")));
        }

        private bool C1() {
            return ((_O4 == EnumO4.O1 && GetRule("O4") && GetRule("O1")) && (_O7 == EnumO7.O6 && GetRule("O7") && GetRule("O6")));
        }

        private bool C2() {
            return ((_O4 == EnumO4.O2 && GetRule("O4") && GetRule("O2")) && (_O7 == EnumO7.O5 && GetRule("O7") && GetRule("O5")));
        }

        private bool C3() {
            return ((_O4 == EnumO4.O2 && GetRule("O4") && GetRule("O2")) && (_O7 == EnumO7.O6 && GetRule("O7") && GetRule("O6")));
        }

        private bool C4() {
            return ((_O4 == EnumO4.O3 && GetRule("O4") && GetRule("O3")) && (_O7 == EnumO7.O5 && GetRule("O7") && GetRule("O5")));
        }

        private bool C5() {
            return ((_O4 == EnumO4.O3 && GetRule("O4") && GetRule("O3")) && (_O7 == EnumO7.O6 && GetRule("O7") && GetRule("O6")));
        }

        /// <summary>
        /// C6, C7 and C8 pair LabelType O12, O14 and O13 with Label on, so the id order does not
        /// follow the enum order. GetRule("O15") returns _O16, and all three are false while Label
        /// is off.
        /// </summary>
        private bool C6() {
            return ((_O15 == EnumO15.O12 && GetRule("O15") && GetRule("O12")) && (_O16 && GetRule("O16")));
        }

        private bool C7() {
            return ((_O15 == EnumO15.O14 && GetRule("O15") && GetRule("O14")) && (_O16 && GetRule("O16")));
        }

        private bool C8() {
            return ((_O15 == EnumO15.O13 && GetRule("O15") && GetRule("O13")) && (_O16 && GetRule("O16")));
        }

        /// <summary>
        /// Plain flag rules: C9 follows EquipmentModeIndicator (_O18) and C10 follows
        /// QualityStatusIndicator (_O19).
        /// </summary>
        private bool C9() {
            return (_O18 && GetRule("O18"));
        }

        private bool C10() {
            return (_O19 && GetRule("O19"));
        }

        /// <summary>
        /// C11–C13 pair LineWeight O8, O9 and O10 with Orientation O6, and C14–C16 pair O10, O9 and
        /// O8 with O5 in reverse order. Exactly one of the six holds in any state; for example,
        /// _O11 = O9 with _O7 = O5 makes only C15 true.
        /// </summary>
        private bool C11() {
            return ((_O11 == EnumO11.O8 && GetRule("O11") && GetRule("O8")) && (_O7 == EnumO7.O6 && GetRule("O7") && GetRule("O6")));
        }

        private bool C12() {
            return ((_O11 == EnumO11.O9 && GetRule("O11") && GetRule("O9")) && (_O7 == EnumO7.O6 && GetRule("O7") && GetRule("O6")));
        }

        private bool C13() {
            return ((_O11 == EnumO11.O10 && GetRule("O11") && GetRule("O10")) && (_O7 == EnumO7.O6 && GetRule("O7") && GetRule("O6")));
        }

        private bool C14() {
            return ((_O11 == EnumO11.O10 && GetRule("O11") && GetRule("O10")) && (_O7 == EnumO7.O5 && GetRule("O7") && GetRule("O5")));
        }

        private bool C15() {
            return ((_O11 == EnumO11.O9 && GetRule("O11") && GetRule("O9")) && (_O7 == EnumO7.O5 && GetRule("O7") && GetRule("O5")));
        }

        private bool C16() {
            return ((_O11 == EnumO11.O8 && GetRule("O11") && GetRule("O8")) && (_O7 == EnumO7.O5 && GetRule("O7") && GetRule("O5")));
        }

        /// <summary>
        /// Follows AlarmBorder (_O20), which starts false, so this rule is false on a fresh
        /// instance.
        /// </summary>
        private bool C17() {
            return (_O20 && GetRule("O20"));
        }

        /// <summary>
        /// C18 and C19 combine connection points on with Orientation O6 and O5 respectively. Both
        /// are false while _O17 is false.
        /// </summary>
        private bool C18() {
            return ((_O17 && GetRule("O17")) && (_O7 == EnumO7.O6 && GetRule("O7") && GetRule("O6")));
        }

        private bool C19() {
            return ((_O17 && GetRule("O17")) && (_O7 == EnumO7.O5 && GetRule("O7") && GetRule("O5")));
        }

        /// <summary>
        /// Corrects the enum choices against the rules in repeated passes. The loop exits early
        /// after a pass in which no choice failed. Otherwise another pass follows, because moving
        /// one choice can change the rules another choice reads. choiceGroupCount caps the passes,
        /// so a choice with no allowed value, which sets choiceChanged on every pass, cannot loop
        /// forever.
        /// </summary>
        private void RefreshData()
        {
            for(int x=0; x<choiceGroupCount; x++)
            {
                choiceChanged = false;
                // Within a pass the groups are checked in this order, so later groups see the
                // already corrected earlier ones.
                _O4 = (EnumO4)CheckRuleOrFindNextChoice(_O4);
                _O7 = (EnumO7)CheckRuleOrFindNextChoice(_O7);
                _O11 = (EnumO11)CheckRuleOrFindNextChoice(_O11);
                _O15 = (EnumO15)CheckRuleOrFindNextChoice(_O15);
                if(!choiceChanged)
                    break;
            }
        }
        #endregion Methods - Rule functions
        #region Methods - INotifyPropertyChanged Members
        /// <summary>
        /// Set by CheckRuleOrFindNextChoice whenever a choice fails its rule, even when no
        /// replacement value is found.
        /// </summary>
        private bool choiceChanged;
        /// <summary>
        /// Equals the number of enum groups corrected in RefreshData and bounds its passes.
        /// </summary>
        private int choiceGroupCount = 4;
        /// <summary>
        /// Every setter raises this with an empty property name, which binding clients
        /// conventionally read as "all properties may have changed".
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion Methods - INotifyPropertyChanged Members

        /// <summary>
        /// Lists the current value of every option under its option name, changed or not.
        /// Browsable(false) keeps it out of both property listings, which matters because it has no
        /// entry in dictInternalToOptionNames.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues
        {
            get
            {
                Dictionary<string, string> dict = new Dictionary<string, string>();
                foreach(var kv in dictDefaultValues)
                {
                    ValueChanged vc = kv.Value;
                    // A bool is written as "True" or "False". A boxed enum's ToString gives the
                    // member name, such as "O6", which the map turns into
                    // "Orientation.Horizontal".
                    object obj = vc.GetValue();
                    if(obj is System.Boolean)
                        dict.Add(kv.Key, vc.GetValue().ToString());
                    else
                        dict.Add(kv.Key, dictInternalToOptionNames[vc.GetValue().ToString()]);
                }
                return dict;
            }
        }

        /// <summary>
        /// Uses the same format as DefaultOptionValues, but only for options whose current field
        /// differs from its default. For example, Orientation O6 with Label off yields
        /// {"Orientation": "Orientation.Horizontal", "Label": "False"}, and passing that back to
        /// the setter restores the same state.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues
        {
            get
            {
                Dictionary<string, string> dict = new Dictionary<string, string>();
                foreach(var kv in dictDefaultValues)
                {
                    ValueChanged vc = kv.Value;
                    if(vc.IsChanged())
                    {
                        object obj = vc.GetValue();
                        if(obj is System.Boolean)
                            dict.Add(kv.Key, vc.GetValue().ToString());
                        else
                            dict.Add(kv.Key, dictInternalToOptionNames[vc.GetValue().ToString()]);
                    }
                }
                return dict;
            }

            set
            {
                // A null set leaves every option as it is. Any non-null dictionary, even an empty
                // one, resets every option it does not name.
                if(value == null)
                    return;

                string internalName = null;
                string temp;
                
                // Walks the nine known options rather than the incoming keys, so unknown keys in
                // value are ignored.
                foreach(var kv in dictDefaultValues)
                {
                    ValueChanged vc = kv.Value;
                    bool found = false;
                    if(value.TryGetValue(kv.Key, out temp))
                    {
                        // Enum options arrive as option names and must be translated to an
                        // internal member name. Text with no entry in dictOptionToInternalNames
                        // counts as not found, so the option is reset.
                        if(!vc.IsBool)
                        {
                            if(dictOptionToInternalNames.TryGetValue(temp, out internalName))
                            {
                                    found = true;
                            }
                        }
                        else
                        {
                            // Bool text is passed on as is. The bool parser lambdas use
                            // bool.Parse, which accepts "True" or "False" in any case and throws
                            // FormatException on anything else.
                            internalName = temp;
                            found = true;
                        }
                    }

                    if(found)
                        vc.SetValue(internalName);
                    else
                        vc.Reset();
                }
                // Runs the rule pass once, after all options are set, so corrections see the
                // complete new state. No PropertyChanged is raised here.
                RefreshData();
            }
        }

        #region Methods - ICustomTypeDescriptor Members

        /// <summary>
        /// These members return the standard component information. Passing true skips this type's
        /// own ICustomTypeDescriptor, which would otherwise call back into these methods without
        /// end.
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

        public object GetEditor(System.Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(System.Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        /// <summary>
        /// Builds the list a property grid shows. It includes each browsable property whose own
        /// rule passes and, for an enum property, that has at least one allowed member. Each one is
        /// wrapped with its option name, so O7 appears as "Orientation".
        /// </summary>
        public PropertyDescriptorCollection GetProperties(System.Attribute[] attributes)
        {
            PropertyDescriptorCollection coll = new PropertyDescriptorCollection(null);
            // Passing true returns the plain reflected properties instead of recursing into this
            // method.
            PropertyDescriptorCollection descriptors = TypeDescriptor.GetProperties(this, true);

            if(descriptors != null)
            {
                // Runs the rule pass first so the listed rows match the corrected choices.
                RefreshData();
                foreach(PropertyDescriptor pd in descriptors)
                {
                    BrowsableAttribute result = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                    if(result.Browsable && GetRule(pd.Name))
                    {
                        bool addProperty = true;
                        // An enum group is dropped when every one of its members is ruled out,
                        // because it would offer nothing to pick.
                        if(pd.PropertyType.IsEnum)
                        {
                            addProperty = false;
                            foreach(System.Enum enumVal in System.Enum.GetValues(pd.PropertyType))
                            {
                                if(GetRule(enumVal.ToString()))
                                {
                                    addProperty = true;
                                    break;
                                }
                            }
                        }
                        if(addProperty)
                            coll.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));
                    }
                }
            }
            return coll;
        }

        /// <summary>
        /// Wraps properties the same way as GetProperties but without any rule filtering, so O15 is
        /// listed even while Label is off.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties()
        {
            PropertyDescriptorCollection coll = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection descriptors = TypeDescriptor.GetProperties(this, true);

            if(descriptors != null)
            {
                RefreshData();
                foreach(PropertyDescriptor pd in descriptors)
                {
                    BrowsableAttribute result = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                    if(result.Browsable)
                    {
                        coll.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));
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
        /// Every descriptor reads and writes this instance.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        /// <summary>
        /// Unknown ids and null entries both count as true.
        /// </summary>
        public bool GetCustomRuleValue(int id)
        {
            System.Func<bool> rg;
            if(dictCustomRules.TryGetValue(id, out rg))
            {
                return rg == null || rg();
            }
            return true;
        }

        /// <summary>
        /// Rule lookup shared by GetProperties, the C rules and CheckRuleOrFindNextChoice. Any name
        /// without an entry passes, as does an entry whose function is null.
        /// </summary>
        internal bool GetRule(string optionName)
        {
            System.Func<bool> rg;
            if(dictRules.TryGetValue(optionName, out rg))
            {
                return rg == null || rg();
            }
            return true;
        }

        /// <summary>
        /// Keeps choice if its member name passes GetRule. Otherwise it scans forward from the
        /// current member and then wraps to the start, returning the first allowed member. For
        /// example, with EnumO4 and O2 ruled out, i becomes 1, O3 is tried and then O1. If no
        /// member is allowed, the original choice is returned.
        /// </summary>
        private System.Enum CheckRuleOrFindNextChoice(System.Enum choice)
        {
            if(GetRule(choice.ToString()))
            {
                return choice;
            }
            else
            {
                choiceChanged = true;
                System.Array values = System.Enum.GetValues(choice.GetType());
                int i;
                int vCount = values.Length;
                for(i = 0; i < vCount; i++)
                {
                    // Matches by integer value. If no member matches, i ends at vCount, the
                    // forward scan is empty, and the wrap scan checks every member.
                    if(System.Convert.ToInt32(values.GetValue(i)) == System.Convert.ToInt32(choice))
                        break;
                }

                for(int j = i+1; j < vCount; j++)
                {
                    System.Enum param = (System.Enum)values.GetValue(j);
                    if(GetRule(param.ToString()))
                    {
                        return (param);
                    }
                }
                for(int k = 0; k < i; k++)
                {
                    System.Enum param = (System.Enum)values.GetValue(k);
                    if(GetRule(param.ToString()))
                    {
                        return (param);
                    }
                }
                return (choice);
            }
        }

        /// <summary>
        /// Option name to internal name, filled only in the constructor.
        /// </summary>
        internal Dictionary<string, string> dictOptionToInternalNames;
        internal Dictionary<string, string> dictInternalToOptionNames;
        internal Dictionary<int, System.Func<bool>> dictCustomRules;
        /// <summary>
        /// Option name to the accessors for that option's current and default fields.
        /// </summary>
        private Dictionary<string, ValueChanged> dictDefaultValues;
        /// <summary>
        /// Internal name to visibility rule, read only through GetRule.
        /// </summary>
        private Dictionary<string, System.Func<bool>> dictRules;

        #endregion Methods - ICustomTypeDescriptor Members
    }
}
