/*
 * Holds the wizard option values for an equipment symbol and presents them to property-grid style
 * consumers through ICustomTypeDescriptor, listing only the options whose visibility rule
 * currently passes. The constructor builds lookup tables keyed by display names such as
 * "MotorType" and by internal names such as "O6": per-option accessors that read, parse, reset and
 * compare against defaults, visibility rules, two-way name maps and 62 numbered custom rules.
 * RefreshData walks the six enum options and moves any member whose rule fails to the next allowed
 * one. It runs at construction, before every property listing and after OverriddenValues is
 * assigned. OverriddenValues and DefaultOptionValues turn the state into string dictionaries and
 * back, so a stored "SymbolMode" of "SymbolMode.Advanced" becomes member O22 of EnumO23.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace ElleLix.Visualization.WizardOptions
{
    /// <summary>
    /// The same fields serve three readers: the public properties bound by a grid, the rule methods
    /// that decide visibility, and the ValueChanged accessors that serialize state. Rules read
    /// fields directly, so a changed value affects the next GetProperties call even though no
    /// refresh runs on set.
    /// </summary>
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
    {
        #region "Enums"

        /// <summary>
        /// The integer values of each enum fix the order in which CheckRuleOrFindNextChoice looks
        /// for a replacement. Each member name, e.g. O1, must also be a key in
        /// dictInternalToOptionNames, or the string conversion in DefaultOptionValues and
        /// OverriddenValues throws KeyNotFoundException.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO3
        {            
            O1 = 0,            
            O2 = 1,
        }

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO6
        {            
            O4 = 0,            
            O5 = 1,
        }

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO10
        {            
            O7 = 0,            
            O8 = 1,            
            O9 = 2,
        }

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO16
        {            
            O11 = 0,            
            O12 = 1,            
            O13 = 2,            
            O14 = 3,            
            O15 = 4,
        }

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO20
        {            
            O17 = 0,            
            O18 = 1,            
            O19 = 2,
        }

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO23
        {            
            O21 = 0,            
            O22 = 1,
        }

        #endregion

        /// <summary>
        /// The tables must exist before RefreshData runs at the end, because RefreshData reaches
        /// GetRule and therefore dictRules. The field initializers have already set every option to
        /// its default before this body starts.
        /// </summary>
        public OptionDynamicProperties()
        {            
            // Keys are display names, not O-names, and they are the keys that OverriddenValues
            // reads and writes. Each entry receives four lambdas over one field pair: a test of
            // whether the field differs from its D default, a getter, a parser from text and a
            // reset to the default. Bool options pass an extra true argument. Adding an option
            // needs an entry here, or it is skipped by both string dictionaries.
            dictDefaultValues = new Dictionary<string, ValueChanged>()
            {
                {
                    "Type", new ValueChanged(
                        () => _O3 != _O3D,
                        () => _O3,
                        (x) => _O3 = (EnumO3)Enum.Parse(typeof(EnumO3), x), 
                        () => _O3 = _O3D)
                },
                {
                    "MotorType", new ValueChanged(
                        () => _O6 != _O6D,
                        () => _O6,
                        (x) => _O6 = (EnumO6)Enum.Parse(typeof(EnumO6), x), 
                        () => _O6 = _O6D)
                },
                {
                    "EquipmentStatusIndicator", new ValueChanged(
                        () => _O24 != _O24D,
                        () => _O24,
                        (x) => _O24 = bool.Parse(x), 
                        () => _O24 = _O24D,
                        true)
                },
                {
                    "EquipmentStatusLevel", new ValueChanged(
                        () => _O10 != _O10D,
                        () => _O10,
                        (x) => _O10 = (EnumO10)Enum.Parse(typeof(EnumO10), x), 
                        () => _O10 = _O10D)
                },
                {
                    "NumberOfEquipments", new ValueChanged(
                        () => _O16 != _O16D,
                        () => _O16,
                        (x) => _O16 = (EnumO16)Enum.Parse(typeof(EnumO16), x), 
                        () => _O16 = _O16D)
                },
                {
                    "Label", new ValueChanged(
                        () => _O25 != _O25D,
                        () => _O25,
                        (x) => _O25 = bool.Parse(x), 
                        () => _O25 = _O25D,
                        true)
                },
                {
                    "LabelType", new ValueChanged(
                        () => _O20 != _O20D,
                        () => _O20,
                        (x) => _O20 = (EnumO20)Enum.Parse(typeof(EnumO20), x), 
                        () => _O20 = _O20D)
                },
                {
                    "AmpsPV", new ValueChanged(
                        () => _O26 != _O26D,
                        () => _O26,
                        (x) => _O26 = bool.Parse(x), 
                        () => _O26 = _O26D,
                        true)
                },
                {
                    "QualityStatusIndicator", new ValueChanged(
                        () => _O27 != _O27D,
                        () => _O27,
                        (x) => _O27 = bool.Parse(x), 
                        () => _O27 = _O27D,
                        true)
                },
                {
                    "ConnectionPoints", new ValueChanged(
                        () => _O28 != _O28D,
                        () => _O28,
                        (x) => _O28 = bool.Parse(x), 
                        () => _O28 = _O28D,
                        true)
                },
                {
                    "SymbolMode", new ValueChanged(
                        () => _O23 != _O23D,
                        () => _O23,
                        (x) => _O23 = (EnumO23)Enum.Parse(typeof(EnumO23), x), 
                        () => _O23 = _O23D)
                },
                {
                    "ControlModeIndicator", new ValueChanged(
                        () => _O29 != _O29D,
                        () => _O29,
                        (x) => _O29 = bool.Parse(x), 
                        () => _O29 = _O29D,
                        true)
                },
                {
                    "ControllerOP", new ValueChanged(
                        () => _O30 != _O30D,
                        () => _O30,
                        (x) => _O30 = bool.Parse(x), 
                        () => _O30 = _O30D,
                        true)
                },
                {
                    "ControllerOPMode", new ValueChanged(
                        () => _O31 != _O31D,
                        () => _O31,
                        (x) => _O31 = bool.Parse(x), 
                        () => _O31 = _O31D,
                        true)
                },
                {
                    "ControllerOPCmdValue", new ValueChanged(
                        () => _O32 != _O32D,
                        () => _O32,
                        (x) => _O32 = bool.Parse(x), 
                        () => _O32 = _O32D,
                        true)
                },
                {
                    "ControllerOPNumericalDisplay", new ValueChanged(
                        () => _O33 != _O33D,
                        () => _O33,
                        (x) => _O33 = bool.Parse(x), 
                        () => _O33 = _O33D,
                        true)
                },
                {
                    "SafetySystemIndicator", new ValueChanged(
                        () => _O34 != _O34D,
                        () => _O34,
                        (x) => _O34 = bool.Parse(x), 
                        () => _O34 = _O34D,
                        true)
                },
                {
                    "AlarmBorder", new ValueChanged(
                        () => _O35 != _O35D,
                        () => _O35,
                        (x) => _O35 = bool.Parse(x), 
                        () => _O35 = _O35D,
                        true)
                },
            };

            // Keys are property names such as "O30", matched against PropertyDescriptor.Name in
            // GetProperties and passed to GetRule by the C methods. Any property or enum member
            // with no key here counts as visible, because GetRule returns true for a missing key.
            dictRules = new Dictionary<string, Func<bool>>()
            {
                { "O10", O10_rule },
                { "O16", O16_rule },
                { "O20", O20_rule },
                { "O29", O29_rule },
                { "O30", O30_rule },
                { "O31", O31_rule },
                { "O32", O32_rule },
                { "O33", O33_rule },
                { "O34", O34_rule },
                { "O35", O35_rule },
            };

            // Maps property names and enum member names to the text used outside the object. Enum
            // members get a "Group.Choice" form, so member O8 becomes
            // "EquipmentStatusLevel.Advanced". GetProperties and GetAllProperties index this map
            // by every browsable property name, so a browsable property without an entry makes
            // both throw.
            dictInternalToOptionNames = new Dictionary<string, string> 
            { 
                { "O1", "Type.Turbine" },
                { "O2", "Type.Compressor" },
                { "O3", "Type" },
                { "O4", "MotorType.Fixed" },
                { "O5", "MotorType.Variable" },
                { "O6", "MotorType" },
                { "O7", "EquipmentStatusLevel.Basic" },
                { "O8", "EquipmentStatusLevel.Advanced" },
                { "O9", "EquipmentStatusLevel.All" },
                { "O10", "EquipmentStatusLevel" },
                { "O11", "NumberOfEquipments.One" },
                { "O12", "NumberOfEquipments.Two" },
                { "O13", "NumberOfEquipments.Three" },
                { "O14", "NumberOfEquipments.Four" },
                { "O15", "NumberOfEquipments.Five" },
                { "O16", "NumberOfEquipments" },
                { "O17", "LabelType.StaticText" },
                { "O18", "LabelType.CustomPropertyLabel" },
                { "O19", "LabelType.ObjectTagname" },
                { "O20", "LabelType" },
                { "O21", "SymbolMode.Basic" },
                { "O22", "SymbolMode.Advanced" },
                { "O23", "SymbolMode" },
                { "O24", "EquipmentStatusIndicator" },
                { "O25", "Label" },
                { "O26", "AmpsPV" },
                { "O27", "QualityStatusIndicator" },
                { "O28", "ConnectionPoints" },
                { "O29", "ControlModeIndicator" },
                { "O30", "ControllerOP" },
                { "O31", "ControllerOPMode" },
                { "O32", "ControllerOPCmdValue" },
                { "O33", "ControllerOPNumericalDisplay" },
                { "O34", "SafetySystemIndicator" },
                { "O35", "AlarmBorder" },
            };
            // Mirror of the previous map, used only by the OverriddenValues setter to turn an
            // incoming "Group.Choice" string back into a member name that Enum.Parse accepts. The
            // two maps have to be edited together, or a value written out by the getter will not
            // read back in.
            dictOptionToInternalNames = new Dictionary<string, string>()
            { 
                { "Type.Turbine", "O1" },
                { "Type.Compressor", "O2" },
                { "Type", "O3" },
                { "MotorType.Fixed", "O4" },
                { "MotorType.Variable", "O5" },
                { "MotorType", "O6" },
                { "EquipmentStatusLevel.Basic", "O7" },
                { "EquipmentStatusLevel.Advanced", "O8" },
                { "EquipmentStatusLevel.All", "O9" },
                { "EquipmentStatusLevel", "O10" },
                { "NumberOfEquipments.One", "O11" },
                { "NumberOfEquipments.Two", "O12" },
                { "NumberOfEquipments.Three", "O13" },
                { "NumberOfEquipments.Four", "O14" },
                { "NumberOfEquipments.Five", "O15" },
                { "NumberOfEquipments", "O16" },
                { "LabelType.StaticText", "O17" },
                { "LabelType.CustomPropertyLabel", "O18" },
                { "LabelType.ObjectTagname", "O19" },
                { "LabelType", "O20" },
                { "SymbolMode.Basic", "O21" },
                { "SymbolMode.Advanced", "O22" },
                { "SymbolMode", "O23" },
                { "EquipmentStatusIndicator", "O24" },
                { "Label", "O25" },
                { "AmpsPV", "O26" },
                { "QualityStatusIndicator", "O27" },
                { "ConnectionPoints", "O28" },
                { "ControlModeIndicator", "O29" },
                { "ControllerOP", "O30" },
                { "ControllerOPMode", "O31" },
                { "ControllerOPCmdValue", "O32" },
                { "ControllerOPNumericalDisplay", "O33" },
                { "SafetySystemIndicator", "O34" },
                { "AlarmBorder", "O35" },
            };
 
            // The integer ids run contiguously from 0 to 61 and are only reached through
            // GetCustomRuleValue. An id outside that range is not an error and is treated as true
            // there.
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
                { 30, C30 },
                { 31, C31 },
                { 32, C32 },
                { 33, C33 },
                { 34, C34 },
                { 35, C35 },
                { 36, C36 },
                { 37, C37 },
                { 38, C38 },
                { 39, C39 },
                { 40, C40 },
                { 41, C41 },
                { 42, C42 },
                { 43, C43 },
                { 44, C44 },
                { 45, C45 },
                { 46, C46 },
                { 47, C47 },
                { 48, C48 },
                { 49, C49 },
                { 50, C50 },
                { 51, C51 },
                { 52, C52 },
                { 53, C53 },
                { 54, C54 },
                { 55, C55 },
                { 56, C56 },
                { 57, C57 },
                { 58, C58 },
                { 59, C59 },
                { 60, C60 },
                { 61, C61 },
            };

            // Aligns the enum fields with the rules before any caller sees the object. With the
            // current defaults, O23 is O21, which hides O29 through O35.
            RefreshData();
        }

        #region "rule methods"

        /// <summary>
        /// EquipmentStatusLevel (O10) is listed only while the O24 flag is on. With the default
        /// _O24 = false it stays hidden.
        /// </summary>
        private bool O10_rule()
        {
            return _O24;
        }

        /// <summary>
        /// NumberOfEquipments follows the same gate as O10, so turning O24 off hides both of them
        /// at once.
        /// </summary>
        private bool O16_rule()
        {
            return _O24;
        }

        /// <summary>
        /// LabelType (O20) appears only while the label flag O25 is on, which is its default.
        /// </summary>
        private bool O20_rule()
        {
            return _O25;
        }

        /// <summary>
        /// Uses the non-short-circuit &amp; on bools, which gives the same result as &amp;&amp;
        /// here but evaluates both sides. O29 needs O23 set to O22 ("SymbolMode.Advanced") as well
        /// as O24 on.
        /// </summary>
        private bool O29_rule()
        {
            return (_O23 == EnumO23.O22 & _O24);
        }

        /// <summary>
        /// ControllerOP needs Advanced mode and O6 set to O5 ("MotorType.Variable"). With O6 at its
        /// default O4 it is hidden even in Advanced mode.
        /// </summary>
        private bool O30_rule()
        {
            return (_O23 == EnumO23.O22 & _O6 == EnumO6.O5);
        }

        /// <summary>
        /// Adds the O30 flag to the O30_rule conditions, so ControllerOPMode disappears as soon as
        /// ControllerOP is turned off. A stored _O31 value is kept either way.
        /// </summary>
        private bool O31_rule()
        {
            return (_O23 == EnumO23.O22 & _O6 == EnumO6.O5 & _O30);
        }

        /// <summary>
        /// Same condition as O31_rule. The command-value option depends on ControllerOP being on in
        /// Advanced mode with a variable-speed motor.
        /// </summary>
        private bool O32_rule()
        {
            return (_O23 == EnumO23.O22 & _O6 == EnumO6.O5 & _O30);
        }

        /// <summary>
        /// Same three-part condition as O31_rule and O32_rule. Changing one of these three methods
        /// without the others makes the three controller sub-options behave differently.
        /// </summary>
        private bool O33_rule()
        {
            return (_O23 == EnumO23.O22 & _O6 == EnumO6.O5 & _O30);
        }

        /// <summary>
        /// SafetySystemIndicator depends only on Advanced symbol mode, not on motor type or on the
        /// status flags.
        /// </summary>
        private bool O34_rule()
        {
            return _O23 == EnumO23.O22;
        }

        /// <summary>
        /// AlarmBorder shares the O34 condition, so switching O23 to O21 hides both of them
        /// together.
        /// </summary>
        private bool O35_rule()
        {
            return _O23 == EnumO23.O22;
        }

        #endregion

        #region "properties"


        /// <summary>
        /// Each setter raises PropertyChanged with an empty name rather than a property
        /// name, so handlers cannot tell which option changed. No RefreshData runs on set;
        /// corrections wait for the next GetProperties or restore.
        /// </summary>
        [Browsable(true), Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options"), DescriptionAttribute("Determines the type of equipment represented by the symbol.")]
        public EnumO3 O3 { get { return _O3; } set { _O3 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } } }

        /// <summary>
        /// O6 feeds O30_rule through O33_rule and custom rules C30, C31, C43 and C44. Setting it to
        /// O4 hides the whole controller group at the next listing without clearing the stored
        /// controller flags.
        /// </summary>
        [Browsable(true), Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options"), DescriptionAttribute(@"Indicates if a motor runs at fixed or variable speeds. To use a variable speed motor, set MotorType to Variable, set the ControllerOP Wizard Option to True, and set the related speed controller Wizard Options. The symbol shows a variable speed controller. ")]
        public EnumO6 O6 { get { return _O6; } set { _O6 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } } }

        /// <summary>
        /// O24 gates O10, O16 and O29 directly, and many C rules test it in both its on and off
        /// forms.
        /// </summary>
        [Browsable(true), Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options"), DescriptionAttribute(@"Enables the display of one or more Equipment Status indicator graphic elements, which change appearance to indicate each equipment operating state. When True, set the symbol's set of EquipxState* Boolean custom properties. ")]
        public bool O24 { get { return _O24; } set { _O24 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } } }

        [Browsable(true), Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options"), DescriptionAttribute(@"EquipmentStatusLevel specifies the number of equipment operating states that can be shown by an Equipment Status indicator. Basic=2 states, Advanced=4 states, All=6 states.")]
        public EnumO10 O10 { get { return _O10; } set { _O10 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } } }

        [Browsable(true), Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options"), DescriptionAttribute("NumberOfEquipment indicates the number of pieces of similar equipment shown by the symbol.")]
        public EnumO16 O16 { get { return _O16; } set { _O16 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } } }

        /// <summary>
        /// O25 is the only gate for O20. While it is false, C0 through C2 all return false, because
        /// each one also requires GetRule("O20").
        /// </summary>
        [Browsable(true), Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options"), DescriptionAttribute("Label enables the display of a descriptive label that appears above the symbol during run time.")]
        public bool O25 { get { return _O25; } set { _O25 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } } }

        [Browsable(true), Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options"), DescriptionAttribute(@"LabelType determines how the symbol's label is specified.  StaticText, which is a static string set from the symbol's Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of the Label custom property. ObjectTagname, which can be a dynamic name associated with the object tagname of the symbol.")]
        public EnumO20 O20 { get { return _O20; } set { _O20 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } } }

        [Browsable(true), Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options"), DescriptionAttribute("Enables the display of a meter that shows the amperage used by the motor. When True, set the AmpsPV, AmpsPVMax, and AmpsPVMin custom properties to references.")]
        public bool O26 { get { return _O26; } set { _O26 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } } }

        [Browsable(true), Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options"), DescriptionAttribute("QualityStatusIndicator enables the display of the data quality status indicator. ")]
        public bool O27 { get { return _O27; } set { _O27 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } } }

        [Browsable(true), Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options"), DescriptionAttribute("Shows or hides connection points in ElleLix Graphic Editor during design time.  In case of undesired connectors that appear on top of an embedded symbol, use the Order option from the Arrange menu and select BringToFront of the symbol or SendToBack of the specific connector.")]
        public bool O28 { get { return _O28; } set { _O28 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } } }

        /// <summary>
        /// O23 is the top-level switch for the advanced options O29 through O35. Going back to O21
        /// hides them, but their stored values remain and can still appear in OverriddenValues.
        /// </summary>
        [Browsable(true), Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options"), DescriptionAttribute("Basic shows only those Wizard Options that define the default symbol configuration. Advanced shows a set of additional Wizard Options.")]
        public EnumO23 O23 { get { return _O23; } set { _O23 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } } }

        [Browsable(true), Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options"), DescriptionAttribute("Enables the display of the Equipment Mode indicator icon, which indicates the control mode of equipment. When True, set the EquipxMode* custom properties to reference values.")]
        public bool O29 { get { return _O29; } set { _O29 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } } }

        /// <summary>
        /// O30 gates O31, O32 and O33. Custom rules test it both as on-and-visible and as
        /// off-or-hidden.
        /// </summary>
        [Browsable(true), Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options"), DescriptionAttribute("Enables the display of a variable speed motor controller output meter represented by a horizontal bar with percentage fill animation.")]
        public bool O30 { get { return _O30; } set { _O30 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } } }

        [Browsable(true), Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options"), DescriptionAttribute("Enables the display of the speed controller mode indicator, which appears to the right of the variable speed controller output met")]
        public bool O31 { get { return _O31; } set { _O31 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } } }

        [Browsable(true), Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options"), DescriptionAttribute("Enables the display of a small triangular icon beneath the variable speed controller output meter that represents the current commanded value.")]
        public bool O32 { get { return _O32; } set { _O32 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } } }

        [Browsable(true), Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options"), DescriptionAttribute("Enables the display of a numeric percentage beneath the variable speed controller output meter.")]
        public bool O33 { get { return _O33; } set { _O33 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } } }

        [Browsable(true), Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options"), DescriptionAttribute("Enables the display of the Safety System icon that indicates the type of safety system. When True, set the Safety* custom properties to reference values.")]
        public bool O34 { get { return _O34; } set { _O34 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } } }

        [Browsable(true), Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options"), DescriptionAttribute("Defines whether an Alarm Border is shown during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and AlarmIndicatorVisible.")]
        public bool O35 { get { return _O35; } set { _O35 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } } }
        #endregion

        #region "properties fields"
        /// <summary>
        /// Each option has a current field and a D field that holds its default. The default is
        /// used only by the IsChanged and Reset lambdas. O25 through O28 default to true and the
        /// other bools to false, while each enum defaults to its 0-valued member.
        /// </summary>
        private EnumO3 _O3 = (EnumO3)EnumO3.O1;
        private EnumO3 _O3D = (EnumO3)EnumO3.O1;
        private EnumO6 _O6 = (EnumO6)EnumO6.O4;
        private EnumO6 _O6D = (EnumO6)EnumO6.O4;
        private bool _O24 = false;
        private bool _O24D = false;
        private EnumO10 _O10 = (EnumO10)EnumO10.O7;
        private EnumO10 _O10D = (EnumO10)EnumO10.O7;
        private EnumO16 _O16 = (EnumO16)EnumO16.O11;
        private EnumO16 _O16D = (EnumO16)EnumO16.O11;
        private bool _O25 = true;
        private bool _O25D = true;
        private EnumO20 _O20 = (EnumO20)EnumO20.O17;
        private EnumO20 _O20D = (EnumO20)EnumO20.O17;
        private bool _O26 = true;
        private bool _O26D = true;
        private bool _O27 = true;
        private bool _O27D = true;
        private bool _O28 = true;
        private bool _O28D = true;
        private EnumO23 _O23 = (EnumO23)EnumO23.O21;
        private EnumO23 _O23D = (EnumO23)EnumO23.O21;
        private bool _O29 = false;
        private bool _O29D = false;
        private bool _O30 = false;
        private bool _O30D = false;
        private bool _O31 = false;
        private bool _O31D = false;
        private bool _O32 = false;
        private bool _O32D = false;
        private bool _O33 = false;
        private bool _O33D = false;
        private bool _O34 = false;
        private bool _O34D = false;
        private bool _O35 = false;
        private bool _O35D = false;
        #endregion
        /// <summary>
        /// Caps the number of passes RefreshData makes. Its value matches the number of enum fields
        /// that RefreshData checks, so one correction per group per pass still fits.
        /// </summary>
        private int choiceGroupCount = 6;
        /// <summary>
        /// This map and the two below it are internal rather than private, so other code in the
        /// assembly can read the name maps and the custom-rule table directly.
        /// </summary>
        internal Dictionary<string, string> dictOptionToInternalNames;
        internal Dictionary<string, string> dictInternalToOptionNames;
        internal Dictionary<int, Func<bool>> dictCustomRules;

        private Dictionary<string, ValueChanged> dictDefaultValues;
        private Dictionary<string, Func<bool>> dictRules;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Set by CheckRuleOrFindNextChoice when a choice is replaced, and cleared by RefreshData
        /// at the start of each pass. It decides whether another pass is needed.
        /// </summary>
        private bool choiceChanged;

        #region "default dictionary"
        [Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues
        {
            get
            {
                // Despite the property name, this reads each entry's getter, so it reports the
                // current value of every registered option rather than its D default.
                Dictionary<string, string> output = new Dictionary<string, string>();
                ValueChanged vc;
                foreach (KeyValuePair<string, ValueChanged> kvp in dictDefaultValues)
                {
                    vc = kvp.Value;
                    // Bools are written with bool.ToString, giving "True" or "False". Enums are
                    // written through dictInternalToOptionNames: a boxed EnumO20.O18 prints as
                    // "O18", which maps to "LabelType.CustomPropertyLabel".
                    if (vc.GetValue() is bool)
                        output.Add(kvp.Key, vc.GetValue().ToString());
                    else
                        output.Add(kvp.Key, dictInternalToOptionNames[vc.GetValue().ToString()]);
                }
                return output;
            }
        }

        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues
        {
            get
            {
                // Lists only the entries whose IsChanged lambda reports a difference from the
                // default. For example, setting O25 to false yields {"Label": "False"}, while
                // untouched options are left out.
                Dictionary<string, string> output = new Dictionary<string, string>();
                ValueChanged vc;
                foreach (KeyValuePair<string, ValueChanged> kvp in dictDefaultValues)
                {
                    vc = kvp.Value;
                    if (vc.IsChanged())
                    {
                        if (vc.GetValue() is bool)
                            output.Add(kvp.Key, vc.GetValue().ToString());
                        else
                            output.Add(kvp.Key, dictInternalToOptionNames[vc.GetValue().ToString()]);
                    }
                }
                return output;
            }
            // Each registered option is either set from the dictionary or reset to its default. An
            // option missing from the input therefore reverts instead of keeping its current
            // value. A null dictionary is ignored entirely, with no reset and no refresh.
            set
            {
                if (value != null)
                {
                    ValueChanged vc;
                    string rawvalue;
                    bool validvalue;
                    foreach (KeyValuePair<string, ValueChanged> kvp in dictDefaultValues)
                    {
                        vc = kvp.Value;
                        validvalue = false;
                        // Keys in the input that match no registered display name are ignored,
                        // because the loop walks dictDefaultValues rather than the input.
                        if (value.TryGetValue(kvp.Key, out rawvalue))
                        {
                            if (!vc.IsBool)
                            {
                                // Reuses rawvalue as the out target, so a successful lookup
                                // replaces "SymbolMode.Advanced" with "O22" before SetValue. On a
                                // miss the value is unusable and validvalue stays false, so the
                                // entry is reset. Bool text is passed on unchecked to the
                                // registered bool.Parse lambda, which accepts true or false in any
                                // letter case and throws FormatException on other text.
                                if (dictOptionToInternalNames.TryGetValue(rawvalue, out rawvalue))
                                {
                                    validvalue = true;
                                }
                            }
                            else
                                validvalue = true;
                        }

                        if (validvalue)
                            vc.SetValue(rawvalue);
                        else
                            vc.Reset();
                    }
                    // Values arrive in dictionary order without regard to rule dependencies.
                    // Refreshing after all of them are written settles any enum choice that the
                    // final combination no longer allows.
                    RefreshData();
                }
            }
        }
        #endregion

        #region "ICustomTypeDescriptor"
        public AttributeCollection GetAttributes()
        {
            // Passing true as noCustomTypeDesc makes TypeDescriptor use the reflected type
            // information. This avoids calling back into this ICustomTypeDescriptor and recursing.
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
 
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // Builds the list a property grid shows. Only properties that are browsable and whose
            // rule passes are included, each wrapped to carry its display name.
            PropertyDescriptorCollection filteredProperties = new PropertyDescriptorCollection(null);
            // The true argument returns the reflected properties, including the Browsable(false)
            // dictionaries and the O-named properties, without calling back into this method.
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, true);
            if (pdc != null)
            {
                // Refreshes before reading so that enum fields hold allowed members when the grid
                // binds to them.
                RefreshData();
                foreach (PropertyDescriptor pd in pdc) {
                    BrowsableAttribute browsableAttribute = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                    // pd.Name is the C# property name, e.g. "O30", which is how it matches the
                    // keys in dictRules. Example: with O23 = O22 and O6 = O4, O30_rule returns
                    // false, so ControllerOP is left out.
                    if (browsableAttribute.Browsable && GetRule(pd.Name))
                    {
                        bool cGradeVisibility = true;
                        // An enum property is shown only if at least one of its members passes
                        // GetRule under its member name. Member names absent from dictRules count
                        // as allowed, so one such member is enough.
                        if (pd.PropertyType.IsEnum)
                        {
                            cGradeVisibility = false;
                            Array choices = Enum.GetValues(pd.PropertyType);
                            foreach (Enum choice in choices)
                            {
                                if (GetRule(choice.ToString()))
                                {
                                    cGradeVisibility = true;
                                    break;
                                }
                            }
                        }
                        // The wrapper gets its name from dictInternalToOptionNames, so the grid
                        // shows "ControllerOP" instead of "O30".
                        if(cGradeVisibility)
                            filteredProperties.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));
                    }
                }
            }
            return filteredProperties;
        }
 
        /// <summary>
        /// Same wrapping as GetProperties but without rule filtering, so hidden options are
        /// included too. It still refreshes first, so enum values may change as a side effect of
        /// the call.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties()
        {
            PropertyDescriptorCollection filteredProperties = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, true);
            if (pdc != null)
            {
                RefreshData();
                foreach (PropertyDescriptor pd in pdc)
                {
                    BrowsableAttribute browsableAttribute = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                    if (browsableAttribute.Browsable)
                    {
                        filteredProperties.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));
                    }
                }
            }
            return filteredProperties;
        }
 
        public PropertyDescriptorCollection GetProperties()
        {
            // The parameterless form passes null, so both overloads apply the same filtering.
            return GetProperties(null);
        }
 
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }
        #endregion

        #region "rule methods"

        /// <summary>
        /// Gives other code a yes/no answer for a numbered custom rule. An unknown id or a null
        /// delegate answers true, so callers cannot tell a missing rule from a passing one.
        /// </summary>
        public bool GetCustomRuleValue(int id)
        {
            Func<bool> rule;
            if (!dictCustomRules.TryGetValue(id, out rule))
                return true;

            return (rule != null ? rule() : true);
        }

        /// <summary>
        /// A missing key or a null delegate means the option is allowed. This default is what keeps
        /// options without a rule, and every enum member, visible.
        /// </summary>
        internal bool GetRule(string optionName)
        {
            Func<bool> rule;
            if (!dictRules.TryGetValue(optionName, out rule))
                return true;

            return (rule != null ? rule() : true);
        }


        /// <summary>
        /// Returns the given member if it is allowed. Otherwise it searches forward through the
        /// enum's values, wrapping around to the start. Example: for EnumO10 with O8 disallowed and
        /// O9 allowed, it returns O9; with O9 also disallowed it tries O7.
        /// </summary>
        private Enum CheckRuleOrFindNextChoice(Enum choice)
        {
            //get the current value and if its valid return it
            if (GetRule(choice.ToString()))
                return choice;
            
            //if its not valid we need to set choiceChanged = true
            //this will retry the choicegroup selection if a choice was changed
            choiceChanged = true;

            //find a replacement choice
            Array values = Enum.GetValues(choice.GetType());

            // Enum.GetValues returns members sorted by value, so the scan order follows the
            // declared integers rather than the source order.
            int length = values.Length;

            int startIndex = 0;
            //find the start of the list
            for (startIndex = 0; startIndex < length; startIndex++)
            {
                // Locates the current member by its integer value. If no member matches,
                // startIndex ends at length, the forward loop is skipped and the wrap-around loop
                // scans every member.
                if (Convert.ToInt32(values.GetValue(startIndex)) == Convert.ToInt32(choice))
                    break;
            }

            //find next choice, find prior choice
            for (int fci = startIndex + 1; fci < length; fci++)
            {
                Enum newChoice = (Enum)values.GetValue(fci);
                if (GetRule(newChoice.ToString()))
                    return newChoice;
            }

            for (int fci = 0; fci < startIndex; fci++)
            {
                Enum newChoice = (Enum)values.GetValue(fci);
                if (GetRule(newChoice.ToString()))
                    return newChoice;
            }
            
            // When no member is allowed, the original value is kept. choiceChanged stays true,
            // though, so RefreshData keeps looping until choiceGroupCount passes are used up.
            return choice;
        }

        #endregion

        #region "rules methods"
        /// <summary>
        /// In the C rules, "flag &amp;&amp; GetRule" means the option is on and currently listed,
        /// and "!flag || !GetRule" means it is off or hidden. A hidden option therefore counts as
        /// off even if its stored value is true. C0 to C2 are true for exactly one LabelType value,
        /// chosen by _O20, when O20 is visible.
        /// </summary>
        private bool C0()
        {
            return (_O20 == EnumO20.O17 && GetRule("O20") && GetRule("O17"));
        }

        private bool C1()
        {
            return (_O20 == EnumO20.O19 && GetRule("O20") && GetRule("O19"));
        }

        private bool C2()
        {
            return (_O20 == EnumO20.O18 && GetRule("O20") && GetRule("O18"));
        }

        private bool C3()
        {
            // C3 to C7 pair the safety indicator with each NumberOfEquipments choice from O11 to
            // O15, so at most one of the five is true at a time.
            return ((_O34 && GetRule("O34")) && (_O16 == EnumO16.O11 && GetRule("O16") && GetRule("O11")));
        }

        private bool C4()
        {
            return ((_O34 && GetRule("O34")) && (_O16 == EnumO16.O12 && GetRule("O16") && GetRule("O12")));
        }

        private bool C5()
        {
            return ((_O34 && GetRule("O34")) && (_O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13")));
        }

        private bool C6()
        {
            return ((_O34 && GetRule("O34")) && (_O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14")));
        }

        private bool C7()
        {
            return ((_O34 && GetRule("O34")) && (_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")));
        }

        private bool C8()
        {
            // C8 to C12 follow the C3 pattern for the control mode indicator O29. Because O29
            // requires Advanced mode, they are all false in Basic mode.
            return ((_O29 && GetRule("O29")) && (_O16 == EnumO16.O11 && GetRule("O16") && GetRule("O11")));
        }

        private bool C9()
        {
            return ((_O29 && GetRule("O29")) && (_O16 == EnumO16.O12 && GetRule("O16") && GetRule("O12")));
        }

        private bool C10()
        {
            return ((_O29 && GetRule("O29")) && (_O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13")));
        }

        private bool C11()
        {
            return ((_O29 && GetRule("O29")) && (_O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14")));
        }

        private bool C12()
        {
            return ((_O29 && GetRule("O29")) && (_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")));
        }

        private bool C13()
        {
            // C13 to C27 form a 3×5 grid of EquipmentStatusLevel (O7, O8, O9) by
            // NumberOfEquipments (O11 to O15). For example, _O10 = O8 and _O16 = O13 make only C20
            // true, provided O24 is on so both groups are listed.
            return ((_O10 == EnumO10.O7 && GetRule("O10") && GetRule("O7")) && (_O16 == EnumO16.O11 && GetRule("O16") && GetRule("O11")));
        }

        private bool C14()
        {
            return ((_O10 == EnumO10.O7 && GetRule("O10") && GetRule("O7")) && (_O16 == EnumO16.O12 && GetRule("O16") && GetRule("O12")));
        }

        private bool C15()
        {
            return ((_O10 == EnumO10.O7 && GetRule("O10") && GetRule("O7")) && (_O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13")));
        }

        private bool C16()
        {
            return ((_O10 == EnumO10.O7 && GetRule("O10") && GetRule("O7")) && (_O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14")));
        }

        private bool C17()
        {
            return ((_O10 == EnumO10.O7 && GetRule("O10") && GetRule("O7")) && (_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")));
        }

        private bool C18()
        {
            return ((_O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8")) && (_O16 == EnumO16.O11 && GetRule("O16") && GetRule("O11")));
        }

        private bool C19()
        {
            return ((_O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8")) && (_O16 == EnumO16.O12 && GetRule("O16") && GetRule("O12")));
        }

        private bool C20()
        {
            return ((_O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8")) && (_O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13")));
        }

        private bool C21()
        {
            return ((_O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8")) && (_O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14")));
        }

        private bool C22()
        {
            return ((_O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8")) && (_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")));
        }

        private bool C23()
        {
            return ((_O10 == EnumO10.O9 && GetRule("O10") && GetRule("O9")) && (_O16 == EnumO16.O11 && GetRule("O16") && GetRule("O11")));
        }

        private bool C24()
        {
            return ((_O10 == EnumO10.O9 && GetRule("O10") && GetRule("O9")) && (_O16 == EnumO16.O12 && GetRule("O16") && GetRule("O12")));
        }

        private bool C25()
        {
            return ((_O10 == EnumO10.O9 && GetRule("O10") && GetRule("O9")) && (_O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13")));
        }

        private bool C26()
        {
            return ((_O10 == EnumO10.O9 && GetRule("O10") && GetRule("O9")) && (_O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14")));
        }

        private bool C27()
        {
            return ((_O10 == EnumO10.O9 && GetRule("O10") && GetRule("O9")) && (_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")));
        }

        private bool C28()
        {
            // C28, C29, C32 and C61 each test a single flag together with its visibility.
            return (_O27 && GetRule("O27"));
        }

        private bool C29()
        {
            return (_O26 && GetRule("O26"));
        }

        private bool C30()
        {
            // C30, C31, C43 and C44 cover the four combinations of MotorType (O4, O5) and Type
            // (O1, O2). For each setting exactly one of them is true, because neither group has a
            // visibility rule.
            return ((_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")));
        }

        private bool C31()
        {
            return ((_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")));
        }

        private bool C32()
        {
            return (_O24 && GetRule("O24"));
        }

        private bool C33()
        {
            // C33 to C40 cover the eight on/off combinations of O29, O32 and O33 while O30 and O24
            // are on and visible. Because O32 and O33 need O30, these can hold only in Advanced
            // mode with O6 = O5.
            return ((_O29 && GetRule("O29")) && (_O30 && GetRule("O30")) && (_O32 && GetRule("O32")) && (_O33 && GetRule("O33")) && (_O24 && GetRule("O24")));
        }

        private bool C34()
        {
            return ((_O29 && GetRule("O29")) && (_O30 && GetRule("O30")) && (_O32 && GetRule("O32")) && (!_O33 || !GetRule("O33")) && (_O24 && GetRule("O24")));
        }

        private bool C35()
        {
            return ((_O29 && GetRule("O29")) && (_O30 && GetRule("O30")) && (!_O32 || !GetRule("O32")) && (_O33 && GetRule("O33")) && (_O24 && GetRule("O24")));
        }

        private bool C36()
        {
            return ((_O29 && GetRule("O29")) && (_O30 && GetRule("O30")) && (!_O32 || !GetRule("O32")) && (!_O33 || !GetRule("O33")) && (_O24 && GetRule("O24")));
        }

        private bool C37()
        {
            return ((!_O29 || !GetRule("O29")) && (_O30 && GetRule("O30")) && (_O32 && GetRule("O32")) && (_O33 && GetRule("O33")) && (_O24 && GetRule("O24")));
        }

        private bool C38()
        {
            return ((!_O29 || !GetRule("O29")) && (_O30 && GetRule("O30")) && (_O32 && GetRule("O32")) && (!_O33 || !GetRule("O33")) && (_O24 && GetRule("O24")));
        }

        private bool C39()
        {
            return ((!_O29 || !GetRule("O29")) && (_O30 && GetRule("O30")) && (!_O32 || !GetRule("O32")) && (_O33 && GetRule("O33")) && (_O24 && GetRule("O24")));
        }

        private bool C40()
        {
            return ((!_O29 || !GetRule("O29")) && (_O30 && GetRule("O30")) && (!_O32 || !GetRule("O32")) && (!_O33 || !GetRule("O33")) && (_O24 && GetRule("O24")));
        }

        private bool C41()
        {
            // C41 and C42 split the visible controller mode option O31 by whether O29 is on. Both
            // require O24 on.
            return ((!_O29 || !GetRule("O29")) && (_O31 && GetRule("O31")) && (_O24 && GetRule("O24")));
        }

        private bool C42()
        {
            return ((_O29 && GetRule("O29")) && (_O31 && GetRule("O31")) && (_O24 && GetRule("O24")));
        }

        private bool C43()
        {
            return ((_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")));
        }

        private bool C44()
        {
            return ((_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")));
        }

        private bool C45()
        {
            // C45 to C49 repeat the C37 to C41 combinations for the case where O24 is off or
            // hidden. Together with C37 to C41 they split each of those combinations by the state
            // of O24.
            return ((!_O29 || !GetRule("O29")) && (_O30 && GetRule("O30")) && (_O32 && GetRule("O32")) && (_O33 && GetRule("O33")) && (!_O24 || !GetRule("O24")));
        }

        private bool C46()
        {
            return ((!_O29 || !GetRule("O29")) && (_O30 && GetRule("O30")) && (_O32 && GetRule("O32")) && (!_O33 || !GetRule("O33")) && (!_O24 || !GetRule("O24")));
        }

        private bool C47()
        {
            return ((!_O29 || !GetRule("O29")) && (_O30 && GetRule("O30")) && (!_O32 || !GetRule("O32")) && (_O33 && GetRule("O33")) && (!_O24 || !GetRule("O24")));
        }

        private bool C48()
        {
            return ((!_O29 || !GetRule("O29")) && (_O30 && GetRule("O30")) && (!_O32 || !GetRule("O32")) && (!_O33 || !GetRule("O33")) && (!_O24 || !GetRule("O24")));
        }

        private bool C49()
        {
            return ((!_O29 || !GetRule("O29")) && (_O31 && GetRule("O31")) && (!_O24 || !GetRule("O24")));
        }

        private bool C50()
        {
            // C50 to C60 combine AlarmBorder with different sets of other indicators. All of them
            // need O35 on and visible, so they are all false outside Advanced mode.
            return ((_O35 && GetRule("O35")) && (_O29 && GetRule("O29")) && (_O30 && GetRule("O30")) && (_O24 && GetRule("O24")) && (_O34 && GetRule("O34")));
        }

        private bool C51()
        {
            return ((_O35 && GetRule("O35")) && (!_O29 || !GetRule("O29")) && (_O30 && GetRule("O30")) && (_O24 && GetRule("O24")) && (_O34 && GetRule("O34")));
        }

        private bool C52()
        {
            return ((_O35 && GetRule("O35")) && (_O26 && GetRule("O26")) && (_O25 && GetRule("O25")) && (!_O24 || !GetRule("O24")) && (!_O34 || !GetRule("O34")) && (!_O30 || !GetRule("O30")));
        }

        private bool C53()
        {
            return ((_O35 && GetRule("O35")) && (!_O26 || !GetRule("O26")) && (_O25 && GetRule("O25")) && (!_O24 || !GetRule("O24")) && (!_O34 || !GetRule("O34")) && (!_O30 || !GetRule("O30")));
        }

        private bool C54()
        {
            return ((_O35 && GetRule("O35")) && (_O26 && GetRule("O26")) && (!_O25 || !GetRule("O25")) && (!_O24 || !GetRule("O24")) && (!_O34 || !GetRule("O34")) && (!_O30 || !GetRule("O30")));
        }

        private bool C55()
        {
            return ((_O35 && GetRule("O35")) && (!_O26 || !GetRule("O26")) && (!_O25 || !GetRule("O25")) && (!_O24 || !GetRule("O24")) && (!_O30 || !GetRule("O30")) && (!_O34 || !GetRule("O34")));
        }

        private bool C56()
        {
            // C56 is true when the safety indicator is on while the equipment status indicator is
            // off or hidden. Unlike the surrounding rules, it does not look at AlarmBorder.
            return ((_O34 && GetRule("O34")) && (!_O24 || !GetRule("O24")));
        }

        private bool C57()
        {
            return ((_O35 && GetRule("O35")) && (!_O29 || !GetRule("O29")) && (_O30 && GetRule("O30")) && (!_O24 || !GetRule("O24")) && (_O34 && GetRule("O34")));
        }

        private bool C58()
        {
            return ((_O35 && GetRule("O35")) && (!_O29 || !GetRule("O29")) && (!_O30 || !GetRule("O30")) && (!_O24 || !GetRule("O24")) && (_O34 && GetRule("O34")));
        }

        private bool C59()
        {
            return ((_O35 && GetRule("O35")) && (!_O30 || !GetRule("O30")) && (_O24 && GetRule("O24")) && (_O34 && GetRule("O34")));
        }

        private bool C60()
        {
            return ((_O35 && GetRule("O35")) && (!_O30 || !GetRule("O30")) && (_O24 && GetRule("O24")) && (!_O34 || !GetRule("O34")));
        }

        private bool C61()
        {
            return (_O28 && GetRule("O28"));
        }

        #endregion

        /// <summary>
        /// Corrects the six enum fields in a fixed order, O3, O6, O10, O16, O20 then O23. A
        /// replacement made late in a pass could invalidate a choice checked earlier, so passes
        /// repeat until one makes no change or choiceGroupCount passes have run.
        /// </summary>
        private void RefreshData()
        {
            //need to process the object using selection for choice groups until
            //no more changes result from it.

            //number of choice groups or passes
            for (int CGx = 0; CGx < choiceGroupCount; CGx++)
            {
                // Cleared at the start of each pass so that only a replacement made in this pass
                // keeps the loop going. The casts back to each enum type are needed because
                // CheckRuleOrFindNextChoice returns a plain Enum.
                choiceChanged = false;
                _O3 = (EnumO3)CheckRuleOrFindNextChoice(_O3);
                _O6 = (EnumO6)CheckRuleOrFindNextChoice(_O6);
                _O10 = (EnumO10)CheckRuleOrFindNextChoice(_O10);
                _O16 = (EnumO16)CheckRuleOrFindNextChoice(_O16);
                _O20 = (EnumO20)CheckRuleOrFindNextChoice(_O20);
                _O23 = (EnumO23)CheckRuleOrFindNextChoice(_O23);
                if (!choiceChanged)
                    break;
            }
        }
    }

 }
