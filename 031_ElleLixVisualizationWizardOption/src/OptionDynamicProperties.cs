namespace ElleLix.Visualization.WizardOptions {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Answers TypeDescriptor queries itself through ICustomTypeDescriptor, so anything that
    /// describes this object sees the filtered and renamed property list from GetProperties instead
    /// of the raw reflected one; the other descriptor queries are forwarded to TypeDescriptor's
    /// default handling.
    /// </summary>
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor {
        
        /// <summary>
        /// Options are stored as pairs: the plain field is the current value, and the field ending
        /// in D is the default that the Reset lambda restores and the IsChanged lambda compares
        /// against. An enum field with no initializer starts at its member with value 0, here O1,
        /// and its D field matches, so the option starts unchanged.
        /// </summary>
        private EnumO3 _O3;
        
        /// <summary>
        /// Nothing in this class writes a D field after initialization, so changing a default means
        /// changing its declaration.
        /// </summary>
        private EnumO3 _O3D;
        
        private EnumO8 _O8;
        
        private EnumO8 _O8D;
        
        private EnumO11 _O11;
        
        private EnumO11 _O11D;
        
        private EnumO14 _O14;
        
        private EnumO14 _O14D;
        
        private EnumO17 _O17;
        
        private EnumO17 _O17D;
        
        /// <summary>
        /// Bool options declared without an initializer start false, and their default is false as
        /// well.
        /// </summary>
        private bool _O42;
        
        private bool _O42D;
        
        private EnumO21 _O21;
        
        private EnumO21 _O21D;
        
        private bool _O48;
        
        private bool _O48D;
        
        private EnumO24 _O24;
        
        private EnumO24 _O24D;
        
        private bool _O49;
        
        private bool _O49D;
        
        private bool _O50;
        
        private bool _O50D;
        
        private bool _O51;
        
        private bool _O51D;
        
        private bool _O52;
        
        private bool _O52D;
        
        private bool _O53;
        
        private bool _O53D;
        
        private EnumO33 _O33;
        
        private EnumO33 _O33D;
        
        private bool _O54;
        
        private bool _O54D;
        
        private bool _O55;
        
        private bool _O55D;
        
        private EnumO36 _O36;
        
        private EnumO36 _O36D;
        
        private bool _O58;
        
        private bool _O58D;
        
        private bool _O59;
        
        private bool _O59D;
        
        private bool _O60;
        
        private bool _O60D;
        
        private bool _O61;
        
        private bool _O61D;
        
        private bool _O62;
        
        private bool _O62D;
        
        private bool _O63;
        
        private bool _O63D;
        
        private bool _O64;
        
        private bool _O64D;
        
        private bool _O65;
        
        private bool _O65D;
        
        private bool _O66;
        
        private bool _O66D;
        
        private bool _O67;
        
        private bool _O67D;
        
        private EnumO41 _O41;
        
        private EnumO41 _O41D;
        
        /// <summary>
        /// Maps display names, both "Group.Member" choice names and plain option names, back to
        /// internal names; within this class only the OverriddenValues setter reads it.
        /// </summary>
        internal Dictionary<string, string> dictOptionToInternalNames;
        
        /// <summary>
        /// Maps every internal name from O1 to O67 to its display name. Enum ToString results such
        /// as "O2" are looked up here, so every enum member and every browsable option property
        /// needs an entry, or the lookups in DefaultOptionValues, OverriddenValues and
        /// GetProperties throw KeyNotFoundException.
        /// </summary>
        internal Dictionary<string, string> dictInternalToOptionNames;
        
        /// <summary>
        /// Numbered compound conditions C0 to C70 under ids 0 to 70, evaluated on demand through
        /// GetCustomRuleValue.
        /// </summary>
        internal Dictionary<int, System.Func<bool>> dictCustomRules;
        
        /// <summary>
        /// Keyed by display option name such as "Type" or "Label". Each value bundles lambdas that
        /// compare the current field with its default, read it, parse a string into it and reset
        /// it, plus a trailing flag that is true for bool options and false for enum options.
        /// Because the lambdas capture this instance, the entries read and write the live fields.
        /// </summary>
        private Dictionary<string, ElleLix.Visualization.WizardOptions.ValueChanged> dictDefaultValues;
        
        /// <summary>
        /// Rules keyed by internal name. A key is either an option, whose rule decides whether
        /// GetProperties lists it, or an enum member, whose rule decides whether RefreshData may
        /// leave a group on that choice. A name with no entry counts as allowed.
        /// </summary>
        private Dictionary<string, System.Func<bool>> dictRules;
        
        /// <summary>
        /// Delegate field behind the PropertyChanged event; the event accessors below replace it
        /// and the property setters invoke it.
        /// </summary>
        private PropertyChangedEventHandler PropertyChangedEvent;
        
        /// <summary>
        /// Options declared from here on with = true start switched on, and their D fields are also
        /// true, so they report no change until they are set to false.
        /// </summary>
        private bool _O43 = true;
        
        private bool _O43D = true;
        
        private bool _O44 = true;
        
        private bool _O44D = true;
        
        private bool _O45 = true;
        
        private bool _O45D = true;
        
        private bool _O46 = true;
        
        private bool _O46D = true;
        
        private bool _O47 = true;
        
        private bool _O47D = true;
        
        private bool _O56 = true;
        
        private bool _O56D = true;
        
        private bool _O57 = true;
        
        private bool _O57D = true;
        
        /// <summary>
        /// Set by CheckRuleOrFindNextChoice whenever a current choice fails its rule, and cleared
        /// by RefreshData at the start of each pass; RefreshData stops once a whole pass leaves it
        /// false.
        /// </summary>
        private bool choiceChanged;
        
        /// <summary>
        /// Upper bound on RefreshData passes, so the loop ends even if the choices never settle.
        /// </summary>
        private int choiceGroupCount = 10;
        
        public OptionDynamicProperties() {
            // The tables are built in locals and stored in the fields as each one is finished;
            // dictRules must be in its field before the closing RefreshData call, which reads it.
            Dictionary<string, ElleLix.Visualization.WizardOptions.ValueChanged> dictDefaultValues = new Dictionary<string, ElleLix.Visualization.WizardOptions.ValueChanged>();
            Dictionary<string, System.Func<bool>> dictRules = new Dictionary<string, System.Func<bool>>();
            Dictionary<string, string> dictInternalToOptionNames = new Dictionary<string, string>();
            Dictionary<string, string> dictOptionToInternalNames = new Dictionary<string, string>();
            Dictionary<int, System.Func<bool>> dictCustomRules = new Dictionary<int, System.Func<bool>>();
            // Each enum entry's parse lambda expects a member name such as "O2", not a display
            // name, and Enum.Parse throws ArgumentException for a name outside the enum. The reset
            // lambda copies the D field back, and the trailing false marks the option as an enum,
            // so the OverriddenValues setter first translates display names into member names.
            dictDefaultValues.Add(
            "Type", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O3 == _O3D), () => _O3, (string x) => {
                _O3 = ((EnumO3)(System.Enum.Parse(typeof(EnumO3), x)));
            }, () => {
                _O3 = _O3D;
            }, false));
            dictDefaultValues.Add(
            "Historian", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O8 == _O8D), () => _O8, (string x) => {
                _O8 = ((EnumO8)(System.Enum.Parse(typeof(EnumO8), x)));
            }, () => {
                _O8 = _O8D;
            }, false));
            dictDefaultValues.Add(
            "TimePeriodMode", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O11 == _O11D), () => _O11, (string x) => {
                _O11 = ((EnumO11)(System.Enum.Parse(typeof(EnumO11), x)));
            }, () => {
                _O11 = _O11D;
            }, false));
            dictDefaultValues.Add(
            "YAxisRangeType", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O14 == _O14D), () => _O14, (string x) => {
                _O14 = ((EnumO14)(System.Enum.Parse(typeof(EnumO14), x)));
            }, () => {
                _O14 = _O14D;
            }, false));
            dictDefaultValues.Add(
            "PlotType", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O17 == _O17D), () => _O17, (string x) => {
                _O17 = ((EnumO17)(System.Enum.Parse(typeof(EnumO17), x)));
            }, () => {
                _O17 = _O17D;
            }, false));
            // Bool entries parse with bool.Parse, which accepts "True" or "False" in any letter
            // case and throws FormatException for other text; the trailing true tells the
            // OverriddenValues setter to pass the text on untranslated.
            dictDefaultValues.Add(
            "Label", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O42 == _O42D), () => _O42, (string x) => {
                _O42 = bool.Parse(x);
            }, () => {
                _O42 = _O42D;
            }, true));
            dictDefaultValues.Add(
            "LabelType", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O21 == _O21D), () => _O21, (string x) => {
                _O21 = ((EnumO21)(System.Enum.Parse(typeof(EnumO21), x)));
            }, () => {
                _O21 = _O21D;
            }, false));
            // QualityStatusIndicator starts true with a true default, so an incoming "False"
            // counts as an override while "True" does not.
            dictDefaultValues.Add(
            "QualityStatusIndicator", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O43 == _O43D), () => _O43, (string x) => {
                _O43 = bool.Parse(x);
            }, () => {
                _O43 = _O43D;
            }, true));
            dictDefaultValues.Add(
            "Border", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O44 == _O44D), () => _O44, (string x) => {
                _O44 = bool.Parse(x);
            }, () => {
                _O44 = _O44D;
            }, true));
            // The key spelling "GridVeritcal" is repeated exactly in both name tables. The tables
            // line up only if the strings are identical, because each lookup is an exact,
            // case-sensitive dictionary match.
            dictDefaultValues.Add(
            "GridVeritcal", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O45 == _O45D), () => _O45, (string x) => {
                _O45 = bool.Parse(x);
            }, () => {
                _O45 = _O45D;
            }, true));
            dictDefaultValues.Add(
            "GridVerticalTimePeriodScale", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O46 == _O46D), () => _O46, (string x) => {
                _O46 = bool.Parse(x);
            }, () => {
                _O46 = _O46D;
            }, true));
            dictDefaultValues.Add(
            "GridVerticalTimePeriodScaleUnits", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O47 == _O47D), () => _O47, (string x) => {
                _O47 = bool.Parse(x);
            }, () => {
                _O47 = _O47D;
            }, true));
            dictDefaultValues.Add(
            "GridHorizontal", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O48 == _O48D), () => _O48, (string x) => {
                _O48 = bool.Parse(x);
            }, () => {
                _O48 = _O48D;
            }, true));
            dictDefaultValues.Add(
            "SymbolMode", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O24 == _O24D), () => _O24, (string x) => {
                _O24 = ((EnumO24)(System.Enum.Parse(typeof(EnumO24), x)));
            }, () => {
                _O24 = _O24D;
            }, false));
            dictDefaultValues.Add(
            "Background", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O49 == _O49D), () => _O49, (string x) => {
                _O49 = bool.Parse(x);
            }, () => {
                _O49 = _O49D;
            }, true));
            dictDefaultValues.Add(
            "AlarmBorder", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O50 == _O50D), () => _O50, (string x) => {
                _O50 = bool.Parse(x);
            }, () => {
                _O50 = _O50D;
            }, true));
            dictDefaultValues.Add(
            "TimePeriod", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O51 == _O51D), () => _O51, (string x) => {
                _O51 = bool.Parse(x);
            }, () => {
                _O51 = _O51D;
            }, true));
            dictDefaultValues.Add(
            "TimePeriodMenu", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O52 == _O52D), () => _O52, (string x) => {
                _O52 = bool.Parse(x);
            }, () => {
                _O52 = _O52D;
            }, true));
            dictDefaultValues.Add(
            "Meter", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O53 == _O53D), () => _O53, (string x) => {
                _O53 = bool.Parse(x);
            }, () => {
                _O53 = _O53D;
            }, true));
            // MeterType's member O31 carries a rule, so a value parsed here can be moved to
            // another meter type by the RefreshData that the OverriddenValues setter runs
            // afterwards.
            dictDefaultValues.Add(
            "MeterType", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O33 == _O33D), () => _O33, (string x) => {
                _O33 = ((EnumO33)(System.Enum.Parse(typeof(EnumO33), x)));
            }, () => {
                _O33 = _O33D;
            }, false));
            dictDefaultValues.Add(
            "DifferentialMeter", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O54 == _O54D), () => _O54, (string x) => {
                _O54 = bool.Parse(x);
            }, () => {
                _O54 = _O54D;
            }, true));
            dictDefaultValues.Add(
            "ROCIndicator", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O55 == _O55D), () => _O55, (string x) => {
                _O55 = bool.Parse(x);
            }, () => {
                _O55 = _O55D;
            }, true));
            dictDefaultValues.Add(
            "PVNumericalDisplay", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O56 == _O56D), () => _O56, (string x) => {
                _O56 = bool.Parse(x);
            }, () => {
                _O56 = _O56D;
            }, true));
            dictDefaultValues.Add(
            "EngUnits", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O57 == _O57D), () => _O57, (string x) => {
                _O57 = bool.Parse(x);
            }, () => {
                _O57 = _O57D;
            }, true));
            dictDefaultValues.Add(
            "EngUnitsType", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O36 == _O36D), () => _O36, (string x) => {
                _O36 = ((EnumO36)(System.Enum.Parse(typeof(EnumO36), x)));
            }, () => {
                _O36 = _O36D;
            }, false));
            dictDefaultValues.Add(
            "AlarmLimitIndicators", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O58 == _O58D), () => _O58, (string x) => {
                _O58 = bool.Parse(x);
            }, () => {
                _O58 = _O58D;
            }, true));
            dictDefaultValues.Add(
            "AlarmHiHiLimitIndicator", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O59 == _O59D), () => _O59, (string x) => {
                _O59 = bool.Parse(x);
            }, () => {
                _O59 = _O59D;
            }, true));
            dictDefaultValues.Add(
            "AlarmHiLimitIndicator", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O60 == _O60D), () => _O60, (string x) => {
                _O60 = bool.Parse(x);
            }, () => {
                _O60 = _O60D;
            }, true));
            dictDefaultValues.Add(
            "AlarmLoLimitIndicator", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O61 == _O61D), () => _O61, (string x) => {
                _O61 = bool.Parse(x);
            }, () => {
                _O61 = _O61D;
            }, true));
            dictDefaultValues.Add(
            "AlarmLoLoLimitIndicator", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O62 == _O62D), () => _O62, (string x) => {
                _O62 = bool.Parse(x);
            }, () => {
                _O62 = _O62D;
            }, true));
            dictDefaultValues.Add(
            "OptimalRange", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O63 == _O63D), () => _O63, (string x) => {
                _O63 = bool.Parse(x);
            }, () => {
                _O63 = _O63D;
            }, true));
            dictDefaultValues.Add(
            "Tracker", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O64 == _O64D), () => _O64, (string x) => {
                _O64 = bool.Parse(x);
            }, () => {
                _O64 = _O64D;
            }, true));
            dictDefaultValues.Add(
            "Setpoint", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O65 == _O65D), () => _O65, (string x) => {
                _O65 = bool.Parse(x);
            }, () => {
                _O65 = _O65D;
            }, true));
            dictDefaultValues.Add(
            "FullRangeIndicator", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O66 == _O66D), () => _O66, (string x) => {
                _O66 = bool.Parse(x);
            }, () => {
                _O66 = _O66D;
            }, true));
            dictDefaultValues.Add(
            "FloatingTooltip", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O67 == _O67D), () => _O67, (string x) => {
                _O67 = bool.Parse(x);
            }, () => {
                _O67 = _O67D;
            }, true));
            // FloatingTooltipData's members O39 and O40 carry rules on the Setpoint field, so the
            // value set here may be moved by the following RefreshData.
            dictDefaultValues.Add(
            "FloatingTooltipData", new ElleLix.Visualization.WizardOptions.ValueChanged(() => !(_O41 == _O41D), () => _O41, (string x) => {
                _O41 = ((EnumO41)(System.Enum.Parse(typeof(EnumO41), x)));
            }, () => {
                _O41 = _O41D;
            }, false));
            this.dictDefaultValues = dictDefaultValues;
            // O10 is an enum member, not an option. Its rule is consulted by
            // CheckRuleOrFindNextChoice for the TimePeriodMode group, and by GetProperties when it
            // checks whether that group has any allowed member.
            dictRules.Add(
            "O10", new System.Func<bool>(this.O10_rule));
            // Option rules decide whether GetProperties lists the property; options without an
            // entry here, such as O3, O8, O11, O14, O17 and O43, are always listed.
            dictRules.Add(
            "O42", new System.Func<bool>(this.O42_rule));
            dictRules.Add(
            "O21", new System.Func<bool>(this.O21_rule));
            dictRules.Add(
            "O44", new System.Func<bool>(this.O44_rule));
            dictRules.Add(
            "O45", new System.Func<bool>(this.O45_rule));
            dictRules.Add(
            "O46", new System.Func<bool>(this.O46_rule));
            dictRules.Add(
            "O47", new System.Func<bool>(this.O47_rule));
            dictRules.Add(
            "O48", new System.Func<bool>(this.O48_rule));
            dictRules.Add(
            "O24", new System.Func<bool>(this.O24_rule));
            dictRules.Add(
            "O49", new System.Func<bool>(this.O49_rule));
            dictRules.Add(
            "O50", new System.Func<bool>(this.O50_rule));
            dictRules.Add(
            "O51", new System.Func<bool>(this.O51_rule));
            dictRules.Add(
            "O52", new System.Func<bool>(this.O52_rule));
            dictRules.Add(
            "O53", new System.Func<bool>(this.O53_rule));
            // O31 is a MeterType member; when its rule fails, RefreshData moves MeterType from O31
            // to O32, the next member in value order.
            dictRules.Add(
            "O31", new System.Func<bool>(this.O31_rule));
            dictRules.Add(
            "O33", new System.Func<bool>(this.O33_rule));
            dictRules.Add(
            "O54", new System.Func<bool>(this.O54_rule));
            dictRules.Add(
            "O55", new System.Func<bool>(this.O55_rule));
            dictRules.Add(
            "O56", new System.Func<bool>(this.O56_rule));
            dictRules.Add(
            "O57", new System.Func<bool>(this.O57_rule));
            dictRules.Add(
            "O36", new System.Func<bool>(this.O36_rule));
            dictRules.Add(
            "O58", new System.Func<bool>(this.O58_rule));
            dictRules.Add(
            "O59", new System.Func<bool>(this.O59_rule));
            dictRules.Add(
            "O60", new System.Func<bool>(this.O60_rule));
            dictRules.Add(
            "O61", new System.Func<bool>(this.O61_rule));
            dictRules.Add(
            "O62", new System.Func<bool>(this.O62_rule));
            dictRules.Add(
            "O63", new System.Func<bool>(this.O63_rule));
            dictRules.Add(
            "O64", new System.Func<bool>(this.O64_rule));
            dictRules.Add(
            "O65", new System.Func<bool>(this.O65_rule));
            dictRules.Add(
            "O66", new System.Func<bool>(this.O66_rule));
            dictRules.Add(
            "O67", new System.Func<bool>(this.O67_rule));
            // O39 and O40 are FloatingTooltipData members whose rules are opposite tests of the
            // Setpoint field, so exactly one of the two is allowed at any time.
            dictRules.Add(
            "O39", new System.Func<bool>(this.O39_rule));
            dictRules.Add(
            "O40", new System.Func<bool>(this.O40_rule));
            dictRules.Add(
            "O41", new System.Func<bool>(this.O41_rule));
            this.dictRules = dictRules;
            // Choice members map to "Group.Member" and options map to the plain names used as
            // dictDefaultValues keys. DefaultOptionValues and OverriddenValues report enum values
            // in the "Group.Member" form; for example, EnumO3.O2 becomes "O2" and then
            // "Type.TailTrend".
            dictInternalToOptionNames.Add(
            "O1", "Type.SimpleTrend");
            dictInternalToOptionNames.Add(
            "O2", "Type.TailTrend");
            dictInternalToOptionNames.Add(
            "O3", "Type");
            dictInternalToOptionNames.Add(
            "O4", "Historian.AutoDetect");
            dictInternalToOptionNames.Add(
            "O5", "Historian.Expression");
            dictInternalToOptionNames.Add(
            "O6", "Historian.InTouchLGH");
            dictInternalToOptionNames.Add(
            "O7", "Historian.None");
            dictInternalToOptionNames.Add(
            "O8", "Historian");
            dictInternalToOptionNames.Add(
            "O9", "TimePeriodMode.Moving");
            dictInternalToOptionNames.Add(
            "O10", "TimePeriodMode.Fixed");
            dictInternalToOptionNames.Add(
            "O11", "TimePeriodMode");
            dictInternalToOptionNames.Add(
            "O12", "YAxisRangeType.AutoRange");
            dictInternalToOptionNames.Add(
            "O13", "YAxisRangeType.ClipOutOfRangeValue");
            dictInternalToOptionNames.Add(
            "O14", "YAxisRangeType");
            dictInternalToOptionNames.Add(
            "O15", "PlotType.StepLine");
            dictInternalToOptionNames.Add(
            "O16", "PlotType.Line");
            dictInternalToOptionNames.Add(
            "O17", "PlotType");
            dictInternalToOptionNames.Add(
            "O18", "LabelType.StaticText");
            dictInternalToOptionNames.Add(
            "O19", "LabelType.CustomPropertyLabel");
            dictInternalToOptionNames.Add(
            "O20", "LabelType.ObjectName");
            dictInternalToOptionNames.Add(
            "O21", "LabelType");
            dictInternalToOptionNames.Add(
            "O22", "SymbolMode.Basic");
            dictInternalToOptionNames.Add(
            "O23", "SymbolMode.Advanced");
            dictInternalToOptionNames.Add(
            "O24", "SymbolMode");
            dictInternalToOptionNames.Add(
            "O25", "MeterType.Flow");
            dictInternalToOptionNames.Add(
            "O26", "MeterType.Temperature");
            dictInternalToOptionNames.Add(
            "O27", "MeterType.Pressure");
            dictInternalToOptionNames.Add(
            "O28", "MeterType.Target");
            dictInternalToOptionNames.Add(
            "O29", "MeterType.Analyzer");
            dictInternalToOptionNames.Add(
            "O30", "MeterType.Miscellaneous");
            dictInternalToOptionNames.Add(
            "O31", "MeterType.Deviation");
            dictInternalToOptionNames.Add(
            "O32", "MeterType.Level");
            dictInternalToOptionNames.Add(
            "O33", "MeterType");
            dictInternalToOptionNames.Add(
            "O34", "EngUnitsType.StaticText");
            dictInternalToOptionNames.Add(
            "O35", "EngUnitsType.CustomPropertyLabel");
            dictInternalToOptionNames.Add(
            "O36", "EngUnitsType");
            dictInternalToOptionNames.Add(
            "O37", "FloatingTooltipData.All");
            dictInternalToOptionNames.Add(
            "O38", "FloatingTooltipData.MinMaxAvg");
            dictInternalToOptionNames.Add(
            "O39", "FloatingTooltipData.PV_SP");
            dictInternalToOptionNames.Add(
            "O40", "FloatingTooltipData.PV");
            dictInternalToOptionNames.Add(
            "O41", "FloatingTooltipData");
            dictInternalToOptionNames.Add(
            "O42", "Label");
            dictInternalToOptionNames.Add(
            "O43", "QualityStatusIndicator");
            dictInternalToOptionNames.Add(
            "O44", "Border");
            dictInternalToOptionNames.Add(
            "O45", "GridVeritcal");
            dictInternalToOptionNames.Add(
            "O46", "GridVerticalTimePeriodScale");
            dictInternalToOptionNames.Add(
            "O47", "GridVerticalTimePeriodScaleUnits");
            dictInternalToOptionNames.Add(
            "O48", "GridHorizontal");
            dictInternalToOptionNames.Add(
            "O49", "Background");
            dictInternalToOptionNames.Add(
            "O50", "AlarmBorder");
            dictInternalToOptionNames.Add(
            "O51", "TimePeriod");
            dictInternalToOptionNames.Add(
            "O52", "TimePeriodMenu");
            dictInternalToOptionNames.Add(
            "O53", "Meter");
            dictInternalToOptionNames.Add(
            "O54", "DifferentialMeter");
            dictInternalToOptionNames.Add(
            "O55", "ROCIndicator");
            dictInternalToOptionNames.Add(
            "O56", "PVNumericalDisplay");
            dictInternalToOptionNames.Add(
            "O57", "EngUnits");
            dictInternalToOptionNames.Add(
            "O58", "AlarmLimitIndicators");
            dictInternalToOptionNames.Add(
            "O59", "AlarmHiHiLimitIndicator");
            dictInternalToOptionNames.Add(
            "O60", "AlarmHiLimitIndicator");
            dictInternalToOptionNames.Add(
            "O61", "AlarmLoLimitIndicator");
            dictInternalToOptionNames.Add(
            "O62", "AlarmLoLoLimitIndicator");
            dictInternalToOptionNames.Add(
            "O63", "OptimalRange");
            dictInternalToOptionNames.Add(
            "O64", "Tracker");
            dictInternalToOptionNames.Add(
            "O65", "Setpoint");
            dictInternalToOptionNames.Add(
            "O66", "FullRangeIndicator");
            dictInternalToOptionNames.Add(
            "O67", "FloatingTooltip");
            this.dictInternalToOptionNames = dictInternalToOptionNames;
            // Exact inverse of the table above; the OverriddenValues setter uses it to turn
            // incoming "Group.Member" strings back into member names such as "O2" for Enum.Parse.
            dictOptionToInternalNames.Add(
            "Type.SimpleTrend", "O1");
            dictOptionToInternalNames.Add(
            "Type.TailTrend", "O2");
            dictOptionToInternalNames.Add(
            "Type", "O3");
            dictOptionToInternalNames.Add(
            "Historian.AutoDetect", "O4");
            dictOptionToInternalNames.Add(
            "Historian.Expression", "O5");
            dictOptionToInternalNames.Add(
            "Historian.InTouchLGH", "O6");
            dictOptionToInternalNames.Add(
            "Historian.None", "O7");
            dictOptionToInternalNames.Add(
            "Historian", "O8");
            dictOptionToInternalNames.Add(
            "TimePeriodMode.Moving", "O9");
            dictOptionToInternalNames.Add(
            "TimePeriodMode.Fixed", "O10");
            dictOptionToInternalNames.Add(
            "TimePeriodMode", "O11");
            dictOptionToInternalNames.Add(
            "YAxisRangeType.AutoRange", "O12");
            dictOptionToInternalNames.Add(
            "YAxisRangeType.ClipOutOfRangeValue", "O13");
            dictOptionToInternalNames.Add(
            "YAxisRangeType", "O14");
            dictOptionToInternalNames.Add(
            "PlotType.StepLine", "O15");
            dictOptionToInternalNames.Add(
            "PlotType.Line", "O16");
            dictOptionToInternalNames.Add(
            "PlotType", "O17");
            dictOptionToInternalNames.Add(
            "LabelType.StaticText", "O18");
            dictOptionToInternalNames.Add(
            "LabelType.CustomPropertyLabel", "O19");
            dictOptionToInternalNames.Add(
            "LabelType.ObjectName", "O20");
            dictOptionToInternalNames.Add(
            "LabelType", "O21");
            dictOptionToInternalNames.Add(
            "SymbolMode.Basic", "O22");
            dictOptionToInternalNames.Add(
            "SymbolMode.Advanced", "O23");
            dictOptionToInternalNames.Add(
            "SymbolMode", "O24");
            dictOptionToInternalNames.Add(
            "MeterType.Flow", "O25");
            dictOptionToInternalNames.Add(
            "MeterType.Temperature", "O26");
            dictOptionToInternalNames.Add(
            "MeterType.Pressure", "O27");
            dictOptionToInternalNames.Add(
            "MeterType.Target", "O28");
            dictOptionToInternalNames.Add(
            "MeterType.Analyzer", "O29");
            dictOptionToInternalNames.Add(
            "MeterType.Miscellaneous", "O30");
            dictOptionToInternalNames.Add(
            "MeterType.Deviation", "O31");
            dictOptionToInternalNames.Add(
            "MeterType.Level", "O32");
            dictOptionToInternalNames.Add(
            "MeterType", "O33");
            dictOptionToInternalNames.Add(
            "EngUnitsType.StaticText", "O34");
            dictOptionToInternalNames.Add(
            "EngUnitsType.CustomPropertyLabel", "O35");
            dictOptionToInternalNames.Add(
            "EngUnitsType", "O36");
            dictOptionToInternalNames.Add(
            "FloatingTooltipData.All", "O37");
            dictOptionToInternalNames.Add(
            "FloatingTooltipData.MinMaxAvg", "O38");
            dictOptionToInternalNames.Add(
            "FloatingTooltipData.PV_SP", "O39");
            dictOptionToInternalNames.Add(
            "FloatingTooltipData.PV", "O40");
            dictOptionToInternalNames.Add(
            "FloatingTooltipData", "O41");
            dictOptionToInternalNames.Add(
            "Label", "O42");
            dictOptionToInternalNames.Add(
            "QualityStatusIndicator", "O43");
            dictOptionToInternalNames.Add(
            "Border", "O44");
            dictOptionToInternalNames.Add(
            "GridVeritcal", "O45");
            dictOptionToInternalNames.Add(
            "GridVerticalTimePeriodScale", "O46");
            dictOptionToInternalNames.Add(
            "GridVerticalTimePeriodScaleUnits", "O47");
            dictOptionToInternalNames.Add(
            "GridHorizontal", "O48");
            dictOptionToInternalNames.Add(
            "Background", "O49");
            dictOptionToInternalNames.Add(
            "AlarmBorder", "O50");
            dictOptionToInternalNames.Add(
            "TimePeriod", "O51");
            dictOptionToInternalNames.Add(
            "TimePeriodMenu", "O52");
            dictOptionToInternalNames.Add(
            "Meter", "O53");
            dictOptionToInternalNames.Add(
            "DifferentialMeter", "O54");
            dictOptionToInternalNames.Add(
            "ROCIndicator", "O55");
            dictOptionToInternalNames.Add(
            "PVNumericalDisplay", "O56");
            dictOptionToInternalNames.Add(
            "EngUnits", "O57");
            dictOptionToInternalNames.Add(
            "AlarmLimitIndicators", "O58");
            dictOptionToInternalNames.Add(
            "AlarmHiHiLimitIndicator", "O59");
            dictOptionToInternalNames.Add(
            "AlarmHiLimitIndicator", "O60");
            dictOptionToInternalNames.Add(
            "AlarmLoLimitIndicator", "O61");
            dictOptionToInternalNames.Add(
            "AlarmLoLoLimitIndicator", "O62");
            dictOptionToInternalNames.Add(
            "OptimalRange", "O63");
            dictOptionToInternalNames.Add(
            "Tracker", "O64");
            dictOptionToInternalNames.Add(
            "Setpoint", "O65");
            dictOptionToInternalNames.Add(
            "FullRangeIndicator", "O66");
            dictOptionToInternalNames.Add(
            "FloatingTooltip", "O67");
            this.dictOptionToInternalNames = dictOptionToInternalNames;
            // Ids run from 0 to 70 without gaps; an id outside that range reads as true through
            // GetCustomRuleValue.
            dictCustomRules.Add(
            0, new System.Func<bool>(this.C0));
            dictCustomRules.Add(
            1, new System.Func<bool>(this.C1));
            dictCustomRules.Add(
            2, new System.Func<bool>(this.C2));
            dictCustomRules.Add(
            3, new System.Func<bool>(this.C3));
            dictCustomRules.Add(
            4, new System.Func<bool>(this.C4));
            dictCustomRules.Add(
            5, new System.Func<bool>(this.C5));
            dictCustomRules.Add(
            6, new System.Func<bool>(this.C6));
            dictCustomRules.Add(
            7, new System.Func<bool>(this.C7));
            dictCustomRules.Add(
            8, new System.Func<bool>(this.C8));
            dictCustomRules.Add(
            9, new System.Func<bool>(this.C9));
            dictCustomRules.Add(
            10, new System.Func<bool>(this.C10));
            dictCustomRules.Add(
            11, new System.Func<bool>(this.C11));
            dictCustomRules.Add(
            12, new System.Func<bool>(this.C12));
            dictCustomRules.Add(
            13, new System.Func<bool>(this.C13));
            dictCustomRules.Add(
            14, new System.Func<bool>(this.C14));
            dictCustomRules.Add(
            15, new System.Func<bool>(this.C15));
            dictCustomRules.Add(
            16, new System.Func<bool>(this.C16));
            dictCustomRules.Add(
            17, new System.Func<bool>(this.C17));
            dictCustomRules.Add(
            18, new System.Func<bool>(this.C18));
            dictCustomRules.Add(
            19, new System.Func<bool>(this.C19));
            dictCustomRules.Add(
            20, new System.Func<bool>(this.C20));
            dictCustomRules.Add(
            21, new System.Func<bool>(this.C21));
            dictCustomRules.Add(
            22, new System.Func<bool>(this.C22));
            dictCustomRules.Add(
            23, new System.Func<bool>(this.C23));
            dictCustomRules.Add(
            24, new System.Func<bool>(this.C24));
            dictCustomRules.Add(
            25, new System.Func<bool>(this.C25));
            dictCustomRules.Add(
            26, new System.Func<bool>(this.C26));
            dictCustomRules.Add(
            27, new System.Func<bool>(this.C27));
            dictCustomRules.Add(
            28, new System.Func<bool>(this.C28));
            dictCustomRules.Add(
            29, new System.Func<bool>(this.C29));
            dictCustomRules.Add(
            30, new System.Func<bool>(this.C30));
            dictCustomRules.Add(
            31, new System.Func<bool>(this.C31));
            dictCustomRules.Add(
            32, new System.Func<bool>(this.C32));
            dictCustomRules.Add(
            33, new System.Func<bool>(this.C33));
            dictCustomRules.Add(
            34, new System.Func<bool>(this.C34));
            dictCustomRules.Add(
            35, new System.Func<bool>(this.C35));
            dictCustomRules.Add(
            36, new System.Func<bool>(this.C36));
            dictCustomRules.Add(
            37, new System.Func<bool>(this.C37));
            dictCustomRules.Add(
            38, new System.Func<bool>(this.C38));
            dictCustomRules.Add(
            39, new System.Func<bool>(this.C39));
            dictCustomRules.Add(
            40, new System.Func<bool>(this.C40));
            dictCustomRules.Add(
            41, new System.Func<bool>(this.C41));
            dictCustomRules.Add(
            42, new System.Func<bool>(this.C42));
            dictCustomRules.Add(
            43, new System.Func<bool>(this.C43));
            dictCustomRules.Add(
            44, new System.Func<bool>(this.C44));
            dictCustomRules.Add(
            45, new System.Func<bool>(this.C45));
            dictCustomRules.Add(
            46, new System.Func<bool>(this.C46));
            dictCustomRules.Add(
            47, new System.Func<bool>(this.C47));
            dictCustomRules.Add(
            48, new System.Func<bool>(this.C48));
            dictCustomRules.Add(
            49, new System.Func<bool>(this.C49));
            dictCustomRules.Add(
            50, new System.Func<bool>(this.C50));
            dictCustomRules.Add(
            51, new System.Func<bool>(this.C51));
            dictCustomRules.Add(
            52, new System.Func<bool>(this.C52));
            dictCustomRules.Add(
            53, new System.Func<bool>(this.C53));
            dictCustomRules.Add(
            54, new System.Func<bool>(this.C54));
            dictCustomRules.Add(
            55, new System.Func<bool>(this.C55));
            dictCustomRules.Add(
            56, new System.Func<bool>(this.C56));
            dictCustomRules.Add(
            57, new System.Func<bool>(this.C57));
            dictCustomRules.Add(
            58, new System.Func<bool>(this.C58));
            dictCustomRules.Add(
            59, new System.Func<bool>(this.C59));
            dictCustomRules.Add(
            60, new System.Func<bool>(this.C60));
            dictCustomRules.Add(
            61, new System.Func<bool>(this.C61));
            dictCustomRules.Add(
            62, new System.Func<bool>(this.C62));
            dictCustomRules.Add(
            63, new System.Func<bool>(this.C63));
            dictCustomRules.Add(
            64, new System.Func<bool>(this.C64));
            dictCustomRules.Add(
            65, new System.Func<bool>(this.C65));
            dictCustomRules.Add(
            66, new System.Func<bool>(this.C66));
            dictCustomRules.Add(
            67, new System.Func<bool>(this.C67));
            dictCustomRules.Add(
            68, new System.Func<bool>(this.C68));
            dictCustomRules.Add(
            69, new System.Func<bool>(this.C69));
            dictCustomRules.Add(
            70, new System.Func<bool>(this.C70));
            this.dictCustomRules = dictCustomRules;
            // Running RefreshData here brings the starting choices in line with the member rules;
            // with the initial values no member rule fails, so nothing moves.
            this.RefreshData();
        }
        
        /// <summary>
        /// ToString on a member returns its name, such as O1, and that name keys both the rule
        /// table and the display-name table. The numeric values run from 0 in declaration order,
        /// which is the order CheckRuleOrFindNextChoice scans.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO3 {
            
            O1 = 0,
            
            O2 = 1,
        }
        
        /// <summary>
        /// None of the members O4 to O7 has a rule, so Historian never moves during RefreshData;
        /// several custom conditions test it instead.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO8 {
            
            O4 = 0,
            
            O5 = 1,
            
            O6 = 2,
            
            O7 = 3,
        }
        
        /// <summary>
        /// Only O10 has a rule here; when it fails, the search wraps from O10 back to O9, which has
        /// none.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO11 {
            
            O9 = 0,
            
            O10 = 1,
        }
        
        /// <summary>
        /// Neither member has a rule, so this choice never changes on refresh, yet its value is
        /// read by many option rules and by O10's rule.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO14 {
            
            O12 = 0,
            
            O13 = 1,
        }
        
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO17 {
            
            O15 = 0,
            
            O16 = 1,
        }
        
        /// <summary>
        /// LabelType's members have no rules, so RefreshData never moves this choice; only the
        /// group's visibility depends on other fields.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO21 {
            
            O18 = 0,
            
            O19 = 1,
            
            O20 = 2,
        }
        
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO24 {
            
            O22 = 0,
            
            O23 = 1,
        }
        
        /// <summary>
        /// Members are tried in this value order when the current one is disallowed; only O31 has a
        /// rule, so a rejected O31 moves forward to O32.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO33 {
            
            O25 = 0,
            
            O26 = 1,
            
            O27 = 2,
            
            O28 = 3,
            
            O29 = 4,
            
            O30 = 5,
            
            O31 = 6,
            
            O32 = 7,
        }
        
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO36 {
            
            O34 = 0,
            
            O35 = 1,
        }
        
        /// <summary>
        /// Example: with _O41 at O40 and _O65 true, O40's rule fails, nothing follows index 3, and
        /// the search wraps to O37, which has no rule.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO41 {
            
            O37 = 0,
            
            O38 = 1,
            
            O39 = 2,
            
            O40 = 3,
        }
        
        /// <summary>
        /// Browsable(true) marks the property as an option for GetProperties and GetAllProperties,
        /// and its name must also be a key in dictInternalToOptionNames. The leading tab characters
        /// are part of the category text, so every option has to use exactly the same string to
        /// land in one category.
        /// </summary>
        [Browsable(true)]
        [Description("Selects the type of trend represented by the symbol. Each type of trend includes unique Wiza" +
            "rd Options.")]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public EnumO3 O3 {
            // Each option setter only stores the value and raises PropertyChanged with an empty
            // property name. It does not apply rules or move other choices. That happens the next time
            // RefreshData runs, for example in GetProperties.
            get {
                return this._O3;
            }
            set {
                this._O3 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        /// <summary>
        /// No rule exists for O8 or for any of its members, so GetProperties always lists it.
        /// </summary>
        [Bindable(true)]
        [Description(@"Indicates the method to specify the  Historian node name. AutoDetect, the Historian node name is automatically detected based on the tagname host application engine. Expression, the user provides the Historian node name. None, no historical data is required because the trend pen shows current run time data. InTouchLGH, historical data is from InTouch Log History/LGH files.")]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public EnumO8 O8 {
            get {
                return this._O8;
            }
            set {
                this._O8 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        /// <summary>
        /// Neither the group nor O9 has a rule, so the enum check in GetProperties always finds an
        /// allowed member and the option is always listed.
        /// </summary>
        [Browsable(true)]
        [Description("Indicates the mode of the trend period shown by the symbol.")]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public EnumO11 O11 {
            get {
                return this._O11;
            }
            set {
                this._O11 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        /// <summary>
        /// Has no rule of its own, but the rules of O10, O53, O33, O54 to O57, O36, O63 and O66
        /// read it, so changing it can hide or show those options after the next refresh.
        /// </summary>
        [Description(@"Indicates the trend Y axis mode, which represents the range of possible values shown by a trend pen. AutoRange, the Y axis of the trend automatically adjusts to show the full range of trend pen values without clipping. The ClipOutOfRangeValue option uses the EngUnitsRangeMin and EngUnitsRangMax custom properties to set the lower and upper limits of the trend's Y axis value range. Values beyond the upper and lower limits of the range are clipped.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public EnumO14 O14 {
            get {
                return this._O14;
            }
            set {
                this._O14 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        /// <summary>
        /// Read only by custom conditions such as C47, C48, C64 and C70; no rule hides it.
        /// </summary>
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Indicates the type of trend plot line drawn by a pen.")]
        public EnumO17 O17 {
            get {
                return this._O17;
            }
            set {
                this._O17 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        /// <summary>
        /// Listed only while _O3 is O1; O21's rule and the conditions C8, C9, C10 and C54 to C57
        /// read its raw value.
        /// </summary>
        [Description("Shows or hides the descriptive label of a symbol with a trend. At runtime, the label is sh" +
            "own or hidden using the LabelVisible custom property.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O42 {
            get {
                return this._O42;
            }
            set {
                // The empty name follows the INotifyPropertyChanged convention for telling
                // listeners that any property may have changed. That matters here, because one
                // value can change which options are listed.
                this._O42 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        /// <summary>
        /// Listed only when Label's field is on and _O3 is O1; its members have no rules, so the
        /// stored choice survives while the option is hidden.
        /// </summary>
        [Description("These options determine how the symbol\'s label is specified.  StaticText, which is a stat" +
            "ic string set with the Substitute Strings function. CustomPropertyLabel, which c" +
            "an be a dynamic name associated with the value of a symbol custom property. Obje" +
            "ctTagname, which can be associated with an object\'s tagname.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public EnumO21 O21 {
            get {
                return this._O21;
            }
            set {
                this._O21 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        /// <summary>
        /// No rule entry exists for O43, so it is always listed, and C11 reduces to the raw field.
        /// </summary>
        [Description("Enables the display of the data quality status indicator.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O43 {
            get {
                return this._O43;
            }
            set {
                this._O43 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        /// <summary>
        /// Listed only while _O3 is O1; C23 combines the field with that rule.
        /// </summary>
        [Description("Enables the display of a solid border around the trend client area.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O44 {
            get {
                return this._O44;
            }
            set {
                this._O44 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        /// <summary>
        /// Listed only while _O3 is O1, and its raw value is also required by the O46 and O47
        /// rules.
        /// </summary>
        [Description("Enables the display of a vertical grid in the trend client area.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O45 {
            get {
                return this._O45;
            }
            set {
                this._O45 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        /// <summary>
        /// Listed only for type O1 with the vertical grid field on and TimePeriodMode at O9.
        /// </summary>
        [Browsable(true)]
        [Description("Enables the display of a time scale at the bottom of the vertical grid.")]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O46 {
            get {
                return this._O46;
            }
            set {
                this._O46 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        /// <summary>
        /// Needs O46's conditions plus O46's own field and SymbolMode O23, so with the starting
        /// values, where SymbolMode is O22, it is hidden.
        /// </summary>
        [Description("Enables the display of the units for the time scale at the bottom of the vertical grid.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O47 {
            get {
                return this._O47;
            }
            set {
                this._O47 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        [Description("Enables the display of a horizontal grid in the trend client area.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O48 {
            get {
                return this._O48;
            }
            set {
                this._O48 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        /// <summary>
        /// Listed only while _O3 is O1; choosing O23 here is a condition of most option rules from
        /// O47 onward.
        /// </summary>
        [Browsable(true)]
        [Description("Basic shows only those Wizard Options that define the default symbol configuration. Advance" +
            "d shows a set of additional Wizard Options.")]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public EnumO24 O24 {
            get {
                return this._O24;
            }
            set {
                this._O24 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        [Description("Determines if the trend plot area has a solid background.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O49 {
            get {
                return this._O49;
            }
            set {
                this._O49 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        /// <summary>
        /// Read by C7, C9, C10 and C54 to C57, each of which also requires this option to be
        /// listed.
        /// </summary>
        [Browsable(true)]
        [Description(@"Determines if Alarm Border animation appears around a symbol during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and AlarmIndicatorVisible.")]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O50 {
            get {
                return this._O50;
            }
            set {
                this._O50 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        [Browsable(true)]
        [Description("Enables the display of the trend time period above the trend client area.")]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O51 {
            get {
                return this._O51;
            }
            set {
                this._O51 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        [Description("Enables the display of a preset trend time period floating menu with options for users to " +
            "select between 10 preset values during run time. It also enables users to increm" +
            "ent the trend time period.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O52 {
            get {
                return this._O52;
            }
            set {
                this._O52 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        /// <summary>
        /// Hidden whenever YAxisRangeType is O12, even if the field stays true. The custom
        /// conditions test both the field and the rule, so a hidden true value counts as off there,
        /// while the raw value still feeds O10's rule and the meter option rules.
        /// </summary>
        [Description("Enables the display of a Meter symbol on the right side of the trend client area.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O53 {
            get {
                return this._O53;
            }
            set {
                this._O53 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        [Bindable(true)]
        [Description("Indicates the type of meter represented by the symbol. Each type of the meter includes uni" +
            "que graphic elements.")]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public EnumO33 O33 {
            get {
                return this._O33;
            }
            set {
                this._O33 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        [Browsable(true)]
        [Description("Shows small static triangle to indicate this is a differential meter.")]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O54 {
            get {
                return this._O54;
            }
            set {
                this._O54 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        [Description("ROCIndicator enables the display of a rate of change arrow that points up or down to indi" +
            "cate if recent neasured values are increasing or decreasing. When True, set the " +
            "ROCPercentMax custom property to an integer percent or a reference value.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O55 {
            get {
                return this._O55;
            }
            set {
                this._O55 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        [Description("PVNumericDisplay enables a numeric display of the current measured value next to the met" +
            "er symbol.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O56 {
            get {
                return this._O56;
            }
            set {
                this._O56 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        [Browsable(true)]
        [Description("Enables the display of the engineering units label of the measured value.")]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O57 {
            get {
                return this._O57;
            }
            set {
                this._O57 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        [Description("Determines how the engineering units label is specified. StaticText, which is a static s" +
            "tring set by the Substitute Strings function. CustomPropertyLabel, defined by th" +
            "e value of the EngUnits custom property.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public EnumO36 O36 {
            get {
                return this._O36;
            }
            set {
                this._O36 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        /// <summary>
        /// Its raw value gates the four limit indicator options O59 to O62.
        /// </summary>
        [Browsable(true)]
        [Description("Enables the display of alarm limit markers.")]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O58 {
            get {
                return this._O58;
            }
            set {
                this._O58 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        [Description("Enables the display of the HiHi alarm limit indicator line . When True, set the AlarmHiHi" +
            "Limit custom property to a reference value.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O59 {
            get {
                return this._O59;
            }
            set {
                this._O59 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        [Description("Enables the display of the Hi alarm limit indicator line. When True, set the AlarmHiLimit" +
            " custom property to a reference value.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O60 {
            get {
                return this._O60;
            }
            set {
                this._O60 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        [Description("Enables the display of the Lo alarm limit indicator line. When True, set the AlarmLoLimi" +
            "t custom property to a reference value.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O61 {
            get {
                return this._O61;
            }
            set {
                this._O61 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        [Description("Enables the display of the LoLo alarm limit indicator line. When True, set the AlarmLoLo" +
            "Limit custom property to a reference value.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O62 {
            get {
                return this._O62;
            }
            set {
                this._O62 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        [Browsable(true)]
        [Description(@"Enables the display of a shaded area that represents the optimal range in which a measured value should operate. When True, set the PVRangeOptimalMax and PVRangeOptimalMin custom properties to values that indicate the maximum and minimum limits of the optimal range.")]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O63 {
            get {
                return this._O63;
            }
            set {
                this._O63 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        [Description("Enables the display of the Tracker indicator line. When True, set the Tracker custom pro" +
            "perty to a reference value.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O64 {
            get {
                return this._O64;
            }
            set {
                this._O64 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        /// <summary>
        /// Besides having its own rule, its raw value decides the member rules of O31, O39 and O40,
        /// so switching it can move MeterType and FloatingTooltipData on the next refresh.
        /// </summary>
        [Description("Enables the display of a set point line. When True, set the SP custom property to a refe" +
            "rence value.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O65 {
            get {
                return this._O65;
            }
            set {
                this._O65 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        [Browsable(true)]
        [Description("Enables the display of indicators when the current measured value is outside of normal op" +
            "erating range.")]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O66 {
            get {
                return this._O66;
            }
            set {
                this._O66 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        /// <summary>
        /// Its raw value gates the FloatingTooltipData option through O41's rule.
        /// </summary>
        [Description("Enables the display of the current measured value and related statistics in a floating t" +
            "ooltip.")]
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public bool O67 {
            get {
                return this._O67;
            }
            set {
                this._O67 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        [Bindable(true)]
        [Description("Selects the values to be displayed in the floating tooltip.")]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public EnumO41 O41 {
            get {
                return this._O41;
            }
            set {
                this._O41 = value;
                if ((this.PropertyChangedEvent != null)) {
                    this.PropertyChangedEvent(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        
        /// <summary>
        /// Handlers are added and removed without a lock. Each accessor builds a new combined
        /// delegate from a snapshot and installs it with Interlocked.CompareExchange, retrying if
        /// another thread replaced the field in between.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged {
            add {
                PropertyChangedEventHandler handler2;
                PropertyChangedEventHandler propertyChangedEvent = this.PropertyChangedEvent;
                do {
                    handler2 = propertyChangedEvent;
                    PropertyChangedEventHandler handler3 = ((PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    // CompareExchange returns the value it found in the field; if that differs
                    // from the snapshot, the swap did not happen and the loop retries with the
                    // newer delegate.
                    propertyChangedEvent = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                } while ((propertyChangedEvent != handler2));
            }
            remove {
                PropertyChangedEventHandler handler2;
                PropertyChangedEventHandler propertyChangedEvent = this.PropertyChangedEvent;
                do {
                    handler2 = propertyChangedEvent;
                    // Delegate.Remove drops the last occurrence of the handler, or returns the
                    // list unchanged when the handler is absent, so removing an unknown handler
                    // leaves the event as it was.
                    PropertyChangedEventHandler handler3 = ((PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    propertyChangedEvent = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                } while ((propertyChangedEvent != handler2));
            }
        }
        
        /// <summary>
        /// Reports the value each option holds right now, read through its GetValue lambda and
        /// keyed by option display name. Bools become "True" or "False"; an enum is turned into its
        /// member name and then into the display form, so _O3 at O2 gives "Type" mapped to
        /// "Type.TailTrend".
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues {
            get {
                Dictionary<string, string> dictDefaults = new Dictionary<string, string>();
                foreach (var pair in this.dictDefaultValues) {
                    ValueChanged v = pair.Value;
                    object o = v.GetValue();
                    // The bool test picks the format: bool values use ToString, and anything else
                    // is treated as an enum and translated through dictInternalToOptionNames.
                    if (o is bool) {
                        dictDefaults.Add(pair.Key, v.GetValue().ToString());
                    }
                    else {
                        dictDefaults.Add(pair.Key, dictInternalToOptionNames[v.GetValue().ToString()]);
                    }
                }
                return dictDefaults;
            }
        }
        
        /// <summary>
        /// The getter lists only the options whose IsChanged lambda reports a difference from the D
        /// field, in the same string forms as DefaultOptionValues. Example: switching Border (O44)
        /// to false, when its default is true, yields "Border" mapped to "False"; options left at
        /// their defaults are absent.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues {
            get {
                Dictionary<string, string> dictOverridden = new Dictionary<string, string>();
                foreach (var pair in this.dictDefaultValues) {
                    ValueChanged v = pair.Value;
                    if (v.IsChanged()) {
                        object o = v.GetValue();
                        if (o is bool) {
                            dictOverridden.Add(pair.Key, v.GetValue().ToString());
                        }
                        else {
                            dictOverridden.Add(pair.Key, dictInternalToOptionNames[v.GetValue().ToString()]);
                        }
                    }
                }
                return dictOverridden;
            }
            // The setter treats the incoming dictionary as the complete set of overrides: an
            // option that the dictionary does not name, or names with an unmapped enum value, is
            // reset to its default. A null dictionary leaves everything untouched and skips
            // RefreshData. Values are written straight to the fields, so no PropertyChanged is
            // raised.
            set {
                if ((value != null)) {
                    ValueChanged v;
                    string internalName;
                    bool hasValue;
                    foreach (var pair in this.dictDefaultValues) {
                        v = pair.Value;
                        hasValue = false;
                        // The same variable first receives the incoming display value, for example
                        // "Type.TailTrend", and for enum options is then overwritten with the
                        // translated member name "O2".
                        if (value.TryGetValue(pair.Key, out internalName)) {
                            if ((v.IsBool == false)) {
                                // If the display value is not in the table, the out argument is
                                // overwritten with null, but hasValue stays false, so the option
                                // is reset rather than parsed. A mapped name from another group,
                                // such as "Historian.None" under "Type", passes this check but
                                // makes Enum.Parse throw.
                                if (this.dictOptionToInternalNames.TryGetValue(internalName, out internalName)) {
                                    hasValue = true;
                                }
                            }
                            else {
                                // Bool text is handed on as is; bool.Parse inside the entry throws
                                // for text other than true or false.
                                hasValue = true;
                            }
                        }
                        if (hasValue) {
                            v.SetValue(internalName);
                        }
                        else {
                            v.Reset();
                        }
                    }
                    // Refreshing afterwards moves any enum choice whose member rule now fails, so
                    // the getter can report a different value from the one passed in.
                    this.RefreshData();
                }
            }
        }
        
        /// <summary>
        /// The true argument tells TypeDescriptor to skip this object's own ICustomTypeDescriptor
        /// implementation and use the reflected defaults, which keeps these forwarding methods from
        /// calling back into themselves.
        /// </summary>
        public AttributeCollection GetAttributes() {
            return TypeDescriptor.GetAttributes(this, true);
        }
        
        public string GetClassName() {
            return TypeDescriptor.GetClassName(this, true);
        }
        
        public string GetComponentName() {
            return TypeDescriptor.GetComponentName(this, true);
        }
        
        public TypeConverter GetConverter() {
            return TypeDescriptor.GetConverter(this, true);
        }
        
        public EventDescriptor GetDefaultEvent() {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }
        
        public PropertyDescriptor GetDefaultProperty() {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }
        
        public object GetEditor(Type editorBaseType) {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }
        
        public EventDescriptorCollection GetEvents(Attribute[] attributes) {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }
        
        public EventDescriptorCollection GetEvents() {
            return TypeDescriptor.GetEvents(this, true);
        }
        
        /// <summary>
        /// Lists only options that are browsable and whose own rule passes; enum options also need
        /// at least one allowed member. The attributes filter passed in is not applied. Each result
        /// is wrapped with its display name, so O3 appears as "Type". Example: with _O3 at O2,
        /// every rule that requires O1 fails, leaving Type, Historian, TimePeriodMode,
        /// YAxisRangeType, PlotType and QualityStatusIndicator.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes) {
            PropertyDescriptorCollection temp = new PropertyDescriptorCollection(null);
            // Passing true returns the reflected public properties of the class instead of calling
            // back into this method.
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(this, true);
            if ((props != null)) {
                // Enum choices are corrected before any rule is read, so the checks below see the
                // values that RefreshData settled on.
                this.RefreshData();
                bool match;
                foreach (PropertyDescriptor p in props) {
                    // AttributeCollection's indexer returns the attribute type's default when a
                    // property has none, and BrowsableAttribute defaults to browsable;
                    // DefaultOptionValues and OverriddenValues drop out only through their
                    // explicit Browsable(false).
                    BrowsableAttribute attribute = ((BrowsableAttribute)(p.Attributes[typeof(BrowsableAttribute)]));
                    if (((attribute.Browsable == true) 
                                && (this.GetRule(p.Name) == true))) {
                        match = true;
                        // A group whose members all fail their rules is left out here. With the
                        // current rules, every group has at least one member without a rule, so
                        // this check never removes one.
                        if (p.PropertyType.IsEnum) {
                            match = false;
                            foreach (Enum x in Enum.GetValues(p.PropertyType)) {
                                if ((this.GetRule(x.ToString()) == true)) {
                                    match = true;
                                    break;
                                }
                            }
                        }
                        if ((match == true)) {
                            // The display name is looked up by property name; a browsable property
                            // without an entry throws KeyNotFoundException.
                            temp.Add(new DisplayNamePropertyDescriptor(p, this.dictInternalToOptionNames[p.Name]));
                        }
                    }
                }
            }
            return temp;
        }
        
        /// <summary>
        /// Walks the properties the same way as GetProperties but skips the rule and member checks,
        /// returning every browsable option under its display name whatever its visibility. It
        /// still refreshes the choices first, so it can change enum fields.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties() {
            PropertyDescriptorCollection temp = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(this, true);
            if ((props != null)) {
                this.RefreshData();
                foreach (PropertyDescriptor p in props) {
                    BrowsableAttribute attribute = ((BrowsableAttribute)(p.Attributes[typeof(BrowsableAttribute)]));
                    if ((attribute.Browsable == true)) {
                        temp.Add(new DisplayNamePropertyDescriptor(p, this.dictInternalToOptionNames[p.Name]));
                    }
                }
            }
            return temp;
        }
        
        /// <summary>
        /// The parameterless form goes through the filtered overload, so callers using it also see
        /// only the allowed options.
        /// </summary>
        public PropertyDescriptorCollection GetProperties() {
            return this.GetProperties(null);
        }
        
        /// <summary>
        /// Every descriptor is resolved against this same instance.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd) {
            return this;
        }
        
        /// <summary>
        /// Looks up a numbered condition and evaluates it at call time against the current fields.
        /// An unknown id, or an entry holding null, yields true, so asking for id 71 returns true
        /// rather than failing. The conditions do not refresh first, so enum values changed through
        /// the setters are read before RefreshData has corrected them.
        /// </summary>
        public bool GetCustomRuleValue(int id) {
            Func<bool> rule;
            if (this.dictCustomRules.TryGetValue(id, out rule)) {
                if ((rule != null)) {
                    return rule();
                }
                return true;
            }
            return true;
        }
        
        /// <summary>
        /// Missing names and null entries count as allowed. Option names and member names share
        /// this one table; because both come from a single O-numbering, each key stands for exactly
        /// one of them.
        /// </summary>
        internal bool GetRule(string optionName) {
            Func<bool> rule;
            if (this.dictRules.TryGetValue(optionName, out rule)) {
                if ((rule != null)) {
                    return rule();
                }
                return true;
            }
            return true;
        }
        
        /// <summary>
        /// Returns the current choice when its rule passes. Otherwise it finds the choice's
        /// position among the enum's value-ordered members, tries the members after it, then wraps
        /// around to those before it, and returns the first one whose rule passes; if none passes,
        /// the original choice comes back. Example: _O11 at O10, with _O53 true and _O14 at O13,
        /// fails O10's rule, index 1 has nothing after it, the wrap tries O9, which has no rule,
        /// and O9 is returned.
        /// </summary>
        private Enum CheckRuleOrFindNextChoice(Enum choice) {
            if ((this.GetRule(choice.ToString()) == true)) {
                return choice;
            }
            // Set before any replacement is found, so a group with no allowed member keeps
            // RefreshData running until all choiceGroupCount passes are used.
            this.choiceChanged = true;
            Array choiceValues = Enum.GetValues(choice.GetType());
            int maxValue = choiceValues.Length;
            int i = 0;
            // Locates the current value by its integer value; a value that matches no member
            // leaves i at the array length, so the forward scan is empty and the wrap scan covers
            // every member.
            for (; (i < maxValue); i = (i + 1)) {
                if ((Convert.ToInt32(choiceValues.GetValue(i)) == Convert.ToInt32(choice))) {
                    break;
                }
            }
            for (int j = (i + 1); (j < maxValue); j = (j + 1)) {
                Enum checkChoice = ((Enum)(choiceValues.GetValue(j)));
                if ((this.GetRule(checkChoice.ToString()) == true)) {
                    return checkChoice;
                }
            }
            for (int j = 0; (j < i); j = (j + 1)) {
                Enum checkChoice = ((Enum)(choiceValues.GetValue(j)));
                if ((this.GetRule(checkChoice.ToString()) == true)) {
                    return checkChoice;
                }
            }
            return choice;
        }
        
        /// <summary>
        /// Reduces to !_O53 || _O14 == O12, so it fails only when Meter's raw field is true and
        /// YAxisRangeType is not O12. Example: _O53 true with _O14 at O13 gives false, and
        /// RefreshData moves TimePeriodMode from O10 to O9.
        /// </summary>
        private bool O10_rule() {
            return (!this._O53 
                        || ((this._O14 == EnumO14.O12) && this._O53));
        }
        
        /// <summary>
        /// Rules read raw fields only and never call other rules; Label is listed only for the O1
        /// type.
        /// </summary>
        private bool O42_rule() {
            return (this._O3 == EnumO3.O1);
        }
        
        /// <summary>
        /// Also requires Label's raw value, so LabelType disappears once Label is switched off,
        /// though its stored choice is kept.
        /// </summary>
        private bool O21_rule() {
            return (this._O42 
                        && (this._O3 == EnumO3.O1));
        }
        
        private bool O44_rule() {
            return (this._O3 == EnumO3.O1);
        }
        
        private bool O45_rule() {
            return (this._O3 == EnumO3.O1);
        }
        
        private bool O46_rule() {
            // Combines type O1, the raw vertical grid value and TimePeriodMode O9; with the
            // starting values all three hold, so this option starts listed.
            return ((this._O3 == EnumO3.O1) 
                        && this._O45 
                        && (this._O11 == EnumO11.O9));
        }
        
        /// <summary>
        /// Adds O46's raw value and SymbolMode O23 to O46's conditions. It checks O46's field
        /// rather than its rule, but the other O46 conditions are repeated here, so the result is
        /// the same.
        /// </summary>
        private bool O47_rule() {
            return (this._O46 
                        && (this._O3 == EnumO3.O1) 
                        && (this._O24 == EnumO24.O23) 
                        && this._O45 
                        && (this._O11 == EnumO11.O9));
        }
        
        private bool O48_rule() {
            return (this._O3 == EnumO3.O1);
        }
        
        private bool O24_rule() {
            return (this._O3 == EnumO3.O1);
        }
        
        /// <summary>
        /// O49 to O52 share the same test: type O1 and SymbolMode O23.
        /// </summary>
        private bool O49_rule() {
            return ((this._O3 == EnumO3.O1) 
                        && (this._O24 == EnumO24.O23));
        }
        
        private bool O50_rule() {
            return ((this._O3 == EnumO3.O1) 
                        && (this._O24 == EnumO24.O23));
        }
        
        private bool O51_rule() {
            return ((this._O3 == EnumO3.O1) 
                        && (this._O24 == EnumO24.O23));
        }
        
        private bool O52_rule() {
            return ((this._O3 == EnumO3.O1) 
                        && (this._O24 == EnumO24.O23));
        }
        
        /// <summary>
        /// Also hidden whenever YAxisRangeType is O12, so Meter can be listed only while O13 is
        /// chosen.
        /// </summary>
        private bool O53_rule() {
            return ((this._O3 == EnumO3.O1) 
                        && (this._O24 == EnumO24.O23) 
                        && !(this._O14 == EnumO14.O12));
        }
        
        /// <summary>
        /// Member rule for MeterType O31: allowed only while Setpoint's raw field is true, whether
        /// or not Setpoint is listed.
        /// </summary>
        private bool O31_rule() {
            return this._O65;
        }
        
        /// <summary>
        /// O33 and O54 to O57 share this test: type O1, SymbolMode O23, YAxisRangeType not O12, and
        /// Meter's raw value true.
        /// </summary>
        private bool O33_rule() {
            return ((this._O3 == EnumO3.O1) 
                        && this._O53 
                        && (this._O24 == EnumO24.O23) 
                        && !(this._O14 == EnumO14.O12));
        }
        
        private bool O54_rule() {
            return ((this._O3 == EnumO3.O1) 
                        && this._O53 
                        && (this._O24 == EnumO24.O23) 
                        && !(this._O14 == EnumO14.O12));
        }
        
        private bool O55_rule() {
            return ((this._O3 == EnumO3.O1) 
                        && this._O53 
                        && (this._O24 == EnumO24.O23) 
                        && !(this._O14 == EnumO14.O12));
        }
        
        private bool O56_rule() {
            return ((this._O3 == EnumO3.O1) 
                        && this._O53 
                        && (this._O24 == EnumO24.O23) 
                        && !(this._O14 == EnumO14.O12));
        }
        
        private bool O57_rule() {
            return ((this._O3 == EnumO3.O1) 
                        && this._O53 
                        && (this._O24 == EnumO24.O23) 
                        && !(this._O14 == EnumO14.O12));
        }
        
        /// <summary>
        /// Adds EngUnits' raw value to the shared Meter test.
        /// </summary>
        private bool O36_rule() {
            return (this._O57 
                        && (this._O3 == EnumO3.O1) 
                        && this._O53 
                        && (this._O24 == EnumO24.O23) 
                        && !(this._O14 == EnumO14.O12));
        }
        
        /// <summary>
        /// The alarm limit group needs only SymbolMode O23 and type O1; the four single limits
        /// below also need its raw value.
        /// </summary>
        private bool O58_rule() {
            return ((this._O24 == EnumO24.O23) 
                        && (this._O3 == EnumO3.O1));
        }
        
        private bool O59_rule() {
            return (this._O58 
                        && (this._O24 == EnumO24.O23) 
                        && (this._O3 == EnumO3.O1));
        }
        
        private bool O60_rule() {
            return (this._O58 
                        && (this._O24 == EnumO24.O23) 
                        && (this._O3 == EnumO3.O1));
        }
        
        private bool O61_rule() {
            return (this._O58 
                        && (this._O24 == EnumO24.O23) 
                        && (this._O3 == EnumO3.O1));
        }
        
        private bool O62_rule() {
            return (this._O58 
                        && (this._O24 == EnumO24.O23) 
                        && (this._O3 == EnumO3.O1));
        }
        
        /// <summary>
        /// Like O58, but also hidden under YAxisRangeType O12; O66's rule has the same shape.
        /// </summary>
        private bool O63_rule() {
            return ((this._O24 == EnumO24.O23) 
                        && (this._O3 == EnumO3.O1) 
                        && !(this._O14 == EnumO14.O12));
        }
        
        private bool O64_rule() {
            return ((this._O24 == EnumO24.O23) 
                        && (this._O3 == EnumO3.O1));
        }
        
        private bool O65_rule() {
            return ((this._O24 == EnumO24.O23) 
                        && (this._O3 == EnumO3.O1));
        }
        
        private bool O66_rule() {
            return ((this._O24 == EnumO24.O23) 
                        && !(this._O14 == EnumO14.O12) 
                        && (this._O3 == EnumO3.O1));
        }
        
        private bool O67_rule() {
            return ((this._O24 == EnumO24.O23) 
                        && (this._O3 == EnumO3.O1));
        }
        
        /// <summary>
        /// O39 and O40 are complementary tests of _O65: with Setpoint on, O40 is rejected, and with
        /// it off, O39 is. Example: _O41 at O39 with _O65 false moves forward to O40.
        /// </summary>
        private bool O39_rule() {
            return this._O65;
        }
        
        private bool O40_rule() {
            return !(this._O65);
        }
        
        /// <summary>
        /// Needs FloatingTooltip's raw value together with SymbolMode O23 and type O1.
        /// </summary>
        private bool O41_rule() {
            return (this._O67 
                        && (this._O24 == EnumO24.O23) 
                        && (this._O3 == EnumO3.O1));
        }
        
        /// <summary>
        /// The custom conditions pair a raw field with GetRule for the same name, so an option
        /// counts only when it is set and currently listed. Example: vertical grid on but _O3 at O2
        /// fails O45's rule, so C0 is false.
        /// </summary>
        private bool C0() {
            return ((this._O45 && this.GetRule("O45")));
        }
        
        private bool C1() {
            return ((this._O49 && this.GetRule("O49")));
        }
        
        private bool C2() {
            return ((this._O63 && this.GetRule("O63")));
        }
        
        private bool C3() {
            return ((this._O65 && this.GetRule("O65")));
        }
        
        /// <summary>
        /// Inherits O46's rule, so it holds only for type O1 with the vertical grid field on and
        /// TimePeriodMode O9, besides the scale field itself.
        /// </summary>
        private bool C4() {
            return ((this._O46 && this.GetRule("O46")));
        }
        
        private bool C5() {
            return ((this._O51 && this.GetRule("O51")));
        }
        
        private bool C6() {
            return ((this._O64 && this.GetRule("O64")));
        }
        
        private bool C7() {
            return ((this._O50 && this.GetRule("O50")));
        }
        
        private bool C8() {
            return ((this._O42 && this.GetRule("O42")));
        }
        
        /// <summary>
        /// C9, C54, C55 and C56 share Alarm Border on and listed, Label off or hidden, and type O1.
        /// C9 and C54 need Meter off or hidden, while C55 and C56 need it on and listed. C9 and C55
        /// need TimePeriod or the vertical scale on and listed, while C54 and C56 need neither. In
        /// any state at most one of the four holds.
        /// </summary>
        private bool C9() {
            return ((this._O50 && this.GetRule("O50")) 
                        && (!this._O42 || !this.GetRule("O42")) 
                        && ((this._O3 == EnumO3.O1) && this.GetRule("O3") && this.GetRule("O1")) 
                        && ((this._O51 && this.GetRule("O51")) || (this._O46 && this.GetRule("O46"))) 
                        && (!this._O53 || !this.GetRule("O53")));
        }
        
        /// <summary>
        /// C10 and C57 cover Alarm Border with Label on and listed, split on Meter being off or
        /// hidden versus on and listed.
        /// </summary>
        private bool C10() {
            return ((this._O50 && this.GetRule("O50")) 
                        && (this._O42 && this.GetRule("O42")) 
                        && ((this._O3 == EnumO3.O1) && this.GetRule("O3") && this.GetRule("O1")) 
                        && (!this._O53 || !this.GetRule("O53")));
        }
        
        private bool C11() {
            return (this._O43 && this.GetRule("O43"));
        }
        
        private bool C12() {
            return (this._O67 && this.GetRule("O67"));
        }
        
        /// <summary>
        /// Tooltip data O38 or O37 counts only while FloatingTooltipData is listed, which needs
        /// FloatingTooltip on, SymbolMode O23 and type O1; O37 satisfies both C13 and C14.
        /// </summary>
        private bool C13() {
            return (((this._O41 == EnumO41.O38) && this.GetRule("O41") && this.GetRule("O38")) 
                        || ((this._O41 == EnumO41.O37) && this.GetRule("O41") && this.GetRule("O37")));
        }
        
        /// <summary>
        /// Accepts O40, O39 or O37. Because O39 and O40 carry member rules on Setpoint, only one of
        /// them can pass its rule at a time.
        /// </summary>
        private bool C14() {
            return (((this._O41 == EnumO41.O40) && this.GetRule("O41") && this.GetRule("O40")) 
                        || ((this._O41 == EnumO41.O39) && this.GetRule("O41") && this.GetRule("O39")) 
                        || ((this._O41 == EnumO41.O37) && this.GetRule("O41") && this.GetRule("O37")));
        }
        
        /// <summary>
        /// Needs FloatingTooltip on and listed, tooltip data O39 or O37, and Setpoint on and
        /// listed; with _O65 false, O39's member rule fails, so only O37 could meet the middle
        /// term, and the last term fails anyway.
        /// </summary>
        private bool C15() {
            return ((this._O67 && this.GetRule("O67")) 
                        && (((this._O41 == EnumO41.O39) && this.GetRule("O41") && this.GetRule("O39")) 
                        || ((this._O41 == EnumO41.O37) && this.GetRule("O41") && this.GetRule("O37"))) 
                        && (this._O65 && this.GetRule("O65")));
        }
        
        private bool C16() {
            return (this._O52 && this.GetRule("O52"));
        }
        
        /// <summary>
        /// An enum choice counts when the field equals the member and both the group rule and the
        /// member rule pass; with no rules registered for O3 or O1, this reduces to _O3 == O1.
        /// </summary>
        private bool C17() {
            return ((this._O3 == EnumO3.O1) 
                        && this.GetRule("O3") 
                        && this.GetRule("O1"));
        }
        
        private bool C18() {
            return (this._O47 && this.GetRule("O47"));
        }
        
        /// <summary>
        /// C19 to C22 and C24 pair with C34 to C37 and C44: the first set needs Meter off or
        /// hidden, the second needs it on and listed, so for one indicator at most one condition of
        /// each pair holds.
        /// </summary>
        private bool C19() {
            return ((this._O59 && this.GetRule("O59")) 
                        && (!this._O53 || !this.GetRule("O53")));
        }
        
        private bool C20() {
            return ((this._O60 && this.GetRule("O60")) 
                        && (!this._O53 || !this.GetRule("O53")));
        }
        
        private bool C21() {
            return ((this._O61 && this.GetRule("O61")) 
                        && (!this._O53 || !this.GetRule("O53")));
        }
        
        private bool C22() {
            return ((this._O62 && this.GetRule("O62")) 
                        && (!this._O53 || !this.GetRule("O53")));
        }
        
        private bool C23() {
            return (this._O44 && this.GetRule("O44"));
        }
        
        private bool C24() {
            return ((this._O66 && this.GetRule("O66")) 
                        && (!this._O53 || !this.GetRule("O53")));
        }
        
        /// <summary>
        /// C25, C26 and C27 test the LabelType choices O19, O20 and O18; LabelType's rule needs
        /// Label's raw value and type O1, so none of them holds while Label is off.
        /// </summary>
        private bool C25() {
            return (((this._O21 == EnumO21.O19) && this.GetRule("O21") && this.GetRule("O19")) 
                        && ((this._O3 == EnumO3.O1) && this.GetRule("O3") && this.GetRule("O1")));
        }
        
        private bool C26() {
            return (((this._O21 == EnumO21.O20) && this.GetRule("O21") && this.GetRule("O20")) 
                        && ((this._O3 == EnumO3.O1) && this.GetRule("O3") && this.GetRule("O1")));
        }
        
        private bool C27() {
            return (((this._O21 == EnumO21.O18) && this.GetRule("O21") && this.GetRule("O18")) 
                        && ((this._O3 == EnumO3.O1) && this.GetRule("O3") && this.GetRule("O1")));
        }
        
        private bool C28() {
            return (this._O48 && this.GetRule("O48"));
        }
        
        /// <summary>
        /// C29 to C44 that mention Meter need it on and listed, which through O53's rule also means
        /// YAxisRangeType O13 and SymbolMode O23.
        /// </summary>
        private bool C29() {
            return ((this._O57 && this.GetRule("O57")) 
                        && (this._O53 && this.GetRule("O53")));
        }
        
        /// <summary>
        /// C30 and C31 split on EngUnitsType, but EngUnitsType is listed only while EngUnits' field
        /// is on, so both are false when it is off.
        /// </summary>
        private bool C30() {
            return (((this._O36 == EnumO36.O34) && this.GetRule("O36") && this.GetRule("O34")) 
                        && (this._O53 && this.GetRule("O53")));
        }
        
        private bool C31() {
            return (((this._O36 == EnumO36.O35) && this.GetRule("O36") && this.GetRule("O35")) 
                        && (this._O53 && this.GetRule("O53")));
        }
        
        private bool C32() {
            return (this._O53 && this.GetRule("O53"));
        }
        
        private bool C33() {
            return (((this._O33 == EnumO33.O30) && this.GetRule("O33") && this.GetRule("O30")) 
                        && (this._O53 && this.GetRule("O53")));
        }
        
        private bool C34() {
            return ((this._O59 && this.GetRule("O59")) 
                        && (this._O53 && this.GetRule("O53")));
        }
        
        private bool C35() {
            return ((this._O60 && this.GetRule("O60")) 
                        && (this._O53 && this.GetRule("O53")));
        }
        
        private bool C36() {
            return ((this._O61 && this.GetRule("O61")) 
                        && (this._O53 && this.GetRule("O53")));
        }
        
        private bool C37() {
            return ((this._O62 && this.GetRule("O62")) 
                        && (this._O53 && this.GetRule("O53")));
        }
        
        private bool C38() {
            return ((this._O56 && this.GetRule("O56")) 
                        && (this._O53 && this.GetRule("O53")));
        }
        
        private bool C39() {
            return ((this._O54 && this.GetRule("O54")) 
                        && (this._O53 && this.GetRule("O53")));
        }
        
        private bool C40() {
            return (((this._O33 == EnumO33.O25) && this.GetRule("O33") && this.GetRule("O25")) 
                        && (this._O53 && this.GetRule("O53")));
        }
        
        private bool C41() {
            return (((this._O33 == EnumO33.O26) && this.GetRule("O33") && this.GetRule("O26")) 
                        && (this._O53 && this.GetRule("O53")));
        }
        
        private bool C42() {
            return (((this._O33 == EnumO33.O27) && this.GetRule("O33") && this.GetRule("O27")) 
                        && (this._O53 && this.GetRule("O53")));
        }
        
        private bool C43() {
            return (((this._O33 == EnumO33.O32) && this.GetRule("O33") && this.GetRule("O32")) 
                        && (this._O53 && this.GetRule("O53")));
        }
        
        private bool C44() {
            return ((this._O66 && this.GetRule("O66")) 
                        && (this._O53 && this.GetRule("O53")));
        }
        
        /// <summary>
        /// Neither TimePeriodMode nor O9 has a rule, so C45 reduces to _O11 == O9.
        /// </summary>
        private bool C45() {
            return ((this._O11 == EnumO11.O9) 
                        && this.GetRule("O11") 
                        && this.GetRule("O9"));
        }
        
        /// <summary>
        /// The negated terms use the off-or-not-allowed form, so they pass for any Historian choice
        /// except O4 and O6. Example: _O11 at O10 with O10's rule passing and _O8 at O5 gives true,
        /// while _O8 at O4 makes C46 false and C65 true.
        /// </summary>
        private bool C46() {
            return (((this._O11 == EnumO11.O10) && this.GetRule("O11") && this.GetRule("O10")) 
                        && ((this._O8 != EnumO8.O4) || !this.GetRule("O8") || !this.GetRule("O4")) 
                        && ((this._O8 != EnumO8.O6) || !this.GetRule("O8") || !this.GetRule("O6")));
        }
        
        /// <summary>
        /// Line plot without historian O4; with O6, both C47 and C70 hold, so these conditions do
        /// not form an exclusive set.
        /// </summary>
        private bool C47() {
            return (((this._O17 == EnumO17.O16) && this.GetRule("O17") && this.GetRule("O16")) 
                        && ((this._O8 != EnumO8.O4) || !this.GetRule("O8") || !this.GetRule("O4")));
        }
        
        private bool C48() {
            return ((this._O17 == EnumO17.O15) 
                        && this.GetRule("O17") 
                        && this.GetRule("O15"));
        }
        
        private bool C49() {
            return ((this._O14 == EnumO14.O13) 
                        && this.GetRule("O14") 
                        && this.GetRule("O13"));
        }
        
        /// <summary>
        /// AutoRange counterpart of C46: it also excludes historians O4 and O6, which C66 and C68
        /// cover.
        /// </summary>
        private bool C50() {
            return (((this._O14 == EnumO14.O12) && this.GetRule("O14") && this.GetRule("O12")) 
                        && ((this._O8 != EnumO8.O4) || !this.GetRule("O8") || !this.GetRule("O4")) 
                        && ((this._O8 != EnumO8.O6) || !this.GetRule("O8") || !this.GetRule("O6")));
        }
        
        /// <summary>
        /// C51, C52, C53 and C67 each test a single Historian choice; with no rules on the group or
        /// its members, they reduce to plain comparisons of _O8.
        /// </summary>
        private bool C51() {
            return ((this._O8 == EnumO8.O4) 
                        && this.GetRule("O8") 
                        && this.GetRule("O4"));
        }
        
        private bool C52() {
            return ((this._O8 == EnumO8.O5) 
                        && this.GetRule("O8") 
                        && this.GetRule("O5"));
        }
        
        private bool C53() {
            return ((this._O8 == EnumO8.O7) 
                        && this.GetRule("O8") 
                        && this.GetRule("O7"));
        }
        
        /// <summary>
        /// Same as C9 except that the TimePeriod or vertical-scale term is negated.
        /// </summary>
        private bool C54() {
            return ((this._O50 && this.GetRule("O50")) 
                        && (!this._O42 || !this.GetRule("O42")) 
                        && ((this._O3 == EnumO3.O1) && this.GetRule("O3") && this.GetRule("O1")) 
                        && !((this._O51 && this.GetRule("O51")) || (this._O46 && this.GetRule("O46"))) 
                        && (!this._O53 || !this.GetRule("O53")));
        }
        
        private bool C55() {
            return ((this._O50 && this.GetRule("O50")) 
                        && (!this._O42 || !this.GetRule("O42")) 
                        && ((this._O3 == EnumO3.O1) && this.GetRule("O3") && this.GetRule("O1")) 
                        && ((this._O51 && this.GetRule("O51")) || (this._O46 && this.GetRule("O46"))) 
                        && (this._O53 && this.GetRule("O53")));
        }
        
        private bool C56() {
            return ((this._O50 && this.GetRule("O50")) 
                        && (!this._O42 || !this.GetRule("O42")) 
                        && ((this._O3 == EnumO3.O1) && this.GetRule("O3") && this.GetRule("O1")) 
                        && !((this._O51 && this.GetRule("O51")) || (this._O46 && this.GetRule("O46"))) 
                        && (this._O53 && this.GetRule("O53")));
        }
        
        private bool C57() {
            return ((this._O50 && this.GetRule("O50")) 
                        && (this._O42 && this.GetRule("O42")) 
                        && ((this._O3 == EnumO3.O1) && this.GetRule("O3") && this.GetRule("O1")) 
                        && (this._O53 && this.GetRule("O53")));
        }
        
        /// <summary>
        /// C58 to C60 test MeterType alone, without requiring Meter, unlike C33 and C40 to C43; C60
        /// is also false whenever Setpoint's raw field is false, through O31's member rule.
        /// </summary>
        private bool C58() {
            return ((this._O33 == EnumO33.O28) 
                        && this.GetRule("O33") 
                        && this.GetRule("O28"));
        }
        
        private bool C59() {
            return ((this._O33 == EnumO33.O29) 
                        && this.GetRule("O33") 
                        && this.GetRule("O29"));
        }
        
        private bool C60() {
            return ((this._O33 == EnumO33.O31) 
                        && this.GetRule("O33") 
                        && this.GetRule("O31"));
        }
        
        private bool C61() {
            return ((this._O55 && this.GetRule("O55")));
        }
        
        /// <summary>
        /// C62 and C63 both need YAxisRangeType O13 and FullRangeIndicator on and listed, and split
        /// on Setpoint being on and listed or not.
        /// </summary>
        private bool C62() {
            return (((this._O14 == EnumO14.O13) && this.GetRule("O14") && this.GetRule("O13")) 
                        && (this._O65 && this.GetRule("O65")) 
                        && (this._O66 && this.GetRule("O66")));
        }
        
        private bool C63() {
            return (((this._O14 == EnumO14.O13) && this.GetRule("O14") && this.GetRule("O13")) 
                        && (this._O66 && this.GetRule("O66")) 
                        && (!this._O65 || !this.GetRule("O65")));
        }
        
        /// <summary>
        /// C64 to C66 pair a plot, mode or range choice with historian O4, and C68 to C70 do the
        /// same with O6.
        /// </summary>
        private bool C64() {
            return (((this._O17 == EnumO17.O16) && this.GetRule("O17") && this.GetRule("O16")) 
                        && ((this._O8 == EnumO8.O4) && this.GetRule("O8") && this.GetRule("O4")));
        }
        
        private bool C65() {
            return (((this._O11 == EnumO11.O10) && this.GetRule("O11") && this.GetRule("O10")) 
                        && ((this._O8 == EnumO8.O4) && this.GetRule("O8") && this.GetRule("O4")));
        }
        
        private bool C66() {
            return (((this._O14 == EnumO14.O12) && this.GetRule("O14") && this.GetRule("O12")) 
                        && ((this._O8 == EnumO8.O4) && this.GetRule("O8") && this.GetRule("O4")));
        }
        
        private bool C67() {
            return ((this._O8 == EnumO8.O6) 
                        && this.GetRule("O8") 
                        && this.GetRule("O6"));
        }
        
        private bool C68() {
            return (((this._O14 == EnumO14.O12) && this.GetRule("O14") && this.GetRule("O12")) 
                        && ((this._O8 == EnumO8.O6) && this.GetRule("O8") && this.GetRule("O6")));
        }
        
        private bool C69() {
            return (((this._O11 == EnumO11.O10) && this.GetRule("O11") && this.GetRule("O10")) 
                        && ((this._O8 == EnumO8.O6) && this.GetRule("O8") && this.GetRule("O6")));
        }
        
        private bool C70() {
            return (((this._O17 == EnumO17.O16) && this.GetRule("O17") && this.GetRule("O16")) 
                        && ((this._O8 == EnumO8.O6) && this.GetRule("O8") && this.GetRule("O6")));
        }
        
        /// <summary>
        /// Runs up to choiceGroupCount passes. Each pass checks the ten enum groups in a fixed
        /// order and replaces any choice whose member rule fails. A change triggers another pass,
        /// because a group checked earlier may read a field changed later in the same pass, and the
        /// loop returns after the first pass with no change. Fields are written directly, so these
        /// corrections raise no PropertyChanged.
        /// </summary>
        private void RefreshData() {
            int x = 0;
            for (; (x < this.choiceGroupCount); x = (x + 1)) {
                // Cleared here so the flag reflects this pass only.
                this.choiceChanged = false;
                // Each cast succeeds because the helper returns either the value passed in or a
                // member of that value's own enum.
                this._O3 = ((EnumO3)(this.CheckRuleOrFindNextChoice(this._O3)));
                this._O8 = ((EnumO8)(this.CheckRuleOrFindNextChoice(this._O8)));
                this._O11 = ((EnumO11)(this.CheckRuleOrFindNextChoice(this._O11)));
                this._O14 = ((EnumO14)(this.CheckRuleOrFindNextChoice(this._O14)));
                this._O17 = ((EnumO17)(this.CheckRuleOrFindNextChoice(this._O17)));
                this._O21 = ((EnumO21)(this.CheckRuleOrFindNextChoice(this._O21)));
                this._O24 = ((EnumO24)(this.CheckRuleOrFindNextChoice(this._O24)));
                this._O33 = ((EnumO33)(this.CheckRuleOrFindNextChoice(this._O33)));
                this._O36 = ((EnumO36)(this.CheckRuleOrFindNextChoice(this._O36)));
                this._O41 = ((EnumO41)(this.CheckRuleOrFindNextChoice(this._O41)));
                // A pass without changes means every current choice passed its member rule.
                if ((this.choiceChanged == false)) {
                    return;
                }
            }
        }
    }
}
