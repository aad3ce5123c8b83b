/*
 * Holds the option set for a valve symbol wizard and presents it to a property grid through
 * ICustomTypeDescriptor. Each option is a property backed by a current field and a D default twin.
 * Rules in dictRules hide options whose parent setting rules them out, and RefreshData moves each
 * enum choice off a hidden member. Options are exchanged as strings keyed by display names through
 * OverriddenValues and DefaultOptionValues, with two dictionaries translating names such as O17 to
 * ValveTracker and back. C0 to C35 combine values, visibility and orientation into flags read by
 * id through GetCustomRuleValue.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;

namespace ElleLix.Visualization.WizardOptions
{
    /// <summary>
    /// This class contains a set of properties that are used to generate preconfigured symbols.
    /// </summary>
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
    {
        #region Properties
        /// <summary>
        /// Turning this on hides Valve1CmdValue, Valve1NumericalDisplay and ValveTracker, because
        /// O15_rule, O16_rule and O17_rule all require it to be false. It also feeds C24, C25, C27,
        /// C28, C32 and C33, which split on discrete versus non-discrete symbols.
        /// </summary>
        [Browsable(true), Bindable(true), Category("\t\t\t\t\t\t\tWizard Options"), Description("When True, the symbol represents a discrete valve. Therefore, all PV1*, SP*, and Tracker* custom properties are not available. Also, Valve1CmdValue, Valve1NumericalDisplay and ValveTracker Wizard Options are not shown.")]
        public bool O11
        {
            get
            {
                return _O11;
            }
            set
            {
                // The setter only stores the value and does not call RefreshData. Enum choices are
                // reconciled against the changed rules on the next GetProperties, GetAllProperties
                // or OverriddenValues assignment.
                _O11 = value;
                // The event is raised with the name of the option that changed.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("O11"));
            }
        }

        /// <summary>
        /// Orientation has no visibility rule, and neither do its members, so it is always listed.
        /// Every custom rule C0 to C35 requires either O1 (horizontal) or O2 (vertical) here, so at
        /// most one rule of each horizontal/vertical pair can be true at a time.
        /// </summary>
        [Browsable(true), Bindable(true), Category("\t\t\t\t\t\t\tWizard Options"), Description("Indicates the horizontal/vertical orientation of the symbol.")]
        public EnumO3 O3
        {
            get
            {
                return _O3;
            }
            set
            {
                _O3 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("O3"));
            }
        }

        /// <summary>
        /// O7_rule returns this value. Switching the label off therefore hides LabelType from the
        /// grid and makes C14 to C19 false, since each of them requires GetRule("O7").
        /// </summary>
        [Browsable(true), Bindable(true), Category("\t\t\t\t\t\t\tWizard Options"), Description("Makes the symbol's descriptive Label available. At run time, the label is shown or hidden using the LabelVisible custom property.")]
        public bool O12
        {
            get
            {
                return _O12;
            }
            set
            {
                _O12 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("O12"));
            }
        }

        /// <summary>
        /// LabelType is shown only while Label (O12) is true. Its members O4, O5 and O6 map to
        /// StaticText, CustomPropertyLabel and ObjectTagname in dictInternalToOptionNames, and C14
        /// to C19 cover each member in each orientation.
        /// </summary>
        [Browsable(true), Bindable(true), Category("\t\t\t\t\t\t\tWizard Options"), Description("These options determine how the symbol's label is specified. StaticText, which is a static string set from the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname.")]
        public EnumO7 O7
        {
            get
            {
                return _O7;
            }
            set
            {
                _O7 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("O7"));
            }
        }

        [Browsable(true), Bindable(true), Category("\t\t\t\t\t\t\tWizard Options"), Description("Enables the display of the data quality status indicator.")]
        public bool O13
        {
            get
            {
                return _O13;
            }
            set
            {
                _O13 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("O13"));
            }
        }

        [Browsable(true), Bindable(true), Category("\t\t\t\t\t\t\tWizard Options"), Description("Shows or hides connection points in ElleLix Graphic Editor during design time.  In case of undesired connectors that appear on top of an embedded symbol, use the Order option from the Arrange menu and select BringToFront of the symbol or SendToBack of the specific connector.")]
        public bool O14
        {
            get
            {
                return _O14;
            }
            set
            {
                _O14 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("O14"));
            }
        }

        /// <summary>
        /// Selecting O9 (Advanced) is what makes O15 to O23 visible, because every rule for those
        /// options tests for O9. In Basic mode (O8, the default) none of them appears in
        /// GetProperties. Custom rules that need them on read false, while C28, C29, C31 and C33,
        /// which test for them being off or hidden, can read true.
        /// </summary>
        [Browsable(true), Bindable(true), Category("\t\t\t\t\t\t\tWizard Options"), Description("Basic shows only those Wizard Options that define the default symbol configuration. Advanced shows a set of additional Wizard Options. ")]
        public EnumO10 O10
        {
            get
            {
                return _O10;
            }
            set
            {
                _O10 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("O10"));
            }
        }

        /// <summary>
        /// Shown only when SymbolMode is Advanced and Discrete is off. C25 and C32 need it on and
        /// visible, while C28 and C33 take the opposite branch when it is off or hidden.
        /// </summary>
        [Browsable(true), Bindable(true), Category("\t\t\t\t\t\t\tWizard Options"), Description("Enables the display of a small triangular icon beneath the Valve 1 control meter bar that represents the current commanded value.")]
        public bool O15
        {
            get
            {
                return _O15;
            }
            set
            {
                _O15 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("O15"));
            }
        }

        [Browsable(true), Bindable(true), Category("\t\t\t\t\t\t\tWizard Options"), Description("Enables a numeric display of the percentage open position of Valve 1. ")]
        public bool O16
        {
            get
            {
                return _O16;
            }
            set
            {
                _O16 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("O16"));
            }
        }

        [Browsable(true), Bindable(true), Category("\t\t\t\t\t\t\tWizard Options"), Description("Enables the display of a tracker line on the Valve 1 meter control bar.")]
        public bool O17
        {
            get
            {
                return _O17;
            }
            set
            {
                _O17 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("O17"));
            }
        }

        /// <summary>
        /// Unlike the three Valve 1 options above, O18 to O23 depend only on SymbolMode being
        /// Advanced, so they stay visible for a discrete symbol.
        /// </summary>
        [Browsable(true), Bindable(true), Category("\t\t\t\t\t\t\tWizard Options"), Description("Enables the display of the Handswitch icon next to Valve 1.")]
        public bool O18
        {
            get
            {
                return _O18;
            }
            set
            {
                _O18 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("O18"));
            }
        }

        [Browsable(true), Bindable(true), Category("\t\t\t\t\t\t\tWizard Options"), Description("Enables the display of a small triangular icon beneath the Valve 2 control meter bar that represents the current commanded value.")]
        public bool O19
        {
            get
            {
                return _O19;
            }
            set
            {
                _O19 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("O19"));
            }
        }

        [Browsable(true), Bindable(true), Category("\t\t\t\t\t\t\tWizard Options"), Description("Enables a numeric display of the percentage open position of Valve 2.")]
        public bool O20
        {
            get
            {
                return _O20;
            }
            set
            {
                _O20 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("O20"));
            }
        }

        [Browsable(true), Bindable(true), Category("\t\t\t\t\t\t\tWizard Options"), Description("Enables the display of the Handswitch icon next to Valve 2.")]
        public bool O21
        {
            get
            {
                return _O21;
            }
            set
            {
                _O21 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("O21"));
            }
        }

        [Browsable(true), Bindable(true), Category("\t\t\t\t\t\t\tWizard Options"), Description("Enables the display of the Equipment Mode indicator icon, which indicates the control mode of equipment. When True, set the ValveMode* custom properties to reference values.")]
        public bool O22
        {
            get
            {
                return _O22;
            }
            set
            {
                _O22 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("O22"));
            }
        }

        [Browsable(true), Bindable(true), Category("\t\t\t\t\t\t\tWizard Options"), Description("Defines whether an Alarm Border is shown during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and AlarmIndicatorVisible.")]
        public bool O23
        {
            get
            {
                return _O23;
            }
            set
            {
                _O23 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("O23"));
            }
        }
        #endregion

        #region Internal Implementation
        /// <summary>
        /// Each option has a current field and a D twin holding its default, and each pair starts
        /// equal. The change test registered in the constructor compares the two, and the reset
        /// lambda copies the twin back into the current field.
        /// </summary>
        private bool _O11 = false;
        private bool _O11D = false;
        private EnumO3 _O3 = EnumO3.O1;
        private EnumO3 _O3D = EnumO3.O1;
        private bool _O12 = true;
        private bool _O12D = true;
        private EnumO7 _O7 = EnumO7.O4;
        private EnumO7 _O7D = EnumO7.O4;
        private bool _O13 = true;
        private bool _O13D = true;
        private bool _O14 = true;
        private bool _O14D = true;
        private EnumO10 _O10 = EnumO10.O8;
        private EnumO10 _O10D = EnumO10.O8;
        private bool _O15 = false;
        private bool _O15D = false;
        private bool _O16 = false;
        private bool _O16D = false;
        private bool _O17 = false;
        private bool _O17D = false;
        private bool _O18 = false;
        private bool _O18D = false;
        private bool _O19 = false;
        private bool _O19D = false;
        private bool _O20 = false;
        private bool _O20D = false;
        private bool _O21 = false;
        private bool _O21D = false;
        private bool _O22 = false;
        private bool _O22D = false;
        private bool _O23 = false;
        private bool _O23D = false;

        /// <summary>
        /// Caps RefreshData at three passes, matching the three enum groups it reconciles (EnumO3,
        /// EnumO7 and EnumO10).
        /// </summary>
        private int choiceGroupCount = 3;
        /// <summary>
        /// Set by CheckRuleOrFindNextChoice whenever a current choice fails its rule. It is cleared
        /// at the start of each RefreshData pass so the loop can tell whether that pass moved
        /// anything.
        /// </summary>
        private bool choiceChanged;
        /// <summary>
        /// Maps display names to internal names and is used when string values come in through
        /// OverriddenValues. It must stay the exact inverse of dictInternalToOptionNames for values
        /// to round-trip.
        /// </summary>
        internal Dictionary<string, string> dictOptionToInternalNames;
        /// <summary>
        /// Maps internal names to display names for every property and enum member. It labels grid
        /// entries and writes enum values out as strings such as Orientation.Vertical.
        /// </summary>
        internal Dictionary<string, string> dictInternalToOptionNames;
        internal Dictionary<int, Func<bool>> dictCustomRules;
        /// <summary>
        /// Keyed by display name, with one entry per option. OverriddenValues and
        /// DefaultOptionValues iterate only these keys, so an option missing here is never imported
        /// or exported.
        /// </summary>
        private Dictionary<string, ValueChanged> dictDefaultValues;
        /// <summary>
        /// Visibility rules keyed by internal property name; GetRule treats any name without an
        /// entry as visible.
        /// </summary>
        private Dictionary<string, Func<bool>> dictRules;
        #endregion

        #region Constructor

        public OptionDynamicProperties()
        {
            // Each entry is built from five parts: a test comparing the field with its D twin, a
            // getter, and a parser that turns a string into the field. The parser uses bool.Parse
            // for flags and Enum.Parse on internal member names such as O5 for enums. The last two
            // parts are a reset from the twin and a flag that is true for the boolean options and
            // false for the three enum ones.
            dictDefaultValues = new Dictionary<string, ValueChanged>
            {
                { "Discrete", new ValueChanged(()=>_O11 != _O11D, ()=>_O11, (x)=>_O11 = bool.Parse(x), ()=>_O11 = _O11D, true)},
                { "Orientation", new ValueChanged(()=>_O3 != _O3D, ()=>_O3, (x)=>_O3 = (EnumO3)Enum.Parse(typeof(EnumO3), x), ()=>_O3 = _O3D, false)},
                { "Label", new ValueChanged(()=>_O12 != _O12D, ()=>_O12, (x)=>_O12 = bool.Parse(x), ()=>_O12 = _O12D, true)},
                { "LabelType", new ValueChanged(()=>_O7 != _O7D, ()=>_O7, (x)=>_O7 = (EnumO7)Enum.Parse(typeof(EnumO7), x), ()=>_O7 = _O7D, false)},
                { "QualityStatusIndicator", new ValueChanged(()=>_O13 != _O13D, ()=>_O13, (x)=>_O13 = bool.Parse(x), ()=>_O13 = _O13D, true)},
                { "ConnectionPoints", new ValueChanged(()=>_O14 != _O14D, ()=>_O14, (x)=>_O14 = bool.Parse(x), ()=>_O14 = _O14D, true)},
                { "SymbolMode", new ValueChanged(()=>_O10 != _O10D, ()=>_O10, (x)=>_O10 = (EnumO10)Enum.Parse(typeof(EnumO10), x), ()=>_O10 = _O10D, false)},
                { "Valve1CmdValue", new ValueChanged(()=>_O15 != _O15D, ()=>_O15, (x)=>_O15 = bool.Parse(x), ()=>_O15 = _O15D, true)},
                { "Valve1NumericalDisplay", new ValueChanged(()=>_O16 != _O16D, ()=>_O16, (x)=>_O16 = bool.Parse(x), ()=>_O16 = _O16D, true)},
                { "ValveTracker", new ValueChanged(()=>_O17 != _O17D, ()=>_O17, (x)=>_O17 = bool.Parse(x), ()=>_O17 = _O17D, true)},
                { "Valve1HandswitchIndicator", new ValueChanged(()=>_O18 != _O18D, ()=>_O18, (x)=>_O18 = bool.Parse(x), ()=>_O18 = _O18D, true)},
                { "Valve2CmdValue", new ValueChanged(()=>_O19 != _O19D, ()=>_O19, (x)=>_O19 = bool.Parse(x), ()=>_O19 = _O19D, true)},
                { "Valve2NumericalDisplay", new ValueChanged(()=>_O20 != _O20D, ()=>_O20, (x)=>_O20 = bool.Parse(x), ()=>_O20 = _O20D, true)},
                { "Valve2HandswitchIndicator", new ValueChanged(()=>_O21 != _O21D, ()=>_O21, (x)=>_O21 = bool.Parse(x), ()=>_O21 = _O21D, true)},
                { "ControlModeIndicator", new ValueChanged(()=>_O22 != _O22D, ()=>_O22, (x)=>_O22 = bool.Parse(x), ()=>_O22 = _O22D, true)},
                { "AlarmBorder", new ValueChanged(()=>_O23 != _O23D, ()=>_O23, (x)=>_O23 = bool.Parse(x), ()=>_O23 = _O23D, true)}
            };


            // Only O7 and O15 to O23 have rules. The enum members and the remaining options fall
            // through GetRule as visible.
            dictRules = new Dictionary<string, Func<bool>>
            {
                { "O7", O7_rule },
                { "O15", O15_rule },
                { "O16", O16_rule },
                { "O17", O17_rule },
                { "O18", O18_rule },
                { "O19", O19_rule },
                { "O20", O20_rule },
                { "O21", O21_rule },
                { "O22", O22_rule },
                { "O23", O23_rule },
            };


            dictInternalToOptionNames = new Dictionary<string, string>
            {
                { "O1", "Orientation.Horizontal" },
                { "O2", "Orientation.Vertical" },
                { "O3", "Orientation" },
                { "O4", "LabelType.StaticText" },
                { "O5", "LabelType.CustomPropertyLabel" },
                { "O6", "LabelType.ObjectTagname" },
                { "O7", "LabelType" },
                { "O8", "SymbolMode.Basic" },
                { "O9", "SymbolMode.Advanced" },
                { "O10", "SymbolMode" },
                { "O11", "Discrete" },
                { "O12", "Label" },
                { "O13", "QualityStatusIndicator" },
                { "O14", "ConnectionPoints" },
                { "O15", "Valve1CmdValue" },
                { "O16", "Valve1NumericalDisplay" },
                { "O17", "ValveTracker" },
                { "O18", "Valve1HandswitchIndicator" },
                { "O19", "Valve2CmdValue" },
                { "O20", "Valve2NumericalDisplay" },
                { "O21", "Valve2HandswitchIndicator" },
                { "O22", "ControlModeIndicator" },
                { "O23", "AlarmBorder" }
            };


            dictOptionToInternalNames = new Dictionary<string, string>
            {
                { "Orientation.Horizontal", "O1" },
                { "Orientation.Vertical", "O2" },
                { "Orientation", "O3" },
                { "LabelType.StaticText", "O4" },
                { "LabelType.CustomPropertyLabel", "O5" },
                { "LabelType.ObjectTagname", "O6" },
                { "LabelType", "O7" },
                { "SymbolMode.Basic", "O8" },
                { "SymbolMode.Advanced", "O9" },
                { "SymbolMode", "O10" },
                { "Discrete", "O11" },
                { "Label", "O12" },
                { "QualityStatusIndicator", "O13" },
                { "ConnectionPoints", "O14" },
                { "Valve1CmdValue", "O15" },
                { "Valve1NumericalDisplay", "O16" },
                { "ValveTracker", "O17" },
                { "Valve1HandswitchIndicator", "O18" },
                { "Valve2CmdValue", "O19" },
                { "Valve2NumericalDisplay", "O20" },
                { "Valve2HandswitchIndicator", "O21" },
                { "ControlModeIndicator", "O22" },
                { "AlarmBorder", "O23" }
            };

            // Ids 0 to 35 map one to one onto C0 to C35; an id outside this range reads true in
            // GetCustomRuleValue.
            dictCustomRules = new Dictionary<int, Func<bool>>
            {
                { 0, C0 },{ 1, C1 },{ 2, C2 },{ 3, C3 },{ 4, C4 },{ 5, C5 },{ 6, C6 },{ 7, C7 },{ 8, C8 },{ 9, C9 },{ 10, C10 },{ 11, C11 },{ 12, C12 },
                { 13, C13 },{ 14, C14 },{ 15, C15 },{ 16, C16 },{ 17, C17 },{ 18, C18 },{ 19, C19 },{ 20, C20 },{ 21, C21 },{ 22, C22 },{ 23, C23 },{ 24, C24 },
                { 25, C25 },{ 26, C26 },{ 27, C27 },{ 28, C28 },{ 29, C29 },{ 30, C30 },{ 31, C31 },{ 32, C32 },{ 33, C33 },{ 34, C34 },{ 35, C35 }
            };
            // Runs after all dictionaries exist, because RefreshData calls GetRule, which reads
            // dictRules. It moves any initial enum choice whose member is hidden to a visible one.
            RefreshData();
        }

        /// <summary>
        /// LabelType is offered only when the label itself is enabled.
        /// </summary>
        private bool O7_rule()
        {
            return _O12;
        }

        /// <summary>
        /// Requires Advanced mode (O9) and Discrete off. O16_rule and O17_rule repeat the same test
        /// for the other Valve 1 options.
        /// </summary>
        private bool O15_rule()
        {
            return (_O10 == EnumO10.O9) & (_O11 == false);
        }

        private bool O16_rule()
        {
            return (_O10 == EnumO10.O9) & (_O11 == false);
        }

        private bool O17_rule()
        {
            return (_O10 == EnumO10.O9) & (_O11 == false);
        }

        /// <summary>
        /// O18 to O23 share this single condition: Advanced mode, regardless of Discrete.
        /// </summary>
        private bool O18_rule()
        {
            return (_O10 == EnumO10.O9);
        }

        private bool O19_rule()
        {
            return (_O10 == EnumO10.O9);
        }

        private bool O20_rule()
        {
            return (_O10 == EnumO10.O9);
        }

        private bool O21_rule()
        {
            return (_O10 == EnumO10.O9);
        }

        private bool O22_rule()
        {
            return (_O10 == EnumO10.O9);
        }

        private bool O23_rule()
        {
            return (_O10 == EnumO10.O9);
        }


        /// <summary>
        /// Each C rule pairs an option test with an orientation test. Here it is
        /// Valve1NumericalDisplay on and visible, with Orientation O1 (horizontal). Because &amp;
        /// joins the two halves, both are evaluated even when the first is false. With defaults
        /// (Basic mode) O16_rule is false, so this returns false even if O16 was set true.
        /// </summary>
        private bool C0()
        {
            return (((this.O16 && GetRule("O16")) & ((this.O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")))));
        }

        private bool C1()
        {
            return (((this.O20 && GetRule("O20")) & ((this.O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")))));
        }

        private bool C2()
        {
            return (((this.O18 && GetRule("O18")) & ((this.O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")))));
        }

        private bool C3()
        {
            return (((this.O21 && GetRule("O21")) & ((this.O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")))));
        }

        private bool C4()
        {
            return (((this.O17 && GetRule("O17")) & ((this.O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")))));
        }

        /// <summary>
        /// Tests orientation alone and is true when horizontal; C6 is its vertical counterpart.
        /// Since O3 and its members have no rules, the default O1 makes this return true.
        /// </summary>
        private bool C5()
        {
            return ((this.O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")));
        }

        private bool C6()
        {
            return ((this.O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")));
        }

        private bool C7()
        {
            return (((this.O16 && GetRule("O16")) & ((this.O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")))));
        }

        private bool C8()
        {
            return (((this.O20 && GetRule("O20")) & ((this.O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")))));
        }

        private bool C9()
        {
            return (((this.O21 && GetRule("O21")) & ((this.O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")))));
        }

        private bool C10()
        {
            return (((this.O18 && GetRule("O18")) & ((this.O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")))));
        }

        private bool C11()
        {
            return (((this.O22 && GetRule("O22")) & ((this.O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")))));
        }

        private bool C12()
        {
            return (((this.O22 && GetRule("O22")) & ((this.O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")))));
        }

        private bool C13()
        {
            return (((this.O17 && GetRule("O17")) & ((this.O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")))));
        }

        /// <summary>
        /// Covers label type StaticText with horizontal orientation. GetRule("O7") makes C14 to C19
        /// all false whenever Label is off. With defaults (Label on, O4, O1) this one is true.
        /// </summary>
        private bool C14()
        {
            return (((this.O7 == EnumO7.O4 && GetRule("O7") && GetRule("O4"))) & ((this.O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1"))));
        }

        private bool C15()
        {
            return (((this.O7 == EnumO7.O5 && GetRule("O7") && GetRule("O5"))) & ((this.O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1"))));
        }

        private bool C16()
        {
            return (((this.O7 == EnumO7.O6 && GetRule("O7") && GetRule("O6"))) & ((this.O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1"))));
        }

        private bool C17()
        {
            return (((this.O7 == EnumO7.O4 && GetRule("O7") && GetRule("O4"))) & ((this.O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2"))));
        }

        private bool C18()
        {
            return (((this.O7 == EnumO7.O5 && GetRule("O7") && GetRule("O5"))) & ((this.O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2"))));
        }

        private bool C19()
        {
            return (((this.O7 == EnumO7.O6 && GetRule("O7") && GetRule("O6"))) & ((this.O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2"))));
        }

        private bool C20()
        {
            return (((this.O23 && GetRule("O23")) & ((this.O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")))));
        }

        private bool C21()
        {
            return (((this.O23 && GetRule("O23")) & ((this.O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")))));
        }

        private bool C22()
        {
            return (((this.O13 && GetRule("O13")) & ((this.O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")))));
        }

        private bool C23()
        {
            return (((this.O13 && GetRule("O13")) & ((this.O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")))));
        }

        private bool C24()
        {
            return (((this.O11 && GetRule("O11")) & ((this.O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")))));
        }

        /// <summary>
        /// True when Discrete is off or hidden and the Valve 1 command marker is on and visible,
        /// horizontally. O11 has no rule, so GetRule("O11") is always true and the first clause
        /// reduces to O11 being false.
        /// </summary>
        private bool C25()
        {
            return ((((((this.O11 == false) || (GetRule("O11") == false)) & (this.O15 && GetRule("O15"))))) & ((this.O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1"))));
        }
        private bool C26()
        {
            return (((this.O19 && GetRule("O19")) & ((this.O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")))));
        }

        private bool C27()
        {
            return (((this.O11 && GetRule("O11")) & ((this.O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")))));
        }

        /// <summary>
        /// True when there is neither a visible discrete flag nor a visible command marker. With
        /// C24 and C25 it splits the horizontal case into three exclusive cases. Example: Basic
        /// mode, Discrete off and O1 make O15_rule false, so this is true regardless of O15.
        /// </summary>
        private bool C28()
        {
            return ((((((this.O11 == false) || (GetRule("O11") == false)) & (((this.O15 == false) || (GetRule("O15") == false)))))) & ((this.O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1"))));
        }

        /// <summary>
        /// True when the Valve 2 command marker is off or hidden, horizontally. C26 is its
        /// on-and-visible counterpart, and C30 and C31 mirror the pair for vertical.
        /// </summary>
        private bool C29()
        {
            return ((((((this.O19 == false) || (GetRule("O19") == false)))) & ((this.O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")))));
        }

        private bool C30()
        {
            return (((this.O19 && GetRule("O19")) & ((this.O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")))));
        }

        private bool C31()
        {
            return ((((((this.O19 == false) || (GetRule("O19") == false)))) & ((this.O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")))));
        }

        private bool C32()
        {
            return ((((((this.O11 == false) || (GetRule("O11") == false)) & (this.O15 && GetRule("O15"))))) & ((this.O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2"))));
        }

        private bool C33()
        {
            return ((((((this.O11 == false) || (GetRule("O11") == false)) & (((this.O15 == false) || (GetRule("O15") == false)))))) & ((this.O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2"))));
        }

        private bool C34()
        {
            return (((this.O14 && GetRule("O14")) & ((this.O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")))));
        }

        private bool C35()
        {
            return (((this.O14 && GetRule("O14")) & ((this.O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")))));
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Brings the three enum choices into line with the current rules by replacing any hidden
        /// choice with the next visible member. Because the rules read the fields, moving one
        /// choice can change what another group allows. The method therefore repeats up to
        /// choiceGroupCount passes and stops after the first pass that changed nothing. Fields are
        /// written directly, so these adjustments raise no PropertyChanged.
        /// </summary>
        private void RefreshData()
        {
            for (int i = 0; i < choiceGroupCount; i++)
            {
                choiceChanged = false;
                
                // A change to Orientation here is seen by the LabelType and SymbolMode checks in
                // the same pass. Anything those later checks change is seen by Orientation only on
                // the next pass.
                _O3 = (EnumO3)CheckRuleOrFindNextChoice(_O3);
                _O7 = (EnumO7)CheckRuleOrFindNextChoice(_O7);
                _O10 = (EnumO10)CheckRuleOrFindNextChoice(_O10);
                
                // An unchanged pass means every group is stable, since another pass would see the
                // same fields and make the same decisions.
                if (!choiceChanged)
                {
                    break;
                }
            }
        }

        #endregion

        #region Enum Definitions

        /// <summary>
        /// Enum member names O1 to O9 double as keys for GetRule and dictInternalToOptionNames.
        /// Renaming a member breaks both its display name and its visibility lookup.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO3 { O1, O2 }
        
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO7 { O4, O5, O6 }
        
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO10 { O8, O9 }
        #endregion


        /// <summary>
        /// Raised by each property setter with the internal name, such as O17, not the display
        /// name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Exports every option in dictDefaultValues as a display name mapped to a string, whether
        /// or not it differs from its D twin. Booleans become "True" or "False". Enums are
        /// converted through dictInternalToOptionNames, so EnumO3.O2 becomes
        /// "Orientation.Vertical".
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues
        {
            get
            {
                Dictionary<string, string> defaultValues = new Dictionary<string, string>();
                foreach (KeyValuePair<string, ValueChanged> pair in dictDefaultValues)
                {
                    ValueChanged valueChanged = pair.Value;
                    object value = valueChanged.GetValue();
                    // Only the three enum options take the else branch. The lookup would throw
                    // KeyNotFoundException for an enum member missing from
                    // dictInternalToOptionNames.
                    if (value is bool)
                    {
                        defaultValues.Add(pair.Key, valueChanged.GetValue().ToString());
                    }
                    else
                    {
                        defaultValues.Add(pair.Key, dictInternalToOptionNames[valueChanged.GetValue().ToString()]);
                    }
                }
                return defaultValues;
            }
        }

        /// <summary>
        /// Uses the same string format as DefaultOptionValues but is limited to entries whose
        /// IsChanged is true.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues
        {
            get
            {
                Dictionary<string, string> convertedValues = new Dictionary<string, string>();
                foreach (KeyValuePair<string, ValueChanged> pair in dictDefaultValues)
                {
                    ValueChanged valueChanged = pair.Value;
                    if (valueChanged.IsChanged())
                    {
                        object value = valueChanged.GetValue();
                        if (value is bool)
                        {
                            convertedValues.Add(pair.Key, valueChanged.GetValue().ToString());
                        }
                        else
                        {
                            convertedValues.Add(pair.Key, dictInternalToOptionNames[valueChanged.GetValue().ToString()]);
                        }
                    }
                }
                return convertedValues;
            }
            // An import replaces the whole state: every known option is either set from the input
            // or reset from its twin, so keys absent from the dictionary keep no earlier value.
            // Unknown keys are ignored, and a null dictionary leaves everything untouched.
            set
            {
                if (value != null)
                {
                    foreach (KeyValuePair<string, ValueChanged> pair in dictDefaultValues)
                    {
                        ValueChanged valueChanged = pair.Value;
                        bool valueSpecified = false;
                        string newValue;
                        if (value.TryGetValue(pair.Key, out newValue))
                        {
                            // Enum options must arrive as display names such as
                            // "LabelType.CustomPropertyLabel". They are translated to internal
                            // member names (here "O5") before SetValue, matching the Enum.Parse
                            // lambda registered for them. Boolean options pass through as given.
                            if (!valueChanged.IsBool)
                            {
                                // TryGetValue overwrites newValue with null on failure. An
                                // unrecognized display name therefore leaves nothing usable, and
                                // the option falls through to Reset below.
                                if (dictOptionToInternalNames.TryGetValue(newValue, out newValue))
                                {
                                    valueSpecified = true;
                                }
                            }
                            else
                            {
                                valueSpecified = true;
                            }
                        }
                        if (valueSpecified)
                        {
                            valueChanged.SetValue(newValue);
                        }
                        else
                        {
                            valueChanged.Reset();
                        }
                    }
                    // Reconciles enum choices after the bulk update, since an imported value may
                    // hide a choice that was also imported. The registered lambdas write fields
                    // rather than properties, so this path raises no PropertyChanged.
                    RefreshData();
                }
            }
        }


        /// <summary>
        /// The ICustomTypeDescriptor members pass true for noCustomTypeDesc. TypeDescriptor then
        /// reads the class's reflected metadata instead of calling back into this descriptor, which
        /// would recurse.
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
        /// Builds the grid's property list. It reconciles choices first, then keeps each browsable
        /// property whose rule passes, which for enum properties also means at least one member
        /// whose rule passes. Each kept property is renamed through dictInternalToOptionNames. With
        /// defaults (Basic mode, Label on) that leaves seven entries: Discrete, Orientation, Label,
        /// LabelType, QualityStatusIndicator, ConnectionPoints and SymbolMode.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection typeProperties = TypeDescriptor.GetProperties(this, true);
            if (typeProperties != null)
            {
                // Runs before filtering so an enum property is judged against choices that are
                // already valid for the current rules.
                RefreshData();
                foreach (PropertyDescriptor pd in typeProperties)
                {
                    BrowsableAttribute browsableOption = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                    // DefaultOptionValues and OverriddenValues are excluded here by their
                    // Browsable(false) attribute, which also keeps them out of the name lookup
                    // below.
                    if (browsableOption.Browsable && GetRule(pd.Name))
                    {
                        bool shouldAdd = true;
                        // An enum option with every member hidden is dropped; the search stops at
                        // the first visible member.
                        if (pd.PropertyType.IsEnum)
                        {
                            shouldAdd = false;
                            Array enumValues = Enum.GetValues(pd.PropertyType);
                            foreach (Enum choiceEnum in enumValues)
                            {
                                if (GetRule(choiceEnum.ToString()))
                                {
                                    shouldAdd = true;
                                    break;
                                }
                            }
                        }
                        if (shouldAdd)
                        {
                            // Every browsable property needs an entry in
                            // dictInternalToOptionNames, or this indexer throws
                            // KeyNotFoundException. The wrapper carries the display name, such as
                            // ValveTracker for O17.
                            pdc.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));
                        }
                    }
                }
            }
            return pdc;
        }

        /// <summary>
        /// Produces the same listing with no visibility filtering: all sixteen browsable options,
        /// renamed to display names, after the same RefreshData call.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties()
        {
            PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection typeProperties = TypeDescriptor.GetProperties(this, true);
            if (typeProperties != null)
            {
                RefreshData();
                foreach (PropertyDescriptor pd in typeProperties)
                {
                    BrowsableAttribute browsableOption = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                    if (browsableOption.Browsable)
                    {
                        pdc.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));
                    }
                }
            }
            return pdc;
        }

        /// <summary>
        /// The parameterless form still applies the visibility rules through the filtered overload.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            return this.GetProperties(null);
        }

        /// <summary>
        /// Every descriptor returned here describes this instance, so the owner of each property is
        /// the object itself.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }


        /// <summary>
        /// Looks up a combined flag by id. An id with no entry, or an entry holding null, reads as
        /// true rather than failing. Example: with defaults, GetCustomRuleValue(5) runs C5 and
        /// returns true because Orientation is O1.
        /// </summary>
        public bool GetCustomRuleValue(int id)
        {
            Func<bool> customRule;
            if (!dictCustomRules.TryGetValue(id, out customRule))
            {
                //unknown rule id - just return true
                return true;
            }
            if (customRule != null)
                return customRule();
            return true;
        }

        /// <summary>
        /// Shared by the grid listing, the enum reconciliation and every custom rule. A name
        /// without a rule, such as an enum member name or O11, counts as visible, as does a null
        /// entry.
        /// </summary>
        internal bool GetRule(string optionName)
        {
            Func<bool> rule;

            if (!dictRules.TryGetValue(optionName, out rule))
            {
                //presumably a static property, return true;
                return true;
            }
            if (rule != null)
                return rule();
            return true;
        }

        /// <summary>
        /// Returns the choice unchanged if its rule passes. Otherwise it searches the enum's
        /// declared values after the current one, then wraps to the start, and returns the first
        /// visible member. Example: EnumO7 at O5 with O5 hidden tries O6, then O4.
        /// </summary>
        private Enum CheckRuleOrFindNextChoice(Enum choice)
        {
            if (GetRule(choice.ToString()))
            {
                return choice;
            }
            // This is set before the search, so choiceChanged is true even when the search ends up
            // returning the original choice.
            choiceChanged = true;
            Array values = Enum.GetValues(choice.GetType());
            int len = values.Length;
            int val = Convert.ToInt32(choice);
            int i = 0;
            // Finds the position of the current value in declared order by comparing integer
            // values. For these enums the value equals the index, but the comparison stays correct
            // if explicit values are assigned.
            for (i = 0; i < len; i++)
            {
                if (Convert.ToInt32(values.GetValue(i)) == val)
                {
                    break;
                }
            }
            // Forward search from the member after the current one.
            for (int j = i + 1; j < len; j++)
            {
                Enum next = (Enum)values.GetValue(j);
                if (GetRule(next.ToString()))
                    return next;
            }
            // Wrap-around search over the members before it; the current member itself is not
            // retested.
            for (int j = 0; j < i; j++)
            {
                Enum next = (Enum)values.GetValue(j);
                if (GetRule(next.ToString()))
                    return next;
            }
            // When no member is visible, the current choice is kept rather than picking a hidden
            // one.
            return choice;
        }
    }
}
