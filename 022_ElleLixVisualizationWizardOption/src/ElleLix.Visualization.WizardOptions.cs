using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace ElleLix.Visualization.WizardOptions
{
    /// <summary>
    /// Provides dynamic ElleLix symbol properties list based on the choice made by the content author.
    /// </summary>
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
    {
        /************************** Property methods **************************/
        /// <summary>
        /// Selects the type of the valve main signal.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Selects the type of the valve main signal.")]
        public EnumO3 O3
        {
            get { return _O3; }
            set 
            {
                // Each setter stores the value without clamping. Rules are re-applied on the next
                // GetProperties. The event passes an empty property name, which the setter
                // supplies in place of the option's name; it is the same in every setter below.
                _O3 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private EnumO3 _O3;
        /// <summary>
        /// Default for the valve type; ValueChanged compares _O3 to it for IsChanged and restores
        /// it on Reset. Every field ending in D plays this role for its option.
        /// </summary>
        private EnumO3 _O3D;
        
        /// <summary>
        /// Selects the symbol orientation.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Selects the symbol orientation.")]
        public EnumO8 O8
        {
            get { return _O8; }
            set 
            {
                _O8 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private EnumO8 _O8;
        private EnumO8 _O8D;
        
        /// <summary>
        /// Selects the type of valve actuator (head).
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Selects the type of valve actuator (head).")]
        public EnumO16 O16
        {
            get { return _O16; }
            set 
            {
                _O16 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private EnumO16 _O16;
        private EnumO16 _O16D;
        
        /// <summary>
        /// Selects the type of valve body.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Selects the type of valve body.")]
        public EnumO23 O23
        {
            get { return _O23; }
            set 
            {
                _O23 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private EnumO23 _O23;
        private EnumO23 _O23D;
        
        /// <summary>
        /// Selects the type of valve fail safe.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Selects the type of valve fail safe.")]
        public EnumO27 O27
        {
            get { return _O27; }
            set 
            {
                _O27 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private EnumO27 _O27;
        private EnumO27 _O27D;
        
        /// <summary>
        /// Selects the device command type.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Selects the device command type.")]
        public EnumO31 O31
        {
            get { return _O31; }
            set 
            {
                _O31 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private EnumO31 _O31;
        private EnumO31 _O31D;
        
        /// <summary>
        /// Basic provides basic equipment states. Advanced provides additional equipment states.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Basic provides basic equipment states. Advanced provides additional equipment states.")]
        public EnumO34 O34
        {
            get { return _O34; }
            set 
            {
                _O34 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private EnumO34 _O34;
        private EnumO34 _O34D;
        
        /// <summary>
        /// Makes the descriptive Label available.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Makes the descriptive Label available.")]
        public bool O46
        {
            get { return _O46; }
            set 
            {
                _O46 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private bool _O46 = true;
        /// <summary>
        /// Default true, matching the initialiser of _O46, so a fresh instance reports no override
        /// for this option.
        /// </summary>
        private bool _O46D = true;
        
        /// <summary>
        /// These options determine how the symbol's label is specified.  StaticText, which is a static string set via the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("These options determine how the symbol's label is specified.  StaticText, which is a static string set via the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname.")]
        public EnumO38 O38
        {
            get { return _O38; }
            set 
            {
                _O38 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private EnumO38 _O38;
        private EnumO38 _O38D;
        
        /// <summary>
        /// Enables the display of the data quality status indicator. When Yes, set the QualityStatus custom property to a reference that indicates the status of data quality.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the data quality status indicator. When Yes, set the QualityStatus custom property to a reference that indicates the status of data quality.")]
        public bool O47
        {
            get { return _O47; }
            set 
            {
                _O47 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private bool _O47;
        private bool _O47D;
        
        /// <summary>
        /// Enables the display of the ports label for naming cross-reference in design time ONLY
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the ports label for naming cross-reference in design time ONLY")]
        public bool O48
        {
            get { return _O48; }
            set 
            {
                _O48 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private bool _O48;
        private bool _O48D;
        
        /// <summary>
        /// Shows or hides connection points in ElleLix Graphic Editor during design time.  In case of undesired connectors that appear on top of an embedded symbol, use the Order option from the Arrange menu and select BringToFront of the symbol or SendToBack of the specific connector.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Shows or hides connection points in ElleLix Graphic Editor during design time.  In case of undesired connectors that appear on top of an embedded symbol, use the Order option from the Arrange menu and select BringToFront of the symbol or SendToBack of the specific connector.")]
        public bool O49
        {
            get { return _O49; }
            set 
            {
                _O49 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private bool _O49 = true;
        /// <summary>
        /// Default true, matching the initialiser of _O49.
        /// </summary>
        private bool _O49D = true;
        
        /// <summary>
        /// Basic shows only those Wizard Options that define the default symbol configuration. Advanced shows a set of additional Wizard Options. 
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Basic shows only those Wizard Options that define the default symbol configuration. Advanced shows a set of additional Wizard Options. ")]
        public EnumO41 O41
        {
            get { return _O41; }
            set 
            {
                _O41 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private EnumO41 _O41;
        private EnumO41 _O41D;
        
        /// <summary>
        /// Display textual format of current equipment status (None = disable, AutoGenerated=Calculate equipment status by symbol, CustomPropertyLabel=User provide alternate input source for the text and determined when to make it visible.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Display textual format of current equipment status (None = disable, AutoGenerated=Calculate equipment status by symbol, CustomPropertyLabel=User provide alternate input source for the text and determined when to make it visible.")]
        public EnumO45 O45
        {
            get { return _O45; }
            set 
            {
                _O45 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private EnumO45 _O45;
        private EnumO45 _O45D;
        
        /// <summary>
        /// Enables the display of an additional status indicators for equipment passive/active state and requested commands.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of an additional status indicators for equipment passive/active state and requested commands.")]
        public bool O50
        {
            get { return _O50; }
            set 
            {
                _O50 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private bool _O50 = true;
        /// <summary>
        /// Default true, matching the initialiser of _O50.
        /// </summary>
        private bool _O50D = true;
        
        /// <summary>
        /// Enables the display of the equipment control mode indicator.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the equipment control mode indicator.")]
        public bool O51
        {
            get { return _O51; }
            set 
            {
                _O51 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private bool _O51;
        private bool _O51D;
        
        /// <summary>
        /// Enables the display of the equipment field hand switch.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the equipment field hand switch.")]
        public bool O52
        {
            get { return _O52; }
            set 
            {
                _O52 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private bool _O52;
        private bool _O52D;
        
        /// <summary>
        /// Enables the display of the equipment computer mode indicator.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the equipment computer mode indicator.")]
        public bool O53
        {
            get { return _O53; }
            set 
            {
                _O53 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private bool _O53;
        private bool _O53D;
        
        /// <summary>
        /// Enables the display of the safety system indicator.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the safety system indicator.")]
        public bool O54
        {
            get { return _O54; }
            set 
            {
                _O54 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private bool _O54;
        private bool _O54D;
        
        /// <summary>
        /// Enables the display of the actual measured position in a numerical value format.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the actual measured position in a numerical value format.")]
        public bool O55
        {
            get { return _O55; }
            set 
            {
                _O55 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private bool _O55;
        private bool _O55D;
        
        /// <summary>
        /// Enables the display of the measured position engineering units.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the measured position engineering units.")]
        public bool O56
        {
            get { return _O56; }
            set 
            {
                _O56 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private bool _O56;
        private bool _O56D;
        
        /// <summary>
        /// Enables the display of the setpoint on the control meter bar.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the setpoint on the control meter bar.")]
        public bool O57
        {
            get { return _O57; }
            set 
            {
                _O57 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private bool _O57;
        private bool _O57D;
        
        /// <summary>
        /// Enables the display of the commanded output on the control meter bar.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the commanded output on the control meter bar.")]
        public bool O58
        {
            get { return _O58; }
            set 
            {
                _O58 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private bool _O58;
        private bool _O58D;
        
        /// <summary>
        /// Specifies if an Alarm Border is shown during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved and AlarmIndicatorVisible.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Specifies if an Alarm Border is shown during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved and AlarmIndicatorVisible.")]
        public bool O59
        {
            get { return _O59; }
            set 
            {
                _O59 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        } private bool _O59;
        private bool _O59D;

        // Other properties
        private int choiceGroupCount = 10;
        /// <summary>
        /// Set by CheckRuleOrFindNextChoice whenever a value had to be replaced, read by
        /// RefreshData to decide on another pass.
        /// </summary>
        private bool choiceChanged;


        /************************** Constructor **************************/
        public OptionDynamicProperties ()
        {
          // Keys are the persisted option names. Each entry holds, in order: a
          // changed-from-default test, a getter, a parser from string, a reset to the D field, and
          // a flag that is true for bool options. Enum parsers expect internal names such as "O7",
          // not display names. The D fields are never assigned apart from their initialisers, so
          // the defaults are the enum's zero member or the bool initialiser.
          dictDefaultValues = new Dictionary<string,ValueChanged>()
          {
			{ "ValveType", new ValueChanged(() => { return _O3 != _O3D; }, () => { return _O3; }, x => { _O3 = (EnumO3)Enum.Parse(typeof(EnumO3), x); }, () => { _O3 = _O3D; }, false) },
			{ "Orientation", new ValueChanged(() => { return _O8 != _O8D; }, () => { return _O8; }, x => { _O8 = (EnumO8)Enum.Parse(typeof(EnumO8), x); }, () => { _O8 = _O8D; }, false) },
			{ "ActuatorType", new ValueChanged(() => { return _O16 != _O16D; }, () => { return _O16; }, x => { _O16 = (EnumO16)Enum.Parse(typeof(EnumO16), x); }, () => { _O16 = _O16D; }, false) },
			{ "BodyType", new ValueChanged(() => { return _O23 != _O23D; }, () => { return _O23; }, x => { _O23 = (EnumO23)Enum.Parse(typeof(EnumO23), x); }, () => { _O23 = _O23D; }, false) },
			{ "FailSafeType", new ValueChanged(() => { return _O27 != _O27D; }, () => { return _O27; }, x => { _O27 = (EnumO27)Enum.Parse(typeof(EnumO27), x); }, () => { _O27 = _O27D; }, false) },
			{ "DiscreteCmdType", new ValueChanged(() => { return _O31 != _O31D; }, () => { return _O31; }, x => { _O31 = (EnumO31)Enum.Parse(typeof(EnumO31), x); }, () => { _O31 = _O31D; }, false) },
			{ "EquipmentStatusLevel", new ValueChanged(() => { return _O34 != _O34D; }, () => { return _O34; }, x => { _O34 = (EnumO34)Enum.Parse(typeof(EnumO34), x); }, () => { _O34 = _O34D; }, false) },
			{ "Label", new ValueChanged(() => { return _O46 != _O46D; }, () => { return _O46; }, x => { _O46 = bool.Parse(x); }, () => { _O46 = _O46D; }, true) },
			{ "LabelType", new ValueChanged(() => { return _O38 != _O38D; }, () => { return _O38; }, x => { _O38 = (EnumO38)Enum.Parse(typeof(EnumO38), x); }, () => { _O38 = _O38D; }, false) },
			{ "QualtyAndStatusIndicator", new ValueChanged(() => { return _O47 != _O47D; }, () => { return _O47; }, x => { _O47 = bool.Parse(x); }, () => { _O47 = _O47D; }, true) },
			{ "ValvePortsLabel", new ValueChanged(() => { return _O48 != _O48D; }, () => { return _O48; }, x => { _O48 = bool.Parse(x); }, () => { _O48 = _O48D; }, true) },
			{ "ConnectionPoints", new ValueChanged(() => { return _O49 != _O49D; }, () => { return _O49; }, x => { _O49 = bool.Parse(x); }, () => { _O49 = _O49D; }, true) },
			{ "SymbolMode", new ValueChanged(() => { return _O41 != _O41D; }, () => { return _O41; }, x => { _O41 = (EnumO41)Enum.Parse(typeof(EnumO41), x); }, () => { _O41 = _O41D; }, false) },
			{ "EquipmentStatusLabelType", new ValueChanged(() => { return _O45 != _O45D; }, () => { return _O45; }, x => { _O45 = (EnumO45)Enum.Parse(typeof(EnumO45), x); }, () => { _O45 = _O45D; }, false) },
			{ "AdvancedStatusIndicators", new ValueChanged(() => { return _O50 != _O50D; }, () => { return _O50; }, x => { _O50 = bool.Parse(x); }, () => { _O50 = _O50D; }, true) },
			{ "ControlModeIndicator", new ValueChanged(() => { return _O51 != _O51D; }, () => { return _O51; }, x => { _O51 = bool.Parse(x); }, () => { _O51 = _O51D; }, true) },
			{ "HandSwitchIndicator", new ValueChanged(() => { return _O52 != _O52D; }, () => { return _O52; }, x => { _O52 = bool.Parse(x); }, () => { _O52 = _O52D; }, true) },
			{ "ComputerModeIndicator", new ValueChanged(() => { return _O53 != _O53D; }, () => { return _O53; }, x => { _O53 = bool.Parse(x); }, () => { _O53 = _O53D; }, true) },
			{ "SafetySystemIndicator", new ValueChanged(() => { return _O54 != _O54D; }, () => { return _O54; }, x => { _O54 = bool.Parse(x); }, () => { _O54 = _O54D; }, true) },
			{ "ValvePositionNumericalDisplay", new ValueChanged(() => { return _O55 != _O55D; }, () => { return _O55; }, x => { _O55 = bool.Parse(x); }, () => { _O55 = _O55D; }, true) },
			{ "ValvePositionEngUnits", new ValueChanged(() => { return _O56 != _O56D; }, () => { return _O56; }, x => { _O56 = bool.Parse(x); }, () => { _O56 = _O56D; }, true) },
			{ "ValvePositionSetpoint", new ValueChanged(() => { return _O57 != _O57D; }, () => { return _O57; }, x => { _O57 = bool.Parse(x); }, () => { _O57 = _O57D; }, true) },
			{ "ValvePositionCommandedValue", new ValueChanged(() => { return _O58 != _O58D; }, () => { return _O58; }, x => { _O58 = bool.Parse(x); }, () => { _O58 = _O58D; }, true) },
			{ "AlarmBorder", new ValueChanged(() => { return _O59 != _O59D; }, () => { return _O59; }, x => { _O59 = bool.Parse(x); }, () => { _O59 = _O59D; }, true) }
          };
          
          // Visibility rules keyed by internal name, covering both option properties (for example
          // "O27") and single choices (for example "O9"). Names not listed are always allowed.
          dictRules = new Dictionary<string,Func<bool>>()
          {
            {"O9", O9_rule},
            {"O10", O10_rule},
            {"O11", O11_rule},
            {"O12", O12_rule},
            {"O13", O13_rule},
            {"O14", O14_rule},
            {"O15", O15_rule},
            {"O27", O27_rule},
            {"O30", O30_rule},
            {"O31", O31_rule},
            {"O38", O38_rule},
            {"O43", O43_rule},
            {"O45", O45_rule},
            {"O50", O50_rule},
            {"O51", O51_rule},
            {"O52", O52_rule},
            {"O53", O53_rule},
            {"O54", O54_rule},
            {"O55", O55_rule},
            {"O56", O56_rule},
            {"O57", O57_rule},
            {"O58", O58_rule},
            {"O59", O59_rule}          };
          
          // The two name maps must stay exact inverses. Persistence uses both directions, and the
          // display-name lookup throws for a property missing here.
          dictInternalToOptionNames = new Dictionary<string,string>()
          {
            {"O1", "ValveType.Discrete"},
            {"O2", "ValveType.Analog"},
            {"O3", "ValveType"},
            {"O4", "Orientation.Up"},
            {"O5", "Orientation.Down"},
            {"O6", "Orientation.Right"},
            {"O7", "Orientation.Left"},
            {"O8", "Orientation"},
            {"O9", "ActuatorType.Solenoid"},
            {"O10", "ActuatorType.Digital"},
            {"O11", "ActuatorType.Rotary"},
            {"O12", "ActuatorType.ElectricHydraulic"},
            {"O13", "ActuatorType.Diaphragm"},
            {"O14", "ActuatorType.Spring"},
            {"O15", "ActuatorType.Manual"},
            {"O16", "ActuatorType"},
            {"O17", "BodyType.General"},
            {"O18", "BodyType.Globe"},
            {"O19", "BodyType.Diaphragm"},
            {"O20", "BodyType.Ball"},
            {"O21", "BodyType.Butterfly"},
            {"O22", "BodyType.Needle"},
            {"O23", "BodyType"},
            {"O24", "FailSafeType.None"},
            {"O25", "FailSafeType.FailClose"},
            {"O26", "FailSafeType.FailOpen"},
            {"O27", "FailSafeType"},
            {"O28", "DiscreteCmdType.None"},
            {"O29", "DiscreteCmdType.SingleCmd"},
            {"O30", "DiscreteCmdType.DualCmd"},
            {"O31", "DiscreteCmdType"},
            {"O32", "EquipmentStatusLevel.Basic"},
            {"O33", "EquipmentStatusLevel.Advanced"},
            {"O34", "EquipmentStatusLevel"},
            {"O35", "LabelType.StaticText"},
            {"O36", "LabelType.CustomPropertyLabel"},
            {"O37", "LabelType.ObjectTagname"},
            {"O38", "LabelType"},
            {"O39", "SymbolMode.Basic"},
            {"O40", "SymbolMode.Advanced"},
            {"O41", "SymbolMode"},
            {"O42", "EquipmentStatusLabelType.None"},
            {"O43", "EquipmentStatusLabelType.AutoGenerated"},
            {"O44", "EquipmentStatusLabelType.CustomPropertyLabel"},
            {"O45", "EquipmentStatusLabelType"},
            {"O46", "Label"},
            {"O47", "QualtyAndStatusIndicator"},
            {"O48", "ValvePortsLabel"},
            {"O49", "ConnectionPoints"},
            {"O50", "AdvancedStatusIndicators"},
            {"O51", "ControlModeIndicator"},
            {"O52", "HandSwitchIndicator"},
            {"O53", "ComputerModeIndicator"},
            {"O54", "SafetySystemIndicator"},
            {"O55", "ValvePositionNumericalDisplay"},
            {"O56", "ValvePositionEngUnits"},
            {"O57", "ValvePositionSetpoint"},
            {"O58", "ValvePositionCommandedValue"},
            {"O59", "AlarmBorder"}          };
          
          dictOptionToInternalNames = new Dictionary<string,string>()
          {
            {"ValveType.Discrete", "O1"},
            {"ValveType.Analog", "O2"},
            {"ValveType", "O3"},
            {"Orientation.Up", "O4"},
            {"Orientation.Down", "O5"},
            {"Orientation.Right", "O6"},
            {"Orientation.Left", "O7"},
            {"Orientation", "O8"},
            {"ActuatorType.Solenoid", "O9"},
            {"ActuatorType.Digital", "O10"},
            {"ActuatorType.Rotary", "O11"},
            {"ActuatorType.ElectricHydraulic", "O12"},
            {"ActuatorType.Diaphragm", "O13"},
            {"ActuatorType.Spring", "O14"},
            {"ActuatorType.Manual", "O15"},
            {"ActuatorType", "O16"},
            {"BodyType.General", "O17"},
            {"BodyType.Globe", "O18"},
            {"BodyType.Diaphragm", "O19"},
            {"BodyType.Ball", "O20"},
            {"BodyType.Butterfly", "O21"},
            {"BodyType.Needle", "O22"},
            {"BodyType", "O23"},
            {"FailSafeType.None", "O24"},
            {"FailSafeType.FailClose", "O25"},
            {"FailSafeType.FailOpen", "O26"},
            {"FailSafeType", "O27"},
            {"DiscreteCmdType.None", "O28"},
            {"DiscreteCmdType.SingleCmd", "O29"},
            {"DiscreteCmdType.DualCmd", "O30"},
            {"DiscreteCmdType", "O31"},
            {"EquipmentStatusLevel.Basic", "O32"},
            {"EquipmentStatusLevel.Advanced", "O33"},
            {"EquipmentStatusLevel", "O34"},
            {"LabelType.StaticText", "O35"},
            {"LabelType.CustomPropertyLabel", "O36"},
            {"LabelType.ObjectTagname", "O37"},
            {"LabelType", "O38"},
            {"SymbolMode.Basic", "O39"},
            {"SymbolMode.Advanced", "O40"},
            {"SymbolMode", "O41"},
            {"EquipmentStatusLabelType.None", "O42"},
            {"EquipmentStatusLabelType.AutoGenerated", "O43"},
            {"EquipmentStatusLabelType.CustomPropertyLabel", "O44"},
            {"EquipmentStatusLabelType", "O45"},
            {"Label", "O46"},
            {"QualtyAndStatusIndicator", "O47"},
            {"ValvePortsLabel", "O48"},
            {"ConnectionPoints", "O49"},
            {"AdvancedStatusIndicators", "O50"},
            {"ControlModeIndicator", "O51"},
            {"HandSwitchIndicator", "O52"},
            {"ComputerModeIndicator", "O53"},
            {"SafetySystemIndicator", "O54"},
            {"ValvePositionNumericalDisplay", "O55"},
            {"ValvePositionEngUnits", "O56"},
            {"ValvePositionSetpoint", "O57"},
            {"ValvePositionCommandedValue", "O58"},
            {"AlarmBorder", "O59"}          };
          
          // Ids 0 to 168 map to the select-clause conditions below that decide which symbol parts
          // show; GetCustomRuleValue treats any other id as true.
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
            {94, C94},
            {95, C95},
            {96, C96},
            {97, C97},
            {98, C98},
            {99, C99},
            {100, C100},
            {101, C101},
            {102, C102},
            {103, C103},
            {104, C104},
            {105, C105},
            {106, C106},
            {107, C107},
            {108, C108},
            {109, C109},
            {110, C110},
            {111, C111},
            {112, C112},
            {113, C113},
            {114, C114},
            {115, C115},
            {116, C116},
            {117, C117},
            {118, C118},
            {119, C119},
            {120, C120},
            {121, C121},
            {122, C122},
            {123, C123},
            {124, C124},
            {125, C125},
            {126, C126},
            {127, C127},
            {128, C128},
            {129, C129},
            {130, C130},
            {131, C131},
            {132, C132},
            {133, C133},
            {134, C134},
            {135, C135},
            {136, C136},
            {137, C137},
            {138, C138},
            {139, C139},
            {140, C140},
            {141, C141},
            {142, C142},
            {143, C143},
            {144, C144},
            {145, C145},
            {146, C146},
            {147, C147},
            {148, C148},
            {149, C149},
            {150, C150},
            {151, C151},
            {152, C152},
            {153, C153},
            {154, C154},
            {155, C155},
            {156, C156},
            {157, C157},
            {158, C158},
            {159, C159},
            {160, C160},
            {161, C161},
            {162, C162},
            {163, C163},
            {164, C164},
            {165, C165},
            {166, C166},
            {167, C167},
            {168, C168}          };
          
          // Clamps the initial zero-valued choices, so constructor defaults can already differ
          // from the D fields. For example, _O16 stays O9 only while _O3 is O1.
          RefreshData();
        }

        
        /******************** Event handling method ********************/
        public event PropertyChangedEventHandler PropertyChanged;


        /******************** Rule methods ********************/
        private bool O9_rule()
        {
            return _O3 == EnumO3.O1;
        }
        private bool O10_rule()
        {
            return _O3 == EnumO3.O1;
        }
        private bool O11_rule()
        {
            return _O3 == EnumO3.O1;
        }
        private bool O12_rule()
        {
            return _O3 == EnumO3.O1;
        }
        private bool O13_rule()
        {
            // The only actuator allowed for both valve types, so switching _O3 to O2 moves any
            // other actuator to O13.
            return (_O3 == EnumO3.O2)  || (_O3 == EnumO3.O1) ;
        }
        private bool O14_rule()
        {
            return _O3 == EnumO3.O1;
        }
        private bool O15_rule()
        {
            return _O3 == EnumO3.O1;
        }
        private bool O27_rule()
        {
            // Fail-safe choices appear only for actuator O14, and O30 below is hidden exactly
            // then, so O14 allows only O28 or O29.
            return _O16 == EnumO16.O14;
        }
        private bool O30_rule()
        {
            return _O16 != EnumO16.O14;
        }
        private bool O31_rule()
        {
            // Hidden for actuator O15 or valve type O2. The hidden value is still clamped and
            // stored, and C25 and C26 still read it.
            return (_O3 == EnumO3.O1)  && (_O16 != EnumO16.O15) ;
        }
        private bool O38_rule()
        {
            // Label source is offered only while the label bool O46 is on.
            return _O46;
        }
        private bool O43_rule()
        {
            // Choice O43 exists only at status level O33. With O32 the group clamps to O42 or O44.
            return _O34 == EnumO34.O33;
        }
        private bool O45_rule()
        {
            // Requires advanced mode O40. The same gate (O40) hides the bool
            // indicators O50 to O54 and O59 below.
            return _O41 == EnumO41.O40;
        }
        private bool O50_rule()
        {
            return _O41 == EnumO41.O40;
        }
        private bool O51_rule()
        {
            return _O41 == EnumO41.O40;
        }
        private bool O52_rule()
        {
            return _O41 == EnumO41.O40;
        }
        private bool O53_rule()
        {
            return _O41 == EnumO41.O40;
        }
        private bool O54_rule()
        {
            return _O41 == EnumO41.O40;
        }
        private bool O55_rule()
        {
            return (_O41 == EnumO41.O40)  && (_O3 == EnumO3.O2) ;
        }
        private bool O56_rule()
        {
            // O56 needs O55 on, while O57 and O58 need O55 off. Turning O55 on therefore hides
            // setpoint and output and shows the units instead.
            return (_O41 == EnumO41.O40)  && (_O3 == EnumO3.O2)  && _O55 ;
        }
        private bool O57_rule()
        {
            return (_O41 == EnumO41.O40)  && (_O3 == EnumO3.O2)  && !_O55 ;
        }
        private bool O58_rule()
        {
            return (_O41 == EnumO41.O40)  && (_O3 == EnumO3.O2)  && !_O55 ;
        }
        private bool O59_rule()
        {
            return _O41 == EnumO41.O40;
        }


        /******************** Select clause condition methods ********************/
        // Valve Body-General sub-clause condition
        private bool C0()
        {
            // Each part condition requires the selected value and both rules: the option rule (for
            // example "O23") and the choice rule (for example "O17"). A hidden option therefore
            // turns off its parts even though its field keeps the value.
            return _O23 == EnumO23.O17 && GetRule("O23") && GetRule("O17");
        }

        // Valve Body-Globe sub-clause condition
        private bool C1()
        {
            return _O23 == EnumO23.O18 && GetRule("O23") && GetRule("O18");
        }

        // Valve Body-Diaphragm sub-clause condition
        private bool C2()
        {
            // Diaphragm, needle and butterfly bodies have per-orientation conditions (C133 to
            // C141). General, globe and ball bodies (C0, C1, C5) do not depend on orientation.
            return (_O23 == EnumO23.O19 && GetRule("O23") && GetRule("O19")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Valve Body-Needle sub-clause condition
        private bool C3()
        {
            return (_O23 == EnumO23.O22 && GetRule("O23") && GetRule("O22")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Valve Body-Butterfly sub-clause condition
        private bool C4()
        {
            return (_O23 == EnumO23.O21 && GetRule("O23") && GetRule("O21")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Valve Body-Ball sub-clause condition
        private bool C5()
        {
            return _O23 == EnumO23.O20 && GetRule("O23") && GetRule("O20");
        }

        // Valve Actuator-Solenoid sub-clause condition
        private bool C6()
        {
            return (_O16 == EnumO16.O9 && GetRule("O16") && GetRule("O9")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Valve Actuator-Digital sub-clause condition
        private bool C7()
        {
            return (_O16 == EnumO16.O10 && GetRule("O16") && GetRule("O10")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Valve Actuator-Rotary sub-clause condition
        private bool C8()
        {
            return (_O16 == EnumO16.O11 && GetRule("O16") && GetRule("O11")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Valve Actuator-Electric Hydraulic sub-clause condition
        private bool C9()
        {
            return (_O16 == EnumO16.O12 && GetRule("O16") && GetRule("O12")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Valve Actuator-Diaphragm sub-clause condition
        private bool C10()
        {
            return (_O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Valve Actuator-Spring sub-clause condition
        private bool C11()
        {
            return (_O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Valve Actuator-Manual sub-clause condition
        private bool C12()
        {
            return (_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Valve Failure-Fail Close sub-clause condition
        private bool C13()
        {
            return (_O27 == EnumO27.O25 && GetRule("O27") && GetRule("O25")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Valve Failure-Fail Open sub-clause condition
        private bool C14()
        {
            return (_O27 == EnumO27.O26 && GetRule("O27") && GetRule("O26")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Data Quality Status Indicator-Yes sub-clause condition
        private bool C15()
        {
            return _O47 && GetRule("O47");
        }

        // Remote Mode Indicator-Yes sub-clause condition
        private bool C16()
        {
            return (_O51 && GetRule("O51")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Field Hand Switch-Yes sub-clause condition
        private bool C17()
        {
            return (_O52 && GetRule("O52")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Computer Mode Indicator-Yes sub-clause condition
        private bool C18()
        {
            return (_O53 && GetRule("O53")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Alarm Border-Yes sub-clause condition
        private bool C19()
        {
            return (_O59 && GetRule("O59")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Safety System-Yes sub-clause condition
        private bool C20()
        {
            return (_O54 && GetRule("O54")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Equipment Status-On
        // Equipment Status Label Text-AutoGenerated sub-clause condition
        private bool C21()
        {
            return (_O34 == EnumO34.O32 && GetRule("O34") && GetRule("O32")) && (_O45 == EnumO45.O43 && GetRule("O45") && GetRule("O43"));
        }

        // Advanced Status-Advanced
        // Equipment Status Label Text-AutoGenerated sub-clause condition
        private bool C22()
        {
            return (_O34 == EnumO34.O33 && GetRule("O34") && GetRule("O33")) && (_O45 == EnumO45.O43 && GetRule("O45") && GetRule("O43")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Advanced Status-Advanced sub-clause condition
        private bool C23()
        {
            return (_O34 == EnumO34.O33 && GetRule("O34") && GetRule("O33")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Equipment Status-On sub-clause condition
        private bool C24()
        {
            return (_O34 == EnumO34.O32 && GetRule("O34") && GetRule("O32")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1"));
        }

        // Valve Command-Single sub-clause condition
        private bool C25()
        {
            // A negated choice such as "not O15" passes when the value differs or when either rule
            // hides it, so a hidden actuator never blocks the command part.
            return (_O31 == EnumO31.O29 && GetRule("O31") && GetRule("O29")) && ((_O16 != EnumO16.O15) || !(GetRule("O16")) || !(GetRule("O15")));
        }

        // Valve Command-Dual sub-clause condition
        private bool C26()
        {
            return (_O31 == EnumO31.O30 && GetRule("O31") && GetRule("O30")) && ((_O16 != EnumO16.O14) || !(GetRule("O16")) || !(GetRule("O14"))) && ((_O16 != EnumO16.O15) || !(GetRule("O16")) || !(GetRule("O15")));
        }

        // Valve Position-Analog Input sub-clause condition
        private bool C27()
        {
            return (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && ((!_O55) || !(GetRule("O55"))) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Valve Position-YesValve Position Numerical Display-Yes sub-clause condition
        private bool C28()
        {
            return (_O55 && GetRule("O55")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Valve Position-YesValve Position EngUnits-Yes sub-clause condition
        private bool C29()
        {
            return (_O56 && GetRule("O56")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Valve Position-YesValve Position Setpoint-Yes sub-clause condition
        private bool C30()
        {
            return (_O57 && GetRule("O57")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Valve Position-YesValve Position Command Value-Yes sub-clause condition
        private bool C31()
        {
            return (_O58 && GetRule("O58")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Label-Yes sub-clause condition
        private bool C32()
        {
            return _O46 && GetRule("O46");
        }

        // Label Text-StaticText sub-clause condition
        private bool C33()
        {
            return (_O38 == EnumO38.O35 && GetRule("O38") && GetRule("O35")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Label Text-Custom PropertyLabel sub-clause condition
        private bool C34()
        {
            return (_O38 == EnumO38.O36 && GetRule("O38") && GetRule("O36")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Label Text-Tagname sub-clause condition
        private bool C35()
        {
            return (_O38 == EnumO38.O37 && GetRule("O38") && GetRule("O37")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Enabled-Yes
        // Advanced Status-Advanced
        // Advanced Status-Up sub-clause condition
        private bool C36()
        {
            return (_O50 && GetRule("O50")) && (_O41 == EnumO41.O40 && GetRule("O41") && GetRule("O40")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Manual sub-clause condition
        // Dual
        // Enabled-Yes
        // Valve Type-On Off
        // Symbol Mode-Advanced
        // Symbol Orientation-Up
        private bool C37()
        {
            // The same as C52 to C54 but for orientation O4. C37/C38 and C52 to C57 split on O31:
            // not O28 versus exactly O30.
            return ((_O16 != EnumO16.O15) || !(GetRule("O16")) || !(GetRule("O15"))) && ((_O31 != EnumO31.O28) || !(GetRule("O31")) || !(GetRule("O28"))) && (_O50 && GetRule("O50")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (_O41 == EnumO41.O40 && GetRule("O41") && GetRule("O40")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Manual
        // Dual
        // Enabled-Yes
        // Valve Type-On Off
        // Symbol Mode-Advanced
        // Symbol Orientation-Up
        private bool C38()
        {
            return ((_O16 != EnumO16.O15) || !(GetRule("O16")) || !(GetRule("O15"))) && (_O31 == EnumO31.O30 && GetRule("O31") && GetRule("O30")) && (_O50 && GetRule("O50")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (_O41 == EnumO41.O40 && GetRule("O41") && GetRule("O40")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Enabled-Yes sub-clause condition
        private bool C39()
        {
            return _O50 && GetRule("O50");
        }

        // Advanced Status-Advanced
        // Valve Type-On Off
        // Advanced Status-Advanced sub-clause condition
        private bool C40()
        {
            return (_O34 == EnumO34.O33 && GetRule("O34") && GetRule("O33")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1"));
        }

        // Advanced Status-Advanced
        // Valve Type-Analog Input
        // Advanced Status-Advanced sub-clause condition
        private bool C41()
        {
            return (_O34 == EnumO34.O33 && GetRule("O34") && GetRule("O33")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2"));
        }

        // Valve Type-Analog Input
        // Advanced Status-On sub-clause condition
        private bool C42()
        {
            return (_O34 == EnumO34.O32 && GetRule("O34") && GetRule("O32")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2"));
        }

        // Equipment Status Label Text-Custom Property sub-clause condition
        private bool C43()
        {
            return (_O45 == EnumO45.O44 && GetRule("O45") && GetRule("O44")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Port Labels-Yes sub-clause condition
        private bool C44()
        {
            return (_O48 && GetRule("O48")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Advanced Status-Advanced
        // Equipment Status Label Text-AutoGenerated
        // Valve Type-Analog Input
        // Advanced Status-Advanced sub-clause condition
        private bool C45()
        {
            return (_O34 == EnumO34.O33 && GetRule("O34") && GetRule("O33")) && (_O45 == EnumO45.O43 && GetRule("O45") && GetRule("O43")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Valve Type-Analog Input
        // Advanced Status-On
        // Equipment Status Label Text-AutoGenerated sub-clause condition
        private bool C46()
        {
            return (_O34 == EnumO34.O32 && GetRule("O34") && GetRule("O32")) && (_O45 == EnumO45.O43 && GetRule("O45") && GetRule("O43")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Enabled-Yes
        // Advanced Status-Advanced
        // Symbol Mode-Advanced sub-clause condition
        private bool C47()
        {
            return (_O50 && GetRule("O50")) && (_O34 == EnumO34.O33 && GetRule("O34") && GetRule("O33")) && (_O41 == EnumO41.O40 && GetRule("O41") && GetRule("O40")) && (_O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"));
        }

        // Symbol Orientation-Up sub-clause condition
        private bool C48()
        {
            return _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4");
        }

        // Symbol Orientation-Down sub-clause condition
        private bool C49()
        {
            return _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5");
        }

        // Symbol Orientation-Right sub-clause condition
        private bool C50()
        {
            return _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6");
        }

        // Symbol Orientation-Left sub-clause condition
        private bool C51()
        {
            return _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7");
        }

        // Enabled-Yes
        // Symbol Orientation-Left
        // Symbol Mode-Advanced
        // Valve Type-On Off
        // Manual
        // Dual sub-clause condition
        private bool C52()
        {
            return ((_O16 != EnumO16.O15) || !(GetRule("O16")) || !(GetRule("O15"))) && ((_O31 != EnumO31.O28) || !(GetRule("O31")) || !(GetRule("O28"))) && (_O50 && GetRule("O50")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (_O41 == EnumO41.O40 && GetRule("O41") && GetRule("O40")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Enabled-Yes
        // Symbol Orientation-Right
        // Symbol Mode-Advanced
        // Valve Type-On Off
        // Manual
        // Dual sub-clause condition
        private bool C53()
        {
            return ((_O16 != EnumO16.O15) || !(GetRule("O16")) || !(GetRule("O15"))) && ((_O31 != EnumO31.O28) || !(GetRule("O31")) || !(GetRule("O28"))) && (_O50 && GetRule("O50")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (_O41 == EnumO41.O40 && GetRule("O41") && GetRule("O40")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Enabled-Yes
        // Symbol Orientation-Down
        // Symbol Mode-Advanced
        // Valve Type-On Off
        // Manual
        // Dual sub-clause condition
        private bool C54()
        {
            return ((_O16 != EnumO16.O15) || !(GetRule("O16")) || !(GetRule("O15"))) && ((_O31 != EnumO31.O28) || !(GetRule("O31")) || !(GetRule("O28"))) && (_O50 && GetRule("O50")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (_O41 == EnumO41.O40 && GetRule("O41") && GetRule("O40")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Enabled-Yes
        // Symbol Orientation-Right
        // Symbol Mode-Advanced
        // Valve Type-On Off
        // Manual
        // Dual sub-clause condition
        private bool C55()
        {
            return ((_O16 != EnumO16.O15) || !(GetRule("O16")) || !(GetRule("O15"))) && (_O31 == EnumO31.O30 && GetRule("O31") && GetRule("O30")) && (_O50 && GetRule("O50")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (_O41 == EnumO41.O40 && GetRule("O41") && GetRule("O40")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Enabled-Yes
        // Symbol Orientation-Left
        // Symbol Mode-Advanced
        // Valve Type-On Off
        // Manual
        // Dual sub-clause condition
        private bool C56()
        {
            return ((_O16 != EnumO16.O15) || !(GetRule("O16")) || !(GetRule("O15"))) && (_O31 == EnumO31.O30 && GetRule("O31") && GetRule("O30")) && (_O50 && GetRule("O50")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (_O41 == EnumO41.O40 && GetRule("O41") && GetRule("O40")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Enabled-Yes
        // Symbol Orientation-Down
        // Symbol Mode-Advanced
        // Valve Type-On Off
        // Manual
        // Dual sub-clause condition
        private bool C57()
        {
            return ((_O16 != EnumO16.O15) || !(GetRule("O16")) || !(GetRule("O15"))) && (_O31 == EnumO31.O30 && GetRule("O31") && GetRule("O30")) && (_O50 && GetRule("O50")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (_O41 == EnumO41.O40 && GetRule("O41") && GetRule("O40")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Advanced Status-Advanced
        // Symbol Orientation-Left sub-clause condition
        private bool C58()
        {
            return (_O34 == EnumO34.O33 && GetRule("O34") && GetRule("O33")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Advanced Status-Advanced
        // Symbol Orientation-Right sub-clause condition
        private bool C59()
        {
            return (_O34 == EnumO34.O33 && GetRule("O34") && GetRule("O33")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Advanced Status-Advanced
        // Symbol Orientation-Down sub-clause condition
        private bool C60()
        {
            return (_O34 == EnumO34.O33 && GetRule("O34") && GetRule("O33")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Valve Actuator-Diaphragm
        // Symbol Orientation-Left sub-clause condition
        private bool C61()
        {
            return (_O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Valve Actuator-Diaphragm
        // Symbol Orientation-Down sub-clause condition
        private bool C62()
        {
            return (_O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Valve Actuator-Diaphragm
        // Symbol Orientation-Right sub-clause condition
        private bool C63()
        {
            return (_O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Valve Actuator-Electric Hydraulic
        // Symbol Orientation-Down sub-clause condition
        private bool C64()
        {
            return (_O16 == EnumO16.O12 && GetRule("O16") && GetRule("O12")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Valve Actuator-Electric Hydraulic
        // Symbol Orientation-Left sub-clause condition
        private bool C65()
        {
            return (_O16 == EnumO16.O12 && GetRule("O16") && GetRule("O12")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Valve Actuator-Electric Hydraulic
        // Symbol Orientation-Right sub-clause condition
        private bool C66()
        {
            return (_O16 == EnumO16.O12 && GetRule("O16") && GetRule("O12")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Valve Actuator-Spring
        // Symbol Orientation-Down sub-clause condition
        private bool C67()
        {
            return (_O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Valve Actuator-Spring
        // Symbol Orientation-Left sub-clause condition
        private bool C68()
        {
            return (_O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Valve Actuator-Spring
        // Symbol Orientation-Right sub-clause condition
        private bool C69()
        {
            return (_O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Valve Actuator-Rotary
        // Symbol Orientation-Down sub-clause condition
        private bool C70()
        {
            return (_O16 == EnumO16.O11 && GetRule("O16") && GetRule("O11")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Valve Actuator-Rotary
        // Symbol Orientation-Left sub-clause condition
        private bool C71()
        {
            return (_O16 == EnumO16.O11 && GetRule("O16") && GetRule("O11")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Valve Actuator-Rotary
        // Symbol Orientation-Right sub-clause condition
        private bool C72()
        {
            return (_O16 == EnumO16.O11 && GetRule("O16") && GetRule("O11")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Valve Actuator-Solenoid
        // Symbol Orientation-Down sub-clause condition
        private bool C73()
        {
            return (_O16 == EnumO16.O9 && GetRule("O16") && GetRule("O9")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Valve Actuator-Solenoid
        // Symbol Orientation-Right sub-clause condition
        private bool C74()
        {
            return (_O16 == EnumO16.O9 && GetRule("O16") && GetRule("O9")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Valve Actuator-Solenoid
        // Symbol Orientation-Left sub-clause condition
        private bool C75()
        {
            return (_O16 == EnumO16.O9 && GetRule("O16") && GetRule("O9")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Valve Actuator-Digital
        // Symbol Orientation-Down sub-clause condition
        private bool C76()
        {
            return (_O16 == EnumO16.O10 && GetRule("O16") && GetRule("O10")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Valve Actuator-Digital
        // Symbol Orientation-Left sub-clause condition
        private bool C77()
        {
            return (_O16 == EnumO16.O10 && GetRule("O16") && GetRule("O10")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Valve Actuator-Digital
        // Symbol Orientation-Right sub-clause condition
        private bool C78()
        {
            return (_O16 == EnumO16.O10 && GetRule("O16") && GetRule("O10")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Valve Actuator-Manual
        // Symbol Orientation-Down sub-clause condition
        private bool C79()
        {
            return (_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Valve Actuator-Manual
        // Symbol Orientation-Left sub-clause condition
        private bool C80()
        {
            return (_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Valve Actuator-Manual
        // Symbol Orientation-Right sub-clause condition
        private bool C81()
        {
            return (_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Enabled-Yes
        // Symbol Mode-Advanced
        // Symbol Orientation-Down sub-clause condition
        private bool C82()
        {
            return (_O50 && GetRule("O50")) && (_O41 == EnumO41.O40 && GetRule("O41") && GetRule("O40")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Enabled-Yes
        // Symbol Mode-Advanced
        // Symbol Orientation-Left sub-clause condition
        private bool C83()
        {
            return (_O50 && GetRule("O50")) && (_O41 == EnumO41.O40 && GetRule("O41") && GetRule("O40")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Enabled-Yes
        // Symbol Mode-Advanced
        // Symbol Orientation-Right sub-clause condition
        private bool C84()
        {
            return (_O50 && GetRule("O50")) && (_O41 == EnumO41.O40 && GetRule("O41") && GetRule("O40")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Enabled-Yes
        // Advanced Status-Advanced
        // Symbol Mode-Advanced
        // Symbol Orientation-Down sub-clause condition
        private bool C85()
        {
            return (_O50 && GetRule("O50")) && (_O34 == EnumO34.O33 && GetRule("O34") && GetRule("O33")) && (_O41 == EnumO41.O40 && GetRule("O41") && GetRule("O40")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Enabled-Yes
        // Advanced Status-Advanced
        // Symbol Mode-Advanced
        // Symbol Orientation-Left sub-clause condition
        private bool C86()
        {
            return (_O50 && GetRule("O50")) && (_O34 == EnumO34.O33 && GetRule("O34") && GetRule("O33")) && (_O41 == EnumO41.O40 && GetRule("O41") && GetRule("O40")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Enabled-Yes
        // Advanced Status-Advanced
        // Symbol Mode-Advanced
        // Symbol Orientation-Right sub-clause condition
        private bool C87()
        {
            return (_O50 && GetRule("O50")) && (_O34 == EnumO34.O33 && GetRule("O34") && GetRule("O33")) && (_O41 == EnumO41.O40 && GetRule("O41") && GetRule("O40")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Valve Position-Yes
        // Valve Position Setpoint-Yes
        // Symbol Orientation-Down sub-clause condition
        private bool C88()
        {
            return (_O57 && GetRule("O57")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Valve Position-Yes
        // Valve Position Setpoint-Yes
        // Symbol Orientation-Left sub-clause condition
        private bool C89()
        {
            return (_O57 && GetRule("O57")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Valve Position-Yes
        // Valve Position Setpoint-Yes
        // Symbol Orientation-Right sub-clause condition
        private bool C90()
        {
            return (_O57 && GetRule("O57")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Valve Type-Analog Input
        // Valve Position-Analog Input
        // Symbol Orientation-Down sub-clause condition
        private bool C91()
        {
            return (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && ((!_O55) || !(GetRule("O55"))) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Valve Type-Analog Input
        // Valve Position-Analog Input
        // Symbol Orientation-Left sub-clause condition
        private bool C92()
        {
            return (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && ((!_O55) || !(GetRule("O55"))) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Valve Type-Analog Input
        // Valve Position-Analog Input
        // Symbol Orientation-Right sub-clause condition
        private bool C93()
        {
            return (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && ((!_O55) || !(GetRule("O55"))) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Valve Position-Yes
        // Valve Position Command Value-Yes
        // Symbol Orientation-Down sub-clause condition
        private bool C94()
        {
            return (_O58 && GetRule("O58")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Valve Position-Yes
        // Valve Position Command Value-Yes
        // Symbol Orientation-Left sub-clause condition
        private bool C95()
        {
            return (_O58 && GetRule("O58")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Valve Position-Yes
        // Valve Position Command Value-Yes
        // Symbol Orientation-Right sub-clause condition
        private bool C96()
        {
            return (_O58 && GetRule("O58")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Valve Position-YesValve Position Numerical Display-Yes
        // Symbol Orientation-Down sub-clause condition
        private bool C97()
        {
            return (_O55 && GetRule("O55")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Valve Position-YesValve Position Numerical Display-Yes
        // Symbol Orientation-Left sub-clause condition
        private bool C98()
        {
            return (_O55 && GetRule("O55")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Valve Position-YesValve Position Numerical Display-Yes
        // Symbol Orientation-Right sub-clause condition
        private bool C99()
        {
            return (_O55 && GetRule("O55")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Valve Position-YesValve Position EngUnits-Yes
        // Symbol Orientation-Down sub-clause condition
        private bool C100()
        {
            return (_O56 && GetRule("O56")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Valve Position-YesValve Position EngUnits-Yes
        // Symbol Orientation-Left sub-clause condition
        private bool C101()
        {
            return (_O56 && GetRule("O56")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Valve Position-YesValve Position EngUnits-Yes
        // Symbol Orientation-Right sub-clause condition
        private bool C102()
        {
            return (_O56 && GetRule("O56")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Valve Failure-Fail Open
        // Symbol Orientation-Down sub-clause condition
        private bool C103()
        {
            return (_O27 == EnumO27.O26 && GetRule("O27") && GetRule("O26")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Valve Failure-Fail Open
        // Symbol Orientation-Left sub-clause condition
        private bool C104()
        {
            return (_O27 == EnumO27.O26 && GetRule("O27") && GetRule("O26")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Valve Failure-Fail Open
        // Symbol Orientation-Right sub-clause condition
        private bool C105()
        {
            return (_O27 == EnumO27.O26 && GetRule("O27") && GetRule("O26")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Valve Failure-Fail Close
        // Symbol Orientation-Right sub-clause condition
        private bool C106()
        {
            return (_O27 == EnumO27.O25 && GetRule("O27") && GetRule("O25")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Valve Failure-Fail Close
        // Symbol Orientation-Down sub-clause condition
        private bool C107()
        {
            return (_O27 == EnumO27.O25 && GetRule("O27") && GetRule("O25")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Valve Failure-Fail Close
        // Symbol Orientation-Left sub-clause condition
        private bool C108()
        {
            return (_O27 == EnumO27.O25 && GetRule("O27") && GetRule("O25")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Computer Mode Indicator-Yes
        // Symbol Orientation-Down sub-clause condition
        private bool C109()
        {
            return (_O53 && GetRule("O53")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Computer Mode Indicator-Yes
        // Symbol Orientation-Left sub-clause condition
        private bool C110()
        {
            return (_O53 && GetRule("O53")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Computer Mode Indicator-Yes
        // Symbol Orientation-Right sub-clause condition
        private bool C111()
        {
            return (_O53 && GetRule("O53")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Remote Mode Indicator-Yes
        // Symbol Orientation-Down sub-clause condition
        private bool C112()
        {
            return (_O51 && GetRule("O51")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Remote Mode Indicator-Yes
        // Symbol Orientation-Right sub-clause condition
        private bool C113()
        {
            return (_O51 && GetRule("O51")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Remote Mode Indicator-Yes
        // Symbol Orientation-Left sub-clause condition
        private bool C114()
        {
            return (_O51 && GetRule("O51")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Field Hand Switch-Yes
        // Symbol Orientation-Down sub-clause condition
        private bool C115()
        {
            return (_O52 && GetRule("O52")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Field Hand Switch-Yes
        // Symbol Orientation-Right sub-clause condition
        private bool C116()
        {
            return (_O52 && GetRule("O52")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Field Hand Switch-Yes
        // Symbol Orientation-Left sub-clause condition
        private bool C117()
        {
            return (_O52 && GetRule("O52")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Safety System-Yes
        // Symbol Orientation-Down sub-clause condition
        private bool C118()
        {
            return (_O54 && GetRule("O54")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Safety System-Yes
        // Symbol Orientation-Left sub-clause condition
        private bool C119()
        {
            return (_O54 && GetRule("O54")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Safety System-Yes
        // Symbol Orientation-Right sub-clause condition
        private bool C120()
        {
            return (_O54 && GetRule("O54")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Equipment Status Label Text-Custom Property
        // Symbol Orientation-Down sub-clause condition
        private bool C121()
        {
            return (_O45 == EnumO45.O44 && GetRule("O45") && GetRule("O44")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Equipment Status Label Text-Custom Property
        // Symbol Orientation-Left sub-clause condition
        private bool C122()
        {
            return (_O45 == EnumO45.O44 && GetRule("O45") && GetRule("O44")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Equipment Status Label Text-Custom Property
        // Symbol Orientation-Right sub-clause condition
        private bool C123()
        {
            return (_O45 == EnumO45.O44 && GetRule("O45") && GetRule("O44")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Advanced Status-Advanced
        // Equipment Status Label Text-AutoGenerated
        // Symbol Orientation-Down sub-clause condition
        private bool C124()
        {
            return (_O34 == EnumO34.O33 && GetRule("O34") && GetRule("O33")) && (_O45 == EnumO45.O43 && GetRule("O45") && GetRule("O43")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Advanced Status-Advanced
        // Equipment Status Label Text-AutoGenerated
        // Symbol Orientation-Left sub-clause condition
        private bool C125()
        {
            return (_O34 == EnumO34.O33 && GetRule("O34") && GetRule("O33")) && (_O45 == EnumO45.O43 && GetRule("O45") && GetRule("O43")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Advanced Status-Advanced
        // Equipment Status Label Text-AutoGenerated
        // Symbol Orientation-Right sub-clause condition
        private bool C126()
        {
            return (_O34 == EnumO34.O33 && GetRule("O34") && GetRule("O33")) && (_O45 == EnumO45.O43 && GetRule("O45") && GetRule("O43")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Valve Type-Analog Input
        // Advanced Status-On
        // Equipment Status Label Text-AutoGenerated
        // Symbol Orientation-Down sub-clause condition
        private bool C127()
        {
            // Unlike C46, the first group is not parenthesised, but since only && is used the
            // result is the same.
            return _O34 == EnumO34.O32 && GetRule("O34") && GetRule("O32") && (_O45 == EnumO45.O43 && GetRule("O45") && GetRule("O43")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Valve Type-Analog Input
        // Advanced Status-On
        // Equipment Status Label Text-AutoGenerated
        // Symbol Orientation-Right sub-clause condition
        private bool C128()
        {
            return _O34 == EnumO34.O32 && GetRule("O34") && GetRule("O32") && (_O45 == EnumO45.O43 && GetRule("O45") && GetRule("O43")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Valve Type-Analog Input
        // Advanced Status-On
        // Equipment Status Label Text-AutoGenerated
        // Symbol Orientation-Left sub-clause condition
        private bool C129()
        {
            return _O34 == EnumO34.O32 && GetRule("O34") && GetRule("O32") && (_O45 == EnumO45.O43 && GetRule("O45") && GetRule("O43")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Advanced Status-Advanced
        // Equipment Status Label Text-AutoGenerated
        // Valve Type-Analog Input
        // Symbol Orientation-Down sub-clause condition
        private bool C130()
        {
            return (_O34 == EnumO34.O33 && GetRule("O34") && GetRule("O33")) && (_O45 == EnumO45.O43 && GetRule("O45") && GetRule("O43")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Advanced Status-Advanced
        // Equipment Status Label Text-AutoGenerated
        // Valve Type-Analog Input
        // Symbol Orientation-Right sub-clause condition
        private bool C131()
        {
            return (_O34 == EnumO34.O33 && GetRule("O34") && GetRule("O33")) && (_O45 == EnumO45.O43 && GetRule("O45") && GetRule("O43")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Advanced Status-Advanced
        // Equipment Status Label Text-AutoGenerated
        // Valve Type-Analog Input
        // Symbol Orientation-Left sub-clause condition
        private bool C132()
        {
            return (_O34 == EnumO34.O33 && GetRule("O34") && GetRule("O33")) && (_O45 == EnumO45.O43 && GetRule("O45") && GetRule("O43")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Valve Body-Diaphragm
        // Symbol Orientation-Down sub-clause condition
        private bool C133()
        {
            return (_O23 == EnumO23.O19 && GetRule("O23") && GetRule("O19")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Valve Body-Diaphragm
        // Symbol Orientation-Left sub-clause condition
        private bool C134()
        {
            return (_O23 == EnumO23.O19 && GetRule("O23") && GetRule("O19")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Valve Body-Diaphragm
        // Symbol Orientation-Right sub-clause condition
        private bool C135()
        {
            return (_O23 == EnumO23.O19 && GetRule("O23") && GetRule("O19")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Valve Body-Needle
        // Symbol Orientation-Down sub-clause condition
        private bool C136()
        {
            return (_O23 == EnumO23.O22 && GetRule("O23") && GetRule("O22")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Valve Body-Needle
        // Symbol Orientation-Right sub-clause condition
        private bool C137()
        {
            return (_O23 == EnumO23.O22 && GetRule("O23") && GetRule("O22")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Valve Body-Needle
        // Symbol Orientation-Left sub-clause condition
        private bool C138()
        {
            return (_O23 == EnumO23.O22 && GetRule("O23") && GetRule("O22")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Valve Body-Butterfly
        // Symbol Orientation-Left sub-clause condition
        private bool C139()
        {
            return (_O23 == EnumO23.O21 && GetRule("O23") && GetRule("O21")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Valve Body-Butterfly
        // Symbol Orientation-Right sub-clause condition
        private bool C140()
        {
            return (_O23 == EnumO23.O21 && GetRule("O23") && GetRule("O21")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Valve Body-Butterfly
        // Symbol Orientation-Down sub-clause condition
        private bool C141()
        {
            return (_O23 == EnumO23.O21 && GetRule("O23") && GetRule("O21")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Label Text-StaticText
        // Symbol Orientation-Right sub-clause condition
        private bool C142()
        {
            return (_O38 == EnumO38.O35 && GetRule("O38") && GetRule("O35")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Label Text-StaticText
        // Symbol Orientation-Left sub-clause condition
        private bool C143()
        {
            return (_O38 == EnumO38.O35 && GetRule("O38") && GetRule("O35")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Label Text-StaticText
        // Symbol Orientation-Down sub-clause condition
        private bool C144()
        {
            return (_O38 == EnumO38.O35 && GetRule("O38") && GetRule("O35")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Label Text-Tagname
        // Symbol Orientation-Right sub-clause condition
        private bool C145()
        {
            return (_O38 == EnumO38.O37 && GetRule("O38") && GetRule("O37")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Label Text-Tagname
        // Symbol Orientation-Left sub-clause condition
        private bool C146()
        {
            return (_O38 == EnumO38.O37 && GetRule("O38") && GetRule("O37")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Label Text-Tagname
        // Symbol Orientation-Down sub-clause condition
        private bool C147()
        {
            return (_O38 == EnumO38.O37 && GetRule("O38") && GetRule("O37")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Label Text-Custom PropertyLabel
        // Symbol Orientation-Right sub-clause condition
        private bool C148()
        {
            return (_O38 == EnumO38.O36 && GetRule("O38") && GetRule("O36")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Label Text-Custom PropertyLabel
        // Symbol Orientation-Left sub-clause condition
        private bool C149()
        {
            return (_O38 == EnumO38.O36 && GetRule("O38") && GetRule("O36")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Label Text-Custom PropertyLabel
        // Symbol Orientation-Down sub-clause condition
        private bool C150()
        {
            return (_O38 == EnumO38.O36 && GetRule("O38") && GetRule("O36")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Port Labels-Yes
        // Symbol Orientation-Right sub-clause condition
        private bool C151()
        {
            return (_O48 && GetRule("O48")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Port Labels-Yes
        // Symbol Orientation-Left sub-clause condition
        private bool C152()
        {
            return (_O48 && GetRule("O48")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Port Labels-Yes
        // Symbol Orientation-Down sub-clause condition
        private bool C153()
        {
            return (_O48 && GetRule("O48")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Alarm Border-Yes
        // Symbol Orientation-Down sub-clause condition
        private bool C154()
        {
            return (_O59 && GetRule("O59")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"));
        }

        // Alarm Border-Yes
        // Symbol Orientation-Right sub-clause condition
        private bool C155()
        {
            return (_O59 && GetRule("O59")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"));
        }

        // Alarm Border-Yes
        // Symbol Orientation-Left sub-clause condition
        private bool C156()
        {
            return (_O59 && GetRule("O59")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"));
        }

        // Connection Points-Yes
        // Symbol Orientation-Up
        // Valve Actuator-Diaphragm
        // Valve Actuator-Manual sub-clause condition
        private bool C157()
        {
            // Connection points for orientation O4 when the actuator is neither O13 nor O15. C161
            // to C168 cover those two actuators, so exactly one group matches per orientation.
            return (_O49 && GetRule("O49")) && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4") && ((_O16 != EnumO16.O13) || !(GetRule("O16")) || !(GetRule("O13"))) && ((_O16 != EnumO16.O15) || !(GetRule("O16")) || !(GetRule("O15")));
        }

        // Connection Points-Yes
        // Symbol Orientation-Down
        // Valve Actuator-Diaphragm
        // Valve Actuator-Manual sub-clause condition
        private bool C158()
        {
            return (_O49 && GetRule("O49")) && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5") && ((_O16 != EnumO16.O13) || !(GetRule("O16")) || !(GetRule("O13"))) && ((_O16 != EnumO16.O15) || !(GetRule("O16")) || !(GetRule("O15")));
        }

        // Connection Points-Yes
        // Symbol Orientation-Left
        // Valve Actuator-Diaphragm
        // Valve Actuator-Manual sub-clause condition
        private bool C159()
        {
            return (_O49 && GetRule("O49")) && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7") && ((_O16 != EnumO16.O13) || !(GetRule("O16")) || !(GetRule("O13"))) && ((_O16 != EnumO16.O15) || !(GetRule("O16")) || !(GetRule("O15")));
        }

        // Connection Points-Yes
        // Symbol Orientation-Right
        // Valve Actuator-Diaphragm
        // Valve Actuator-Manual sub-clause condition
        private bool C160()
        {
            return (_O49 && GetRule("O49")) && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6") && ((_O16 != EnumO16.O13) || !(GetRule("O16")) || !(GetRule("O13"))) && ((_O16 != EnumO16.O15) || !(GetRule("O16")) || !(GetRule("O15")));
        }

        // Connection Points-Yes
        // Symbol Orientation-Up
        // Valve Actuator-Manual sub-clause condition
        private bool C161()
        {
            return (_O49 && GetRule("O49")) && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4") && (_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15"));
        }

        // Connection Points-Yes
        // Symbol Orientation-Down
        // Valve Actuator-Manual sub-clause condition
        private bool C162()
        {
            return (_O49 && GetRule("O49")) && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5") && (_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15"));
        }

        // Connection Points-Yes
        // Symbol Orientation-Left
        // Valve Actuator-Manual sub-clause condition
        private bool C163()
        {
            return (_O49 && GetRule("O49")) && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7") && (_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15"));
        }

        // Connection Points-Yes
        // Symbol Orientation-Right
        // Valve Actuator-Manual sub-clause condition
        private bool C164()
        {
            return (_O49 && GetRule("O49")) && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6") && (_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15"));
        }

        // Connection Points-Yes
        // Symbol Orientation-Up
        // Valve Actuator-Diaphragm sub-clause condition
        private bool C165()
        {
            return (_O49 && GetRule("O49")) && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4") && (_O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13"));
        }

        // Connection Points-Yes
        // Symbol Orientation-Down
        // Valve Actuator-Diaphragm sub-clause condition
        private bool C166()
        {
            return (_O49 && GetRule("O49")) && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5") && (_O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13"));
        }

        // Connection Points-Yes
        // Symbol Orientation-Left
        // Valve Actuator-Diaphragm sub-clause condition
        private bool C167()
        {
            return (_O49 && GetRule("O49")) && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7") && (_O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13"));
        }

        // Connection Points-Yes
        // Symbol Orientation-Right
        // Valve Actuator-Diaphragm sub-clause condition
        private bool C168()
        {
            return (_O49 && GetRule("O49")) && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6") && (_O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13"));
        }

        
        /******************** Public methods ********************/
        /// <summary>
        /// Gets a dictionary of default Option names/values for each dynamic property which is currently visible (GetRule returns True).
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues
        {
            // Rebuilt on each get; the returned dictionary is a new copy that can be changed
            // without affecting this object.
            get
            {
                Dictionary<string, string> optionValues = new Dictionary<string, string>();

                // Despite the summary, every entry is listed whether or not its rule currently
                // passes, with its current value rather than its default.
                foreach (KeyValuePair<string, ValueChanged> vc in dictDefaultValues)
                {
                    ValueChanged v = vc.Value;
                    object value = v.GetValue();
                    // The dictionary only stores strings
                    if (value is bool)
                        optionValues.Add(vc.Key, v.GetValue().ToString());
                    else
                        optionValues.Add(vc.Key, dictInternalToOptionNames[v.GetValue().ToString()]);
                }

                return optionValues;
            }
        }


        /// <summary>
        /// Gets a dictionary of option names/values for each dynamic property which has been set by the symbol author.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues
        {
            // Bool values are written as "True" or "False", the form that bool.Parse in the setter
            // reads back.
            get
            {
                Dictionary<string, string> optionValues = new Dictionary<string, string>();

                foreach (KeyValuePair<string, ValueChanged> vc in dictDefaultValues)
                {
                    ValueChanged v = vc.Value;
                    // Check if this option was set by the symbol author
                    if (v.IsChanged())
                    {
                        object value = v.GetValue();
                        // The dictionary only stores strings
                        if (value is bool)
                            optionValues.Add(vc.Key, v.GetValue().ToString());
                        else
                            optionValues.Add(vc.Key, dictInternalToOptionNames[v.GetValue().ToString()]);
                    }
                }

                return optionValues;
            }

            // Null is ignored and leaves the state untouched. Otherwise every option is either set
            // from the dictionary or reset to its default, so any option missing from the input
            // returns to its default instead of keeping its current value.
            set
            {
                if (value != null)
                {
                    // reset all options to observe rule conditions before setting the overridden values
                    foreach (KeyValuePair<string, ValueChanged> vc in dictDefaultValues)
                    {
                        ValueChanged v = vc.Value;
                        string optionValue;
                        bool overrideValue = false;

                        if (value.TryGetValue(vc.Key, out optionValue))
                        {
                            // Overridden Value is in the given dictionary
                            if (!v.IsBool && dictOptionToInternalNames.TryGetValue(optionValue, out optionValue))
                                overrideValue = true;
                            else if (v.IsBool)
                                overrideValue = true;
                        }

                        if (overrideValue)
                            v.SetValue(optionValue);  // set overridden value, OR
                        else
                            v.Reset();  // set default value
                    }

                    // Overridden values may break rules (for example an actuator not allowed for
                    // the valve type), so they are clamped after all are applied. A clamped value
                    // then differs from its input and may show up or vanish in OverriddenValues.
                    RefreshData();
                }
            }
        }
        

        /******************** Underlying methods ********************/
        /// <summary>
        /// ICustomTypeDescriptor method
        /// </summary>
        /// <returns>The collection of attributes for this object.</returns>
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        /// <summary>
        /// ICustomTypeDescriptor method
        /// </summary>
        /// <returns>The name of the class for this object.</returns>
        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        /// <summary>
        /// ICustomTypeDescriptor method
        /// </summary>
        /// <returns>The name of the component instance for this object.</returns>
        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }
        /// <summary>
        /// ICustomTypeDescriptor method
        /// </summary>
        /// <returns>A type converter for this object.</returns>
        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        /// <summary>
        /// ICustomTypeDescriptor method
        /// </summary>
        /// <returns>The event descriptor for the default event for this object.</returns>
        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        /// <summary>
        /// ICustomTypeDescriptor method
        /// </summary>
        /// <returns>The property descriptor for the default property for this object.</returns>
        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        /// <summary>
        /// ICustomTypeDescriptor method
        /// </summary>
        /// <param name="editorBaseType">The base type of editor to retrieve.</param>
        /// <returns>An editor of the specified type.</returns>
        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        /// <summary>
        /// ICustomTypeDescriptor method
        /// </summary>
        /// <param name="attributes">An array of type Attribute that is used as a filter.</param>
        /// <returns>A filtered collection of event descriptors for this object.</returns>
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        /// <summary>
        /// ICustomTypeDescriptor method
        /// </summary>
        /// <returns>The event descriptors for this object.</returns>
        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        /// <summary>
        /// ICustomTypeDescriptor method that returns a collection of property descriptors for the object represented by this type descriptor,
        /// filtered by the attributes you apply when you create the .HmiscBase.Option dynamic properties object.
        /// This method is called by Visual Studio to populate the property grid available symbols options dynamically.  Only the properties with 
        /// the [Browsable(True)] and GetRule(..) attribute set and GetCustomRuleValue attribute are taken into account.
        /// </summary>
        /// <param name="attributes">An array of attributes to use as a filter. This can be null.</param>
        /// <returns>The filtered property descriptor collection for this object.</returns>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // Starts empty and only gains properties that pass the filters, so a null pdc yields
            // an empty grid.
            PropertyDescriptorCollection propertyDescriptorCollection = new PropertyDescriptorCollection(null);

            // Re-evaluate all static and dynamic rules
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, true);
            if (pdc != null)
            {
                // Clamps choices before filtering so the grid never shows an enum value that the
                // current rules forbid.
                RefreshData();
                foreach (PropertyDescriptor property in pdc)
                {
                    // Assumes every descriptor carries a BrowsableAttribute; the attribute
                    // collection supplies the default instance when none is declared, so attrib is
                    // not null.
                    BrowsableAttribute attrib = (BrowsableAttribute)property.Attributes[typeof(BrowsableAttribute)];

                    // The rule is keyed by the property name (for example "O27"), not by the
                    // display name.
                    if (attrib.Browsable && GetRule(property.Name))
                    {
                        bool addProperty = true;

                        // An enum property is shown only if at least one of its choices passes its
                        // rule; a group with no allowed choice is hidden entirely.
                        if (property.PropertyType.IsEnum)
                        {
                            addProperty = false;

                            foreach (Enum choice in Enum.GetValues(property.PropertyType))
                            {
                                if (GetRule(choice.ToString()))
                                {
                                    addProperty = true;
                                    break;
                                }
                            }
                        }

                        if (addProperty)
                            propertyDescriptorCollection.Add(new DisplayNamePropertyDescriptor(property, dictInternalToOptionNames[property.Name]));
                    }
                }
            }

            return propertyDescriptorCollection;
        }

        /// <summary>
        /// Like GetProperties but ignores the rules: every browsable property is returned, after
        /// clamping, with its display name.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties()
        {
            PropertyDescriptorCollection propertyDescriptorCollection = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, true);

            if (pdc != null)
            {
                RefreshData();
                foreach (PropertyDescriptor property in pdc)
                {
                    BrowsableAttribute attrib = (BrowsableAttribute)property.Attributes[typeof(BrowsableAttribute)];

                    if (attrib.Browsable)
                    {
                        propertyDescriptorCollection.Add(new DisplayNamePropertyDescriptor(property, dictInternalToOptionNames[property.Name]));
                    }
                }  
            }

            return propertyDescriptorCollection;
        }

        /// <summary>
        /// ICustomTypeDescriptor method that returns a collection of property descriptors for the object represented by this type descriptor.
        /// This method is called by Visual Studio to populate the property grid available symbols options dynamically.  Only the properties with 
        /// the [Browsable(True)] and GetRule(..) attribute set and GetCustomRuleValue attribute are taken into account.
        /// </summary>
        /// <returns>A filtered collection of properties for this type of object.</returns>
        public PropertyDescriptorCollection GetProperties()
        {
            // Calls GetProperties(null), which ignores the attribute filter, so both overloads
            // return the same set.
            return GetProperties(null);
        }

        /// <summary>
        /// ICustomTypeDescriptor method
        /// </summary>
        /// <param name="pd">The property descriptor for which to retrieve the owner object</param>
        /// <returns>The owner for this package options.</returns>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // All descriptors act on this instance itself.
            return this;
        }

        /// <summary>
        /// Evaluates a custom rule using the id parameter as the evaluation ID.
        /// </summary>
        /// <param name="id">The evaluation ID for the custom rule</param>
        /// <returns>The evaluation result</returns>
        public bool GetCustomRuleValue(int id)
        {
            // Same default as GetRule: an unknown id or a null delegate evaluates to true, so
            // callers must not rely on false for ids outside 0 to 168.
            Func<bool> eval;

            // if the rule cannot be found or is null always return true, else evaluate the rule
            return !dictCustomRules.TryGetValue(id, out eval) || eval == null || eval();
        }
        
        /******************** Private methods ********************/
        internal bool GetRule(string optionName)
        {
            // A missing name or a null delegate counts as allowed. As a result, every option and
            // choice absent from dictRules is always visible, for example O8, O4 and O23.
            Func<bool> evaluate;

            // if the rule cannot be found or is null always return true, else evaluate the rule
            return !dictRules.TryGetValue(optionName, out evaluate) || evaluate == null || evaluate();
        }

        /// <summary>
        /// Returns choice unchanged when its rule passes. Otherwise it searches forward from the
        /// current position for the first allowed value, then wraps around from the start. Example:
        /// _O16 = O14 with _O3 = O2, so only O13 passes. The forward search checks O15 and fails,
        /// then the wrap checks O9 to O13 and returns O13.
        /// </summary>
        private Enum CheckRuleOrFindNextChoice(Enum choice)
        {
            // check if valid
            if (GetRule(choice.ToString()))
                return choice;  // valid so return current value

            // otherwise select an option that is valid
            choiceChanged = true;

            Array values = Enum.GetValues(choice.GetType());
            int choiceCount = values.Length;
            int currentIndex = 0;

            // find index of current value
            for (; currentIndex < choiceCount; ++currentIndex)
            {
                // Use Convert.ToInt32 because these are different types
                if (Convert.ToInt32(values.GetValue(currentIndex)) == Convert.ToInt32(choice))
                    break;
            }

            // iterate forwards until a valid option is found
            for (int i = currentIndex + 1; i < choiceCount; ++i)
            {
                Enum newChoice = (Enum)values.GetValue(i);

                if (GetRule(newChoice.ToString()))
                    return newChoice;
            }

            // iterate backwards until a valid option is found
            for (int i = 0; i < currentIndex; ++i)
            {
                Enum newChoice = (Enum)values.GetValue(i);

                if (GetRule(newChoice.ToString()))
                    return newChoice;
            }

            // Reached when no value of the group passes its rule. The disallowed value stays, and
            // GetProperties then hides the whole property.
            return choice;  // no further options, return what we got
        }

        /// <summary>
        /// Clamps every enum option to a choice its rule allows, repeating because fixing one
        /// option can invalidate another. Each pass starts with choiceChanged false, and any
        /// substitution sets it true. The loop stops early once a whole pass changes nothing.
        /// choiceGroupCount (10) caps the passes so that rules which keep feeding each other cannot
        /// loop forever; after the cap the last pass's values stand even if they are not yet
        /// stable.
        /// </summary>
        private void RefreshData()
        {
            for (int count = 0; count < choiceGroupCount; ++count)
            {
                choiceChanged = false;

                // Order matters. _O3 is settled first because the O9 to O15, O31 and O55 to
                // O58 rules read it. _O16 is settled before _O27 and _O31 because their rules read
                // _O16. _O34 is settled before _O45 because the O43 rule reads it. _O41 is fixed
                // after _O31 and _O38, so a change to it is only seen by the earlier options on
                // the next pass. Only enum options are clamped; bool options are never changed
                // here even when their rule is false.
                _O3 = (EnumO3)CheckRuleOrFindNextChoice(_O3);
                _O8 = (EnumO8)CheckRuleOrFindNextChoice(_O8);
                _O16 = (EnumO16)CheckRuleOrFindNextChoice(_O16);
                _O23 = (EnumO23)CheckRuleOrFindNextChoice(_O23);
                _O27 = (EnumO27)CheckRuleOrFindNextChoice(_O27);
                _O31 = (EnumO31)CheckRuleOrFindNextChoice(_O31);
                _O34 = (EnumO34)CheckRuleOrFindNextChoice(_O34);
                _O38 = (EnumO38)CheckRuleOrFindNextChoice(_O38);
                _O41 = (EnumO41)CheckRuleOrFindNextChoice(_O41);
                _O45 = (EnumO45)CheckRuleOrFindNextChoice(_O45);

                if (!choiceChanged)
                    break;
            }
        }

        internal Dictionary<string, string> dictOptionToInternalNames;
        internal Dictionary<string, string> dictInternalToOptionNames;
        internal Dictionary<int, Func<bool>> dictCustomRules;
        private Dictionary<string, ValueChanged> dictDefaultValues;
        private Dictionary<string, Func<bool>> dictRules;

        /// <summary>
        /// Each option enum uses ChoiceGroupTypeConverter. Members declare no explicit values, so
        /// they are numbered from zero in declared order, which sets the search order in
        /// CheckRuleOrFindNextChoice and the zero default of the fields.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO3
        {
            O1,
            O2,
        }

        [System.ComponentModel.TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO8
        {
            O4,
            O5,
            O6,
            O7,
        }

        [System.ComponentModel.TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO16
        {
            /// <summary>
            /// O9 is zero and is the default actuator. Its rule needs _O3 == O1, which holds for
            /// the default valve type O1.
            /// </summary>
            O9,
            O10,
            O11,
            O12,
            O13,
            O14,
            O15,
        }

        [System.ComponentModel.TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO23
        {
            O17,
            O18,
            O19,
            O20,
            O21,
            O22,
        }

        [System.ComponentModel.TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO27
        {
            O24,
            O25,
            O26,
        }

        [System.ComponentModel.TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO31
        {
            O28,
            O29,
            O30,
        }

        [System.ComponentModel.TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO34
        {
            O32,
            O33,
        }

        [System.ComponentModel.TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO38
        {
            O35,
            O36,
            O37,
        }

        [System.ComponentModel.TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO41
        {
            O39,
            O40,
        }

        [System.ComponentModel.TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO45
        {
            /// <summary>
            /// O42 is the default and has no rule, so this group can always fall back to it.
            /// </summary>
            O42,
            O43,
            O44,
        }

    }

}
