/*
 * Holds the on/off settings and two enum choice groups of a meter wizard and shows them in a
 * property grid, hiding options whose parent option is off. Each option has a current field and a
 * D twin holding its default. The constructor wires these into dictDefaultValues, so
 * OverriddenValues can export the values as strings and import a string map back. dictRules holds
 * visibility rules that GetRule reads; GetProperties uses it to filter descriptors, and
 * dictCustomRules combines values into 31 numbered conditions read by GetCustomRuleValue.
 * RefreshData keeps each choice group on an allowed member and runs in the constructor, the
 * OverriddenValues setter and every descriptor request.
 */
#pragma warning disable 1591

namespace ElleLix.Visualization.WizardOptions
{
    using System.ComponentModel;
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    /// <summary>
    /// Determines the appearance of the wizard.
    /// </summary>
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
    {
        // Indicates the vertical or horizontal orientation of a meter.
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO3
        {
            /// <summary>
            /// O1 and O2 appear outside as "Orientation.Vertical" and "Orientation.Horizontal"
            /// through dictInternalToOptionNames. Their declaration order is the order
            /// CheckRuleOrFindNextChoice searches when the current choice is rejected.
            /// </summary>
            O1,
            O2,
        }
        // These options determine how the symbol's label is specified.  StaticText, which is a static string set from the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname.
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO7
        {
            /// <summary>
            /// These map to the three "LabelType." option names. Their order matters to
            /// CheckRuleOrFindNextChoice: if O5 were rejected, O6 would be tried next and then O4.
            /// </summary>
            O4,
            O5,
            O6,
        }
        /// <summary>
        /// Each option keeps a current field and a D twin holding its default. The D fields are
        /// only read, by the compare and reset lambdas built in the constructor. Changing an
        /// initializer pair therefore changes both the starting value and the point from which a
        /// value counts as overridden.
        /// </summary>
        private EnumO3 _O3 = EnumO3.O1;
        private EnumO3 _O3D = EnumO3.O1;
        private bool _O8 = false;
        private bool _O8D = false;
        private EnumO7 _O7 = EnumO7.O4;
        private EnumO7 _O7D = EnumO7.O4;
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
        // Indicates the vertical or horizontal orientation of a meter.
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Indicates the vertical or horizontal orientation of a meter.")]
        [Bindable(true)]
        [Browsable(true)]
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
                {
                    // An empty property name tells listeners that all properties may have changed.
                    // This is needed because changing one option can hide or show others in the
                    // grid. The setters do not run RefreshData; choice groups are corrected the
                    // next time properties are requested.
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        // Enables the display of a descriptive label. At run time, label visibility is controlled using the LabelVisible custom property.
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of a descriptive label. At run time, label visibility is controlled using the LabelVisible custom property.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O8
        {
            get
            {
                return _O8;
            }
            set
            {
                // Like every option setter, this raises the event even when the new value equals
                // the old one, because there is no equality check.
                _O8 = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        // These options determine how the symbol's label is specified.  StaticText, which is a static string set from the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname.
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("These options determine how the symbol's label is specified.  StaticText, which is a static string set from the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname.")]
        [Bindable(true)]
        [Browsable(true)]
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
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        /// <summary>
        /// O9 through O14 start as true, and their D defaults match. They therefore differ from
        /// their defaults only after being turned off.
        /// </summary>
        private bool _O9 = true;
        private bool _O9D = true;
        // Enables the display of the data quality status indicator.
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the data quality status indicator.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O9
        {
            get
            {
                return _O9;
            }
            set
            {
                _O9 = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        private bool _O10 = true;
        private bool _O10D = true;
        // Enables the display of alarm limit markers on a meter. 
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of alarm limit markers on a meter. ")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O10
        {
            get
            {
                return _O10;
            }
            set
            {
                _O10 = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        private bool _O11 = true;
        private bool _O11D = true;
        // Enables the display of the HiHi alarm limit indicator line on a meter. When True, set the AlarmHiHiLimit custom property to a reference value.
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the HiHi alarm limit indicator line on a meter. When True, set the AlarmHiHiLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O11
        {
            get
            {
                return _O11;
            }
            set
            {
                _O11 = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        private bool _O12 = true;
        private bool _O12D = true;
        // Enables the display of the Hi alarm limit indicator line on a meter. When True, set the AlarmHiLimit custom property to a reference value.
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the Hi alarm limit indicator line on a meter. When True, set the AlarmHiLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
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
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        private bool _O13 = true;
        private bool _O13D = true;
        // Enables the display of the Lo alarm limit indicator line on a meter. When True, set the AlarmLoLimit custom property to a reference value.
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the Lo alarm limit indicator line on a meter. When True, set the AlarmLoLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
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
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        private bool _O14 = true;
        private bool _O14D = true;
        // Enables the display of the LoLo alarm limit indicator line on a meter. When True, set the AlarmLoLoLimit custom property to a reference value.
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the LoLo alarm limit indicator line on a meter. When True, set the AlarmLoLoLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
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
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        // Enables the display of the connector between two meter symbols to show related process values. When Yes, set the group of PVHistorical custom properties to current and historical process value references, which include the following: PVHistorical1Received, PVHistorical1X, PVHistorical1Y, PVHistorical2Received, PVHistorical2X, PVHistorical2Y, PVHistorical3Received, PVHistorical3X, PVHistorical3Y, PVX, and PVY.
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the connector between two meter symbols to show related process values. When Yes, set the group of PVHistorical custom properties to current and historical process value references, which include the following: PVHistorical1Received, PVHistorical1X, PVHistorical1Y, PVHistorical2Received, PVHistorical2X, PVHistorical2Y, PVHistorical3Received, PVHistorical3X, PVHistorical3Y, PVX, and PVY.")]
        [Bindable(true)]
        [Browsable(true)]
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
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        // Enables the display of a shaded area on the meter that represents the optimal range in which a process value should operate. When Yes, set the PVRangeOptimalMax and PVRangeOptimalMin custom properties to values that indicate the maximum and minimum limits of the optimal range.
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of a shaded area on the meter that represents the optimal range in which a process value should operate. When Yes, set the PVRangeOptimalMax and PVRangeOptimalMin custom properties to values that indicate the maximum and minimum limits of the optimal range.")]
        [Bindable(true)]
        [Browsable(true)]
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
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        // Enables the display of the Tracker indicator line on the meter. When True, set the Tracker custom property to a reference value.
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the Tracker indicator line on the meter. When True, set the Tracker custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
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
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        // Enables the display of a setpoint line on the meter. When True, set the SP custom property to a reference value.
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of a setpoint line on the meter. When True, set the SP custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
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
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        // Enables the display of a meter's entire operating range when the current process value is outside of normal operating limits. Upper and lower flags appear on the meter when in full range mode. When True, set the PVRangeOperatingMax and PVRangeOperatingMin custom properties to references that indicate the minimum and maximum limits of the normal operating range. 
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of a meter's entire operating range when the current process value is outside of normal operating limits. Upper and lower flags appear on the meter when in full range mode. When True, set the PVRangeOperatingMax and PVRangeOperatingMin custom properties to references that indicate the minimum and maximum limits of the normal operating range. ")]
        [Bindable(true)]
        [Browsable(true)]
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
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        // Defines whether an Alarm Border is shown during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and AlarmIndicatorVisible
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Defines whether an Alarm Border is shown during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and AlarmIndicatorVisible")]
        [Bindable(true)]
        [Browsable(true)]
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
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        /// <summary>
        /// The lookup tables must be filled before RefreshData runs. RefreshData reaches GetRule,
        /// which reads dictRules.
        /// </summary>
        public OptionDynamicProperties()
        {
            // The keys are the external option names. Each entry gets five arguments: a lambda
            // comparing the field with its D default, one returning the field, one parsing a
            // string into it, one restoring the default, and a flag. The parser is Enum.Parse on
            // the member name for the two enums and Boolean.Parse for the rest. The flag is true
            // for bool options only.
            dictDefaultValues = new Dictionary<string, ValueChanged>() {
                { "Orientation", new ValueChanged (()=>{return _O3 != _O3D;}, ()=>{return _O3;}, (x)=>{_O3 = (EnumO3)Enum.Parse(typeof(EnumO3),x);}, ()=>{_O3 = _O3D;}, false ) },
                { "Label", new ValueChanged (()=>{return _O8 != _O8D;}, ()=>{return _O8;}, (x)=>{_O8 = Boolean.Parse(x);}, ()=>{_O8 = _O8D;}, true ) },
                { "LabelType", new ValueChanged (()=>{return _O7 != _O7D;}, ()=>{return _O7;}, (x)=>{_O7 = (EnumO7)Enum.Parse(typeof(EnumO7),x);}, ()=>{_O7 = _O7D;}, false ) },
                { "QualityStatusIndicator", new ValueChanged (()=>{return _O9 != _O9D;}, ()=>{return _O9;}, (x)=>{_O9 = Boolean.Parse(x);}, ()=>{_O9 = _O9D;}, true ) },
                { "AlarmLimitIndicators", new ValueChanged (()=>{return _O10 != _O10D;}, ()=>{return _O10;}, (x)=>{_O10 = Boolean.Parse(x);}, ()=>{_O10 = _O10D;}, true ) },
                { "AlarmHiHiLimitIndicator", new ValueChanged (()=>{return _O11 != _O11D;}, ()=>{return _O11;}, (x)=>{_O11 = Boolean.Parse(x);}, ()=>{_O11 = _O11D;}, true ) },
                { "AlarmHiLimitIndicator", new ValueChanged (()=>{return _O12 != _O12D;}, ()=>{return _O12;}, (x)=>{_O12 = Boolean.Parse(x);}, ()=>{_O12 = _O12D;}, true ) },
                { "AlarmLoLimitIndicator", new ValueChanged (()=>{return _O13 != _O13D;}, ()=>{return _O13;}, (x)=>{_O13 = Boolean.Parse(x);}, ()=>{_O13 = _O13D;}, true ) },
                { "AlarmLoLoLimitIndicator", new ValueChanged (()=>{return _O14 != _O14D;}, ()=>{return _O14;}, (x)=>{_O14 = Boolean.Parse(x);}, ()=>{_O14 = _O14D;}, true ) },
                { "MeterConnector", new ValueChanged (()=>{return _O15 != _O15D;}, ()=>{return _O15;}, (x)=>{_O15 = Boolean.Parse(x);}, ()=>{_O15 = _O15D;}, true ) },
                { "OptimalRange", new ValueChanged (()=>{return _O16 != _O16D;}, ()=>{return _O16;}, (x)=>{_O16 = Boolean.Parse(x);}, ()=>{_O16 = _O16D;}, true ) },
                { "Tracker", new ValueChanged (()=>{return _O17 != _O17D;}, ()=>{return _O17;}, (x)=>{_O17 = Boolean.Parse(x);}, ()=>{_O17 = _O17D;}, true ) },
                { "SetPoint", new ValueChanged (()=>{return _O18 != _O18D;}, ()=>{return _O18;}, (x)=>{_O18 = Boolean.Parse(x);}, ()=>{_O18 = _O18D;}, true ) },
                { "FullRangeIndicator", new ValueChanged (()=>{return _O19 != _O19D;}, ()=>{return _O19;}, (x)=>{_O19 = Boolean.Parse(x);}, ()=>{_O19 = _O19D;}, true ) },
                { "AlarmBorder", new ValueChanged (()=>{return _O20 != _O20D;}, ()=>{return _O20;}, (x)=>{_O20 = Boolean.Parse(x);}, ()=>{_O20 = _O20D;}, true ) },
            };
            // Visibility rules keyed by internal name; GetRule treats any name missing here as
            // visible. LabelType (O7) depends on Label (O8). The four single alarm limit line
            // options depend on AlarmLimitIndicators (O10).
            dictRules = new Dictionary<string, Func<bool>>() {
                { "O7", O7_rule },
                { "O11", O11_rule },
                { "O12", O12_rule },
                { "O13", O13_rule },
                { "O14", O14_rule },
            };
            // Translates internal names, both property names and enum member names, into external
            // names. GetProperties and GetAllProperties index it with every browsable property
            // name, so a new browsable property needs an entry here or those calls throw
            // KeyNotFoundException.
            dictInternalToOptionNames = new Dictionary<string, string>() {
                {"O1", "Orientation.Vertical"},
                {"O2", "Orientation.Horizontal"},
                {"O3", "Orientation"},
                {"O4", "LabelType.StaticText"},
                {"O5", "LabelType.CustomPropertyLabel"},
                {"O6", "LabelType.ObjectTagname"},
                {"O7", "LabelType"},
                {"O8", "Label"},
                {"O9", "QualityStatusIndicator"},
                {"O10", "AlarmLimitIndicators"},
                {"O11", "AlarmHiHiLimitIndicator"},
                {"O12", "AlarmHiLimitIndicator"},
                {"O13", "AlarmLoLimitIndicator"},
                {"O14", "AlarmLoLoLimitIndicator"},
                {"O15", "MeterConnector"},
                {"O16", "OptimalRange"},
                {"O17", "Tracker"},
                {"O18", "SetPoint"},
                {"O19", "FullRangeIndicator"},
                {"O20", "AlarmBorder"}
            };
            // This is the inverse of the table above. The OverriddenValues setter uses it to turn
            // an incoming value such as "LabelType.ObjectTagname" into "O6", which Enum.Parse
            // accepts.
            dictOptionToInternalNames = new Dictionary<string, string>() {
                {"Orientation.Vertical", "O1"},
                {"Orientation.Horizontal", "O2"},
                {"Orientation", "O3"},
                {"LabelType.StaticText", "O4"},
                {"LabelType.CustomPropertyLabel", "O5"},
                {"LabelType.ObjectTagname", "O6"},
                {"LabelType", "O7"},
                {"Label", "O8"},
                {"QualityStatusIndicator", "O9"},
                {"AlarmLimitIndicators", "O10"},
                {"AlarmHiHiLimitIndicator", "O11"},
                {"AlarmHiLimitIndicator", "O12"},
                {"AlarmLoLimitIndicator", "O13"},
                {"AlarmLoLoLimitIndicator", "O14"},
                {"MeterConnector", "O15"},
                {"OptimalRange", "O16"},
                {"Tracker", "O17"},
                {"SetPoint", "O18"},
                {"FullRangeIndicator", "O19"},
                {"AlarmBorder", "O20"}
            };
            // Numbered conditions 0 to 30. Each combines option values with their GetRule results,
            // so an option hidden by its rule counts as off even if its field is true.
            dictCustomRules = new Dictionary<int, Func<bool>>() {
                { 0, C0 },
                { 1, C1 },
                { 2, C2 },
                { 3, C3 },
                { 4, C4 },
                { 5, C5 },
                { 6, C6 },
                { 7, C7 },
                { 8, C8 },
                { 9, C9 },
                { 10, C10 },
                { 11, C11 },
                { 12, C12 },
                { 13, C13 },
                { 14, C14 },
                { 15, C15 },
                { 16, C16 },
                { 17, C17 },
                { 18, C18 },
                { 19, C19 },
                { 20, C20 },
                { 21, C21 },
                { 22, C22 },
                { 23, C23 },
                { 24, C24 },
                { 25, C25 },
                { 26, C26 },
                { 27, C27 },
                { 28, C28 },
                { 29, C29 },
                { 30, C30 }
            };
            // Checks the choice groups once all tables exist, so a new instance starts on choices
            // its rules allow.
            RefreshData();
        }
        #region Private Custom Rules
		internal Dictionary<string, string> dictOptionToInternalNames;
		internal Dictionary<string, string> dictInternalToOptionNames;
		/// <summary>
		/// Read through GetCustomRuleValue, which treats any id missing here as true.
		/// </summary>
		internal Dictionary<int, Func<bool>> dictCustomRules;
		/// <summary>
		/// The single list that DefaultOptionValues and OverriddenValues walk. An option without an
		/// entry here is neither exported nor imported.
		/// </summary>
		private Dictionary<string, ValueChanged> dictDefaultValues;
		/// <summary>
		/// Read only through GetRule.
		/// </summary>
		private Dictionary<string, Func<bool>> dictRules;
        /// <summary>
        /// LabelType is visible only while Label (O8) is on. When the label is off, GetRule("O7")
        /// turns false, so LabelType drops out of GetProperties and counts as off in C10 to C12 and
        /// C27 to C29.
        /// </summary>
        private bool O7_rule()
        {
            return O8;
        }
        /// <summary>
        /// The HiHi line option is visible only while AlarmLimitIndicators (O10) is on. O12_rule to
        /// O14_rule below use the same test.
        /// </summary>
        private bool O11_rule()
        {
            return O10;
        }
        private bool O12_rule()
        {
            return O10;
        }
        private bool O13_rule()
        {
            return O10;
        }
        private bool O14_rule()
        {
            return O10;
        }
        /// <summary>
        /// True when the HiHi line option is on and visible and _O3 is O1. "O3" and "O1" have no
        /// rules, so their GetRule calls return true. Example: O10 true, O11 true and _O3 O1 give
        /// true. Turning O10 off makes GetRule("O11") false and the result false, although O11
        /// keeps its value. The single &amp; evaluates both sides, while &amp;&amp; stops at the
        /// first false group.
        /// </summary>
        private bool C0()
        {
            return (O11 & GetRule("O11"))
            && (_O3 == EnumO3.O1 & GetRule("O3"))
            && GetRule("O1");
        }
        /// <summary>
        /// Same as C0 for orientation O2. C0 to C7 pair up as O1/O2 versions for O11, O12, O13 and
        /// O14 in turn.
        /// </summary>
        private bool C1()
        {
            return (O11 & GetRule("O11"))
            && (_O3 == EnumO3.O2 & GetRule("O3"))
            && GetRule("O2");
        }
        private bool C2()
        {
            return (O12 & GetRule("O12"))
            && (_O3 == EnumO3.O1 & GetRule("O3"))
            && GetRule("O1");
        }
        private bool C3()
        {
            return (O12 & GetRule("O12"))
            && (_O3 == EnumO3.O2 & GetRule("O3"))
            && GetRule("O2");
        }
        private bool C4()
        {
            return (O13 & GetRule("O13"))
            && (_O3 == EnumO3.O1 & GetRule("O3"))
            && GetRule("O1");
        }
        private bool C5()
        {
            return (O13 & GetRule("O13"))
            && (_O3 == EnumO3.O2 & GetRule("O3"))
            && GetRule("O2");
        }
        private bool C6()
        {
            return (O14 & GetRule("O14"))
            && (_O3 == EnumO3.O1 & GetRule("O3"))
            && GetRule("O1");
        }
        private bool C7()
        {
            return (O14 & GetRule("O14"))
            && (_O3 == EnumO3.O2 & GetRule("O3"))
            && GetRule("O2");
        }
        /// <summary>
        /// Tracker (O17) in orientation O1; C13 is the O2 form. O17 has no rule, so the result
        /// depends only on its value and _O3.
        /// </summary>
        private bool C8()
        {
            return (O17 & GetRule("O17"))
            && (_O3 == EnumO3.O1 & GetRule("O3"))
            && GetRule("O1");
        }
        /// <summary>
        /// OptimalRange (O16) in orientation O1; C14 is the O2 form.
        /// </summary>
        private bool C9()
        {
            return (O16 & GetRule("O16"))
            && (_O3 == EnumO3.O1 & GetRule("O3"))
            && GetRule("O1");
        }
        /// <summary>
        /// True when LabelType is O6 and visible, which needs Label (O8) on, and _O3 is O1.
        /// Example: with O8 false, GetRule("O7") is false, so C10, C11 and C12 are all false
        /// whatever _O7 holds.
        /// </summary>
        private bool C10()
        {
            return (O7==EnumO7.O6 & GetRule("O7") & GetRule("O6"))
            && (_O3 == EnumO3.O1 & GetRule("O3"))
            && GetRule("O1");
        }
        private bool C11()
        {
            return (O7==EnumO7.O5 & GetRule("O7") & GetRule("O5"))
            && (_O3 == EnumO3.O1 & GetRule("O3"))
            && GetRule("O1");
        }
        private bool C12()
        {
            return (O7==EnumO7.O4 & GetRule("O7") & GetRule("O4"))
            && (_O3 == EnumO3.O1 & GetRule("O3"))
            && GetRule("O1");
        }
        private bool C13()
        {
            return (O17 & GetRule("O17"))
            && (_O3 == EnumO3.O2 & GetRule("O3"))
            && GetRule("O2");
        }
        private bool C14()
        {
            return (O16 & GetRule("O16"))
            && (_O3 == EnumO3.O2 & GetRule("O3"))
            && GetRule("O2");
        }
        /// <summary>
        /// SetPoint (O18) off or hidden, FullRangeIndicator (O19) on, orientation O2. Example: O18
        /// false, O19 true and _O3 O2 give true; C17 instead needs O18 true. With no rule for O18,
        /// "!O18 | !GetRule" reduces to !O18.
        /// </summary>
        private bool C15()
        {
            return (!O18 | !GetRule("O18"))
            && (O19 & GetRule("O19"))
            && (_O3 == EnumO3.O2 & GetRule("O3"))
            && GetRule("O2");
        }
        /// <summary>
        /// The O1 form of C15.
        /// </summary>
        private bool C16()
        {
            return (!O18 | !GetRule("O18"))
            && (O19 & GetRule("O19"))
            && (_O3 == EnumO3.O1 & GetRule("O3"))
            && GetRule("O1");
        }
        /// <summary>
        /// SetPoint and FullRangeIndicator both on, orientation O2; C18 is the O1 form.
        /// </summary>
        private bool C17()
        {
            return (O18 & GetRule("O18"))
            && (O19 & GetRule("O19"))
            && (_O3 == EnumO3.O2 & GetRule("O3"))
            && GetRule("O2");
        }
        private bool C18()
        {
            return (O18 & GetRule("O18"))
            && (O19 & GetRule("O19"))
            && (_O3 == EnumO3.O1 & GetRule("O3"))
            && GetRule("O1");
        }
        /// <summary>
        /// MeterConnector (O15) in orientation O2; C20 is the O1 form.
        /// </summary>
        private bool C19()
        {
            return (O15 & GetRule("O15"))
            && (_O3 == EnumO3.O2 & GetRule("O3"))
            && GetRule("O2");
        }
        private bool C20()
        {
            return (O15 & GetRule("O15"))
            && (_O3 == EnumO3.O1 & GetRule("O3"))
            && GetRule("O1");
        }
        /// <summary>
        /// SetPoint on and FullRangeIndicator off or hidden, orientation O2; C22 is the O1 form.
        /// Together with C15 to C18 this covers three of the four SetPoint/full-range combinations
        /// per orientation. When both are off, none of these six conditions is true.
        /// </summary>
        private bool C21()
        {
            return (O18 & GetRule("O18"))
            && (!O19 | !GetRule("O19"))
            && (_O3 == EnumO3.O2 & GetRule("O3"))
            && GetRule("O2");
        }
        private bool C22()
        {
            return (O18 & GetRule("O18"))
            && (!O19 | !GetRule("O19"))
            && (_O3 == EnumO3.O1 & GetRule("O3"))
            && GetRule("O1");
        }
        /// <summary>
        /// QualityStatusIndicator (O9) in orientation O1; C24 is the O2 form. With the default
        /// values (O9 true, _O3 O1), C23 is true.
        /// </summary>
        private bool C23()
        {
            return (O9 & GetRule("O9"))
            && (_O3 == EnumO3.O1 & GetRule("O3"))
            && GetRule("O1");
        }
        private bool C24()
        {
            return (O9 & GetRule("O9"))
            && (_O3 == EnumO3.O2 & GetRule("O3"))
            && GetRule("O2");
        }
        /// <summary>
        /// AlarmBorder (O20) in orientation O1, with the orientation test evaluated first; C26 is
        /// the O2 form.
        /// </summary>
        private bool C25()
        {
            return (_O3 == EnumO3.O1 & GetRule("O3"))
            && GetRule("O1")
            && (O20 & GetRule("O20"));
        }
        private bool C26()
        {
            return (_O3 == EnumO3.O2 & GetRule("O3"))
            && GetRule("O2")
            && (O20 & GetRule("O20"));
        }
        /// <summary>
        /// LabelType O5 in orientation O2. C28 and C29 test O6 and O4, mirroring C11, C10 and C12
        /// for O1.
        /// </summary>
        private bool C27()
        {
            return (O7==EnumO7.O5 & GetRule("O7") & GetRule("O5"))
            && (_O3 == EnumO3.O2 & GetRule("O3"))
            && GetRule("O2");
        }
        private bool C28()
        {
            return (O7==EnumO7.O6 & GetRule("O7") & GetRule("O6"))
            && (_O3 == EnumO3.O2 & GetRule("O3"))
            && GetRule("O2");
        }
        private bool C29()
        {
            return (O7==EnumO7.O4 & GetRule("O7") & GetRule("O4"))
            && (_O3 == EnumO3.O2 & GetRule("O3"))
            && GetRule("O2");
        }
        /// <summary>
        /// True whenever FullRangeIndicator is off or hidden, regardless of orientation. Since O19
        /// starts false, this is true with default values.
        /// </summary>
        private bool C30()
        {
            return !O19 | !GetRule("O19");
        }

        #endregion
        /// <summary>
        /// Moves each choice group to an allowed member. Correcting one group can change a rule
        /// another group depends on, so this repeats for up to choiceGroupCount passes. A pass that
        /// moves nothing ends the loop early.
        /// </summary>
        private void RefreshData()
        {
            int i = choiceGroupCount;
            for (int k = 0; k < i; k++)
            {
                // Cleared at the start of each pass; CheckRuleOrFindNextChoice sets it when it has
                // to move a choice.
                choiceChanged = false;
                // The casts back are valid because CheckRuleOrFindNextChoice only returns members
                // of the enum type it received.
                _O3 = (EnumO3)CheckRuleOrFindNextChoice(_O3);
                _O7 = (EnumO7)CheckRuleOrFindNextChoice(_O7);
                if (!choiceChanged) break;
            }
        }

        /// <summary>
        /// Raised by the option setters only. RefreshData and the OverriddenValues setter change
        /// fields directly without raising it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Lists every dictDefaultValues entry with the value from GetValue; the accessor supplied
        /// for it reads the current field, not the D twin. Bools become "True" or "False". Enums
        /// are mapped from member name to external name, so _O3 = O2 yields
        /// "Orientation.Horizontal".
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues
        {
            get
            {
                Dictionary<string, string> dict = new Dictionary<string, string>();
                foreach (KeyValuePair<string, ValueChanged> de in dictDefaultValues)
                {
                    ValueChanged value = de.Value;
                    object returned_value = value.GetValue();
                    // The enum options are the only non-bool values. Their ToString is the member
                    // name, which is a key of dictInternalToOptionNames.
                    if (returned_value is bool)
                    {
                        dict.Add(de.Key, value.GetValue().ToString());
                    }
                    else
                    {
                        dict.Add(de.Key, dictInternalToOptionNames[value.GetValue().ToString()]);
                    }
                }
                return dict;
            }
        }
        /// <summary>
        /// The getter lists only entries whose IsChanged reports true, in the same string form as
        /// DefaultOptionValues.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues
        {
            get
            {
                Dictionary<string, string> dict = new Dictionary<string, string>();
                foreach (KeyValuePair<string, ValueChanged> de in dictDefaultValues)
                {
                    ValueChanged value = de.Value;
                    if (value.IsChanged())
                    {
                        object returned_value = value.GetValue();
                        if (returned_value is bool)
                        {
                            dict.Add(de.Key, value.GetValue().ToString());
                        }
                        else
                        {
                            dict.Add(de.Key, dictInternalToOptionNames[value.GetValue().ToString()]);
                        }
                    }
                }
                return dict;
            }
            // Replaces the whole state, not just the keys given. Any option missing from the map,
            // or any enum value whose name dictOptionToInternalNames lacks, is reset to its
            // default. A null map changes nothing and skips RefreshData.
            set
            {
                if (value != null)
                {
                    foreach (KeyValuePair<string, ValueChanged> de in dictDefaultValues)
                    {
                        ValueChanged valueChanged = de.Value;
                        bool isSet = false;
                        string valueString;
                        // Example: {"Orientation": "Orientation.Horizontal", "Tracker": "True"}
                        // sets _O3 to O2 and _O17 to true, and resets the other thirteen options.
                        if (value.TryGetValue(de.Key, out valueString))
                        {
                            if (!valueChanged.IsBool)
                            {
                                // valueString is reused as the out target. On success it holds the
                                // member name, such as "O2", which the Enum.Parse lambda expects.
                                // On failure isSet stays false and the option is reset.
                                if (dictOptionToInternalNames.TryGetValue(valueString, out valueString))
                                {
                                    isSet = true;
                                }
                            }
                            else
                            {
                                // Bool strings are passed on unchecked here; they reach the
                                // Boolean.Parse lambda given in the constructor.
                                isSet = true;
                            }
                        }
                        if (isSet)
                        {
                            valueChanged.SetValue(valueString);
                        }
                        else
                        {
                            valueChanged.Reset();
                        }
                    }
                    // Runs once after every option is applied, so the choice groups are checked
                    // against the final combination rather than a half-applied one.
                    RefreshData();
                }
            }
        }

        #region ICustomTypeDescriptor Members

        /// <summary>
        /// These delegating methods pass true as noCustomTypeDesc, so TypeDescriptor reads the
        /// class metadata directly. Otherwise it would call back into these ICustomTypeDescriptor
        /// methods.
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
        /// Builds the list the grid shows, without using the attributes argument. RefreshData runs
        /// first so the choices are valid before filtering. A property is kept only if it is
        /// browsable and GetRule allows it, and, for an enum, only if at least one member passes
        /// GetRule. Example: with Label (O8) off, LabelType is left out; with O10 off, O11 to O14
        /// are left out.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection _properties = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection originalProperties = TypeDescriptor.GetProperties(this, true);

            if (originalProperties != null)
            {
                RefreshData();
                foreach (PropertyDescriptor property in originalProperties)
                {
                    // DefaultOptionValues and OverriddenValues are Browsable(false), so they are
                    // skipped here and never looked up in dictInternalToOptionNames.
                    BrowsableAttribute bAttr = (BrowsableAttribute)property.Attributes[typeof(BrowsableAttribute)];

                    if (bAttr.Browsable && GetRule(property.Name))
                    {
                        bool showProperty = true;
                        if (property.PropertyType.IsEnum)
                        {
                            showProperty = false;
                            foreach (Enum value in Enum.GetValues(property.PropertyType))
                            {
                                if (GetRule(value.ToString()))
                                {
                                    showProperty = true;
                                    break;
                                }
                            }
                        }
                        if (showProperty)
                        {
                            // Hands the original descriptor and the external name to
                            // DisplayNamePropertyDescriptor, e.g. O15 with "MeterConnector".
                            _properties.Add(new DisplayNamePropertyDescriptor(property, dictInternalToOptionNames[property.Name]));
                        }
                    }
                }
            }
            return _properties;
        }
        /// <summary>
        /// Returns every browsable option, visible or hidden, with the same renaming. It still runs
        /// RefreshData, so calling it can move _O3 or _O7.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties()
        {
            PropertyDescriptorCollection _properties = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection originalProperties = TypeDescriptor.GetProperties(this, true);

            if (originalProperties != null)
            {
                RefreshData();
                foreach (PropertyDescriptor property in originalProperties)
                {
                    BrowsableAttribute bAttr = (BrowsableAttribute)property.Attributes[typeof(BrowsableAttribute)];
                    if (bAttr.Browsable)
                    {
                        _properties.Add(new DisplayNamePropertyDescriptor(property, dictInternalToOptionNames[property.Name]));
                    }
                }
            }
            return _properties;
        }
        /// <summary>
        /// Goes through the same rule filtering as the overload above.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        /// <summary>
        /// Returns this instance for every descriptor, wrapped ones included, so the grid reads and
        /// writes the option properties on this object.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }
        #endregion
        

        /// <summary>
        /// An id with no entry, such as 31 or -1, reads as true. Ids 0 to 30 return their
        /// condition's result.
        /// </summary>
        public bool GetCustomRuleValue(int id) {
            Func<bool> func = null;
            return ((!dictCustomRules.TryGetValue(id, out func)) || (func == null) || (func()== true));
        }
        /// <summary>
        /// A name with no rule, such as "O3" or any enum member name, counts as allowed; otherwise
        /// the rule decides. Example: GetRule("O12") returns the current O10.
        /// </summary>
        internal bool GetRule(string optionName) {
            Func<bool> func = null;
			return ((!dictRules.TryGetValue(optionName, out func)) || (func == null) || (func()== true));
        }


		/// <summary>
		/// Written by CheckRuleOrFindNextChoice and read by RefreshData to stop early.
		/// </summary>
		private bool choiceChanged;
        /// <summary>
        /// Counts the two enum choice groups, O3 and O7, and limits the passes in RefreshData.
        /// </summary>
        private int choiceGroupCount = 2;
	
        /// <summary>
        /// Checks if input choice is in the list of valid choices (rule). If not returns next valid choice.
        /// </summary>
        /// <param name="choice">Value of the choice group.</param>
        /// <returns>Valid choice</returns>
        /// <remarks></remarks>
        private Enum CheckRuleOrFindNextChoice(Enum choice)
        {
            // An allowed choice is returned unchanged and leaves choiceChanged untouched.
            if (GetRule(choice.ToString()))
            {
                return choice;
            }
            else
            {
                choiceChanged = true;
                // Finds position j of the current value in declaration order, searches the members
                // after it, then wraps to the start. It returns the first allowed member.
                Array values = choice.GetType().GetEnumValues();
                int length = values.Length;
                int j;
                for (j = 0 ; j < length ; j++)
                {
                    // Compares numeric values. If none matches, j ends equal to length, the
                    // forward loop is skipped and the wrap loop scans every member.
                    if (Convert.ToInt32(values.GetValue(j)) == Convert.ToInt32(choice))
                    {
                        break;
                    }
                }
                for (int i = j + 1; i < length ; i++)
                {
                    Enum enumValue = (Enum)values.GetValue(i);
                    if (GetRule(enumValue.ToString()))
                    {
                        return enumValue;
                    }
                }
                for (int i = 0 ; i < j ; i++)
                {
                    Enum enumValue = (Enum)values.GetValue(i);
                    if (GetRule(enumValue.ToString()))
                    {
                        return enumValue;
                    }
                }
            }
            // Reached when no member is allowed. The original value is kept, but choiceChanged is
            // already set, so RefreshData runs another pass if passes remain.
            return choice;
        }
    }

}
