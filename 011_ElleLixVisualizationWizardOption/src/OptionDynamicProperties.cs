/*
 * Holds the on/off flags and three choice groups of a set of wizard options and shows them in a
 * property grid through ICustomTypeDescriptor, listing only the options whose visibility rules
 * currently pass. Each option has a value field and a default field, and the constructor registers
 * compare, read, parse and reset delegates for them under their external option names. It also
 * registers a rule per dependent option, two tables that translate internal names such as O4 to
 * external names such as LabelType and back, and numbered custom rules. GetProperties and the
 * OverriddenValues setter both run RefreshData before any rule is read, so each choice group first
 * moves off a member that its rule hides. OverriddenValues reads and writes, as string pairs, only
 * the values that differ from their defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;


namespace ElleLix.Visualization.WizardOptions 
{
public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
{
/// <summary>	
///     <para lang="ja">
///           ENUM 定義
///     </para>
///     <para lang="en">	
///           ENUM Definition
///     </para>
/// </summary>
[TypeConverter(typeof(ChoiceGroupTypeConverter))] 
public enum EnumO4
{
/// <summary>
/// Members take the values 0, 1 and 2 in declaration order, and CheckRuleOrFindNextChoice walks
/// them in that order, so reordering them changes which member replaces a hidden one.
/// </summary>
O1,
O2,
O3
}
/// <summary>
/// Each option keeps its value in one field and its default in the matching field ending in D; the
/// constructor's delegates compare and reset the pair, so both must start equal.
/// </summary>
private bool _O11 = true; 
private bool _O11D = true; 
/// <summary>	
///     <para lang="ja">
///         プロパティ O11: Ø	
///     </para>
///     <para lang="en">	
///         Property O11: Ø	
///     </para>
/// </summary>
[Category("\t\t\t\t\t\t\tWizard Options")]
[Description("Label enables the display of a descriptive label that appears above the symbol during run time.")]
[Bindable(true)][Browsable(true)]
public bool  O11 
{ 
    get 
	{ 
	return _O11; 
	} 
	set 
	{ 
	_O11 = value; 
	// Raised with an empty property name, which to WPF-style binding means "all properties changed". This
	// lets a grid re-query visibility, because one change can show or hide other options. The
	// setter does not call RefreshData; GetProperties does.
	if (PropertyChanged != null) 
	PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
	} 
}
private bool _O14 = true; 
private bool _O14D = true; 
/// <summary>
/// Neither field is initialised, so both start at the zero member O1, which makes O1 the default
/// for this group.
/// </summary>
private EnumO4 _O4;
private EnumO4 _O4D;
/// <summary>	
///     <para lang="ja">
///         プロパティ O4: 選択肢グループ	
///     </para>
///     <para lang="en">	
///         Property O4: ChoiceGroup	
///     </para>
/// </summary>
[Category("\t\t\t\t\t\t\tWizard Options")]
[Description("LabelType determines how the symbol's label is specified.  StaticText, which is a static string set from the symbol's Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of the Label custom property. ObjectTagname, which can be a dynamic name associated with the object tagname of the symbol.")]
[Browsable(true)][Bindable(true)]
public EnumO4 O4 
{ 
    get 
	{ 
	return _O4; 
	} 
	// The new member is not checked against its rule here; RefreshData, run by GetProperties and
	// the OverriddenValues setter, moves it on if its rule fails.
	set 
	{ 
	_O4 = value; 
	if (PropertyChanged != null) 
	PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
	} 
}
/// <summary>
/// Off by default, and O13 and O7 depend on it through their rules, so while this stays false those
/// two are hidden.
/// </summary>
private bool _O12 = false; 
private bool _O12D = false; 

/// <summary>	
///     <para lang="ja">
///         プロパティ O12: Ø	
///     </para>
///     <para lang="en">	
///         Property O12: Ø	
///     </para>
/// </summary>
[Category("\t\t\t\t\t\t\tWizard Options")]
[Description("PVNumericDisplay enables a numeric display of the current  process value next to the meter symbol.")]
[Browsable(true)][Bindable(true)]
public bool  O12 
{ 
    get 
	{ 
	return _O12; 
	} 
	set 
	{ 
	_O12 = value; 
	if (PropertyChanged != null) 
	PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
	} 
}
/// <summary>
/// Default off; O7 is only visible while both this and O12 are true.
/// </summary>
private bool _O13 = false; 
private bool _O13D = false; 

/// <summary>	
///     <para lang="ja">
///         プロパティ O13: Ø	
///     </para>
///     <para lang="en">	
///         Property O13: Ø	
///     </para>
/// </summary>
[Category("\t\t\t\t\t\t\tWizard Options")]
[Description("EngUnits enables the display of the engineering unit label of the numeric process value.")]
[Browsable(true)][Bindable(true)]
public bool  O13 
{ 
    get 
	{ 
	return _O13; 
	} 
	set 
	{ 
	_O13 = value; 
	if (PropertyChanged != null) 
	PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
	} 
}

/// <summary>	
///     <para lang="ja">
///           ENUM 定義
///     </para>
///     <para lang="en">	
///           ENUM Definition
///     </para>
/// </summary>
[TypeConverter(typeof(ChoiceGroupTypeConverter))] 
public enum EnumO7
{
/// <summary>
/// O5 has the value 0, so an unassigned field of this type holds O5.
/// </summary>
O5,
O6
}
/// <summary>
/// Both fields start at O5, the zero member, so O5 is the default for this group.
/// </summary>
private EnumO7 _O7;
private EnumO7 _O7D;
/// <summary>	
///     <para lang="ja">
///         プロパティ O7: 選択肢グループ	
///     </para>
///     <para lang="en">	
///         Property O7: ChoiceGroup	
///     </para>
/// </summary>
[Category("\t\t\t\t\t\t\tWizard Options")]
[Description("EngUnitsType determines how the symbol's engineering unit label is specified. StaticText, which is a static string set from the symbol's Substitute Strings function. CustomPropertyLabel, which is a dynamic name associated with the value of the Label custom property.")]
[Browsable(true)][Bindable(true)]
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
	PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
	} 
}

/// <summary>	
///     <para lang="ja">
///         プロパティ O14: Ø	
///     </para>
///     <para lang="en">	
///         Property O14: Ø	
///     </para>
/// </summary>
[Category("\t\t\t\t\t\t\tWizard Options")]
[Description("QualityStatusIndicator enables the display of the data quality status indicator. When True, the QualityStatus custom property must be set to a reference that indicates the status of data quality.")]
[Browsable(true)][Bindable(true)]
public bool  O14 
{ 
    get 
	{ 
	return _O14; 
	} 
	// O14 has no entry in the rule table, so it is visible whatever the other options hold.
	set 
	{ 
	_O14 = value; 
	if (PropertyChanged != null) 
	PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
	} 
}

/// <summary>	
///     <para lang="ja">
///           ENUM 定義
///     </para>
///     <para lang="en">	
///           ENUM Definition
///     </para>
/// </summary>
[TypeConverter(typeof(ChoiceGroupTypeConverter))] 
public enum EnumO10
{
O8,
O9
}
/// <summary>
/// Both start at O8, the zero member; since most advanced-option rules test for O9, those options
/// are hidden until this is changed to O9.
/// </summary>
private EnumO10 _O10;
private EnumO10 _O10D;
/// <summary>	
///     <para lang="ja">
///         プロパティ O10: 選択肢グループ	
///     </para>
///     <para lang="en">	
///         Property O10: ChoiceGroup	
///     </para>
/// </summary>
[Category("\t\t\t\t\t\t\tWizard Options")]
[Description("Advanced shows a set of advanced Wizard Options. Basic shows only those Wizard Options that define the default symbol configuration. ")]
[Browsable(true)][Bindable(true)]
public EnumO10 O10 
{ 
    get 
	{ 
	return _O10; 
	} 
	// Changing this group decides the visibility of most options below, which is why the
	// empty-name notification matters here: the grid must rebuild its whole list.
	set 
	{ 
	_O10 = value; 
	if (PropertyChanged != null) 
	PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
	} 
}
/// <summary>
/// Off by default; besides needing O10 set to O9, the four limit options O16 to O19 also need this
/// to be true before they are shown.
/// </summary>
private bool _O15 = false; 
private bool _O15D = false; 

/// <summary>	
///     <para lang="ja">
///         プロパティ O15: Ø	
///     </para>
///     <para lang="en">	
///         Property O15: Ø	
///     </para>
/// </summary>
[Category("\t\t\t\t\t\t\tWizard Options")]
[Description("AlarmLimitIndicators enables the display of alarm limit markers on the meter. ")]
[Browsable(true)][Bindable(true)]
public bool  O15 
{ 
    get 
	{ 
	return _O15; 
	} 
	set 
	{ 
	_O15 = value; 
	if (PropertyChanged != null) 
	PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
	} 
}
private bool _O16 = false; 
private bool _O16D = false; 

/// <summary>	
///     <para lang="ja">
///         プロパティ O16: Ø	
///     </para>
///     <para lang="en">	
///         Property O16: Ø	
///     </para>
/// </summary>
[Category("\t\t\t\t\t\t\tWizard Options")]
[Description("AlarmHiHiLimitIndicator enables the display of the HiHi alarm limit indicator line on a meter. When True, set the AlarmHiHiLimit custom property to a reference value.")]
[Browsable(true)][Bindable(true)]
public bool  O16 
{ 
    get 
	{ 
	return _O16; 
	} 
	// One of four options that all share the same rule: O15 true and O10 equal to O9.
	set 
	{ 
	_O16 = value; 
	if (PropertyChanged != null) 
	PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
	} 
}
private bool _O17 = false; 
private bool _O17D = false; 

/// <summary>	
///     <para lang="ja">
///         プロパティ O17: Ø	
///     </para>
///     <para lang="en">	
///         Property O17: Ø	
///     </para>
/// </summary>
[Category("\t\t\t\t\t\t\tWizard Options")]
[Description("AlarmHiLimitIndicator enables the display of the Hi alarm limit indicator line on a meter. When True, set the AlarmHiLimit custom property to a reference value.")]
[Browsable(true)][Bindable(true)]
public bool  O17 
{ 
    get 
	{ 
	return _O17; 
	} 
	set 
	{ 
	_O17 = value; 
	if (PropertyChanged != null) 
	PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
	} 
}
private bool _O18 = false; 
private bool _O18D = false; 

/// <summary>	
///     <para lang="ja">
///         プロパティ O18: Ø	
///     </para>
///     <para lang="en">	
///         Property O18: Ø	
///     </para>
/// </summary>
[Category("\t\t\t\t\t\t\tWizard Options")]
[Description("AlarmLoLimitIndicator enables the display of the Lo alarm limit indicator line on a meter. When True, set the AlarmLoLimit custom property to a reference value.")]
[Browsable(true)][Bindable(true)]
public bool  O18 
{ 
    get 
	{ 
	return _O18; 
	} 
	set 
	{ 
	_O18 = value; 
	if (PropertyChanged != null) 
	PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
	} 
}
private bool _O19 = false; 
private bool _O19D = false; 

/// <summary>	
///     <para lang="ja">
///         プロパティ O19: Ø	
///     </para>
///     <para lang="en">	
///         Property O19: Ø	
///     </para>
/// </summary>
[Category("\t\t\t\t\t\t\tWizard Options")]
[Description("AlarmLoLoLimitIndicator enables the display of the LoLo alarm limit indicator line on a meter. When True, set the AlarmLoLoLimit custom property to a reference value.")]
[Browsable(true)][Bindable(true)]
public bool  O19 
{ 
    get 
	{ 
	return _O19; 
	} 
	set 
	{ 
	_O19 = value; 
	if (PropertyChanged != null) 
	PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
	} 
}
private bool _O20 = false; 
private bool _O20D = false; 

/// <summary>	
///     <para lang="ja">
///         プロパティ O20: Ø	
///     </para>
///     <para lang="en">	
///         Property O20: Ø	
///     </para>
/// </summary>
[Category("\t\t\t\t\t\t\tWizard Options")]
[Description("OptimalRangeIndicator enables the display of a shaded area on the meter that represents the optimal range in which equipment should operate. When True, set the PVRangeOptimalMax and PVRangeOptimalMin custom properties to values that indicate the maximum and minimum limits of the optimal range. ")]
[Browsable(true)][Bindable(true)]
public bool  O20 
{ 
    get 
	{ 
	return _O20; 
	} 
	set 
	{ 
	_O20 = value; 
	if (PropertyChanged != null) 
	PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
	} 
}
private bool _O21 = false; 
private bool _O21D = false; 

/// <summary>	
///     <para lang="ja">
///         プロパティ O21: Ø	
///     </para>
///     <para lang="en">	
///         Property O21: Ø	
///     </para>
/// </summary>
[Category("\t\t\t\t\t\t\tWizard Options")]
[Description("SetPoint enables the display of a set point line on the meter. When True, set the SP custom property to a reference value.")]
[Browsable(true)][Bindable(true)]
public bool  O21 
{ 
    get 
	{ 
	return _O21; 
	} 
	set 
	{ 
	// O21 and O22 have the same description text, but dictDefaultValues stores O21 under Tracker
	// and O22 under SetPoint, and those keys are what the string dictionaries use.
	_O21 = value; 
	if (PropertyChanged != null) 
	PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
	} 
}
private bool _O22 = false; 
private bool _O22D = false; 

/// <summary>	
///     <para lang="ja">
///         プロパティ O22: Ø	
///     </para>
///     <para lang="en">	
///         Property O22: Ø	
///     </para>
/// </summary>
[Category("\t\t\t\t\t\t\tWizard Options")]
[Description("SetPoint enables the display of a set point line on the meter. When True, set the SP custom property to a reference value.")]
[Browsable(true)][Bindable(true)]
public bool  O22 
{ 
    get 
	{ 
	return _O22; 
	} 
	set 
	{ 
	_O22 = value; 
	if (PropertyChanged != null) 
	PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
	} 
}
private bool _O23 = false; 
private bool _O23D = false; 

/// <summary>	
///     <para lang="ja">
///         プロパティ O23: Ø	
///     </para>
///     <para lang="en">	
///         Property O23: Ø	
///     </para>
/// </summary>
[Category("\t\t\t\t\t\t\tWizard Options")]
[Description("FullRangeIndicator enables the display of a meter's entire operating range when the current process value is outside of normal operating limits. Upper and lower flags appear on the meter when in full range mode. When True, set the PVRangeOperatingMax and PVRangeOperatingMin custom properties to references that indicate the minimum and maximum limits of the normal operating range. ")]
[Browsable(true)][Bindable(true)]
public bool  O23 
{ 
    get 
	{ 
	return _O23; 
	} 
	set 
	{ 
	_O23 = value; 
	if (PropertyChanged != null) 
	PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
	} 
}
/// <summary>
/// Off by default; O25, O26 and O27 are only visible while this is true and O10 is O9.
/// </summary>
private bool _O24 = false; 
private bool _O24D = false; 

/// <summary>	
///     <para lang="ja">
///         プロパティ O24: Ø	
///     </para>
///     <para lang="en">	
///         Property O24: Ø	
///     </para>
/// </summary>
[Category("\t\t\t\t\t\t\tWizard Options")]
[Description("ControlMeter enables the display of the control meter represented by a horizontal bar with fill animation that shows a percentage value.")]
[Browsable(true)][Bindable(true)]
public bool  O24 
{ 
    get 
	{ 
	return _O24; 
	} 
	set 
	{ 
	_O24 = value; 
	if (PropertyChanged != null) 
	PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
	} 
}
private bool _O25 = false; 
private bool _O25D = false; 

/// <summary>	
///     <para lang="ja">
///         プロパティ O25: Ø	
///     </para>
///     <para lang="en">	
///         Property O25: Ø	
///     </para>
/// </summary>
[Category("\t\t\t\t\t\t\tWizard Options")]
[Description("ControlModeIndicator enables the display of the control meter mode indicator, which appears to the right of the control meter.")]
[Browsable(true)][Bindable(true)]
public bool  O25 
{ 
    get 
	{ 
	return _O25; 
	} 
	set 
	{ 
	_O25 = value; 
	if (PropertyChanged != null) 
	PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
	} 
}
private bool _O26 = false; 
private bool _O26D = false; 

/// <summary>	
///     <para lang="ja">
///         プロパティ O26: Ø	
///     </para>
///     <para lang="en">	
///         Property O26: Ø	
///     </para>
/// </summary>
[Category("\t\t\t\t\t\t\tWizard Options")]
[Description("ControllerOPCmdValue enables the display of a small triangular icon beneath the control meter that represents the current commanded controller output.")]
[Browsable(true)][Bindable(true)]
public bool  O26 
{ 
    get 
	{ 
	return _O26; 
	} 
	set 
	{ 
	_O26 = value; 
	if (PropertyChanged != null) 
	PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
	} 
}
private bool _O27 = false; 
private bool _O27D = false; 

/// <summary>	
///     <para lang="ja">
///         プロパティ O27: Ø	
///     </para>
///     <para lang="en">	
///         Property O27: Ø	
///     </para>
/// </summary>
[Category("\t\t\t\t\t\t\tWizard Options")]
[Description("ControllerOPNumericalDisplay enables the display of a numeric controller output percentage beneath the control meter.")]
[Browsable(true)][Bindable(true)]
public bool  O27 
{ 
    get 
	{ 
	return _O27; 
	} 
	set 
	{ 
	_O27 = value; 
	if (PropertyChanged != null) 
	PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
	} 
}
private bool _O28 = false; 
private bool _O28D = false; 

/// <summary>	
///     <para lang="ja">
///         プロパティ O28: Ø	
///     </para>
///     <para lang="en">	
///         Property O28: Ø	
///     </para>
/// </summary>
[Category("\t\t\t\t\t\t\tWizard Options")]
[Description("AlarmBorder enables Alarm Border animation around a symbol that indicates the most urgent current alarm. When True, set the following custom properties for Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and AlarmIndicatorVisible.")]
[Browsable(true)][Bindable(true)]
public bool  O28 
{ 
    get 
	{ 
	return _O28; 
	} 
	set 
	{ 
	_O28 = value; 
	if (PropertyChanged != null) 
	PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
	} 
}


/// <summary>
/// Keyed by external option name; each value bundles the delegates OverriddenValues and
/// DefaultOptionValues use to read, compare, parse and reset one option.
/// </summary>
private Dictionary<string, ValueChanged> dictDefaultValues;

/// <summary>
/// Equals the number of enum-typed options and caps the passes RefreshData makes while a choice in
/// one group can still change the rules of another.
/// </summary>
private int choiceGroupCount = 3; 

/// <summary>
/// Fills every lookup table before RefreshData runs at the end, because RefreshData evaluates the
/// rule functions through dictRules.
/// </summary>
public OptionDynamicProperties()
{
dictDefaultValues = new Dictionary<string, ValueChanged>();
// Arguments are, in order: a test that the value differs from its default, a getter, a parser from
// string, a reset to the default, and a flag that is true for bool options.
dictDefaultValues.Add("Label", new ValueChanged(delegate { return _O11 != _O11D; }, delegate { return _O11; }, delegate (string x) { _O11 = bool.Parse(x); }, delegate { _O11 = _O11D; }, true));
// Enum entries pass false as the last argument and parse internal member names such as O2, not
// external names; the OverriddenValues setter translates first through dictOptionToInternalNames.
dictDefaultValues.Add("LabelType", new ValueChanged(delegate { return _O4 != _O4D; }, delegate { return _O4; }, delegate (string x) { _O4 = (EnumO4)Enum.Parse(typeof(EnumO4), x); }, delegate { _O4 = _O4D; }, false));
dictDefaultValues.Add("PVNumericDisplay", new ValueChanged(delegate { return _O12 != _O12D; }, delegate { return _O12; }, delegate (string x) { _O12 = bool.Parse(x); }, delegate { _O12 = _O12D; }, true));
dictDefaultValues.Add("EngUnits", new ValueChanged(delegate { return _O13 != _O13D; }, delegate { return _O13; }, delegate (string x) { _O13 = bool.Parse(x); }, delegate { _O13 = _O13D; }, true));
dictDefaultValues.Add("EngUnitsType", new ValueChanged(delegate { return _O7 != _O7D; }, delegate { return _O7; }, delegate (string x) { _O7 = (EnumO7)Enum.Parse(typeof(EnumO7), x); }, delegate { _O7 = _O7D; }, false));
dictDefaultValues.Add("QualityStatusIndicator", new ValueChanged(delegate { return _O14 != _O14D; }, delegate { return _O14; }, delegate (string x) { _O14 = bool.Parse(x); }, delegate { _O14 = _O14D; }, true));
dictDefaultValues.Add("SymbolMode", new ValueChanged(delegate { return _O10 != _O10D; }, delegate { return _O10; }, delegate (string x) { _O10 = (EnumO10)Enum.Parse(typeof(EnumO10), x); }, delegate { _O10 = _O10D; }, false));
dictDefaultValues.Add("AlarmLimitIndicators", new ValueChanged(delegate { return _O15 != _O15D; }, delegate { return _O15; }, delegate (string x) { _O15 = bool.Parse(x); }, delegate { _O15 = _O15D; }, true));
dictDefaultValues.Add("AlarmHiHiLimitIndicator", new ValueChanged(delegate { return _O16 != _O16D; }, delegate { return _O16; }, delegate (string x) { _O16 = bool.Parse(x); }, delegate { _O16 = _O16D; }, true));
dictDefaultValues.Add("AlarmHiLimitIndicator", new ValueChanged(delegate { return _O17 != _O17D; }, delegate { return _O17; }, delegate (string x) { _O17 = bool.Parse(x); }, delegate { _O17 = _O17D; }, true));
dictDefaultValues.Add("AlarmLoLimitIndicator", new ValueChanged(delegate { return _O18 != _O18D; }, delegate { return _O18; }, delegate (string x) { _O18 = bool.Parse(x); }, delegate { _O18 = _O18D; }, true));
dictDefaultValues.Add("AlarmLoLoLimitIndicator", new ValueChanged(delegate { return _O19 != _O19D; }, delegate { return _O19; }, delegate (string x) { _O19 = bool.Parse(x); }, delegate { _O19 = _O19D; }, true));
dictDefaultValues.Add("OptimalRange", new ValueChanged(delegate { return _O20 != _O20D; }, delegate { return _O20; }, delegate (string x) { _O20 = bool.Parse(x); }, delegate { _O20 = _O20D; }, true));
dictDefaultValues.Add("Tracker", new ValueChanged(delegate { return _O21 != _O21D; }, delegate { return _O21; }, delegate (string x) { _O21 = bool.Parse(x); }, delegate { _O21 = _O21D; }, true));
dictDefaultValues.Add("SetPoint", new ValueChanged(delegate { return _O22 != _O22D; }, delegate { return _O22; }, delegate (string x) { _O22 = bool.Parse(x); }, delegate { _O22 = _O22D; }, true));
dictDefaultValues.Add("FullRangeIndicator", new ValueChanged(delegate { return _O23 != _O23D; }, delegate { return _O23; }, delegate (string x) { _O23 = bool.Parse(x); }, delegate { _O23 = _O23D; }, true));
dictDefaultValues.Add("ControllerOP", new ValueChanged(delegate { return _O24 != _O24D; }, delegate { return _O24; }, delegate (string x) { _O24 = bool.Parse(x); }, delegate { _O24 = _O24D; }, true));
dictDefaultValues.Add("ControllerOPMode", new ValueChanged(delegate { return _O25 != _O25D; }, delegate { return _O25; }, delegate (string x) { _O25 = bool.Parse(x); }, delegate { _O25 = _O25D; }, true));
dictDefaultValues.Add("ControllerOPCmdValue", new ValueChanged(delegate { return _O26 != _O26D; }, delegate { return _O26; }, delegate (string x) { _O26 = bool.Parse(x); }, delegate { _O26 = _O26D; }, true));
dictDefaultValues.Add("ControllerOPNumericalDisplay", new ValueChanged(delegate { return _O27 != _O27D; }, delegate { return _O27; }, delegate (string x) { _O27 = bool.Parse(x); }, delegate { _O27 = _O27D; }, true));
dictDefaultValues.Add("AlarmBorder", new ValueChanged(delegate { return _O28 != _O28D; }, delegate { return _O28; }, delegate (string x) { _O28 = bool.Parse(x); }, delegate { _O28 = _O28D; }, true));

// Keyed by internal property name; options with no entry here, such as O11, O12, O14 and O10, are
// treated by GetRule as always visible.
dictRules = new Dictionary<string, Func<bool>>();
dictRules.Add("O4", O4_rule);
dictRules.Add("O13", O13_rule);
dictRules.Add("O7", O7_rule);
dictRules.Add("O15", O15_rule);
dictRules.Add("O16", O16_rule);
dictRules.Add("O17", O17_rule);
dictRules.Add("O18", O18_rule);
dictRules.Add("O19", O19_rule);
dictRules.Add("O20", O20_rule);
dictRules.Add("O21", O21_rule);
dictRules.Add("O22", O22_rule);
dictRules.Add("O23", O23_rule);
dictRules.Add("O24", O24_rule);
dictRules.Add("O25", O25_rule);
dictRules.Add("O26", O26_rule);
dictRules.Add("O27", O27_rule);
dictRules.Add("O28", O28_rule);

// Used by GetProperties and GetAllProperties for display names and by DefaultOptionValues and
// OverriddenValues for enum values, so every browsable property name and every enum member name
// needs an entry here.
dictInternalToOptionNames = new Dictionary<string, string>();
dictInternalToOptionNames.Add("O1", "LabelType.StaticText");
dictInternalToOptionNames.Add("O2", "LabelType.CustomPropertyLabel");
dictInternalToOptionNames.Add("O3", "LabelType.ObjectTagname");
dictInternalToOptionNames.Add("O4", "LabelType");
dictInternalToOptionNames.Add("O5", "EngUnitsType.StaticText");
dictInternalToOptionNames.Add("O6", "EngUnitsType.CustomPropertyLabel");
dictInternalToOptionNames.Add("O7", "EngUnitsType");
dictInternalToOptionNames.Add("O8", "SymbolMode.Basic");
dictInternalToOptionNames.Add("O9", "SymbolMode.Advanced");
dictInternalToOptionNames.Add("O10", "SymbolMode");
dictInternalToOptionNames.Add("O11", "Label");
dictInternalToOptionNames.Add("O12", "PVNumericDisplay");
dictInternalToOptionNames.Add("O13", "EngUnits");
dictInternalToOptionNames.Add("O14", "QualityStatusIndicator");
dictInternalToOptionNames.Add("O15", "AlarmLimitIndicators");
dictInternalToOptionNames.Add("O16", "AlarmHiHiLimitIndicator");
dictInternalToOptionNames.Add("O17", "AlarmHiLimitIndicator");
dictInternalToOptionNames.Add("O18", "AlarmLoLimitIndicator");
dictInternalToOptionNames.Add("O19", "AlarmLoLoLimitIndicator");
dictInternalToOptionNames.Add("O20", "OptimalRange");
dictInternalToOptionNames.Add("O21", "Tracker");
dictInternalToOptionNames.Add("O22", "SetPoint");
dictInternalToOptionNames.Add("O23", "FullRangeIndicator");
dictInternalToOptionNames.Add("O24", "ControllerOP");
dictInternalToOptionNames.Add("O25", "ControllerOPMode");
dictInternalToOptionNames.Add("O26", "ControllerOPCmdValue");
dictInternalToOptionNames.Add("O27", "ControllerOPNumericalDisplay");
dictInternalToOptionNames.Add("O28", "AlarmBorder");

// Must stay the exact inverse of dictInternalToOptionNames; the OverriddenValues setter uses it to
// turn a saved name such as SymbolMode.Advanced back into O9.
dictOptionToInternalNames = new Dictionary<string, string>();
dictOptionToInternalNames.Add("LabelType.StaticText", "O1");
dictOptionToInternalNames.Add("LabelType.CustomPropertyLabel", "O2");
dictOptionToInternalNames.Add("LabelType.ObjectTagname", "O3");
dictOptionToInternalNames.Add("LabelType", "O4");
dictOptionToInternalNames.Add("EngUnitsType.StaticText", "O5");
dictOptionToInternalNames.Add("EngUnitsType.CustomPropertyLabel", "O6");
dictOptionToInternalNames.Add("EngUnitsType", "O7");
dictOptionToInternalNames.Add("SymbolMode.Basic", "O8");
dictOptionToInternalNames.Add("SymbolMode.Advanced", "O9");
dictOptionToInternalNames.Add("SymbolMode", "O10");
dictOptionToInternalNames.Add("Label", "O11");
dictOptionToInternalNames.Add("PVNumericDisplay", "O12");
dictOptionToInternalNames.Add("EngUnits", "O13");
dictOptionToInternalNames.Add("QualityStatusIndicator", "O14");
dictOptionToInternalNames.Add("AlarmLimitIndicators", "O15");
dictOptionToInternalNames.Add("AlarmHiHiLimitIndicator", "O16");
dictOptionToInternalNames.Add("AlarmHiLimitIndicator", "O17");
dictOptionToInternalNames.Add("AlarmLoLimitIndicator", "O18");
dictOptionToInternalNames.Add("AlarmLoLoLimitIndicator", "O19");
dictOptionToInternalNames.Add("OptimalRange", "O20");
dictOptionToInternalNames.Add("Tracker", "O21");
dictOptionToInternalNames.Add("SetPoint", "O22");
dictOptionToInternalNames.Add("FullRangeIndicator", "O23");
dictOptionToInternalNames.Add("ControllerOP", "O24");
dictOptionToInternalNames.Add("ControllerOPMode", "O25");
dictOptionToInternalNames.Add("ControllerOPCmdValue", "O26");
dictOptionToInternalNames.Add("ControllerOPNumericalDisplay", "O27");
dictOptionToInternalNames.Add("AlarmBorder", "O28");

// Ids run from 0 to 30 with no gaps; GetCustomRuleValue treats any other id as true.
dictCustomRules = new Dictionary<int, Func<bool>>();
dictCustomRules.Add(0, C0);
dictCustomRules.Add(1, C1);
dictCustomRules.Add(2, C2);
dictCustomRules.Add(3, C3);
dictCustomRules.Add(4, C4);
dictCustomRules.Add(5, C5);
dictCustomRules.Add(6, C6);
dictCustomRules.Add(7, C7);
dictCustomRules.Add(8, C8);
dictCustomRules.Add(9, C9);
dictCustomRules.Add(10, C10);
dictCustomRules.Add(11, C11);
dictCustomRules.Add(12, C12);
dictCustomRules.Add(13, C13);
dictCustomRules.Add(14, C14);
dictCustomRules.Add(15, C15);
dictCustomRules.Add(16, C16);
dictCustomRules.Add(17, C17);
dictCustomRules.Add(18, C18);
dictCustomRules.Add(19, C19);
dictCustomRules.Add(20, C20);
dictCustomRules.Add(21, C21);
dictCustomRules.Add(22, C22);
dictCustomRules.Add(23, C23);
dictCustomRules.Add(24, C24);
dictCustomRules.Add(25, C25);
dictCustomRules.Add(26, C26);
dictCustomRules.Add(27, C27);
dictCustomRules.Add(28, C28);
dictCustomRules.Add(29, C29);
dictCustomRules.Add(30, C30);

// Runs once so the three choice fields satisfy their rules before any caller reads them.
RefreshData();
}

private Dictionary<string, Func<bool>> dictRules;

/// <summary>
/// O4 is visible only while O11 is true; the rules read the backing fields directly, so they give
/// current results without raising events.
/// </summary>
private bool O4_rule()
{
return _O11 && true;
}
private bool O13_rule()
{
return _O12 && true;
}
/// <summary>
/// Both O13 and O12 must be true; O13 alone is not enough, because O13 itself can stay true while
/// O12 hides it.
/// </summary>
private bool O7_rule()
{
return _O13 && _O12 && true;
}
/// <summary>
/// True only in the O9 mode of O10; with the default O8 this returns false and O15 is hidden.
/// </summary>
private bool O15_rule()
{
return _O10 == EnumO10.O9 && true;
}
/// <summary>
/// Needs O15 on as well as O9 mode, so turning O15 off hides O16 to O19 without changing their
/// values.
/// </summary>
private bool O16_rule()
{
return _O15 && _O10 == EnumO10.O9 && true;
}
private bool O17_rule()
{
return _O15 && _O10 == EnumO10.O9 && true;
}
private bool O18_rule()
{
return _O15 && _O10 == EnumO10.O9 && true;
}
private bool O19_rule()
{
return _O15 && _O10 == EnumO10.O9 && true;
}
private bool O20_rule()
{
return _O10 == EnumO10.O9 && true;
}
private bool O21_rule()
{
return _O10 == EnumO10.O9 && true;
}
private bool O22_rule()
{
return _O10 == EnumO10.O9 && true;
}
private bool O23_rule()
{
return _O10 == EnumO10.O9 && true;
}
private bool O24_rule()
{
return _O10 == EnumO10.O9 && true;
}
/// <summary>
/// O25, O26 and O27 each need O24 on in addition to O9 mode.
/// </summary>
private bool O25_rule()
{
return _O24 && _O10 == EnumO10.O9 && true;
}
private bool O26_rule()
{
return _O24 && _O10 == EnumO10.O9 && true;
}
private bool O27_rule()
{
return _O24 && _O10 == EnumO10.O9 && true;
}
private bool O28_rule()
{
return _O10 == EnumO10.O9 && true;
}


/// <summary>
/// Each custom rule counts an option as active only when its value is true and GetRule says it is
/// visible; for example O16 true while O10 is O8 gives false.
/// </summary>
private bool C0()
{
return _O16 && GetRule("O16");
}
private bool C1()
{
return _O17 && GetRule("O17");
}
private bool C2()
{
return _O18 && GetRule("O18");
}
private bool C3()
{
return _O19 && GetRule("O19");
}
/// <summary>
/// GetRule("O12") always passes because O12 has no entry in dictRules, so this reduces to the value
/// of O12.
/// </summary>
private bool C4()
{
return _O12 && GetRule("O12");
}
private bool C5()
{
return _O21 && GetRule("O21");
}
private bool C6()
{
return _O20 && GetRule("O20");
}
/// <summary>
/// True when O13 is active and the O7 group is active with member O6 selected and that member's own
/// rule passing.
/// </summary>
private bool C7()
{
return _O13 && GetRule("O13") && _O7 == EnumO7.O6 && GetRule("O7") && GetRule("O6");
}
/// <summary>
/// C8, C9 and C10 each test one member of the O4 group, so with O4 visible exactly one of them is
/// true.
/// </summary>
private bool C8()
{
return _O4 == EnumO4.O3 && GetRule("O4") && GetRule("O3");
}
private bool C9()
{
return _O4 == EnumO4.O2 && GetRule("O4") && GetRule("O2");
}
private bool C10()
{
return _O4 == EnumO4.O1 && GetRule("O4") && GetRule("O1");
}
private bool C11()
{
return _O13 && GetRule("O13") && _O7 == EnumO7.O5 && GetRule("O7") && GetRule("O5");
}
/// <summary>
/// C12, C13 and C14 split the cases where O23, O22 or both are active; when neither is active all
/// three are false.
/// </summary>
private bool C12()
{
return (!_O22 || !GetRule("O22")) && _O23 && GetRule("O23");
}
private bool C13()
{
return _O22 && GetRule("O22") && _O23 && GetRule("O23");
}
private bool C14()
{
return _O22 && GetRule("O22") && (!_O23 || !GetRule("O23"));
}
/// <summary>
/// C15, C18, C20 and C21 cover the four on/off pairs of O26 and O27 while O24 and O12 are active;
/// C22 to C25 repeat the four pairs with O12 inactive.
/// </summary>
private bool C15()
{
return _O24 && GetRule("O24") && (!_O26 || !GetRule("O26")) && _O27 && GetRule("O27") && _O12 && GetRule("O12");
}
private bool C16()
{
return _O25 && GetRule("O25") && _O12 && GetRule("O12");
}
private bool C17()
{
return _O14 && GetRule("O14");
}
private bool C18()
{
return _O24 && GetRule("O24") && _O26 && GetRule("O26") && (!_O27 || !GetRule("O27")) && _O12 && GetRule("O12");
}
private bool C19()
{
return _O25 && GetRule("O25") && (!_O12 || !GetRule("O12"));
}
private bool C20()
{
return _O24 && GetRule("O24") && (!_O26 || !GetRule("O26")) && (!_O27 || !GetRule("O27")) && _O12 && GetRule("O12");
}
private bool C21()
{
return _O24 && GetRule("O24") && _O26 && GetRule("O26") && _O27 && GetRule("O27") && _O12 && GetRule("O12");
}
/// <summary>
/// Example: O24 active with O26, O27 and O12 all off or hidden makes only this rule of C15 and C18
/// to C25 true.
/// </summary>
private bool C22()
{
return _O24 && GetRule("O24") && (!_O26 || !GetRule("O26")) && (!_O27 || !GetRule("O27")) && (!_O12 || !GetRule("O12"));
}
private bool C23()
{
return _O24 && GetRule("O24") && (!_O26 || !GetRule("O26")) && _O27 && GetRule("O27") && (!_O12 || !GetRule("O12"));
}
private bool C24()
{
return _O24 && GetRule("O24") && _O26 && GetRule("O26") && (!_O27 || !GetRule("O27")) && (!_O12 || !GetRule("O12"));
}
private bool C25()
{
return _O24 && GetRule("O24") && _O26 && GetRule("O26") && _O27 && GetRule("O27") && (!_O12 || !GetRule("O12"));
}
/// <summary>
/// C26 to C29 cover the four combinations of O24 and O12 being active, each requiring O28 active.
/// </summary>
private bool C26()
{
return _O24 && GetRule("O24") && _O28 && GetRule("O28") && _O12 && GetRule("O12");
}
private bool C27()
{
return (!_O24 || !GetRule("O24")) && _O28 && GetRule("O28") && _O12 && GetRule("O12");
}
private bool C28()
{
return _O24 && GetRule("O24") && _O28 && GetRule("O28") && (!_O12 || !GetRule("O12"));
}
private bool C29()
{
return (!_O24 || !GetRule("O24")) && _O28 && GetRule("O28") && (!_O12 || !GetRule("O12"));
}
/// <summary>
/// The exact negation of O23 being active, so it is true whenever O23 is false or hidden.
/// </summary>
private bool C30()
{
return !_O23 || !GetRule("O23");
}

/// <summary>
/// Repeats because a choice picked in one group can change the rules of another; it stops after a
/// pass with no change or after choiceGroupCount passes, whichever comes first.
/// </summary>
private void RefreshData()
{
for(int i=0;i<choiceGroupCount;i++)
{choiceChanged=false;
// The groups are checked in this fixed order, and later groups see the new values chosen earlier
// in the same pass.
_O4 = (EnumO4)CheckRuleOrFindNextChoice(_O4);
_O7 = (EnumO7)CheckRuleOrFindNextChoice(_O7);
_O10 = (EnumO10)CheckRuleOrFindNextChoice(_O10);
// choiceChanged is set whenever a current member fails its rule, even if no other member passes,
// so such a group keeps the loop running up to the cap.
if (!choiceChanged)
    break;
}
}




/// <summary>
/// Raised only by the property setters, with an empty name; RefreshData and the OverriddenValues
/// setter change fields without raising it.
/// </summary>
public event PropertyChangedEventHandler PropertyChanged;



/// <summary>
/// Returns the current value of every option, not only changed ones, keyed by external name; hidden
/// options are included too.
/// </summary>
[Browsable(false)]
public Dictionary<string, string> DefaultOptionValues
{
get{
Dictionary<string, string> options = new Dictionary<string, string>();
foreach (KeyValuePair<string, ValueChanged> kv in dictDefaultValues)
{
ValueChanged vc = kv.Value;
var v = vc.GetValue();
if (v is bool)
options.Add(kv.Key , vc.GetValue().ToString());
else
options.Add(kv.Key, dictInternalToOptionNames[vc.GetValue().ToString()]);
}
return options;
}
}


/// <summary>
/// Reads only options whose value differs from its default; writes replace every option at once
/// from the given dictionary.
/// </summary>
[Browsable(false)]
public Dictionary<string, string> OverriddenValues
{
   get
   {
      Dictionary<string, string> options = new Dictionary<string, string>();
      foreach (KeyValuePair<string, ValueChanged> kv in dictDefaultValues)
      {
         ValueChanged vc = kv.Value;
         // IsChanged runs the first delegate given in the constructor, which compares the value
         // field with its D field.
         if (vc.IsChanged())
         {
            var v = vc.GetValue();
            if (v is bool)
               options.Add(kv.Key, vc.GetValue().ToString());
            else
               options.Add(kv.Key, dictInternalToOptionNames[vc.GetValue().ToString()]);
         }
      }
      return options;
   }
   set
   {
      // A null dictionary is ignored and leaves all values and choices as they are.
      if (value != null)
      {
         ValueChanged vc;
         string s;
         bool valueExists;
         // Looping over the known options, not the input, means keys that are not option names are
         // ignored, and every option missing from the input is reset to its default.
         foreach (KeyValuePair<string, ValueChanged> kv in dictDefaultValues)
         {
            vc = kv.Value;
            valueExists = false;
            {
               if (value.TryGetValue(kv.Key, out s))
               {
                  // For an enum, the saved external name is swapped for its internal member name;
                  // the out argument overwrites s, and an unknown name leaves valueExists false so
                  // the option is reset.
                  if (!vc.IsBool)
                  {
                     if (dictOptionToInternalNames.TryGetValue(s, out s))
                        valueExists = true;
                  }
                  else
                     valueExists = true;
               }
            }
            if (valueExists)
               vc.SetValue(s);
            else
               vc.Reset();
         }
         // Restored choices may be hidden under the restored flags, so the choice groups are
         // settled again after all values are in place.
         RefreshData();
      }
   }
}




/// <summary>
/// Passing true makes TypeDescriptor use the reflected metadata instead of calling back into this
/// ICustomTypeDescriptor, which would otherwise recurse.
/// </summary>
public AttributeCollection GetAttributes()
{
    return TypeDescriptor.GetAttributes(this, true);
}

public String GetClassName()
{
    return TypeDescriptor.GetClassName(this, true);
}


public String GetComponentName()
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
/// Builds the grid's property list from the reflected properties, keeping those that are browsable
/// and pass their rule; the attributes argument is not used for filtering.
/// </summary>
public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
{
    // Create a collection object to hold property descriptors
    PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);

    // Get the list of properties
    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this, true);

if (coll != null)
{
// Choices are settled first so the enum visibility test below sees the final member values.
RefreshData();
    foreach (PropertyDescriptor pd in coll)
    {
       // The AttributeCollection indexer returns the default BrowsableAttribute, which is true,
       // when a property has none, so unmarked properties count as browsable.
       BrowsableAttribute ba = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
     
        if (ba.Browsable && GetRule(pd.Name))
        {
            bool add = true;
            // An enum option is kept only if at least one of its member names passes GetRule;
            // otherwise the grid would show a choice with nothing to pick.
            if(pd.PropertyType.IsEnum)
            {
                add = false;
                foreach (var val in Enum.GetValues(pd.PropertyType))
                   if (GetRule(val.ToString()))
                   {
                       add = true;
                       break;
                   }
            }
            // Throws KeyNotFoundException for a browsable property missing from
            // dictInternalToOptionNames, which is why the two dictionary properties are marked not
            // browsable.
            if(add)
                pdc.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));
        }
    }
}
    return pdc;
}

/// <summary>
/// Same as GetProperties but ignores the rules, so every browsable option is returned with its
/// display name whatever the other options hold.
/// </summary>
public PropertyDescriptorCollection GetAllProperties()
{
    // Create a collection object to hold property descriptors
    PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);

    // Get the list of properties
    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this, true);

    if (coll != null)
    {
        RefreshData();
        foreach (PropertyDescriptor pd in coll)
        {
            BrowsableAttribute ba = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
            if (ba.Browsable)
                pdc.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));
        }
    }
    return pdc;
}

/// <summary>
/// Passes null, which GetProperties ignores in any case.
/// </summary>
public PropertyDescriptorCollection GetProperties()
{
    return GetProperties(null);
}


/// <summary>
/// All properties live on this object, so the grid reads and writes them here.
/// </summary>
public object GetPropertyOwner(PropertyDescriptor pd)
{
    return this;
}


internal Dictionary<int, Func<bool>> dictCustomRules;

internal Dictionary<string, string> dictInternalToOptionNames;
internal Dictionary<string, string> dictOptionToInternalNames;

/// <summary>
/// Returns true for an id with no entry, such as 31, as well as for a null entry; otherwise it
/// returns the rule's result.
/// </summary>
public bool GetCustomRuleValue(int id)
{
    Func<bool> func = null;
    return !dictCustomRules.TryGetValue(id, out func) || func == null || func();
}

/// <summary>
/// Names with no rule, including O11, O12, O14, O10 and every enum member name, are treated as
/// visible.
/// </summary>
internal bool GetRule(string optionName)
{
   Func<bool> func = null;
   return !dictRules.TryGetValue(optionName, out func) || func == null || func();
}


/// <summary>
/// Set by CheckRuleOrFindNextChoice and cleared at the start of each pass in RefreshData.
/// </summary>
private bool choiceChanged;

/// <summary>
/// Keeps the current member if its rule passes, otherwise returns the next member in declaration
/// order that passes, wrapping to the start; for members O1, O2, O3 with O2 failing it tries O3,
/// then O1.
/// </summary>
private Enum CheckRuleOrFindNextChoice(Enum choice)
{
if (GetRule(choice.ToString()))
    return choice;
choiceChanged = true;
Array choiceValues = Enum.GetValues(choice.GetType());
int count = choiceValues.Length;
int choiceIndex = 0;
for (; choiceIndex<count;choiceIndex++)
{
// Compares numeric values to find the current member's index; if the value is not a declared
// member, choiceIndex ends at count and the wrap-around loop below scans every member from 0.
if (Convert.ToInt32(choiceValues.GetValue(choiceIndex))==Convert.ToInt32(choice))
    break;
}
for (int i=choiceIndex+1;i<count;i++)
{
Enum val = (Enum)choiceValues.GetValue(i);
if (GetRule(val.ToString()))
    return val;
}
for (int i=0;i<choiceIndex;i++)
{
Enum val = (Enum)choiceValues.GetValue(i);
if (GetRule(val.ToString()))
    return val;
}
// When no member passes, the current member is kept rather than forcing an invalid choice.
return choice;
}


}
}
