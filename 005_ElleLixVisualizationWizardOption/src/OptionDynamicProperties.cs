/*
 * Holds the wizard options for a meter symbol as typed properties. It shows only those whose
 * visibility rules pass, so a property grid or binding gets a filtered, renamed property list.
 * Five enum choice groups and many bool switches each have a private backing field and a matching
 * default field that is only read after initialization. The constructor wraps each pair in a
 * ValueChanged entry under its option name, which DefaultOptionValues and OverriddenValues use to
 * export and import values as strings. Rules in dictRules read the backing fields, and RefreshData
 * moves a choice group off a disallowed value before GetProperties or GetAllProperties builds
 * renamed descriptors. GetCustomRuleValue evaluates the numbered conditions C0 to C93 over the
 * same fields at call time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace ElleLix.Visualization.WizardOptions
{
    /// <summary>
    /// The choices can be displayed and getting resulting values via this dynamic property object Or getting resulting values with defined choice names via method calls.
    /// </summary>
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
    {
        #region Event

        /// <summary>
        /// Every setter raises this with an empty property name, so listeners must treat it as a
        /// change to any option.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Properties

        #region The choices group members

        // ChoiceGroup 0
        EnumO9 _O9;
        /// <summary>
        /// _O9D is only read, by the change-test and reset lambdas built in the constructor. It
        /// keeps the enum's zero member O1, so Type counts as overridden exactly when _O9 holds
        /// anything else.
        /// </summary>
        EnumO9 _O9D;
        /// <summary>
        /// The leading tab characters are part of the category text itself. Every browsable option
        /// uses the same string, so all of them fall into one category.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]   
        [Description("Type indicates the type of meter represented by the symbol. Each type of meter includes unique horizontal and vertical meter bar graphic elements.")]
        public EnumO9 O9 { 
            // The getter reads only the field, so a value set through OverriddenValues or a lambda
            // in dictDefaultValues shows up here without any event being raised.
            get { return _O9; }
            // Only the field is written here, and RefreshData is not called. A choice group whose
            // rule the new value breaks keeps its value until RefreshData next runs from
            // GetProperties, GetAllProperties or the OverriddenValues setter.
            set { _O9 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }

        // ChoiceGroup 1
        EnumO12 _O12;
        /// <summary>
        /// Defaults to the zero member O10, which dictInternalToOptionNames exposes as
        /// Orientation.Vertical.
        /// </summary>
        EnumO12 _O12D;
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Orientation indicates the horizontal or vertical orientation of the meter.")]
        public EnumO12 O12 {
            // Nearly every custom rule C0 to C93 tests this field against O10 or O11. Changing it
            // therefore decides which half of each orientation pair of rules can be true.
            get { return _O12; }
            // O12 has no entry in dictRules, so it is always visible and RefreshData can never
            // move it for rule reasons.
            set { _O12 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }

       /// <summary>
       /// The property comes before its backing field, which C# allows. Horizontal custom rules
       /// such as C32 to C35 test _O23 together with _O44 as an either-or pair.
       /// </summary>
       [Bindable(true)]
       [Browsable(true)]
       [Category("\t\t\t\t\t\t\tWizard Options")]   
       [Description("Shows small static triangle to indicate this is an differential meter")]
        public bool O23 { 
           // O23 has no rule in dictRules, so GetRule("O23") is always true, and custom rules see
           // exactly the stored value.
           get { return _O23; } 
           // As with the other setters, no rule is re-evaluated here, although C14, C15 and the
           // horizontal rules depend on this field.
           set { _O23 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } } 
        }
        /// <summary>
        /// Defaults to false. The DifferentialMeter entry compares it with _O23D to decide whether
        /// the value counts as overridden.
        /// </summary>
        bool _O23;
        bool _O23D;

       /// <summary>
       /// Label is always visible, but its value is the whole visibility rule for LabelType through
       /// O16_rule.
       /// </summary>
       [Bindable(true)]
       [Browsable(true)]
       [Category("\t\t\t\t\t\t\tWizard Options")]
       [Description("Label enables the display of a descriptive label that appears above the symbol during run time.")]
        public bool O24 {
            // Read by O16_rule and by C29 to C31, so the vertical label rules need this to be
            // true.
            get { return _O24; }
            set { _O24 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        /// <summary>
        /// Starts true. Because _O24D also starts true, Label is left out of OverriddenValues until
        /// it is switched off.
        /// </summary>
        bool _O24 = true;
        /// <summary>
        /// Kept equal to the initial value of _O24 so that a freshly built object reports no
        /// override for Label.
        /// </summary>
        bool _O24D = true;

        // ChoiceGroup 2
        EnumO16 _O16;
        /// <summary>
        /// Defaults to O13, mapped to LabelType.StaticText. CheckRuleOrFindNextChoice would walk
        /// O13, O14, O15 in that order when looking for an allowed value.
        /// </summary>
        EnumO16 _O16D;
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("LabelType determines how the symbol's label is specified.  StaticText, which is a static string set from the symbol's Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of the Label custom property. ObjectTagname, which can be a dynamic name associated with the object tagname of the symbol.")]
        public EnumO16 O16
        {
            // Read by the vertical rules C29 to C31 and by the horizontal rules C32 to C34 and C72
            // to C74, one rule per LabelType member.
            get { return _O16; }
            // When Label is false, LabelType is hidden but keeps its value, so GetRule("O16")
            // makes every custom rule that tests it false.
            set { _O16 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }

       /// <summary>
       /// PVNumericDisplay has no rule and is always visible. It gates EngUnits through O26_rule
       /// and EngUnitsType through O19_rule.
       /// </summary>
       [Bindable(true)]
       [Browsable(true)]
       [Category("\t\t\t\t\t\t\tWizard Options")]   
       [Description("PVNumericDisplay enables a numeric display of the current  process value next to the meter symbol.")]
        public bool O25 {
            get { return _O25; }
            set { _O25 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        /// <summary>
        /// Starts true with a default of true, so switching it off is what makes it appear in
        /// OverriddenValues.
        /// </summary>
        bool _O25 = true;
        bool _O25D = true;

       /// <summary>
       /// Visible only while _O25 is true. Example: with _O25 false, GetRule("O26") is false, so
       /// C27 and C36 are false even if _O26 is true.
       /// </summary>
       [Bindable(true)]
       [Browsable(true)]
       [Category("\t\t\t\t\t\t\tWizard Options")]   
       [Description("EngUnits enables the display of the engineering unit label of the numeric process value.")]
        public bool O26 {
            get { return _O26; }
            set { _O26=value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        /// <summary>
        /// Starts true like its default _O26D, so EngUnits is not reported as overridden on a new
        /// object.
        /// </summary>
        bool _O26 = true;
        bool _O26D = true;

        // ChoiceGroup 3
        EnumO19 _O19;
        /// <summary>
        /// Defaults to O17, mapped to EngUnitsType.StaticText. C36, C48 and C77 test O17, and C27,
        /// C49 and C76 test O18.
        /// </summary>
        EnumO19 _O19D;
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("EngUnitsType determines how the symbol's engineering unit label is specified. StaticText, which is a static string set from the symbol's Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of the EngUnits custom property.")]
        public EnumO19 O19 {
            // O19_rule reads _O25 and _O26 directly. EngUnitsType is therefore hidden as soon as
            // either switch is off, whatever the value here.
            get { return _O19; }
            set { _O19 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }

       /// <summary>
       /// QualityStatusIndicator has no rule, so it is always listed and C52 and C53 depend only on
       /// it and orientation.
       /// </summary>
       [Bindable(true)]
       [Browsable(true)]
       [Category("\t\t\t\t\t\t\tWizard Options")]   
       [Description("Enables the display of the data quality status indicator.")]
        public bool O27 {
            get { return _O27; }
            set { _O27 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        /// <summary>
        /// Starts true with a matching default, so it only appears in OverriddenValues when it is
        /// turned off.
        /// </summary>
        bool _O27 = true;
        bool _O27D = true;

        // ChoiceGroup 4
        EnumO22 _O22;
        /// <summary>
        /// Defaults to O20, mapped to SymbolMode.Basic. Every rule from O28_rule to O44_rule
        /// requires _O22 to be O21, so on a new object all of those options are hidden.
        /// </summary>
        EnumO22 _O22D;
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Basic shows only those Wizard Options that define the default symbol configuration. Advanced shows a set of additional Wizard Options. ")]
        public EnumO22 O22 {
            // Read by most rule methods. Switching it between O20 and O21 is the largest single
            // change to what GetProperties returns.
            get { return _O22; }
            set { _O22 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }

       /// <summary>
       /// Visible only in O21 mode. Its value is also part of the rules of the four limit switches
       /// O29 to O32.
       /// </summary>
       [Bindable(true)]
       [Browsable(true)]
       [Category("\t\t\t\t\t\t\tWizard Options")]   
       [Description("AlarmLimitIndicator enables the display of alarm limit markers on the meter. ")]
        public bool O28 {
            get { return _O28; }
            set { _O28 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        /// <summary>
        /// Defaults to false. The four limit indicators stay hidden until this is true and the mode
        /// is O21.
        /// </summary>
        bool _O28;
        bool _O28D;

       [Bindable(true)]
       [Browsable(true)]
       [Category("\t\t\t\t\t\t\tWizard Options")]   
       [Description("AlarmHiHiLimitIndicator enables the display of the HiHi alarm limit indicator line on a meter. When True, set the AlarmHiHiLimit custom property to a reference value.")]
        public bool O29 {
            // Used by C16, C17, C82 and C87, and as one of the four switches whose active state
            // makes C90 to C93 false.
            get { return _O29; }
            set { _O29 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        /// <summary>
        /// Defaults to false. It is visible only when _O28 is true and _O22 is O21, per O29_rule.
        /// </summary>
        bool _O29;
        bool _O29D;

       [Bindable(true)]
       [Browsable(true)]
       [Category("\t\t\t\t\t\t\tWizard Options")]   
       [Description("AlarmHiLimitIndicator enables the display of the Hi alarm limit indicator line on a meter. When True, set the AlarmHiLimit custom property to a reference value.")]
        public bool O30 {
            // Read by C18, C19, C83 and C86. The type check splits these between O1, O2 and O4 and
            // the other types.
            get { return _O30; }
            set { _O30 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        /// <summary>
        /// Same default and visibility rule as the other limit switches. Hidden values still count
        /// as off in every custom rule.
        /// </summary>
        bool _O30;
        bool _O30D;

       [Bindable(true)]
       [Browsable(true)]
       [Category("\t\t\t\t\t\t\tWizard Options")]   
       [Description("AlarmLoLimitIndicator enables the display of the Lo alarm limit indicator line on a meter. When True, set the AlarmLoLimit custom property to a reference value.")]
        public bool O31 {
            // Read by C20, C21, C84 and C88, each combining it with orientation and a type check.
            get { return _O31; }
            set { _O31 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        /// <summary>
        /// Defaults to false. O31_rule needs both _O28 and the O21 mode.
        /// </summary>
        bool _O31;
        bool _O31D;

       [Bindable(true)]
       [Browsable(true)]
       [Category("\t\t\t\t\t\t\tWizard Options")]   
       [Description("AlarmLoLoLimitIndicator enables the display of the LoLo alarm limit indicator line on a meter. When True, set the AlarmLoLoLimit custom property to a reference value.")]
        public bool O32 {
            // Read by C22, C23, C85 and C89, and by the four-way check in C90 to C93.
            get { return _O32; }
            set { _O32 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        /// <summary>
        /// Defaults to false, with the same two-part visibility rule as the other limit switches.
        /// </summary>
        bool _O32;
        bool _O32D;

       [Bindable(true)]
       [Browsable(true)]
       [Category("\t\t\t\t\t\t\tWizard Options")]   
       [Description("MeterConnector enables the display of the connector between two meter symbols to show related process values. When True, set the group of PVHistorical custom properties to current and historical process value references, which include the following: PVHistorical1Received, PVHistorical1X, PVHistorical1Y, PVHistorical2Received, PVHistorical2X, PVHistorical2Y, PVHistorical3Received, PVHistorical3X, PVHistorical3Y, PVX, and PVY.")]
        public bool O33 {
            // C44 and C45 test this for horizontal and vertical orientation respectively. Both
            // need O21 mode through O33_rule.
            get { return _O33; }
            set { _O33 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        /// <summary>
        /// Defaults to false. It is visible in O21 mode only.
        /// </summary>
        bool _O33;
        bool _O33D;

       [Bindable(true)]
       [Browsable(true)]
       [Category("\t\t\t\t\t\t\tWizard Options")]   
       [Description("OptimalRange enables the display of a shaded area on the meter that represents the optimal range in which a process value should operate. When True, set the PVRangeOptimalMax and PVRangeOptimalMin custom properties to values that indicate the maximum and minimum limits of the optimal range. ")]
        public bool O34 {
            // Read by C26 for vertical and C38 for horizontal orientation.
            get { return _O34; }
            set { _O34 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        /// <summary>
        /// Defaults to false. O34_rule makes it visible in O21 mode only.
        /// </summary>
        bool _O34;
        bool _O34D;

       [Bindable(true)]
       [Browsable(true)]
       [Category("\t\t\t\t\t\t\tWizard Options")]   
       [Description("Tracker enables the display of the Tracker indicator line on the meter. When True, set the Tracker custom property to a reference value. ")]
        public bool O35 {
            // Read by C25 for vertical and C37 for horizontal orientation.
            get { return _O35; }
            set { _O35 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        /// <summary>
        /// Defaults to false. It is visible in O21 mode only.
        /// </summary>
        bool _O35;
        bool _O35D;

       [Bindable(true)]
       [Browsable(true)]
       [Category("\t\t\t\t\t\t\tWizard Options")]   
       [Description("SetPoint enables the display of a set point line on the meter. When True, set the SP custom property to a reference value.")]
        public bool O36 {
            // Combined with _O38 in C40 to C43 and C46 and C47, giving four cases per orientation:
            // neither set, only O38, both, only O36.
            get { return _O36; }
            set { _O36 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        /// <summary>
        /// Defaults to false. O36_rule also hides it while _O9 is O7, and a hidden O36 counts as
        /// off in C40 to C47.
        /// </summary>
        bool _O36;
        bool _O36D;

       [Bindable(true)]
       [Browsable(true)]
       [Category("\t\t\t\t\t\t\tWizard Options")]   
       [Description("ROCIndicator enables the display of a rate of change arrow that points up or down to indicate if recent process values are increasing or decreasing. When True, set the ROCPercentMax custom property to an integer percent or a reference value.")]
        public bool O37 {
            // Read by C28 for vertical and C39 for horizontal orientation.
            get { return _O37; }
            set { _O37 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        /// <summary>
        /// Defaults to false. It is visible in O21 mode only.
        /// </summary>
        bool _O37;
        bool _O37D;

       [Bindable(true)]
       [Browsable(true)]
       [Category("\t\t\t\t\t\t\tWizard Options")]   
       [Description("FullRangeIndicator enables the display of a meter's entire operating range when the current process value is outside of normal operating limits. Upper and lower flags appear on the meter when in full range mode. When True, set the PVRangeOperatingMax and PVRangeOperatingMin custom properties to references that indicate the minimum and maximum limits of the normal operating range. ")]
        public bool O38 {
            // C81 is true whenever this is off or hidden. C90 and C91 need it off and C92 and C93
            // need it on.
            get { return _O38; }
            set { _O38 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        /// <summary>
        /// Defaults to false. C81 is therefore true on a new object.
        /// </summary>
        bool _O38;
        bool _O38D;

       [Bindable(true)]
       [Browsable(true)]
       [Category("\t\t\t\t\t\t\tWizard Options")]   
       [Description("ControllerOP enables the display of the control meter represented by a horizontal bar with fill animation that shows an output percentage value.")]
        public bool O39 {
            // Gates O40, O41 and O42 through their rules, and picks between C54 and C55 or C56,
            // and between C58 and C59 or C60 and C61.
            get { return _O39; }
            set { _O39 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        /// <summary>
        /// Defaults to false, so the three controller sub-options stay hidden even in O21 mode
        /// until it is turned on.
        /// </summary>
        bool _O39;
        bool _O39D;

       [Bindable(true)]
       [Browsable(true)]
       [Category("\t\t\t\t\t\t\tWizard Options")]   
       [Description("ControllerOPMode enables the display of the control meter mode indicator, which appears to the right of the control meter.")]
        public bool O40 {
            // Read by C70 and C71. It counts only while both _O39 and O21 mode make it visible.
            get { return _O40; }
            set { _O40 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        /// <summary>
        /// Defaults to false. It is visible when _O39 is true and the mode is O21.
        /// </summary>
        bool _O40;
        bool _O40D;

       [Bindable(true)]
       [Browsable(true)]
       [Category("\t\t\t\t\t\t\tWizard Options")]   
       [Description("ControllerOPCmdValue enables the display of a small triangular icon beneath the control meter that represents the current commanded controller output.")]
        public bool O41 {
            // Combined with _O42 in C62 to C69 to pick one of four cases per orientation.
            get { return _O41; }
            set { _O41 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        /// <summary>
        /// Defaults to false, with the same visibility rule as O40.
        /// </summary>
        bool _O41;
        bool _O41D;

       [Bindable(true)]
       [Browsable(true)]
       [Category("\t\t\t\t\t\t\tWizard Options")]   
       [Description("ControllerOPNumericalDisplay enables the display of a numeric controller output percentage beneath the control meter.")]
        public bool O42 {
            // Second switch in the four-way split of C62 to C69. A hidden value counts as off.
            get { return _O42; }
            set { _O42 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        /// <summary>
        /// Defaults to false, with the same visibility rule as O40 and O41.
        /// </summary>
        bool _O42;
        bool _O42D;

       [Bindable(true)]
       [Browsable(true)]
       [Category("\t\t\t\t\t\t\tWizard Options")]   
       [Description("AlarmBorder enables Alarm Border animation around a symbol that indicates the most urgent current alarm. When True, set values for the AlarmIndicatorVisible, AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentShelved, and AlarmMostUrgentSeverity custom properties.")]
        public bool O43 {
            // Required by C54 to C56 and C58 to C61, which further split on _O39, _O25 and the
            // _O23 or _O44 pair.
            get { return _O43; }
            set { _O43 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        /// <summary>
        /// Defaults to false. It is visible in O21 mode only.
        /// </summary>
        bool _O43;
        bool _O43D;

       [Bindable(true)]
       [Browsable(true)]
       [Category("\t\t\t\t\t\t\tWizard Options")]   
       [Description("Enables the display of the period timer graphic for Analyzer meters.")]
        public bool O44 {
            // Visible only when _O9 is O5 in O21 mode. For horizontal orientation it stands in for
            // _O23 in the either-or tests of many rules.
            get { return _O44; }
            set { _O44 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } }
        }
        /// <summary>
        /// Defaults to false. Because O44_rule checks _O9, changing the type hides it even when it
        /// is set.
        /// </summary>
        bool _O44;
        bool _O44D;

        #endregion

        #region ChoiceGroupTypeConverter inner class


        #region The choice and corresponding action members

        /// <summary>
        /// Member names double as internal names: dictInternalToOptionNames and GetRule look them
        /// up with ToString. Renaming a member breaks those lookups, and reordering changes the
        /// default (zero member) and the order CheckRuleOrFindNextChoice searches.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]public enum EnumO12 { O10, O11 };

        /// <summary>
        /// Three members, so a disallowed LabelType value is replaced by trying the following
        /// members and then wrapping to the earlier ones.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]public enum EnumO16 {O13,O14,O15 };

        /// <summary>
        /// The two members are matched against EngUnits-related rules C27, C36, C48, C49, C76 and
        /// C77.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]public enum EnumO19 {O17,O18 };

        /// <summary>
        /// O21 is the value every rule from O28_rule to O44_rule requires.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]public enum EnumO22 {O20,O21 };

        /// <summary>
        /// Eight members. C0 to C13 cover O1 to O7 for each orientation, and C50 and C51 cover O8.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]public enum EnumO9 {O1,O2,O3,O4,O5,O6,O7,O8 };

        #endregion

        #endregion

        #endregion

        #region Internal data container
        /// <summary>
        /// the default values dictionary
        /// </summary>
        private Dictionary<string, ValueChanged> dictDefaultValues;

        /// <summary>
        /// the Rule strings dictionary
        /// </summary>
        private Dictionary<string, Func<bool>> dictRules;
        /// <summary>
        /// the Renamed names and internal names dictionary
        /// </summary>
        internal Dictionary<string, string> dictOptionToInternalNames;
        /// <summary>
        /// the Renamed names and internal names dictionary
        /// </summary>
        internal Dictionary<string, string> dictInternalToOptionNames;
        /// <summary>
        /// the custom rule Id and Function dictionary
        /// </summary>
        internal Dictionary<int, Func<bool>> dictCustomRules;

        /// <summary>
        /// set when a choice group was moved to another choice during a refresh
        /// </summary>
        private bool choiceChanged;

        /// <summary>
        /// the number of choice groups
        /// </summary>
        private int choiceGroupCount = 5;

        /// <summary>
        /// Hidden from the grid by Browsable(false), so GetProperties and GetAllProperties skip it.
        /// It reports an entry for every key in dictDefaultValues, whether or not the value differs
        /// from its default.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues
        {
            // Example: on a new object the result holds Label as True, Type as Type.Flow and
            // SymbolMode as SymbolMode.Basic, along with every other entry.
            get
            {
                // A new dictionary is built on each read, so callers can change it without
                // touching this object.
                Dictionary<string, string> dictDefaultValuesString = new Dictionary<string, string>();

                // Enumerates dictDefaultValues, so the keys are the renamed option names such as
                // Type or Timer, never internal names.
                foreach (var item in dictDefaultValues)
                {
                    ValueChanged valueChanged = item.Value;

                    // The value is boxed here only to decide between the bool and enum paths.
                    object obj = valueChanged.GetValue();

                    // bool.ToString gives True or False, and the OverriddenValues setter can parse
                    // that back with bool.Parse.
                    if (obj is bool)
                    {
                        dictDefaultValuesString.Add(item.Key, valueChanged.GetValue().ToString());
                    }
                    else
                    {
                        // For an enum, ToString gives the member name, which is mapped to its
                        // option name. For example O11 becomes Orientation.Horizontal. Every
                        // member of the five enums has a map entry, so the lookup does not throw.
                        dictDefaultValuesString.Add(item.Key, dictInternalToOptionNames[valueChanged.GetValue().ToString()]);
                    }
                }

                return dictDefaultValuesString;
            }
        }

        /// <summary>
        /// Also hidden from the grid. Reading it gives only the changed entries, and writing it
        /// replaces the whole option state with the given values.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues
        {
            // Example: after O22 is set to O21, the SymbolMode entry, whose change test compares
            // _O22 with _O22D, reports a change. The result then contains SymbolMode mapped to
            // SymbolMode.Advanced.
            get
            {
                // A new dictionary per read. Writing to it has no effect on the options.
                Dictionary<string, string> dictDefaultValuesString = new Dictionary<string, string>();

                foreach (var item in dictDefaultValues)
                {
                    ValueChanged valueChanged = item.Value;

                    // Entries at their default are skipped. A new object therefore returns an
                    // empty dictionary, since every field starts equal to its default field.
                    if (valueChanged.IsChanged())
                        {

                        // The same bool-or-enum split as DefaultOptionValues, so the two getters
                        // produce strings in the same format.
                        object obj = valueChanged.GetValue();

                        if (obj is bool)
                        {
                            dictDefaultValuesString.Add(item.Key, valueChanged.GetValue().ToString());
                        }
                        else
                        {
                            dictDefaultValuesString.Add(item.Key, dictInternalToOptionNames[valueChanged.GetValue().ToString()]);
                        }
                    }
                }

                return dictDefaultValuesString;
            }
            // Keys are matched against dictDefaultValues in its order. Keys in value that match no
            // entry are ignored, and every entry missing from value is reset, so the result is a
            // full replacement rather than a merge.
            set
            {
                // A null dictionary changes nothing and skips RefreshData as well. An empty
                // dictionary resets every option to its default.
                if (value != null)
                {
                    foreach (var item in dictDefaultValues)
                    {
                        ValueChanged valueChanged = item.Value;

                        // Starts false so that an unusable enum value falls through to Reset
                        // instead of being written.
                        bool valueOverridden = false;
                        string overriddenValue;
                        // Looks up by option name, such as Orientation, exactly as the getter
                        // writes it.
                        if (value.TryGetValue(item.Key, out overriddenValue))
                        {
                            // Entries built with the trailing true argument in the constructor are
                            // the bool switches. Enum entries omit it and take this branch.
                            if (!valueChanged.IsBool)
                            {
                                // Convert the string to the internal value
                                if (dictOptionToInternalNames.TryGetValue(overriddenValue, out overriddenValue))
                                {
                                    // Only a name found in dictOptionToInternalNames is written.
                                    // Passing a bare group name such as Type maps to O9, which is
                                    // not a member of EnumO9, and Enum.Parse in the setter lambda
                                    // would throw ArgumentException.
                                    valueOverridden = true;
                                }
                            }
                            else
                            {
                                // Bool text is passed through unchanged. The setter lambdas use
                                // bool.Parse, which accepts True or false in any case and throws
                                // FormatException for anything else, such as 1 or yes.
                                valueOverridden = true;
                            }
                        }

                        if (valueOverridden)
                        {
                            // For enum entries the text is now a member name such as O11. The
                            // setter lambda parses it against that group's own enum, so a value
                            // from another group, such as Type given Orientation.Vertical, throws.
                            valueChanged.SetValue(overriddenValue);
                        }
                        else
                        {
                            // Reset assigns the default field, for example _O24 back to true. This
                            // is how absent keys return to their defaults.
                            valueChanged.Reset();
                        }
                    }
                    // Runs once after every entry is written, so the choice-group rules see the
                    // final combination rather than a half-applied one. The fields are written by
                    // the lambdas, not the property setters.
                    RefreshData();
                }
            }
        } 
        #endregion

        /// <summary>
        /// Returns true when the name has no entry in dictRules or the entry is null. Only O16,
        /// O19, O26 and O28 to O44 have entries, so GetRule("O9") or GetRule("O3") is always true.
        /// Example: GetRule("O26") with _O25 false returns false.
        /// </summary>
        internal bool GetRule(string optionName) 
        {
            Func<bool> func;
            // The short-circuit order matters: func() is only invoked after the lookup succeeded
            // and the delegate is non-null.
            return (!dictRules.TryGetValue(optionName, out func) || func == null || func());

        }

        #region Build-in OptionNames

        /// <summary>
        /// LabelType is visible exactly when the Label switch is on.
        /// </summary>
        private bool O16_rule() { return this._O24; }

        /// <summary>
        /// EngUnits is visible exactly when PVNumericDisplay is on.
        /// </summary>
        private bool O26_rule() { return this._O25; }

        /// <summary>
        /// Requires both fields directly, which equals EngUnits being visible and set, since
        /// O26_rule is just _O25.
        /// </summary>
        private bool O19_rule() { return this._O26 && this._O25; }

        /// <summary>
        /// O21 is the SymbolMode.Advanced member. All the rules from here to O44_rule include this
        /// test.
        /// </summary>
        private bool O28_rule() { return this._O22 == EnumO22.O21; }

        /// <summary>
        /// The four limit indicators from O29 to O32 share this exact condition: the
        /// AlarmLimitIndicators switch on and O21 mode.
        /// </summary>
        private bool O29_rule() { return this._O28 && this._O22 == EnumO22.O21; }

        private bool O30_rule() { return this._O28 && this._O22 == EnumO22.O21; }

        private bool O31_rule() { return this._O28 && this._O22 == EnumO22.O21; }

        private bool O32_rule() { return this._O28 && this._O22 == EnumO22.O21; }

        /// <summary>
        /// MeterConnector needs only O21 mode.
        /// </summary>
        private bool O33_rule() { return this._O22 == EnumO22.O21; }

        /// <summary>
        /// OptimalRange needs only O21 mode.
        /// </summary>
        private bool O34_rule() { return this._O22 == EnumO22.O21; }

        /// <summary>
        /// Tracker needs only O21 mode.
        /// </summary>
        private bool O35_rule() { return this._O22 == EnumO22.O21; }

        /// <summary>
        /// Hidden for type O7 even in O21 mode. Example: _O9 = O7 and _O22 = O21 gives false.
        /// </summary>
        private bool O36_rule() { return !(this._O9 == EnumO9.O7) && this._O22 == EnumO22.O21; }

        /// <summary>
        /// ROCIndicator needs only O21 mode.
        /// </summary>
        private bool O37_rule() { return this._O22 == EnumO22.O21; }

        /// <summary>
        /// FullRangeIndicator needs only O21 mode.
        /// </summary>
        private bool O38_rule() { return this._O22 == EnumO22.O21; }

        /// <summary>
        /// ControllerOP needs only O21 mode, while its three sub-options below also need it
        /// switched on.
        /// </summary>
        private bool O39_rule() { return this._O22 == EnumO22.O21; }

        /// <summary>
        /// O40, O41 and O42 share this condition: _O39 set and O21 mode.
        /// </summary>
        private bool O40_rule() { return this._O39 && this._O22 == EnumO22.O21; }

        private bool O41_rule() { return this._O39 && this._O22 == EnumO22.O21; }

        private bool O42_rule() { return this._O39 && this._O22 == EnumO22.O21; }

        /// <summary>
        /// AlarmBorder needs only O21 mode.
        /// </summary>
        private bool O43_rule() { return this._O22 == EnumO22.O21; }

        /// <summary>
        /// Visible only for type O5 in O21 mode. Example: _O9 = O5 and _O22 = O20 gives false.
        /// </summary>
        private bool O44_rule() { return this._O9 == EnumO9.O5 && this._O22 == EnumO22.O21; }


        #endregion

        #region Build-in CustomRules

        /// <summary>
        /// Each term in a custom rule has the form value test, GetRule on the property and GetRule
        /// on the member, so a choice counts only while it is selected and visible. Example: a new
        /// object has _O9 O1 and _O12 O10, so C0 is true and C7 is false.
        /// </summary>
        private bool C0() { return ((_O9 == EnumO9.O1 && GetRule("O9") && GetRule("O1")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10"))); }

        /// <summary>
        /// Same shape as C0 for type O2. Exactly one of C0 to C6 is true for vertical orientation
        /// when _O9 is O1 to O7.
        /// </summary>
        private bool C1() { return ((_O9 == EnumO9.O2 && GetRule("O9") && GetRule("O2")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10"))); }

        private bool C2() { return ((_O9 == EnumO9.O3 && GetRule("O9") && GetRule("O3")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10"))); }

        private bool C3() { return ((_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10"))); }

        private bool C4() { return ((_O9 == EnumO9.O5 && GetRule("O9") && GetRule("O5")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10"))); }

        private bool C5() { return ((_O9 == EnumO9.O6 && GetRule("O9") && GetRule("O6")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10"))); }

        /// <summary>
        /// Type O7 with vertical orientation. Type O8 is handled separately by C50 and C51.
        /// </summary>
        private bool C6() { return ((_O9 == EnumO9.O7 && GetRule("O9") && GetRule("O7")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10"))); }

        /// <summary>
        /// C7 to C13 repeat C0 to C6 with O11 in place of O10, so each type has one rule per
        /// orientation.
        /// </summary>
        private bool C7() { return ((_O9 == EnumO9.O1 && GetRule("O9") && GetRule("O1")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11"))); }

        private bool C8() { return ((_O9 == EnumO9.O2 && GetRule("O9") && GetRule("O2")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11"))); }

        private bool C9() { return ((_O9 == EnumO9.O3 && GetRule("O9") && GetRule("O3")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11"))); }

        private bool C10() { return ((_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11"))); }

        private bool C11() { return ((_O9 == EnumO9.O5 && GetRule("O9") && GetRule("O5")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11"))); }

        private bool C12() { return ((_O9 == EnumO9.O6 && GetRule("O9") && GetRule("O6")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11"))); }

        /// <summary>
        /// Last of the type-and-orientation pairs, for O7 with O11.
        /// </summary>
        private bool C13() { return ((_O9 == EnumO9.O7 && GetRule("O9") && GetRule("O7")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11"))); }

        /// <summary>
        /// O23 has no rule, so this reduces to _O23 set with vertical orientation.
        /// </summary>
        private bool C14() { return (_O23 && GetRule("O23")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")); }

        /// <summary>
        /// Horizontal counterpart of C14.
        /// </summary>
        private bool C15() { return (_O23 && GetRule("O23")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")); }

        /// <summary>
        /// True when HiHi is active, the orientation is vertical, and the type is none of O1, O2
        /// and O4. C87 covers the same case for those three types.
        /// </summary>
        private bool C16() { return ((_O29 && GetRule("O29")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10"))) && (!((_O9 == EnumO9.O1 && GetRule("O9") && GetRule("O1")) || (_O9 == EnumO9.O2 && GetRule("O9") && GetRule("O2")) || (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")))); }

        /// <summary>
        /// Horizontal counterpart of C16. C82 covers the types excluded here.
        /// </summary>
        private bool C17() { return ((_O29 && GetRule("O29")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11"))) && (!((_O9 == EnumO9.O1 && GetRule("O9") && GetRule("O1")) || (_O9 == EnumO9.O2 && GetRule("O9") && GetRule("O2")) || (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")))); }

        /// <summary>
        /// Same as C16 for the Hi switch. Example: _O30 true, _O28 true, O21 mode, vertical and
        /// type O3 gives true.
        /// </summary>
        private bool C18() { return ((_O30 && GetRule("O30")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10"))) && (!((_O9 == EnumO9.O1 && GetRule("O9") && GetRule("O1")) || (_O9 == EnumO9.O2 && GetRule("O9") && GetRule("O2")) || (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")))); }

        /// <summary>
        /// Horizontal counterpart of C18.
        /// </summary>
        private bool C19() { return ((_O30 && GetRule("O30")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11"))) && (!((_O9 == EnumO9.O1 && GetRule("O9") && GetRule("O1")) || (_O9 == EnumO9.O2 && GetRule("O9") && GetRule("O2")) || (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")))); }

        /// <summary>
        /// Lo-limit version of C16, excluding types O1, O2 and O4.
        /// </summary>
        private bool C20() { return ((_O31 && GetRule("O31")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10"))) && (!((_O9 == EnumO9.O1 && GetRule("O9") && GetRule("O1")) || (_O9 == EnumO9.O2 && GetRule("O9") && GetRule("O2")) || (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")))); }

        /// <summary>
        /// Horizontal counterpart of C20.
        /// </summary>
        private bool C21() { return ((_O31 && GetRule("O31")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11"))) && (!((_O9 == EnumO9.O1 && GetRule("O9") && GetRule("O1")) || (_O9 == EnumO9.O2 && GetRule("O9") && GetRule("O2")) || (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")))); }

        /// <summary>
        /// LoLo-limit version of C16.
        /// </summary>
        private bool C22() { return ((_O32 && GetRule("O32")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10"))) && (!((_O9 == EnumO9.O1 && GetRule("O9") && GetRule("O1")) || (_O9 == EnumO9.O2 && GetRule("O9") && GetRule("O2")) || (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")))); }

        /// <summary>
        /// Horizontal counterpart of C22.
        /// </summary>
        private bool C23() { return ((_O32 && GetRule("O32")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11"))) && (!((_O9 == EnumO9.O1 && GetRule("O9") && GetRule("O1")) || (_O9 == EnumO9.O2 && GetRule("O9") && GetRule("O2")) || (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")))); }

        /// <summary>
        /// PVNumericDisplay on with vertical orientation. The horizontal cases are split by the
        /// _O23 or _O44 pair in C35 and C75.
        /// </summary>
        private bool C24() { return (_O25 && GetRule("O25")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")); }

        /// <summary>
        /// Tracker visible and set, vertical. C37 is the horizontal counterpart.
        /// </summary>
        private bool C25() { return (_O35 && GetRule("O35")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")); }

        /// <summary>
        /// OptimalRange visible and set, vertical. C38 is the horizontal counterpart.
        /// </summary>
        private bool C26() { return (_O34 && GetRule("O34")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")); }

        /// <summary>
        /// EngUnits on with EngUnitsType O18, vertical. It is false whenever _O25 is off, because
        /// GetRule("O26") and GetRule("O19") both fail.
        /// </summary>
        private bool C27() { return ((_O26 && GetRule("O26")) && (_O19 == EnumO19.O18 && GetRule("O19") && GetRule("O18"))) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")); }

        /// <summary>
        /// ROCIndicator visible and set, vertical.
        /// </summary>
        private bool C28() { return (_O37 && GetRule("O37")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")); }

        /// <summary>
        /// Label on and LabelType O15, vertical. C29 to C31 each cover one LabelType member.
        /// </summary>
        private bool C29() { return ((_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")) && (_O24 && GetRule("O24"))) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")); }

        /// <summary>
        /// LabelType O14 with Label on, vertical.
        /// </summary>
        private bool C30() { return ((_O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14")) && (_O24 && GetRule("O24"))) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")); }

        /// <summary>
        /// LabelType O13 with Label on, vertical. This holds on a new object, since Label starts
        /// true and O13 is the default.
        /// </summary>
        private bool C31() { return ((_O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13")) && (_O24 && GetRule("O24"))) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")); }

        /// <summary>
        /// Horizontal LabelType O14 with either _O23 or _O44 active. C72 covers the same choice
        /// when neither is active.
        /// </summary>
        private bool C32() { return ((_O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11"))) && ((_O23 && GetRule("O23")) || (_O44 && GetRule("O44"))); }

        /// <summary>
        /// Horizontal LabelType O15 with _O23 or _O44 active. Its counterpart with neither active
        /// is C73.
        /// </summary>
        private bool C33() { return ((_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11"))) && ((_O23 && GetRule("O23")) || (_O44 && GetRule("O44"))); }

        /// <summary>
        /// Horizontal LabelType O13 with _O23 or _O44 active. Its counterpart is C74.
        /// </summary>
        private bool C34() { return ((_O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11"))) && ((_O23 && GetRule("O23")) || (_O44 && GetRule("O44"))); }

        /// <summary>
        /// Horizontal PVNumericDisplay with _O23 or _O44 active. C75 covers the case with neither.
        /// </summary>
        private bool C35() { return ((_O25 && GetRule("O25")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11"))) && ((_O23 && GetRule("O23")) || (_O44 && GetRule("O44"))); }

        /// <summary>
        /// EngUnits on with EngUnitsType O17, vertical. C27 is the O18 counterpart.
        /// </summary>
        private bool C36() { return ((_O26 && GetRule("O26")) && (_O19 == EnumO19.O17 && GetRule("O19") && GetRule("O17"))) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")); }

        /// <summary>
        /// Tracker, horizontal.
        /// </summary>
        private bool C37() { return (_O35 && GetRule("O35")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")); }

        /// <summary>
        /// OptimalRange, horizontal.
        /// </summary>
        private bool C38() { return (_O34 && GetRule("O34")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")); }

        /// <summary>
        /// ROCIndicator, horizontal.
        /// </summary>
        private bool C39() { return (_O37 && GetRule("O37")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")); }

        /// <summary>
        /// FullRangeIndicator on while SetPoint is off or hidden, horizontal. With _O9 = O7,
        /// SetPoint is hidden, so this can hold even with _O36 true.
        /// </summary>
        private bool C40() { return ((!_O36 || !GetRule("O36")) && (_O38 && GetRule("O38"))) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")); }

        /// <summary>
        /// Vertical counterpart of C40.
        /// </summary>
        private bool C41() { return ((!_O36 || !GetRule("O36")) && (_O38 && GetRule("O38"))) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")); }

        /// <summary>
        /// SetPoint and FullRangeIndicator both active, horizontal.
        /// </summary>
        private bool C42() { return ((_O36 && GetRule("O36")) && (_O38 && GetRule("O38"))) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")); }

        /// <summary>
        /// Both active, vertical.
        /// </summary>
        private bool C43() { return ((_O36 && GetRule("O36")) && (_O38 && GetRule("O38"))) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")); }

        /// <summary>
        /// MeterConnector, horizontal.
        /// </summary>
        private bool C44() { return (_O33 && GetRule("O33")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")); }

        /// <summary>
        /// MeterConnector, vertical.
        /// </summary>
        private bool C45() { return (_O33 && GetRule("O33")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")); }

        /// <summary>
        /// SetPoint active without FullRangeIndicator, horizontal. With C40 and C42 this covers
        /// three of the four SetPoint and FullRange combinations for one orientation.
        /// </summary>
        private bool C46() { return ((_O36 && GetRule("O36")) && (!_O38 || !GetRule("O38"))) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")); }

        /// <summary>
        /// Vertical counterpart of C46.
        /// </summary>
        private bool C47() { return ((_O36 && GetRule("O36")) && (!_O38 || !GetRule("O38"))) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")); }

        /// <summary>
        /// EngUnits with EngUnitsType O17, horizontal, and _O23 or _O44 active. C77 is the
        /// counterpart with neither active.
        /// </summary>
        private bool C48() { return (_O26 && GetRule("O26")) && ((_O19 == EnumO19.O17 && GetRule("O19") && GetRule("O17")) && ((_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")) && ((_O23 && GetRule("O23")) || (_O44 && GetRule("O44"))))); }

        /// <summary>
        /// EngUnitsType O18 version of C48. C76 is its counterpart with neither switch active.
        /// </summary>
        private bool C49() { return (_O26 && GetRule("O26")) && ((_O19 == EnumO19.O18 && GetRule("O19") && GetRule("O18")) && ((_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")) && ((_O23 && GetRule("O23")) || (_O44 && GetRule("O44"))))); }

        /// <summary>
        /// Type O8 with vertical orientation, completing the per-type set that C0 to C6 start.
        /// </summary>
        private bool C50() { return (_O9 == EnumO9.O8 && GetRule("O9") && GetRule("O8")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")); }

        /// <summary>
        /// Type O8 with horizontal orientation.
        /// </summary>
        private bool C51() { return (_O9 == EnumO9.O8 && GetRule("O9") && GetRule("O8")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")); }

        /// <summary>
        /// QualityStatusIndicator, vertical. On a new object this is true, since _O27 starts true
        /// and has no rule.
        /// </summary>
        private bool C52() { return (_O27 && GetRule("O27")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")); }

        /// <summary>
        /// QualityStatusIndicator, horizontal.
        /// </summary>
        private bool C53() { return (_O27 && GetRule("O27")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")); }

        /// <summary>
        /// AlarmBorder with ControllerOP active, vertical. C55 and C56 split the case without
        /// ControllerOP on _O25.
        /// </summary>
        private bool C54() { return (_O39 && GetRule("O39")) && ((_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")) && (_O43 && GetRule("O43"))); }

        /// <summary>
        /// AlarmBorder without ControllerOP but with PVNumericDisplay, vertical.
        /// </summary>
        private bool C55() { return (!_O39 || !GetRule("O39")) && ((_O25 && GetRule("O25")) && ((_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")) && (_O43 && GetRule("O43")))); }

        /// <summary>
        /// AlarmBorder with neither ControllerOP nor PVNumericDisplay, vertical. With C54 and C55
        /// exactly one holds when AlarmBorder is active and vertical.
        /// </summary>
        private bool C56() { return (!_O39 || !GetRule("O39")) && ((!_O25 || !GetRule("O25")) && ((_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")) && (_O43 && GetRule("O43")))); }

        /// <summary>
        /// True for vertical orientation alone. O12 and O10 have no rules, so this is just _O12 ==
        /// O10.
        /// </summary>
        private bool C57() { return (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")); }

        /// <summary>
        /// Horizontal AlarmBorder with ControllerOP and either _O23 or _O44 active. C58 to C61
        /// cover the four combinations of ControllerOP and that pair.
        /// </summary>
        private bool C58() { return (_O39 && GetRule("O39")) && (((_O23 && GetRule("O23")) || (_O44 && GetRule("O44"))) && ((_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")) && (_O43 && GetRule("O43")))); }

        /// <summary>
        /// ControllerOP active, neither _O23 nor _O44 active, horizontal AlarmBorder.
        /// </summary>
        private bool C59() { return (_O39 && GetRule("O39")) && ((!_O23 || !GetRule("O23")) && ((!_O44 || !GetRule("O44")) && ((_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")) && (_O43 && GetRule("O43"))))); }

        /// <summary>
        /// ControllerOP inactive, _O23 or _O44 active, horizontal AlarmBorder.
        /// </summary>
        private bool C60() { return (!_O39 || !GetRule("O39")) && (((_O23 && GetRule("O23")) || (_O44 && GetRule("O44"))) && ((_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")) && (_O43 && GetRule("O43")))); }

        /// <summary>
        /// ControllerOP inactive and neither _O23 nor _O44 active, horizontal AlarmBorder.
        /// </summary>
        private bool C61() { return (!_O39 || !GetRule("O39")) && ((!_O23 || !GetRule("O23")) && ((!_O44 || !GetRule("O44")) && ((_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")) && (_O43 && GetRule("O43"))))); }

        /// <summary>
        /// ControllerOP with both O41 and O42 active, vertical. C62 to C65 enumerate the four
        /// combinations of O41 and O42.
        /// </summary>
        private bool C62() { return (_O39 && GetRule("O39")) && ((_O41 && GetRule("O41")) && ((_O42 && GetRule("O42")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")))); }

        /// <summary>
        /// O41 active, O42 off or hidden, vertical.
        /// </summary>
        private bool C63() { return (_O39 && GetRule("O39")) && ((_O41 && GetRule("O41")) && ((!_O42 || !GetRule("O42")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")))); }

        /// <summary>
        /// O42 active, O41 off or hidden, vertical.
        /// </summary>
        private bool C64() { return (_O39 && GetRule("O39")) && ((!_O41 || !GetRule("O41")) && ((_O42 && GetRule("O42")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")))); }

        /// <summary>
        /// Neither sub-option active, vertical. ControllerOP itself must still be active.
        /// </summary>
        private bool C65() { return (_O39 && GetRule("O39")) && ((!_O41 || !GetRule("O41")) && ((!_O42 || !GetRule("O42")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")))); }

        /// <summary>
        /// C66 to C69 repeat C62 to C65 for horizontal orientation.
        /// </summary>
        private bool C66() { return (_O39 && GetRule("O39")) && ((_O41 && GetRule("O41")) && ((_O42 && GetRule("O42")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")))); }

        private bool C67() { return (_O39 && GetRule("O39")) && ((_O41 && GetRule("O41")) && ((!_O42 || !GetRule("O42")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")))); }

        private bool C68() { return (_O39 && GetRule("O39")) && ((!_O41 || !GetRule("O41")) && ((_O42 && GetRule("O42")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")))); }

        /// <summary>
        /// Last of the horizontal controller combinations: ControllerOP active and neither
        /// sub-option.
        /// </summary>
        private bool C69() { return (_O39 && GetRule("O39")) && ((!_O41 || !GetRule("O41")) && ((!_O42 || !GetRule("O42")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")))); }

        /// <summary>
        /// ControllerOPMode active, vertical. It needs _O39 and O21 mode through O40_rule.
        /// </summary>
        private bool C70() { return (_O40 && GetRule("O40")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")); }

        /// <summary>
        /// ControllerOPMode active, horizontal.
        /// </summary>
        private bool C71() { return (_O40 && GetRule("O40")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")); }

        /// <summary>
        /// Horizontal LabelType O14 with neither _O23 nor _O44 active, the complement of C32.
        /// </summary>
        private bool C72() { return (_O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14")) && ((_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")) && ((!_O23 || !GetRule("O23")) && (!_O44 || !GetRule("O44")))); }

        /// <summary>
        /// Complement of C33 for LabelType O15.
        /// </summary>
        private bool C73() { return (_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")) && ((_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")) && ((!_O23 || !GetRule("O23")) && (!_O44 || !GetRule("O44")))); }

        /// <summary>
        /// Complement of C34 for LabelType O13.
        /// </summary>
        private bool C74() { return (_O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13")) && ((_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")) && ((!_O23 || !GetRule("O23")) && (!_O44 || !GetRule("O44")))); }

        /// <summary>
        /// Complement of C35: horizontal PVNumericDisplay with neither switch active.
        /// </summary>
        private bool C75() { return (_O25 && GetRule("O25")) && ((_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")) && ((!_O23 || !GetRule("O23")) && (!_O44 || !GetRule("O44")))); }

        /// <summary>
        /// Complement of C49: EngUnitsType O18, horizontal, neither switch active.
        /// </summary>
        private bool C76() { return (_O26 && GetRule("O26")) && ((_O19 == EnumO19.O18 && GetRule("O19") && GetRule("O18")) && ((_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")) && ((!_O23 || !GetRule("O23")) && (!_O44 || !GetRule("O44"))))); }

        /// <summary>
        /// Complement of C48: EngUnitsType O17, horizontal, neither switch active.
        /// </summary>
        private bool C77() { return (_O26 && GetRule("O26")) && ((_O19 == EnumO19.O17 && GetRule("O19") && GetRule("O17")) && ((_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")) && ((!_O23 || !GetRule("O23")) && (!_O44 || !GetRule("O44"))))); }

        /// <summary>
        /// True for horizontal orientation alone. It is the counterpart of C57.
        /// </summary>
        private bool C78() { return (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")); }

        /// <summary>
        /// Timer active with vertical orientation. This needs type O5 and O21 mode through
        /// O44_rule.
        /// </summary>
        private bool C79() { return (_O44 && GetRule("O44")) && (_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")); }

        /// <summary>
        /// Timer active with horizontal orientation.
        /// </summary>
        private bool C80() { return (_O44 && GetRule("O44")) && (_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")); }

        /// <summary>
        /// True unless FullRangeIndicator is both set and visible, and it does not depend on
        /// orientation. Example: _O38 true in O20 mode is hidden, so C81 is still true.
        /// </summary>
        private bool C81() { return !_O38 || !GetRule("O38"); }

        /// <summary>
        /// HiHi active, horizontal, with type O1, O2 or O4. This is the complement of C17 on the
        /// type test.
        /// </summary>
        private bool C82() { return (_O29 && GetRule("O29")) && ((_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")) && ((_O9 == EnumO9.O1 && GetRule("O9") && GetRule("O1")) || (_O9 == EnumO9.O2 && GetRule("O9") && GetRule("O2")) || (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")))); }

        /// <summary>
        /// Hi active, horizontal, type O1, O2 or O4.
        /// </summary>
        private bool C83() { return (_O30 && GetRule("O30")) && ((_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")) && ((_O9 == EnumO9.O1 && GetRule("O9") && GetRule("O1")) || (_O9 == EnumO9.O2 && GetRule("O9") && GetRule("O2")) || (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")))); }

        /// <summary>
        /// Lo active, horizontal, type O1, O2 or O4.
        /// </summary>
        private bool C84() { return (_O31 && GetRule("O31")) && ((_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")) && ((_O9 == EnumO9.O1 && GetRule("O9") && GetRule("O1")) || (_O9 == EnumO9.O2 && GetRule("O9") && GetRule("O2")) || (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")))); }

        /// <summary>
        /// LoLo active, horizontal, type O1, O2 or O4.
        /// </summary>
        private bool C85() { return (_O32 && GetRule("O32")) && ((_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")) && ((_O9 == EnumO9.O1 && GetRule("O9") && GetRule("O1")) || (_O9 == EnumO9.O2 && GetRule("O9") && GetRule("O2")) || (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")))); }

        /// <summary>
        /// Hi active, vertical, type O1, O2 or O4. This complements C18.
        /// </summary>
        private bool C86() { return (_O30 && GetRule("O30")) && ((_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")) && ((_O9 == EnumO9.O1 && GetRule("O9") && GetRule("O1")) || (_O9 == EnumO9.O2 && GetRule("O9") && GetRule("O2")) || (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")))); }

        /// <summary>
        /// HiHi active, vertical, type O1, O2 or O4. This complements C16.
        /// </summary>
        private bool C87() { return (_O29 && GetRule("O29")) && ((_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")) && ((_O9 == EnumO9.O1 && GetRule("O9") && GetRule("O1")) || (_O9 == EnumO9.O2 && GetRule("O9") && GetRule("O2")) || (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")))); }

        /// <summary>
        /// Lo active, vertical, type O1, O2 or O4.
        /// </summary>
        private bool C88() { return (_O31 && GetRule("O31")) && ((_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")) && ((_O9 == EnumO9.O1 && GetRule("O9") && GetRule("O1")) || (_O9 == EnumO9.O2 && GetRule("O9") && GetRule("O2")) || (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")))); }

        /// <summary>
        /// LoLo active, vertical, type O1, O2 or O4.
        /// </summary>
        private bool C89() { return (_O32 && GetRule("O32")) && ((_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")) && ((_O9 == EnumO9.O1 && GetRule("O9") && GetRule("O1")) || (_O9 == EnumO9.O2 && GetRule("O9") && GetRule("O2")) || (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")))); }

        /// <summary>
        /// Vertical, type O1 or O4 (not O2), FullRangeIndicator inactive, and none of the four
        /// limit switches active. A new object satisfies this: vertical, O1 and everything hidden.
        /// </summary>
        private bool C90() { return ((_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")) && ((_O9 == EnumO9.O1 && GetRule("O9") && GetRule("O1")) || (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")))) && ((!_O38 || !GetRule("O38")) && (!((_O29 && GetRule("O29")) || (_O30 && GetRule("O30")) || (_O31 && GetRule("O31")) || (_O32 && GetRule("O32"))))); }

        /// <summary>
        /// Horizontal counterpart of C90.
        /// </summary>
        private bool C91() { return ((_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")) && ((_O9 == EnumO9.O1 && GetRule("O9") && GetRule("O1")) || (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")))) && ((!_O38 || !GetRule("O38")) && (!((_O29 && GetRule("O29")) || (_O30 && GetRule("O30")) || (_O31 && GetRule("O31")) || (_O32 && GetRule("O32"))))); }

        /// <summary>
        /// Like C91 but with FullRangeIndicator active, horizontal.
        /// </summary>
        private bool C92() { return ((_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")) && ((_O9 == EnumO9.O1 && GetRule("O9") && GetRule("O1")) || (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")))) && ((_O38 && GetRule("O38")) && (!((_O29 && GetRule("O29")) || (_O30 && GetRule("O30")) || (_O31 && GetRule("O31")) || (_O32 && GetRule("O32"))))); }

        /// <summary>
        /// Like C90 but with FullRangeIndicator active, vertical.
        /// </summary>
        private bool C93() { return ((_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")) && ((_O9 == EnumO9.O1 && GetRule("O9") && GetRule("O1")) || (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")))) && ((_O38 && GetRule("O38")) && (!((_O29 && GetRule("O29")) || (_O30 && GetRule("O30")) || (_O31 && GetRule("O31")) || (_O32 && GetRule("O32"))))); }

        #endregion

        #region Functional Methods
        /// <summary>
        /// Constructor
        /// </summary>
        public OptionDynamicProperties()
        {
            // Build the default values
            dictDefaultValues = new Dictionary<string, ValueChanged>()
            {
                {"Type", new ValueChanged( () => {return !(_O9 == _O9D); }, 
                                            () => {return _O9; }, 
                                            (string x)=> { _O9 = (EnumO9)Enum.Parse(typeof(EnumO9), x); },
                                            () => { _O9 = _O9D; })},
                {"Orientation", new ValueChanged( () => {return !(_O12 == _O12D); }, 
                                            () => {return _O12; }, 
                                            (string x)=> { _O12 = (EnumO12)Enum.Parse(typeof(EnumO12), x); },
                                            () => { _O12 = _O12D; })},
                {"DifferentialMeter", new ValueChanged( () => {return !(_O23 == _O23D); }, 
                                            () => {return _O23; }, 
                                            (string x)=> { _O23 = bool.Parse(x); },
                                            () => { _O23 = _O23D; },true)},

                {"Label", new ValueChanged( () => {return !(_O24 == _O24D); },
                                           ()=> {return _O24;}, 
                                           (string x)=> { _O24 = bool.Parse(x); },
                                           ()=> {_O24 = _O24D; }, true)},

                {"LabelType", new ValueChanged( ()=> { return !(_O16 == _O16D); }, 
                                               ()=> {return _O16 ;},
                                               (string x) => {_O16 = (EnumO16)Enum.Parse(typeof(EnumO16), x); },
                                               ()=> {_O16 = _O16D;})},

                {"PVNumericDisplay", new ValueChanged( () => {return !(_O25 == _O25D); },
                                           ()=> {return _O25;}, 
                                           (string x)=> { _O25 = bool.Parse(x); },
                                           ()=> {_O25 = _O25D; }, true)},

                {"EngUnits", new ValueChanged( () => {return !(_O26 == _O26D); },
                                           ()=> {return _O26;}, 
                                           (string x)=> { _O26 = bool.Parse(x); },
                                           ()=> {_O26 = _O26D; }, true)},

                {"EngUnitsType", new ValueChanged( ()=> { return !(_O19 == _O19D); }, 
                                               ()=> {return _O19 ;},
                                               (string x) => {_O19 = (EnumO19)Enum.Parse(typeof(EnumO19), x); },
                                               ()=> {_O19 = _O19D;})},

                {"QualityStatusIndicator", new ValueChanged( () => {return !(_O27 == _O27D); },
                                           ()=> {return _O27;}, 
                                           (string x)=> { _O27 = bool.Parse(x); },
                                           ()=> {_O27 = _O27D; }, true)},

                {"SymbolMode", new ValueChanged( ()=> { return !(_O22 == _O22D); }, 
                                               ()=> {return _O22 ;},
                                               (string x) => {_O22 = (EnumO22)Enum.Parse(typeof(EnumO22), x); },
                                               ()=> {_O22 = _O22D;})},

                {"AlarmLimitIndicators", new ValueChanged( () => {return !(_O28 == _O28D); }, 
                                            () => {return _O28; }, 
                                            (string x)=> { _O28 = bool.Parse(x); },
                                            () => { _O28 = _O28D; },true)},

                {"AlarmHiHiLimitIndicator", new ValueChanged( () => {return !(_O29 == _O29D); }, 
                                            () => {return _O29; }, 
                                            (string x)=> { _O29 = bool.Parse(x); },
                                            () => { _O29 = _O29D; },true)},

                {"AlarmHiLimitIndicator", new ValueChanged( () => {return !(_O30 == _O30D); }, 
                                            () => {return _O30; }, 
                                            (string x)=> { _O30 = bool.Parse(x); },
                                            () => { _O30 = _O30D; },true)},

                {"AlarmLoLimitIndicator", new ValueChanged( () => {return !(_O31 == _O31D); }, 
                                            () => {return _O31; }, 
                                            (string x)=> { _O31 = bool.Parse(x); },
                                            () => { _O31 = _O31D; },true)},

                {"AlarmLoLoLimitIndicator", new ValueChanged( () => {return !(_O32 == _O32D); }, 
                                            () => {return _O32; }, 
                                            (string x)=> { _O32 = bool.Parse(x); },
                                            () => { _O32 = _O32D; },true)},

                {"MeterConnector", new ValueChanged( () => {return !(_O33 == _O33D); }, 
                                            () => {return _O33; }, 
                                            (string x)=> { _O33 = bool.Parse(x); },
                                            () => { _O33 = _O33D; },true)},

                {"OptimalRange", new ValueChanged( () => {return !(_O34 == _O34D); }, 
                                            () => {return _O34; }, 
                                            (string x)=> { _O34 = bool.Parse(x); },
                                            () => { _O34 = _O34D; },true)},

                {"Tracker", new ValueChanged( () => {return !(_O35 == _O35D); }, 
                                            () => {return _O35; }, 
                                            (string x)=> { _O35 = bool.Parse(x); },
                                            () => { _O35 = _O35D; },true)},

                {"SetPoint", new ValueChanged( () => {return !(_O36 == _O36D); }, 
                                            () => {return _O36; }, 
                                            (string x)=> { _O36 = bool.Parse(x); },
                                            () => { _O36 = _O36D; },true)},

                {"ROCIndicator", new ValueChanged( () => {return !(_O37 == _O37D); }, 
                                            () => {return _O37; }, 
                                            (string x)=> { _O37 = bool.Parse(x); },
                                            () => { _O37 = _O37D; },true)},

                {"FullRangeIndicator", new ValueChanged( () => {return !(_O38 == _O38D); }, 
                                            () => {return _O38; }, 
                                            (string x)=> { _O38 = bool.Parse(x); },
                                            () => { _O38 = _O38D; },true)},

                {"ControllerOP", new ValueChanged( () => {return !(_O39 == _O39D); }, 
                                            () => {return _O39; }, 
                                            (string x)=> { _O39 = bool.Parse(x); },
                                            () => { _O39 = _O39D; },true)},

                {"ControllerOPMode", new ValueChanged( () => {return !(_O40 == _O40D); }, 
                                            () => {return _O40; }, 
                                            (string x)=> { _O40 = bool.Parse(x); },
                                            () => { _O40 = _O40D; },true)},

                {"ControllerOPCmdValue", new ValueChanged( () => {return !(_O41 == _O41D); }, 
                                            () => {return _O41; }, 
                                            (string x)=> { _O41 = bool.Parse(x); },
                                            () => { _O41 = _O41D; },true)},

                {"ControllerOPNumericalDisplay", new ValueChanged( () => {return !(_O42 == _O42D); }, 
                                            () => {return _O42; }, 
                                            (string x)=> { _O42 = bool.Parse(x); },
                                            () => { _O42 = _O42D; },true)},

                {"AlarmBorder", new ValueChanged( () => {return !(_O43 == _O43D); }, 
                                            () => {return _O43; }, 
                                            (string x)=> { _O43 = bool.Parse(x); },
                                            () => { _O43 = _O43D; },true)},

                {"Timer", new ValueChanged( () => {return !(_O44 == _O44D); }, 
                                            () => {return _O44; }, 
                                            (string x)=> { _O44 = bool.Parse(x); },
                                            () => { _O44 = _O44D; },true)},

            };

            // Build the rules

            dictRules = new Dictionary<string, Func<bool>>()
            {
                { "O16", O16_rule },
                { "O26", O26_rule },
                { "O19", O19_rule },
                { "O28", O28_rule },
                { "O29", O29_rule },
                { "O30", O30_rule },
                { "O31", O31_rule },
                { "O32", O32_rule },
                { "O33", O33_rule },
                { "O34", O34_rule },
                { "O35", O35_rule },
                { "O36", O36_rule },
                { "O37", O37_rule },
                { "O38", O38_rule },
                { "O39", O39_rule },
                { "O40", O40_rule },
                { "O41", O41_rule },
                { "O42", O42_rule },
                { "O43", O43_rule },
                { "O44", O44_rule }
            };

            // Setup the internal name and renamed properties table 
            dictInternalToOptionNames = new Dictionary<string, string>() 
            {
                { "O1", "Type.Flow" },
                { "O2", "Type.Temperature" },
                { "O3", "Type.Pressure" },
                { "O4", "Type.Target" },
                { "O5", "Type.Analyzer" },
                { "O6", "Type.Miscellaneous" },
                { "O7", "Type.Deviation" },
                { "O8", "Type.Level" },
                { "O9", "Type" },
                { "O10", "Orientation.Vertical" },
                { "O11", "Orientation.Horizontal" },
                { "O12", "Orientation" },
                { "O13", "LabelType.StaticText" },
                { "O14", "LabelType.CustomPropertyLabel" },
                { "O15", "LabelType.ObjectTagname" },
                { "O16", "LabelType" },
                { "O17", "EngUnitsType.StaticText" },
                { "O18", "EngUnitsType.CustomPropertyLabel" },
                { "O19", "EngUnitsType" },
                { "O20", "SymbolMode.Basic" },
                { "O21", "SymbolMode.Advanced" },
                { "O22", "SymbolMode" },
                { "O23", "DifferentialMeter" },
                { "O24", "Label" },
                { "O25", "PVNumericDisplay" },
                { "O26", "EngUnits" },
                { "O27", "QualityStatusIndicator" },
                { "O28", "AlarmLimitIndicators" },
                { "O29", "AlarmHiHiLimitIndicator" },
                { "O30", "AlarmHiLimitIndicator" },
                { "O31", "AlarmLoLimitIndicator" },
                { "O32", "AlarmLoLoLimitIndicator" },
                { "O33", "MeterConnector" },
                { "O34", "OptimalRange" },
                { "O35", "Tracker" },
                { "O36", "SetPoint" },
                { "O37", "ROCIndicator" },
                { "O38", "FullRangeIndicator" },
                { "O39", "ControllerOP" },
                { "O40", "ControllerOPMode" },
                { "O41", "ControllerOPCmdValue" },
                { "O42", "ControllerOPNumericalDisplay" },
                { "O43", "AlarmBorder" },
                { "O44", "Timer" }
            };

            // Setup the renamed property and internal names table
            dictOptionToInternalNames = new Dictionary<string, string>()
            {
                { "Type.Flow", "O1" },
                { "Type.Temperature", "O2" },
                { "Type.Pressure", "O3" },
                { "Type.Target", "O4" },
                { "Type.Analyzer", "O5" },
                { "Type.Miscellaneous", "O6" },
                { "Type.Deviation", "O7" },
                { "Type.Level", "O8" },
                { "Type", "O9" },
                { "Orientation.Vertical", "O10" },
                { "Orientation.Horizontal", "O11" },
                { "Orientation", "O12" },
                { "LabelType.StaticText", "O13" },
                { "LabelType.CustomPropertyLabel", "O14" },
                { "LabelType.ObjectTagname", "O15" },
                { "LabelType", "O16" },
                { "EngUnitsType.StaticText", "O17" },
                { "EngUnitsType.CustomPropertyLabel", "O18" },
                { "EngUnitsType", "O19" },
                { "SymbolMode.Basic", "O20" },
                { "SymbolMode.Advanced", "O21" },
                { "SymbolMode", "O22" },
                { "DifferentialMeter", "O23" },
                { "Label", "O24" },
                { "PVNumericDisplay", "O25" },
                { "EngUnits", "O26" },
                { "QualityStatusIndicator", "O27" },
                { "AlarmLimitIndicators", "O28" },
                { "AlarmHiHiLimitIndicator", "O29" },
                { "AlarmHiLimitIndicator", "O30" },
                { "AlarmLoLimitIndicator", "O31" },
                { "AlarmLoLoLimitIndicator", "O32" },
                { "MeterConnector", "O33" },
                { "OptimalRange", "O34" },
                { "Tracker", "O35" },
                { "SetPoint", "O36" },
                { "ROCIndicator", "O37" },
                { "FullRangeIndicator", "O38" },
                { "ControllerOP", "O39" },
                { "ControllerOPMode", "O40" },
                { "ControllerOPCmdValue", "O41" },
                { "ControllerOPNumericalDisplay", "O42" },
                { "AlarmBorder", "O43" },
                { "Timer", "O44" }
            };

            // Ids 0 to 93 map one-to-one to C0 to C93, and GetCustomRuleValue reads only this
            // table. The dictionaries above must exist before the RefreshData call below, because
            // it calls GetRule, which reads dictRules.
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
                {13, C13},
                {14, C14},
                {15, C15},
                {16, C16},
                {17, C17},
                {18, C18},
                {19, C19},
                {20, C20},
                {21, C21},
                {22, C22},
                {23, C23},
                {24, C24},
                {25, C25},
                {26, C26},
                {27, C27},
                {28, C28},
                {29, C29},
                {30, C30},
                {31, C31},
                {32, C32},
                {33, C33},
                {34, C34},
                {35, C35},
                {36, C36},
                {37, C37},
                {38, C38},
                {39, C39},
                {40, C40},
                {41, C41},
                {42, C42},
                {43, C43},
                {44, C44},
                {45, C45},
                {46, C46},
                {47, C47},
                {48, C48},
                {49, C49},
                {50, C50},
                {51, C51},
                {52, C52},
                {53, C53},
                {54, C54},
                {55, C55},
                {56, C56},
                {57, C57},
                {58, C58},
                {59, C59},
                {60, C60},
                {61, C61},
                {62, C62},
                {63, C63},
                {64, C64},
                {65, C65},
                {66, C66},
                {67, C67},
                {68, C68},
                {69, C69},
                {70, C70},
                {71, C71},
                {72, C72},
                {73, C73},
                {74, C74},
                {75, C75},
                {76, C76},
                {77, C77},
                {78, C78},
                {79, C79},
                {80, C80},
                {81, C81},
                {82, C82},
                {83, C83},
                {84, C84},
                {85, C85},
                {86, C86},
                {87, C87},
                {88, C88},
                {89, C89},
                {90, C90},
                {91, C91},
                {92, C92},
                {93, C93},
            };
            // With every field at its initial value, each of the five choice groups passes its
            // check, so no value moves and the loop stops after one pass.
            this.RefreshData();
        }



        /// <summary>
        /// Refresh the property objects.
        /// Each choice group whose current choice does not match its rule is moved to the next choice that does.
        /// This is repeated until no choice changes, at most once per choice group.
        /// </summary>
        private void RefreshData()
        {
            // At most choiceGroupCount passes, five in all, one per group, so a chain of rules
            // that keep moving values cannot loop forever.
            for(int i = 0; i < choiceGroupCount; i++) 
            {
                // Cleared per pass. Any group that fails its check sets it again inside
                // CheckRuleOrFindNextChoice.
                choiceChanged = false;
                // Groups are checked in this fixed order, and a value moved here can change the
                // rule of a later group, or of an earlier one on the next pass.
                _O9 = (EnumO9)CheckRuleOrFindNextChoice(_O9);
                _O12 = (EnumO12)CheckRuleOrFindNextChoice(_O12);
                _O16 = (EnumO16)CheckRuleOrFindNextChoice(_O16);
                _O19 = (EnumO19)CheckRuleOrFindNextChoice(_O19);
                // Last group in the pass. No group rule reads _O22, but most bool-option rules do.
                _O22 = (EnumO22)CheckRuleOrFindNextChoice(_O22);

                // A pass with no change means every group passes its rule, so further passes would
                // do nothing.
                if(!choiceChanged) { break;}
            }
        }

        /// <summary>
        /// Find the next choice
        /// </summary>
        /// <param name="choice"></param>
        /// <returns></returns>
        private Enum CheckRuleOrFindNextChoice(Enum choice)
        {
            // choice.ToString gives the member name, for example O14, which is the key GetRule
            // expects. A name with no entry in dictRules is allowed.
            if (GetRule(choice.ToString()))
            {
                // An allowed value is returned as is and leaves choiceChanged unchanged.
                return choice;
            }
            // Set before searching, so a group with no allowed member still counts as changed even
            // though it keeps its value. RefreshData then runs all its passes.
            choiceChanged = true;
            // Enum.GetValues returns the members sorted by their underlying value, which for these
            // enums is declaration order.
            var values = Enum.GetValues(choice.GetType());
            int count = values.Length;
            int currChoiceIndex;
            for (currChoiceIndex = 0; currChoiceIndex < count; currChoiceIndex++)
            {
                // Compares by integer value, so the position is found even though choice is typed
                // as Enum. If the value is not a defined member, currChoiceIndex ends at count.
                if (Convert.ToInt32(values.GetValue(currChoiceIndex)) == Convert.ToInt32(choice))
                {
                    break;
                }
            }
            // Searches forward from the member after the current one. Example: in EnumO16 at O14
            // (index 1), O15 is tried first.
            for (int i = currChoiceIndex + 1; i < count; i++)
            {
                Enum newChoice = (Enum)values.GetValue(i);
                if (GetRule(newChoice.ToString()))
                {
                    return newChoice;
                }
            }
            // Then wraps to the start. In the same example O13 is tried last.
            for (int i = 0; i < currChoiceIndex; i++)
            {
                Enum newChoice = (Enum)values.GetValue(i);
                if (GetRule(newChoice.ToString()))
                {
                    return newChoice;
                }
            }
            // No member passed, so the group keeps its current value.
            return choice;
        }

        /// <summary>
        ///  Returns a value indicating the selected custom rule.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool GetCustomRuleValue(int id)
        {
            // An id outside 0 to 93, or one with a null delegate, yields true rather than false.
            Func<bool> func;
            // The delegate runs at call time, so the result reflects the fields as they are now.
            // RefreshData is not run first.
            return (!dictCustomRules.TryGetValue(id, out func)|| func == null || func());
        }
        #endregion

        #region Implement the ICustomTypeDescriptor

        /// <summary>
        /// The pass-through members call TypeDescriptor with noCustomTypeDesc set to true. That
        /// returns the type's own metadata without calling back into this ICustomTypeDescriptor,
        /// which would otherwise recurse.
        /// </summary>
        public System.ComponentModel.AttributeCollection GetAttributes()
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

        /// <summary>
        /// The converter comes from the class's own attributes, not from any per-property
        /// converter.
        /// </summary>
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

        /// <summary>
        /// Delegates the editor lookup to the type's standard metadata.
        /// </summary>
        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        /// <summary>
        /// Events are not filtered by rules; only properties are.
        /// </summary>
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        /// <summary>
        ///  Returns the properties for this instance of a component with the specified attribute groups.
        ///  Attribute types are not specified, and the filter will NOT be applicable to this method.
        /// </summary>
        /// <param name="attributes"> An array of type Attribute that is used as a filter. Only public properties which have attributes that match the given array of types will be included in the returned collection. </param>
        /// <returns></returns>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // Starts empty and receives only the descriptors that pass every check below.
            PropertyDescriptorCollection propertyDescriptorsIn = new PropertyDescriptorCollection(null);
            // Passing true returns the reflected properties of the class, including the
            // Browsable(false) dictionaries, without re-entering this method.
            PropertyDescriptorCollection propertyDescriptorsOut = TypeDescriptor.GetProperties(this, true);

            // Before filtering, RefreshData moves any choice group left on a disallowed value
            // since the last set, so the checks below see corrected fields.
            if (propertyDescriptorsOut != null)
            {
                // Process the custom rules before returning
                this.RefreshData();

                foreach (PropertyDescriptor pd in propertyDescriptorsOut)// loop each property
                {
                    // Every public property here carries an explicit Browsable attribute, and the
                    // standard AttributeCollection indexer falls back to the default attribute for
                    // a missing one.
                    BrowsableAttribute browsableAttribute = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];

                    if (browsableAttribute.Browsable)
                    {
                        // The property name is the internal name, so, for example, O29 is dropped
                        // in O20 mode by O29_rule.
                        if (GetRule(pd.Name))
                        {
                            bool addIt = true;
                            // An enum property is added only if at least one member passes its
                            // rule. For these enums no member has an entry in dictRules, so the
                            // first member found ends the search.
                            if (pd.PropertyType.IsEnum)
                            {
                                // Check if there are any choice still left for this enum
                                addIt = false;
                                foreach (var en in Enum.GetValues(pd.PropertyType))
                                {
                                    if (GetRule(en.ToString()))
                                    {
                                        addIt = true;
                                        break;
                                    }
                                }
                            }
                            if (addIt)
                            {
                                // The descriptor is wrapped with the option name from
                                // dictInternalToOptionNames, for example O9 shown as Type. Every
                                // browsable property has an entry, so the lookup does not throw.
                                propertyDescriptorsIn.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));
                            }
                        }
                    }

                }
            }
            return propertyDescriptorsIn;
        }

        /// <summary>
        /// Public alternative that keeps every browsable property regardless of rules, still
        /// wrapped with its option name.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties()
        {
            PropertyDescriptorCollection propertyDescriptorsIn = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection propertyDescriptorsOut = TypeDescriptor.GetProperties(this, true);

            // RefreshData still runs here, so reading this list can move a choice group even
            // though rules do not filter the result.
            if (propertyDescriptorsOut != null)
            {
                // Process the custom rules before returning
                this.RefreshData();

                foreach (PropertyDescriptor pd in propertyDescriptorsOut)// loop each property
                {
                    BrowsableAttribute browsableAttribute = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];

                    if (browsableAttribute.Browsable)
                    {
                        // The same renaming as GetProperties, applied to all the browsable O
                        // properties.
                        propertyDescriptorsIn.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));
                    }
                }
            }
            return propertyDescriptorsIn;
        }

        /// <summary>
        /// Forwards with a null filter to the rule-filtered GetProperties.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            return this.GetProperties(null);
        }

        /// <summary>
        /// Every descriptor returned here belongs to this instance, so the owner is always this
        /// object.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }
        #endregion

    }


}
