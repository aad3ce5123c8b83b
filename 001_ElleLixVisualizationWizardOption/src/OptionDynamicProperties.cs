/*
 * Holds one set of wizard option values and exposes them to a property grid through
 * ICustomTypeDescriptor, hiding any option whose visibility rule fails. Each option is a private
 * field with a matching _…D default, and dictDefaultValues binds its external name to delegates
 * that test, read, parse and reset that field. DefaultOptionValues and OverriddenValues use the
 * two name maps to translate between those fields and name-to-text dictionaries. dictRules holds
 * per-option predicates keyed by internal name, and dictCustomRules holds numbered predicates read
 * through GetCustomRuleValue. RefreshData runs at construction, after OverriddenValues is assigned
 * and before each property query, and moves any enum choice whose rule fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ElleLix.Visualization.WizardOptions
{
    /// <summary>
    /// Each option property is named by its internal key (O3, O6, …), which is also its key in
    /// dictRules and dictInternalToOptionNames. GetProperties uses that name to find both the rule
    /// and the display name. A new browsable property with no entry in dictInternalToOptionNames
    /// makes GetProperties and GetAllProperties throw KeyNotFoundException.
    /// </summary>
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
    {

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO3
        {
            /// <summary>
            /// Shown as Orientation.Right through dictInternalToOptionNames, and held as the
            /// default in _O3D; O2 is Orientation.Left.
            /// </summary>
            O1,
            O2
        }

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO6
        {
            O4,
            O5
        }

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO10
        {
            O7,
            O8,
            O9
        }

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO13
        {
            O11,
            O12
        }

        /// <summary>
        /// Member order matters: when a choice's rule fails, CheckRuleOrFindNextChoice tries later
        /// members first and then wraps to earlier ones. Here O14, O15 and O16 map to StaticText,
        /// CustomPropertyLabel and ObjectTagname.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO17
        {
            O14,
            O15,
            O16
        }

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO20
        {
            O18,
            O19
        }

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Indicates the Left/Right orientation of a pump symbol. The pump graphic element faces left or right based on the Orientation choice.")]
        [Bindable(true)]
        [Browsable(true)]
        public EnumO3 O3
        {
            get { return _O3; }
            // Raises PropertyChanged with an empty property name, so handlers cannot tell which
            // option changed. The setter does not re-run the rules; that happens on the next property query
            // or restore.
            set { _O3 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        private EnumO3 _O3;


        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Indicates if a motor runs at fixed or variable speeds. To use a variable speed motor, set MotorType to Variable, set the ControllerOP Wizard Option to True, and set the related speed controller Wizard Options. The symbol shows a variable speed controller. ")]
        public EnumO6 O6
        {
            get { return _O6; }
            set { _O6 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        private EnumO6 _O6;


        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Specifies the number of equipment operating states that can be shown by an Equipment Status indicator. Basic=2 states, Advanced=4 states, All=6 states.")]
        [Bindable(true)]
        [Browsable(true)]
        public EnumO10 O10
        {
            get { return _O10; }
            set { _O10 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        private EnumO10 _O10;


        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Indicates the number of pump stages shown in the symbol during run time.")]
        [Bindable(true)]
        [Browsable(true)]
        public EnumO13 O13
        {
            get { return _O13; }
            set { _O13 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        private EnumO13 _O13;


        /// <summary>
        /// O17_rule reads this field, so LabelType is listed by GetProperties only while this is
        /// true.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Makes the descriptive Label available. At run time, the label is shown or hidden using the LabelVisible custom property.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O21
        {
            get { return _O21; }
            set { _O21 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        /// <summary>
        /// Starts true to match _O21D, so a new instance does not report Label as overridden.
        /// </summary>
        private bool _O21 = true;


        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("These options determine how the symbol's label is specified.  StaticText, which is a static string set via the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname.")]
        [Bindable(true)]
        [Browsable(true)]
        public EnumO17 O17
        {
            get { return _O17; }
            set { _O17 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        private EnumO17 _O17;


        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of a meter that shows the amperage used by the motor. When True, set the AmpsPV, AmpsPVMax, and AmpsPVMin custom properties to references.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O22
        {
            get { return _O22; }
            set { _O22 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        private bool _O22;


        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the data quality status indicator.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O23
        {
            get { return _O23; }
            set { _O23 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        private bool _O23 = true;


        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Shows or hides connection points in ElleLix Graphic Editor during design time.  In case of undesired connectors that appear on top of an embedded symbol, use the Order option from the Arrange menu and select BringToFront of the symbol or SendToBack of the specific connector.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O24
        {
            get { return _O24; }
            set { _O24 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        private bool _O24 = true;


        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Basic shows only those Wizard Options that define the default symbol configuration. Advanced shows a set of additional Wizard Options. ")]
        [Bindable(true)]
        [Browsable(true)]
        public EnumO20 O20
        {
            get { return _O20; }
            set { _O20 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        private EnumO20 _O20;


        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the Equipment Mode indicator icon, which indicates the control mode of equipment. When True, set the EquipxMode* custom properties to reference values.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O25
        {
            get { return _O25; }
            set { _O25 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        private bool _O25;


        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of a variable speed controller output meter represented by a horizontal bar with percentage fill animation.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O26
        {
            get { return _O26; }
            set { _O26 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        private bool _O26;


        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the speed controller mode indicator, which appears to the right of the variable speed controller output meter.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O27
        {
            get { return _O27; }
            set { _O27 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        private bool _O27;


        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of a small triangular icon beneath the variable speed controller output meter that represents the current commanded value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O28
        {
            get { return _O28; }
            set { _O28 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        private bool _O28;


        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of a numeric percentage beneath the variable speed controller output meter.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O29
        {
            get { return _O29; }
            set { _O29 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        private bool _O29;


        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Defines whether an Alarm Border is shown during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and AlarmIndicatorVisible.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O30
        {
            get { return _O30; }
            set { _O30 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        private bool _O30;


        /// <summary>
        /// The dictDefaultValues delegates use these defaults both to detect an override and to
        /// reset an option. Changing one changes what OverriddenValues emits and what a missing key
        /// restores. Each enum default is its type's first member, which is the value the
        /// uninitialised backing fields start with, so a fresh instance has no overrides.
        /// </summary>
        EnumO3 _O3D = EnumO3.O1;
        EnumO6 _O6D = EnumO6.O4;
        EnumO10 _O10D = EnumO10.O7;
        EnumO13 _O13D = EnumO13.O11;
        bool _O21D = true;
        EnumO17 _O17D = EnumO17.O14;
        bool _O22D = false;
        bool _O23D = true;
        bool _O24D = true;
        EnumO20 _O20D = EnumO20.O18;
        bool _O25D = false;
        bool _O26D = false;
        bool _O27D = false;
        bool _O28D = false;
        bool _O29D = false;
        bool _O30D = false;

        /// <summary>
        /// The dictionaries must exist before RefreshData runs, because RefreshData reaches GetRule
        /// and so dictRules. choiceGroupCount and the _…D fields come from field initialisers,
        /// which run before this body even though they are declared further down. A duplicate key
        /// in any of these initialisers throws ArgumentException here.
        /// </summary>
        public OptionDynamicProperties()
        {
            // Keys are the external option names, the same strings that appear as values in
            // dictInternalToOptionNames. Each entry gets, in order, a change test against the _…D
            // default, a getter returning the boxed field, a parser from text and a reset. Only
            // the bool options pass true as a fifth argument. Enum parsers expect internal member
            // names such as "O2", not "Orientation.Left", and Enum.Parse throws ArgumentException
            // on an unknown name. Boolean.Parse accepts "true" or "false" in any case and throws
            // FormatException on other text.
            dictDefaultValues = new Dictionary<string, ValueChanged>() {
                {"Orientation",
                                new ValueChanged(
                                    () => { return _O3 != _O3D; },
                                    () => { return _O3; },
                                    (string x) => { _O3 = (EnumO3)Enum.Parse(typeof(EnumO3), x); },
                                    () => { _O3 = _O3D; }
                                )
                },
                {"MotorType",
                    new ValueChanged(
                        () => { return _O6 != _O6D; },
                        () => { return _O6; },
                        (string x) => { _O6  = (EnumO6) Enum.Parse(typeof(EnumO6), x);},
                        () => { _O6 = _O6D; }
                    )
                },
                {"EquipmentStatusLevel",
                    new ValueChanged(
                        () => { return _O10 != _O10D; },
                        () => { return _O10; },
                        (string x) => { _O10  = (EnumO10) Enum.Parse(typeof(EnumO10), x);},
                        () => { _O10 = _O10D; }
                    )
                },
                {"NumberOfStages",
                    new ValueChanged(
                        () => { return _O13 != _O13D; },
                        () => { return _O13; },
                        (string x) => { _O13 = (EnumO13) Enum.Parse(typeof(EnumO13), x);},
                        () => { _O13 = _O13D; }
                    )
                },
                {"Label",
                    new ValueChanged(
                        () => { return _O21 != _O21D; },
                        () => { return _O21; },
                        (string x) => { _O21 = Boolean.Parse(x);},
                        () => { _O21 = _O21D; }, true
                    )
                },
                {"LabelType",
                    new ValueChanged(
                        () => { return _O17 != _O17D; },
                        () => { return _O17; },
                        (string x) => { _O17 = (EnumO17) Enum.Parse(typeof(EnumO17), x);},
                        () => { _O17 = _O17D; }
                    )
                },
                {"AmpsPV",
                    new ValueChanged(
                        () => { return _O22 != _O22D; },
                        () => { return _O22; },
                        (string x) => { _O22 = Boolean.Parse(x);},
                        () => { _O22 = _O22D; }, true
                    )
                },
                {"QualityStatusIndicator",
                    new ValueChanged(
                        () => { return _O23 != _O23D; },
                        () => { return _O23; },
                        (string x) => { _O23 = Boolean.Parse(x);},
                        () => { _O23 = _O23D; }, true
                    )
                },
                {"ConnectionPoints",
                    new ValueChanged(
                        () => { return _O24 != _O24D; },
                        () => { return _O24; },
                        (string x) => { _O24 = Boolean.Parse(x);},
                        () => { _O24 = _O24D; }, true
                    )
                },
                {"SymbolMode",
                    new ValueChanged(
                        () => { return _O20 != _O20D; },
                        () => { return _O20; },
                        (string x) => { _O20  = (EnumO20) Enum.Parse(typeof(EnumO20), x);},
                        () => { _O20 = _O20D; }
                    )
                },
                {"ControlModeIndicator",
                    new ValueChanged(
                        () => { return _O25 != _O25D; },
                        () => { return _O25; },
                        (string x) => { _O25 = Boolean.Parse(x);},
                        () => { _O25 = _O25D; }, true
                    )
                },
                {"ControllerOP",
                    new ValueChanged(
                        () => { return _O26 != _O26D; },
                        () => { return _O26; },
                        (string x) => { _O26 = Boolean.Parse(x);},
                        () => { _O26 = _O26D; }, true
                    )
                },
                {"ControllerOPMode",
                    new ValueChanged(
                        () => { return _O27 != _O27D; },
                        () => { return _O27; },
                        (string x) => { _O27 = Boolean.Parse(x);},
                        () => { _O27 = _O27D; }, true
                    )
                },
                {"ControllerOPCmdValue",
                    new ValueChanged(
                        () => { return _O28 != _O28D; },
                        () => { return _O28; },
                        (string x) => { _O28 = Boolean.Parse(x);},
                        () => { _O28 = _O28D; }, true
                    )
                },
                {"ControllerOPNumericalDisplay",
                    new ValueChanged(
                        () => { return _O29 != _O29D; },
                        () => { return _O29; },
                        (string x) => { _O29 = Boolean.Parse(x);},
                        () => { _O29 = _O29D; }, true
                    )
                },
                {"AlarmBorder",
                    new ValueChanged(
                        () => { return _O30 != _O30D; },
                        () => { return _O30; },
                        (string x) => { _O30 = Boolean.Parse(x);},
                        () => { _O30 = _O30D; }, true
                    )
                },
            };
            // Only these seven options have rules, so GetRule allows any other name, including
            // every enum member name. With defaults, _O20 is O18 (SymbolMode.Basic), so O25_rule,
            // O26_rule and O30_rule fail and ControlModeIndicator, ControllerOP and AlarmBorder
            // are hidden. O27 to O29 also need MotorType Variable (O5) and ControllerOP on.
            // LabelType (O17) shows only while Label is true.
            dictRules = new Dictionary<string, Func<bool>>() {{ "O17", O17_rule},{ "O25", O25_rule},{ "O26", O26_rule},{ "O27", O27_rule},{ "O28", O28_rule},{ "O29", O29_rule},{ "O30", O30_rule},};
            // Maps each property name and each enum member name to its external text. Enum members
            // become "Option.Choice" strings; for example O12 becomes "NumberOfStages.Three".
            // Display names and the enum text in both value dictionaries come from here.
            dictInternalToOptionNames = new Dictionary<string, string>() {{ "O1", "Orientation.Right"},{ "O2", "Orientation.Left"},{ "O3", "Orientation"},{ "O4", "MotorType.Fixed"},{ "O5", "MotorType.Variable"},{ "O6", "MotorType"},{ "O7", "EquipmentStatusLevel.Basic"},{ "O8", "EquipmentStatusLevel.Advanced"},{ "O9", "EquipmentStatusLevel.All"},{ "O10", "EquipmentStatusLevel"},{ "O11", "NumberOfStages.Two"},{ "O12", "NumberOfStages.Three"},{ "O13", "NumberOfStages"},{ "O14", "LabelType.StaticText"},{ "O15", "LabelType.CustomPropertyLabel"},{ "O16", "LabelType.ObjectTagname"},{ "O17", "LabelType"},{ "O18", "SymbolMode.Basic"},{ "O19", "SymbolMode.Advanced"},{ "O20", "SymbolMode"},{ "O21", "Label"},{ "O22", "AmpsPV"},{ "O23", "QualityStatusIndicator"},{ "O24", "ConnectionPoints"},{ "O25", "ControlModeIndicator"},{ "O26", "ControllerOP"},{ "O27", "ControllerOPMode"},{ "O28", "ControllerOPCmdValue"},{ "O29", "ControllerOPNumericalDisplay"},{ "O30", "AlarmBorder"},};
            // The inverse of the map above. Only the OverriddenValues setter uses it, to turn
            // "Option.Choice" text back into a member name for Enum.Parse. Lookups are
            // case-sensitive, so "orientation.left" is not found and that option is reset instead.
            dictOptionToInternalNames = new Dictionary<string, string>() {{ "Orientation.Right", "O1"},{ "Orientation.Left", "O2"},{ "Orientation", "O3"},{ "MotorType.Fixed", "O4"},{ "MotorType.Variable", "O5"},{ "MotorType", "O6"},{ "EquipmentStatusLevel.Basic", "O7"},{ "EquipmentStatusLevel.Advanced", "O8"},{ "EquipmentStatusLevel.All", "O9"},{ "EquipmentStatusLevel", "O10"},{ "NumberOfStages.Two", "O11"},{ "NumberOfStages.Three", "O12"},{ "NumberOfStages", "O13"},{ "LabelType.StaticText", "O14"},{ "LabelType.CustomPropertyLabel", "O15"},{ "LabelType.ObjectTagname", "O16"},{ "LabelType", "O17"},{ "SymbolMode.Basic", "O18"},{ "SymbolMode.Advanced", "O19"},{ "SymbolMode", "O20"},{ "Label", "O21"},{ "AmpsPV", "O22"},{ "QualityStatusIndicator", "O23"},{ "ConnectionPoints", "O24"},{ "ControlModeIndicator", "O25"},{ "ControllerOP", "O26"},{ "ControllerOPMode", "O27"},{ "ControllerOPCmdValue", "O28"},{ "ControllerOPNumericalDisplay", "O29"},{ "AlarmBorder", "O30"},};
            // Ids run 0 to 31; GetCustomRuleValue returns true for any id not in this table.
            dictCustomRules = new Dictionary<int, Func<bool>>() {{ 0, C0},{ 1, C1},{ 2, C2},{ 3, C3},{ 4, C4},{ 5, C5},{ 6, C6},{ 7, C7},{ 8, C8},{ 9, C9},{ 10, C10},{ 11, C11},{ 12, C12},{ 13, C13},{ 14, C14},{ 15, C15},{ 16, C16},{ 17, C17},{ 18, C18},{ 19, C19},{ 20, C20},{ 21, C21},{ 22, C22},{ 23, C23},{ 24, C24},{ 25, C25},{ 26, C26},{ 27, C27},{ 28, C28},{ 29, C29},{ 30, C30},{ 31, C31},};
            RefreshData();
        }

        /// <summary>
        /// Rules read the raw fields, not other rules. O27_rule to O29_rule check _O26 rather than
        /// O26_rule, but they repeat O26_rule's conditions, so ControllerOP is also effectively
        /// visible whenever they pass.
        /// </summary>
        bool O17_rule() { return _O21 == true; }
        bool O25_rule() { return _O20 == EnumO20.O19; }
        bool O26_rule() { return _O20 == EnumO20.O19 && _O6 == EnumO6.O5; }
        bool O27_rule() { return _O20 == EnumO20.O19 && _O6 == EnumO6.O5 && _O26 == true; }
        bool O28_rule() { return _O20 == EnumO20.O19 && _O6 == EnumO6.O5 && _O26 == true; }
        bool O29_rule() { return _O20 == EnumO20.O19 && _O6 == EnumO6.O5 && _O26 == true; }
        bool O30_rule() { return _O20 == EnumO20.O19; }

        /// <summary>
        /// In the custom rules an option counts as on only when its field holds the value and its
        /// rule allows it. It counts as off when the field is false or its rule fails, so a hidden
        /// option is treated as off even if its stored value is true. With defaults, LabelType is
        /// O14 and Label is true, so C0 holds and C1 and C2 do not.
        /// </summary>
        bool C0() { return _O17 == EnumO17.O14 && GetRule("O17") && GetRule("O14"); }
        bool C1() { return _O17 == EnumO17.O16 && GetRule("O17") && GetRule("O16"); }
        bool C2() { return _O17 == EnumO17.O15 && GetRule("O17") && GetRule("O15"); }
        /// <summary>
        /// C3 and C4 split on NumberOfStages while ControlModeIndicator is effectively on. Under
        /// defaults both are false, because O25_rule needs SymbolMode Advanced.
        /// </summary>
        bool C3() { return _O25 == true && GetRule("O25") && _O13 == EnumO13.O11 && GetRule("O13") && GetRule("O11"); }
        bool C4() { return _O25 == true && GetRule("O25") && _O13 == EnumO13.O12 && GetRule("O13") && GetRule("O12"); }
        /// <summary>
        /// C5 to C10 cover the six EquipmentStatusLevel × NumberOfStages pairs. With the current
        /// table, exactly one of them holds at a time; the defaults O7 and O11 select C5.
        /// </summary>
        bool C5() { return _O10 == EnumO10.O7 && GetRule("O10") && GetRule("O7") && _O13 == EnumO13.O11 && GetRule("O13") && GetRule("O11"); }
        bool C6() { return _O10 == EnumO10.O7 && GetRule("O10") && GetRule("O7") && _O13 == EnumO13.O12 && GetRule("O13") && GetRule("O12"); }
        bool C7() { return _O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8") && _O13 == EnumO13.O11 && GetRule("O13") && GetRule("O11"); }
        bool C8() { return _O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8") && _O13 == EnumO13.O12 && GetRule("O13") && GetRule("O12"); }
        bool C9() { return _O10 == EnumO10.O9 && GetRule("O10") && GetRule("O9") && _O13 == EnumO13.O11 && GetRule("O13") && GetRule("O11"); }
        bool C10() { return _O10 == EnumO10.O9 && GetRule("O10") && GetRule("O9") && _O13 == EnumO13.O12 && GetRule("O13") && GetRule("O12"); }
        /// <summary>
        /// Neither QualityStatusIndicator (O23) nor AmpsPV (O22) has a rule, so C11 and C12 simply
        /// follow the fields. By default C11 is true and C12 is false.
        /// </summary>
        bool C11() { return _O23 == true && GetRule("O23"); }
        bool C12() { return _O22 == true && GetRule("O22"); }
        /// <summary>
        /// C13 to C16 are the four on/off combinations of ControllerOPCmdValue (O28) and
        /// ControllerOPNumericalDisplay (O29) while ControlModeIndicator and ControllerOP are both
        /// effectively on. C17 to C20 repeat them with ControlModeIndicator effectively off. At
        /// most one of the eight holds. Example: SymbolMode Advanced, MotorType Variable,
        /// ControllerOP on, ControlModeIndicator off, O28 on and O29 off give C18.
        /// </summary>
        bool C13() { return _O25 == true && GetRule("O25") && _O26 == true && GetRule("O26") && _O28 == true && GetRule("O28") && _O29 == true && GetRule("O29"); }
        bool C14() { return _O25 == true && GetRule("O25") && _O26 == true && GetRule("O26") && _O28 == true && GetRule("O28") && (_O29 == false || GetRule("O29") != true); }
        bool C15() { return _O25 == true && GetRule("O25") && _O26 == true && GetRule("O26") && (_O28 == false || GetRule("O28") != true) && _O29 == true && GetRule("O29"); }
        bool C16() { return _O25 == true && GetRule("O25") && _O26 == true && GetRule("O26") && (_O28 == false || GetRule("O28") != true) && (_O29 == false || GetRule("O29") != true); }
        bool C17() { return (_O25 == false || GetRule("O25") != true) && _O26 == true && GetRule("O26") && _O28 == true && GetRule("O28") && _O29 == true && GetRule("O29"); }
        bool C18() { return (_O25 == false || GetRule("O25") != true) && _O26 == true && GetRule("O26") && _O28 == true && GetRule("O28") && (_O29 == false || GetRule("O29") != true); }
        bool C19() { return (_O25 == false || GetRule("O25") != true) && _O26 == true && GetRule("O26") && (_O28 == false || GetRule("O28") != true) && _O29 == true && GetRule("O29"); }
        bool C20() { return (_O25 == false || GetRule("O25") != true) && _O26 == true && GetRule("O26") && (_O28 == false || GetRule("O28") != true) && (_O29 == false || GetRule("O29") != true); }
        /// <summary>
        /// C21 and C22 split an effectively-on ControllerOPMode on whether ControlModeIndicator is
        /// effectively on.
        /// </summary>
        bool C21() { return (_O25 == false || GetRule("O25") != true) && _O27 == true && GetRule("O27"); }
        bool C22() { return _O25 == true && GetRule("O25") && _O27 == true && GetRule("O27"); }
        /// <summary>
        /// C23, C24 and C29 need AlarmBorder effectively on, which requires SymbolMode Advanced.
        /// C29 covers ControllerOP effectively off; C23 and C24 cover it on, split by
        /// ControlModeIndicator.
        /// </summary>
        bool C23() { return _O30 == true && GetRule("O30") && _O25 == true && GetRule("O25") && _O26 == true && GetRule("O26"); }
        bool C24() { return _O30 == true && GetRule("O30") && (_O25 == false || GetRule("O25") != true) && _O26 == true && GetRule("O26"); }
        /// <summary>
        /// C25 to C28 cover the four Orientation × MotorType pairs, and exactly one holds. The
        /// defaults O1 (Right) and O4 (Fixed) select C28.
        /// </summary>
        bool C25() { return _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2") && _O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5"); }
        bool C26() { return _O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1") && _O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5"); }
        bool C27() { return _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2") && _O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4"); }
        bool C28() { return _O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1") && _O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4"); }
        bool C29() { return _O30 == true && GetRule("O30") && (_O26 == false || GetRule("O26") != true); }
        /// <summary>
        /// C30 and C31 apply only while ConnectionPoints is on (default true) and split on
        /// Orientation; the defaults give C31.
        /// </summary>
        bool C30() { return _O24 == true && GetRule("O24") && _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2"); }
        bool C31() { return _O24 == true && GetRule("O24") && _O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1"); }

        /// <summary>
        /// Each pass runs every enum choice through CheckRuleOrFindNextChoice in a fixed order.
        /// Moving one choice can change the rules another group depends on, so passes repeat until
        /// one changes nothing, up to choiceGroupCount passes. If the last pass still changes
        /// something, its result stands. Fields are written directly, so no PropertyChanged is
        /// raised.
        /// </summary>
        void RefreshData()
        {
            for (int i = 0; i < choiceGroupCount; ++i)
            {
                // Cleared for each pass. CheckRuleOrFindNextChoice sets it whenever a rule fails,
                // even if no member is allowed and the value stays the same, so such a group keeps
                // the loop running until the pass limit.
                choiceChanged = false;
                _O3 = (EnumO3)CheckRuleOrFindNextChoice(_O3);
                _O6 = (EnumO6)CheckRuleOrFindNextChoice(_O6);
                _O10 = (EnumO10)CheckRuleOrFindNextChoice(_O10);
                _O13 = (EnumO13)CheckRuleOrFindNextChoice(_O13);
                _O17 = (EnumO17)CheckRuleOrFindNextChoice(_O17);
                _O20 = (EnumO20)CheckRuleOrFindNextChoice(_O20);

                if (!choiceChanged)
                    return;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Returns the current value of every option, not the _…D defaults, and includes options
        /// hidden by their rules. Bools give "True" or "False". Enums give the external text; for
        /// example _O13 = O12 becomes "O12" and then "NumberOfStages.Three".
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues
        {
            get
            {
                var values = new Dictionary<string, string>();
                foreach (var pair in dictDefaultValues)
                {
                    var action = pair.Value;
                    var value = action.GetValue();
                    // Bool options come back as boxed bool. Enum values go through
                    // dictInternalToOptionNames, which throws KeyNotFoundException for a member
                    // with no entry.
                    if (value is bool)
                        values.Add(pair.Key, action.GetValue().ToString());
                    else
                        values.Add(pair.Key, dictInternalToOptionNames[action.GetValue().ToString()]);
                }
                return values;
            }
        }


        /// <summary>
        /// Emits only options whose IsChanged() reports a difference from the _…D default, in the
        /// same text format the setter accepts, so reading and then assigning round-trips. A fresh
        /// instance yields an empty dictionary.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues
        {
            get
            {
                var values = new Dictionary<string, string>();
                foreach (var pair in dictDefaultValues)
                {
                    var defaultValue = pair.Value;

                    if (!defaultValue.IsChanged())
                        continue;

                    var value = defaultValue.GetValue();
                    if (value is bool)
                        values.Add(pair.Key, defaultValue.GetValue().ToString());
                    else
                        values.Add(pair.Key, dictInternalToOptionNames[defaultValue.GetValue().ToString()]);

                }
                return values;
            }

            set
            {
                // Assigning null changes nothing: nothing is reset and RefreshData is not called.
                if (value != null)
                {
                    // Iterates over the known options, not the input. Input keys that are not
                    // option names are ignored. Every option missing from the input is reset to
                    // its default, so an assignment replaces the whole state rather than merging
                    // into it.
                    foreach (var defaultValue in dictDefaultValues)
                    {
                        var action = defaultValue.Value;
                        var isSet = false;
                        string opt;
                        // opt is reused as the out argument of the second lookup. On success it
                        // holds the member name, so "Orientation.Left" becomes "O2". On failure it
                        // becomes null, but isSet stays false, so that null is never passed on.
                        if (value.TryGetValue(defaultValue.Key, out opt))
                        {
                            if (!action.IsBool)
                            {
                                if (dictOptionToInternalNames.TryGetValue(opt, out opt))
                                {
                                    isSet = true;
                                }
                            }
                            else
                            {
                                // Bool text is passed unmapped to the registered parser, which
                                // uses Boolean.Parse.
                                isSet = true;
                            }
                        }

                        if (isSet)
                            action.SetValue(opt);
                        else
                            action.Reset();
                    }
                    // Runs once, after all values are written, so the rules see the complete new
                    // state.
                    RefreshData();
                }
            }
        }

        internal Dictionary<string, string> dictOptionToInternalNames;
        internal Dictionary<string, string> dictInternalToOptionNames;
        internal Dictionary<int, Func<bool>> dictCustomRules;

        Dictionary<string, ValueChanged> dictDefaultValues;
        Dictionary<string, Func<bool>> dictRules;

        #region ICustomTypeDescriptor Members

        /// <summary>
        /// Apart from the property methods, the ICustomTypeDescriptor members defer to
        /// TypeDescriptor with noCustomTypeDesc true. That reads the type's own metadata and does
        /// not call back into this descriptor.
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
        /// Calls RefreshData first, so the listing reflects choices made through the setters since
        /// the last query. A property is kept when it is browsable and its own rule passes. An enum
        /// property also needs at least one member that passes GetRule. Each kept property is
        /// wrapped with its external name; for example O6 is shown as "MotorType".
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection retval = new PropertyDescriptorCollection(null);
            // Passing true bypasses this class's own GetProperties; without it the call would
            // recurse.
            PropertyDescriptorCollection sourceProperties = TypeDescriptor.GetProperties(this, true);
            if (sourceProperties != null)
            {
                RefreshData();

                foreach (PropertyDescriptor descriptor in sourceProperties)
                {
                    // The AttributeCollection indexer returns BrowsableAttribute's default, which
                    // is browsable, when a property has no explicit attribute, so this cast does
                    // not give null.
                    var browsable = (BrowsableAttribute)descriptor.Attributes[typeof(BrowsableAttribute)];
                    if (browsable.Browsable && GetRule(descriptor.Name))
                    {
                        var addProp = true;
                        // With the current rule table every member name passes, so this check
                        // removes an enum property only once rules keyed by member names exist.
                        if (descriptor.PropertyType.IsEnum)
                        {
                            addProp = false;
                            foreach (Enum value in Enum.GetValues(descriptor.PropertyType))
                                if (GetRule(value.ToString()))
                                {
                                    addProp = true;
                                    break;
                                }
                        }

                        if (addProp)
                            retval.Add(new DisplayNamePropertyDescriptor(descriptor, dictInternalToOptionNames[descriptor.Name]));
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// Lists every browsable option wrapped with its external name and ignores the rules, so
        /// hidden options are included. It still calls RefreshData, which can move enum choices as
        /// a side effect.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties()
        {
            PropertyDescriptorCollection retval = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection sourceProperties = TypeDescriptor.GetProperties(this, true);

            if (sourceProperties != null)
            {
                RefreshData();

                foreach (PropertyDescriptor descriptor in sourceProperties)
                {
                    var browsable = (BrowsableAttribute)descriptor.Attributes[typeof(BrowsableAttribute)];
                    if (browsable.Browsable)
                        retval.Add(new DisplayNamePropertyDescriptor(descriptor, dictInternalToOptionNames[descriptor.Name]));
                }
            }
            return retval;
        }

        /// <summary>
        /// The parameterless overload gets the same rule filtering as the attribute overload.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        /// <summary>
        /// Every descriptor refers to this instance, so property values are read from and written
        /// to it.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }


        #endregion

        /// <summary>
        /// Evaluates the numbered rule against the current fields each time it is called, with no
        /// caching. An unknown id returns true. With defaults, id 28 returns true, id 13 returns
        /// false and id 99 returns true.
        /// </summary>
        public bool GetCustomRuleValue(int id)
        {
            Func<bool> func = null;

            if (dictCustomRules.TryGetValue(id, out func))
            {
                if (func != null)
                {
                    return func();
                }
            }
            return true;
        }

        /// <summary>
        /// Property names and enum member names both pass through here. A name with no entry, or an
        /// entry mapped to null, counts as allowed.
        /// </summary>
        internal bool GetRule(string optionName)
        {
            Func<bool> func = null;

            if (dictRules.TryGetValue(optionName, out func))
            {
                if (func != null)
                {
                    return func();
                }
            }
            return true;
        }

        /// <summary>
        /// Keeps the choice if its rule passes. Otherwise it searches the members in declared
        /// order, starting just after the choice and wrapping to the start, and returns the first
        /// one whose rule passes. Example: in EnumO10 with O8 failing, it tries O9 and then O7.
        /// </summary>
        private Enum CheckRuleOrFindNextChoice(Enum choice)
        {
            if (GetRule(choice.ToString()))
                return choice;

            choiceChanged = true;

            var values = Enum.GetValues(choice.GetType());
            var valueCount = values.Length;
            int i;
            for (i = 0; i < valueCount; i++)
            {
                // Finds the choice's index by numeric value. If the value is not a defined member,
                // i ends at valueCount, the forward search is skipped and the wrapped search
                // covers all members.
                if (Convert.ToInt32(values.GetValue(i)) == Convert.ToInt32(choice))
                    break;
            }
            for (int j = i + 1; j < valueCount; j++)
            {
                var e = (Enum)values.GetValue(j);
                if (GetRule(e.ToString()))
                    return e;
            }
            for (int j = 0; j < i; j++)
            {
                var e = (Enum)values.GetValue(j);
                if (GetRule(e.ToString()))
                    return e;
            }
            // No member is allowed, so the failing choice is kept. GetProperties then hides that
            // enum property, because none of its members pass.
            return choice;
        }

        /// <summary>
        /// Shared by RefreshData and CheckRuleOrFindNextChoice; it is only meaningful while
        /// RefreshData is running.
        /// </summary>
        bool choiceChanged = false;
        /// <summary>
        /// Equals the number of enum groups RefreshData checks and bounds its passes; raise it when
        /// an enum option is added there.
        /// </summary>
        int choiceGroupCount = 6;

    }
}
