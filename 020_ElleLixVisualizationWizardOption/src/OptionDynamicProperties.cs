/*
 * Holds a symbol's wizard option values and presents them to a property grid through
 * ICustomTypeDescriptor, listing only the options whose dependency rules currently hold. Each
 * option is a pair of fields, a current value and a default. The constructor registers accessor
 * lambdas for each pair in dictDefaultValues, keyed by readable option name, and OverriddenValues
 * and DefaultOptionValues use them to read, parse, compare and reset the values. Option codes such
 * as O8 map to readable names such as AlarmStatus through two mirror dictionaries, and rules keyed
 * by code are evaluated by GetRule. RefreshData moves any enum choice whose rule fails to the next
 * allowed value; it runs at construction, after OverriddenValues is set, and before each property
 * listing.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace ElleLix.Visualization.WizardOptions
{
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
    {
        #region " Option definitions"

        /// <summary>
        /// Every option keeps its current value and a D-suffixed default that starts out equal to
        /// it. The dictDefaultValues entry for a pair receives lambdas that compare the two fields,
        /// read the current one, parse a string into it and copy the default back, plus a flag that
        /// is true for bool options and false for LabelType and SymbolMode. If only one field of a
        /// pair had its initializer changed, a fresh instance would report that option as
        /// overridden.
        /// </summary>
        private bool _O8 = true;
        private bool _O8D = true;

        /// <summary>
        /// With no initializer, both fields start false, so CommandPanel is off by default.
        /// </summary>
        private bool _O9;
        private bool _O9D;

        private bool _O10 = true;
        private bool _O10D = true;

        private bool _O11 = true;
        private bool _O11D = true;

        private bool _O12 = true;
        private bool _O12D = true;

        private bool _O13;
        private bool _O13D;

        private bool _O14 = true;
        private bool _O14D = true;

        [System.ComponentModel.TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO4
        {
            /// <summary>
            /// The member names are option codes. Their ToString() text is looked up in
            /// dictInternalToOptionNames and passed to GetRule, so O1 to O3 must stay keys of that
            /// table.
            /// </summary>
            O1,

            O2,

            O3
        }
        /// <summary>
        /// Both fields start at O2, which DefaultOptionValues reports as
        /// LabelType.CustomPropertyLabel.
        /// </summary>
        private EnumO4 _O4 = EnumO4.O2;
        private EnumO4 _O4D = EnumO4.O2;

        private bool _O15 = true;
        private bool _O15D = true;

        [System.ComponentModel.TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO7
        {
            /// <summary>
            /// O5 is the first member and therefore the zero value that _O7 and _O7D hold without
            /// initializers. O6 is the value that O16_rule and O17_rule require.
            /// </summary>
            O5,

            O6
        }
        private EnumO7 _O7;
        private EnumO7 _O7D;

        private bool _O16;
        private bool _O16D;

        private bool _O17;
        private bool _O17D;

        #endregion

        /// <summary>
        /// Every option property is grouped under this category string, including its leading tab
        /// characters.
        /// </summary>
        private const string WizardOptionsCategory = "\t\t\t\t\t\t\tWizard Options";

        // storage for DefaultValue, SetValue, Reset operations of each option
        internal Dictionary<string, string> dictOptionToInternalNames;
        /// <summary>
        /// Maps option codes (property and enum member names such as O8 or O2) to readable names
        /// (AlarmStatus, LabelType.CustomPropertyLabel). DefaultOptionValues, OverriddenValues and
        /// the descriptor listings index it directly, so every browsable property name and every
        /// enum member must be a key.
        /// </summary>
        internal Dictionary<string, string> dictInternalToOptionNames;

        /// <summary>
        /// Holds the numbered combined conditions C0 to C16 under keys 0 to 16, read through
        /// GetCustomRuleValue.
        /// </summary>
        internal Dictionary<int, Func<bool>> dictCustomRules;

        /* 
         * These values need to be updated only in the constructor when the dependency is changed.
         */
        private Dictionary<string, ValueChanged> dictDefaultValues;

        /// <summary>
        /// Holds visibility rules keyed by option code. GetRule treats a code with no entry as
        /// allowed, so only O9, O4, O16 and O17 can ever fail a rule.
        /// </summary>
        private Dictionary<string, Func<bool>> dictRules;

        /// <summary>
        /// Bounds the number of RefreshData passes. It matches the two enum options, O4 and O7,
        /// whose choices can be moved, so a move in one group can be followed by one more checking
        /// pass.
        /// </summary>
        private int choiceGroupCount = 2;

        /// <summary>
        /// Set by CheckRuleOrFindNextChoice when a choice has to move. It is cleared at the start
        /// of each RefreshData pass so the loop can stop once a pass moves nothing.
        /// </summary>
        private bool choiceChanged;

        /// <summary>
        /// Builds the accessor table, rule table, both name maps and the combined conditions before
        /// calling RefreshData. That call has to come last because RefreshData reaches GetRule,
        /// which reads dictRules. The field initializers have already put every option at its
        /// default, so a new instance starts with no overrides unless RefreshData moves a choice.
        /// </summary>
        public OptionDynamicProperties()
        {
            #region Option Definitions

            // Option O8 = 'AlarmStatus'
            //      Description = 'Enables the area status information for counters and mode.'
            //      DefaultValue = 'True'
            //
            // Option O9 = 'CommandPanel'
            //      Description = 'Shows or hides the command panel.'
            //      DefaultValue = 'False'
            //
            // Option O10 = 'Ack_Visible'
            //      Description = 'Shows or hides the Ack-Visible button.'
            //      DefaultValue = 'True'
            //
            // Option O11 = 'Ack_Selected'
            //      Description = 'Shows or hides the Ack-Selected button.'
            //      DefaultValue = 'True'
            //
            // Option O12 = 'Ack_All'
            //      Description = 'Shows or hides the Ack-All button.'
            //      DefaultValue = 'True'
            //
            // Option O13 = 'AlarmShelveDetails'
            //      Description = 'Enables the detailed display of a selected shelved alarm.'
            //      DefaultValue = 'False'
            //
            // Option O14 = 'Label'
            //      Description = 'Enables the descriptive label of the symbol. At run time, the label is shown or hidden using the LabelVisible custom property.'
            //      DefaultValue = 'True'
            //
            // Option O4 = 'LabelType'
            //      Description = 'These options determine how the symbol's label is specified.  StaticText, which is a static string set with the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname.' 
            //      DefaultValue = 'CustomPropertyLabel'
            //      LabelType.StaticText = 'O1'
            //      LabelType.CustomPropertyLabel = 'O2'
            //      LabelType.ObjectTagname = 'O3'
            //
            // Option O15 = 'QualityAndStatusIndicator'
            //      Description = 'Enables the display of the data quality status indicator.'
            //      DefaultValue = 'True'
            //
            // Option O7 = 'SymbolMode'
            //      Description = 'Basic shows only those Wizard Options that define the default symbol configuration. Advanced shows a set of additional Wizard Options. '
            //      DefaultValue = 'Basic'
            //      SymbolMode.Basic = 'O5'
            //      SymbolMode.Advanced = 'O6'
            //
            // Option O16 = 'Clock'
            //      Description = 'Shows or hides the clock on the alarm banner.'
            //      DefaultValue = 'False'
            //
            // Option O17 = 'GalletoLogo'
            //      Description = 'Shows or hides the Galleto logo on the alarm banner.'
            //      DefaultValue = 'False'
            //
            // Rule O9 = 'True'
            //      When all of the following are true: AlarmStatus
            //
            // Rule O4 = 'True'
            //      When all of the following are true: Label
            //
            // Rule O16 = 'True'
            //      When all of the following are true: SymbolMode.Advanced
            //
            // Rule O17 = 'True'
            //      When all of the following are true: SymbolMode.Advanced
            //

            #endregion

            #region " Note: Do not change default values after adding the options above to 'dictDefaultValues'."

            dictDefaultValues = new Dictionary<string, ValueChanged>
            {
                {
                    "AlarmStatus",
                    new ValueChanged(
                        () => { return _O8 != _O8D; },
                        () => { return _O8; },
                        x => { _O8 = bool.Parse(x); },
                        () => { _O8 = _O8D; },
                        true
                    )
                },
                {
                    "CommandPanel",
                    new ValueChanged(
                        () => { return _O9 != _O9D; },
                        () => { return _O9; },
                        x => { _O9 = bool.Parse(x); },
                        () => { _O9 = _O9D; },
                        true
                    )
                },
                {
                    "Ack_Visible",
                    new ValueChanged(
                        () => { return _O10 != _O10D; },
                        () => { return _O10; },
                        x => { _O10 = bool.Parse(x); },
                        () => { _O10 = _O10D; },
                        true
                    )
                },
                {
                    "Ack_Selected",
                    new ValueChanged(
                        () => { return _O11 != _O11D; },
                        () => { return _O11; },
                        x => { _O11 = bool.Parse(x); },
                        () => { _O11 = _O11D; },
                        true
                    )
                },
                {
                    "Ack_All",
                    new ValueChanged(
                        () => { return _O12 != _O12D; },
                        () => { return _O12; },
                        x => { _O12 = bool.Parse(x); },
                        () => { _O12 = _O12D; },
                        true
                    )
                },
                {
                    "AlarmShelveDetails",
                    new ValueChanged(
                        () => { return _O13 != _O13D; },
                        () => { return _O13; },
                        x => { _O13 = bool.Parse(x); },
                        () => { _O13 = _O13D; },
                        true
                    )
                },
                {
                    "Label",
                    new ValueChanged(
                        () => { return _O14 != _O14D; },
                        () => { return _O14; },
                        x => { _O14 = bool.Parse(x); },
                        () => { _O14 = _O14D; },
                        true
                    )
                },
                {
                    "LabelType",
                    new ValueChanged(
                        () => { return _O4 != _O4D; },
                        () => { return _O4; },
                        x => { _O4 = (EnumO4)Enum.Parse(typeof(EnumO4), x); },
                        () => { _O4 = _O4D; },
                        false
                    )
                },
                { 
                    "QualityAndStatusIndicator",
                    new ValueChanged(
                        () => { return _O15 != _O15D; },
                        () => { return _O15; },
                        x => { _O15 = bool.Parse(x); },
                        () => { _O15 = _O15D; },
                        true
                    )
                },
                {
                    "SymbolMode",
                    new ValueChanged(
                        () => { return _O7 != _O7D; },
                        () => { return _O7; },
                        x => { _O7 = (EnumO7)Enum.Parse(typeof(EnumO7), x); },
                        () => { _O7 = _O7D; },
                        false
                    )
                },
                {
                    "Clock",
                    new ValueChanged(
                        () => { return _O16 != _O16D; },
                        () => { return _O16; },
                        x => { _O16 = bool.Parse(x); },
                        () => { _O16 = _O16D; },
                        true
                    )
                },
                {
                    "GalletoLogo",
                    new ValueChanged(
                        () => { return _O17 != _O17D; },
                        () => { return _O17; },
                        x => { _O17 = bool.Parse(x); },
                        () => { _O17 = _O17D; },
                        true
                    )
                }
            };

            #endregion

            #region initial data for rules and choices

            // set initial values for rules and choices
            dictRules = new Dictionary<string, Func<bool>>
            {
                {"O9", O9_rule},
                {"O4", O4_rule},
                {"O16", O16_rule},
                {"O17", O17_rule},
            };

            // mapping table for option codes and their internal names
            dictInternalToOptionNames = new Dictionary<string, string>
            {
                {"O1", "LabelType.StaticText"},
                {"O2", "LabelType.CustomPropertyLabel"},
                {"O3", "LabelType.ObjectTagname"},
                {"O4", "LabelType"},
                {"O5", "SymbolMode.Basic"},
                {"O6", "SymbolMode.Advanced"},
                {"O7", "SymbolMode"},
                {"O8", "AlarmStatus"},
                {"O9", "CommandPanel"},
                {"O10", "Ack_Visible"},
                {"O11", "Ack_Selected"},
                {"O12", "Ack_All"},
                {"O13", "AlarmShelveDetails"},
                {"O14", "Label"},
                {"O15", "QualityAndStatusIndicator"},
                {"O16", "Clock"},
                {"O17", "GalletoLogo"},
            };
            // Holds the reverse of dictInternalToOptionNames. The OverriddenValues setter uses it
            // to turn an incoming readable choice such as LabelType.StaticText into the code O1,
            // which the LabelType entry can pass to Enum.Parse. Both tables must list the same
            // pairs in opposite directions.
            dictOptionToInternalNames = new Dictionary<string, string>
            {
                {"LabelType.StaticText", "O1"},
                {"LabelType.CustomPropertyLabel", "O2"},
                {"LabelType.ObjectTagname", "O3"},
                {"LabelType", "O4"},
                {"SymbolMode.Basic", "O5"},
                {"SymbolMode.Advanced", "O6"},
                {"SymbolMode", "O7"},
                {"AlarmStatus", "O8"},
                {"CommandPanel", "O9"},
                {"Ack_Visible", "O10"},
                {"Ack_Selected", "O11"},
                {"Ack_All", "O12"},
                {"AlarmShelveDetails", "O13"},
                {"Label", "O14"},
                {"QualityAndStatusIndicator", "O15"},
                {"Clock", "O16"},
                {"GalletoLogo", "O17"},
            };

            // storage for VB6 equivelant dynamic options 'C>'
            dictCustomRules = new Dictionary<int, Func<bool>>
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
                {13, C13},
                {14, C14},
                {15, C15},
                {16, C16},
            };

            // apply dependency rules for choices
            RefreshData();
            #endregion
        }

        #region Rules

        /// <summary>
        /// CommandPanel (O9) passes its rule only while AlarmStatus (O8) is true.
        /// </summary>
        private bool O9_rule()
        {
            return O8;
        }


        /// <summary>
        /// LabelType (O4) is offered only while Label (O14) is true. C5 to C7 also depend on this
        /// through GetRule("O4").
        /// </summary>
        private bool O4_rule()
        {
            return O14;
        }

        /// <summary>
        /// Clock (O16) is allowed only when SymbolMode is Advanced (O6). O17_rule applies the same
        /// test to GalletoLogo.
        /// </summary>
        private bool O16_rule()
        {
            return O7 == EnumO7.O6;
        }

        private bool O17_rule()
        {
            return O7 == EnumO7.O6;
        }

        #endregion

        #region Custom Rules

        /// <summary>
        /// Each C method joins an option's current value with its visibility rule, so an option
        /// that is on but hidden by its parent counts as off. Ack_All has no rule, so
        /// GetRule("O12") is true and C0 equals O12 alone.
        /// </summary>
        private bool C0()
        {
            return O12 && GetRule("O12");
        }

        private bool C1()
        {
            return O10 && GetRule("O10");
        }

        private bool C2()
        {
            return O11 && GetRule("O11");
        }

        private bool C3()
        {
            return O15 && GetRule("O15");
        }

        private bool C4()
        {
            return O14 && GetRule("O14");
        }

        /// <summary>
        /// True when LabelType is StaticText and Label is on. GetRule("O1") finds no entry and
        /// returns true. For example, with O14 false, C5 is false even while _O4 holds O1.
        /// </summary>
        private bool C5()
        {
            return O4 == EnumO4.O1 && GetRule("O4") && GetRule("O1");
        }

        private bool C6()
        {
            return O4 == EnumO4.O2 && GetRule("O4") && GetRule("O2");
        }

        private bool C7()
        {
            return O4 == EnumO4.O3 && GetRule("O4") && GetRule("O3");
        }

        /// <summary>
        /// Either indicator is enough: the result is true when QualityAndStatusIndicator is on, or
        /// when AlarmStatus is on. C13 requires both.
        /// </summary>
        private bool C8()
        {
            return (O15 && GetRule("O15")) || (O8 && GetRule("O8"));
        }

        /// <summary>
        /// C9 and C10 test which SymbolMode is chosen. None of O7, O5 or O6 has a rule, so they
        /// reduce to O7 == O5 and O7 == O6.
        /// </summary>
        private bool C9()
        {
            return O7 == EnumO7.O5 && GetRule("O7") && GetRule("O5");
        }

        private bool C10()
        {
            return O7 == EnumO7.O6 && GetRule("O7") && GetRule("O6");
        }

        /// <summary>
        /// Clock counts only when it is set and the mode is Advanced. With O16 true and O7 at O5,
        /// the result is false because O16_rule fails.
        /// </summary>
        private bool C11()
        {
            return O16 && GetRule("O16");
        }

        private bool C12()
        {
            return O17 && GetRule("O17");
        }

        /// <summary>
        /// Both the quality indicator and AlarmStatus must be on, each with its rule holding.
        /// </summary>
        private bool C13()
        {
            return (O15 && GetRule("O15")) && (O8 && GetRule("O8"));
        }

        private bool C14()
        {
            return O13 && GetRule("O13");
        }

        private bool C15()
        {
            return O8 && GetRule("O8");
        }

        /// <summary>
        /// CommandPanel counts only while AlarmStatus is also on, because GetRule("O9") evaluates
        /// O8. With O9 true and O8 false, the result is false.
        /// </summary>
        private bool C16()
        {
            return O9 && GetRule("O9");
        }

        #endregion


        /// <summary>
        /// refreshes choices
        /// </summary>
        private void RefreshData()
        {
            // Avoid infinite loops
            for (var counter = 0; counter < choiceGroupCount; counter++)
            {
                // Each pass starts with the flag cleared, so it reflects only moves made in this
                // pass.
                choiceChanged = false;
                // LabelType is checked first, then SymbolMode. Each choice is written back to its
                // field directly, so no PropertyChanged event is raised. If either choice moved, a
                // second pass rechecks both in case the move changed what another rule returns.
                _O4 = (EnumO4)this.CheckRuleOrFindNextChoice(_O4);
                _O7 = (EnumO7)this.CheckRuleOrFindNextChoice(_O7);
                if (!choiceChanged)
                {
                    // A pass with no moves means both choices satisfy their rules. With the
                    // current rule table no enum member has a rule, so the loop ends after the
                    // first pass.
                    break;
                }
            }
        }

        /// <summary>
        /// Only the option setters raise this event. RefreshData and the OverriddenValues setter
        /// write the fields directly and raise nothing.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region Option properties

        [Bindable(true)]
        [Browsable(true)]
        [Category(WizardOptionsCategory)]
        [Description("Enables the area status information for counters and mode.")]
        public bool O8
        {
            get { return _O8; }
            set
            {
                _O8 = value;
                // The event is raised with an empty property name, so a listener cannot tell which option
                // changed and has to re-read the whole object. The setters do not apply the choice
                // rules; GetProperties and RefreshData do.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        [Bindable(true)]
        [Browsable(true)]
        [Category(WizardOptionsCategory)]
        [Description("Shows or hides the command panel.")]
        public bool O9
        {
            get { return _O9; }
            set
            {
                _O9 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        [Bindable(true)]
        [Browsable(true)]
        [Category(WizardOptionsCategory)]
        [Description("Shows or hides the Ack-Visible button.")]
        public bool O10
        {
            get { return _O10; }
            set
            {
                _O10 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        [Bindable(true)]
        [Browsable(true)]
        [Category(WizardOptionsCategory)]
        [Description("Shows or hides the Ack-Selected button.")]
        public bool O11
        {
            get { return _O11; }
            set
            {
                _O11 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        [Bindable(true)]
        [Browsable(true)]
        [Category(WizardOptionsCategory)]
        [Description("Shows or hides the Ack-All button.")]
        public bool O12
        {
            get { return _O12; }
            set
            {
                _O12 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        [Bindable(true)]
        [Browsable(true)]
        [Category(WizardOptionsCategory)]
        [Description("Enables the detailed display of a selected shelved alarm.")]
        public bool O13
        {
            get { return _O13; }
            set
            {
                _O13 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        [Bindable(true)]
        [Browsable(true)]
        [Category(WizardOptionsCategory)]
        [Description("Enables the descriptive label of the symbol. At run time, the label is shown or hidden using the LabelVisible custom property.")]
        public bool O14
        {
            get { return _O14; }
            set
            {
                _O14 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        [Bindable(true)]
        [Browsable(true)]
        [Category(WizardOptionsCategory)]
        [Description("These options determine how the symbol's label is specified.  StaticText, which is a static string set with the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname.")]
        public EnumO4 O4
        {
            get { return _O4; }
            set
            {
                // Any EnumO4 value is stored as given, even one whose rule fails. It is moved only
                // on the next RefreshData, for example when the grid calls GetProperties.
                _O4 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        [Bindable(true)]
        [Browsable(true)]
        [Category(WizardOptionsCategory)]
        [Description("Enables the display of the data quality status indicator.")]
        public bool O15
        {
            get { return _O15; }
            set
            {
                _O15 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        [Bindable(true)]
        [Browsable(true)]
        [Category(WizardOptionsCategory)]
        [Description("Basic shows only those Wizard Options that define the default symbol configuration. Advanced shows a set of additional Wizard Options. ")]
        public EnumO7 O7
        {
            get { return _O7; }
            set
            {
                // Switching to O5 leaves the Clock and GalletoLogo values in place. Those options
                // stop passing their rules, so GetProperties hides them and C11 and C12 become
                // false. The stored values take effect again once O6 is chosen.
                _O7 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        [Bindable(true)]
        [Browsable(true)]
        [Category(WizardOptionsCategory)]
        [Description("Shows or hides the clock on the alarm banner.")]
        public bool O16
        {
            get { return _O16; }
            set
            {
                _O16 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        [Bindable(true)]
        [Browsable(true)]
        [Category(WizardOptionsCategory)]
        [Description("Shows or hides the Galleto logo on the alarm banner.")]
        public bool O17
        {
            get { return _O17; }
            set
            {
                _O17 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        #endregion

        #region Custom Properties


        /// <summary>
        /// gets the current values of all options
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues
        {
            get
            {
                // Reads the current value of every option, not its default, keyed by readable
                // name.
                var retVal = new Dictionary<string, string>();

                foreach (var kvp in dictDefaultValues)
                {
                    var item = kvp.Value;
                    var value = item.GetValue();
                    // Bool options become "True" or "False". Enum options are converted from code
                    // to readable choice; for example, _O4 at O2 gives LabelType →
                    // LabelType.CustomPropertyLabel.
                    if (value is bool)
                        retVal.Add(kvp.Key, item.GetValue().ToString());
                    else
                        retVal.Add(kvp.Key, dictInternalToOptionNames[item.GetValue().ToString()]);
                }
                return retVal;
            }
        }

        /// <summary>
        /// gets and sets the options defined by symbol
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues
        {
            get
            {
                // Includes only the options whose current value differs from their default,
                // formatted like DefaultOptionValues. A fresh instance yields an empty dictionary.
                var retVal = new Dictionary<string, string>();

                foreach (var kvp in dictDefaultValues)
                {
                    var item = kvp.Value;
                    if (item.IsChanged())
                    {
                        var value = item.GetValue();
                        if (value is bool)
                            retVal.Add(kvp.Key, item.GetValue().ToString());
                        else
                            retVal.Add(kvp.Key, dictInternalToOptionNames[item.GetValue().ToString()]);
                    }
                }
                return retVal;
            }

            set
            {
                // A null dictionary leaves every option untouched. Otherwise every option is
                // either set from the dictionary or reset to its default, so the outcome does not
                // depend on earlier state.
                if (value != null)
                {
                    string temp;
                    foreach (var kvp in dictDefaultValues)
                    {
                        var valueChanged = kvp.Value;
                        var valueExists = false;
                        // Only keys of dictDefaultValues are looked up. Extra keys in the given
                        // dictionary are ignored, and any option missing from it is reset.
                        if (value.TryGetValue(kvp.Key, out temp))
                        {
                            if (!valueChanged.IsBool)
                            {
                                // For enum options, temp is reused: a readable choice such as
                                // SymbolMode.Advanced is replaced by its code O6 for Enum.Parse.
                                // An unknown choice, including a bare code like O6, leaves
                                // valueExists false, so the option is reset. Bool strings go to
                                // bool.Parse unchanged, and it throws FormatException for text
                                // other than True or False (ignoring case and surrounding white
                                // space).
                                if (dictOptionToInternalNames.TryGetValue(temp, out temp))
                                {
                                    valueExists = true;
                                }
                            }
                            else
                                valueExists = true;

                        }

                        if (valueExists)
                        {
                            // object is found in the given dictionary.                            
                            valueChanged.SetValue(temp);
                        }
                        else
                        {
                            // set the default value
                            valueChanged.Reset();
                        }

                    }

                    // Runs once, after every option is assigned, so a choice that fails its rule
                    // under the new combination is moved only when all values are in place.
                    RefreshData();
                }
            }

        }

        #endregion

        #region CustomTypeDescriptor implementation

        /// <summary>
        /// These pass-through members query TypeDescriptor with noCustomTypeDesc set to true. That
        /// reads the class's own metadata instead of calling back into this descriptor and
        /// recursing.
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
        /// Lists the options the grid should show right now. RefreshData runs first, so the enum
        /// choices already satisfy their rules before anything is listed. The attributes argument
        /// plays no part in the filtering.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            var props = new PropertyDescriptorCollection(null);
            // The reflected set includes the hidden DefaultOptionValues and OverriddenValues
            // properties, which the Browsable test below drops.
            var dynaProps = TypeDescriptor.GetProperties(this, true);
            if (dynaProps != null)
            {
                RefreshData();
                foreach (PropertyDescriptor pd in dynaProps)
                {
                    // The attribute collection returns the default BrowsableAttribute when none is
                    // declared. A code whose rule fails is skipped, for example O9 while O8 is
                    // false, and the && keeps its name from reaching the lookup in
                    // dictInternalToOptionNames.
                    var bAttr = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                    if (bAttr.Browsable && GetRule(pd.Name))
                    {
                        var showOption = true;
                        // An enum option is listed only if at least one of its values passes
                        // GetRule. None of O1 to O3, O5 or O6 has a rule, so the first value
                        // checked passes.
                        if (pd.PropertyType.IsEnum)
                        {
                            showOption = false;
                            var options = Enum.GetValues(pd.PropertyType);
                            foreach (Enum item in options)
                            {
                                // show only if the rule for the enum value is enabled
                                if (GetRule(item.ToString()))
                                {
                                    showOption = true;
                                    break;
                                }
                            }
                        }
                        // Each listed descriptor is wrapped together with its readable name. A
                        // browsable property whose name is not a key of dictInternalToOptionNames
                        // would throw KeyNotFoundException here.
                        if (showOption) 
                            props.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));
                    }
                }
            }

            return props;
        }


        /// <summary>
        /// Returns every browsable option with no rule checks. RefreshData still runs, so enum
        /// choices can be moved as a side effect.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties()
        {
            var props = new PropertyDescriptorCollection(null);
            var dynaProps = TypeDescriptor.GetProperties(this, true);
            if (dynaProps != null)
            {
                RefreshData();
                foreach (PropertyDescriptor pd in dynaProps)
                {
                    var bAttr = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                    if (bAttr.Browsable)
                        props.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));
                }
            }
            return props;
        }

        /// <summary>
        /// Passes null, so the result is the same rule-filtered listing as the overload above.
        /// </summary>
        public PropertyDescriptorCollection GetProperties() 
        {
            return GetProperties(null);
        }

        /// <summary>
        /// Every descriptor returned above reads and writes this instance.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        #endregion

        #region Custom rule values

        public bool GetCustomRuleValue(int id)
        {
            Func<bool> result;

            // An id outside 0 to 16, or a null entry, counts as true. For example, id 16 runs C16,
            // which is true only when O9 and O8 are both true.
            return !dictCustomRules.TryGetValue(id, out result) || result == null || result();
        }

        #endregion

        #region Misc


        /// <summary>
        /// gets the choice rules applied to passed choice OptionDynamicProperties
        /// </summary>
        internal bool GetRule(string optionName)
        {
            Func<bool> ruleMethod;
            // A code with no entry, or a null entry, is allowed. For example, GetRule("O9")
            // returns O8, while GetRule("O8") returns true.
            return !dictRules.TryGetValue(optionName, out ruleMethod) || ruleMethod == null || ruleMethod();
        }



        /// <summary>
        /// returns the selected choice if its rule holds, otherwise finds the next best choice
        /// </summary>
        private Enum CheckRuleOrFindNextChoice(Enum choice)
        {
            // A passing choice is returned unchanged, and choiceChanged is left as it was.
            if (GetRule(choice.ToString()))
                return choice;

            // The flag is set as soon as the current choice fails, even if the search below finds
            // nothing better and returns the same choice.
            choiceChanged = true;
            // Enum.GetValues returns the values sorted by numeric value, which for these enums is
            // declaration order.
            var choices = Enum.GetValues(choice.GetType());
            var numChoices = choices.Length;

            int itemIndex;
            // Finds the current choice's position by numeric value. If it is not a defined member,
            // itemIndex ends at numChoices, the forward search is skipped, and the wrap-around
            // search covers every value.
            for (itemIndex = 0; itemIndex < numChoices; itemIndex++)
            {
                if (Convert.ToInt32(choices.GetValue(itemIndex)) == Convert.ToInt32(choice))
                    break;
            }

            // search forward first
            for (var findNext = itemIndex + 1; findNext < numChoices; findNext++)
            {
                // For example, if _O4 held O2 and O2 failed, O3 would be tried next, then O1. The
                // first value that passes is returned.
                var c = (Enum)choices.GetValue(findNext);
                if (GetRule(c.ToString()))
                    return c;
            }

            // search from beginning
            for (var findFirst = 0; findFirst < itemIndex; findFirst++)
            {
                // The wrap-around stops before itemIndex, so the failed choice is not checked
                // again.
                var c = (Enum)choices.GetValue(findFirst);
                if (GetRule(c.ToString()))
                    return c;
            }

            // otherwise return back the same choice as nothing matched the rule
            return choice;
        }
        #endregion
    }
}
