/*
 * Keeps the state of eighteen wizard options, six enum choice groups and twelve on/off switches.
 * Each option is a live field paired with a default field, and the class presents them to a
 * property grid through ICustomTypeDescriptor. Visibility rules in dictRules, keyed by property
 * name, read other option fields. After RefreshData has settled the enum choices, GetProperties
 * hides any property whose rule fails. Two inverse maps translate internal names such as O3 or O2
 * to and from display names like "Type" or "Type.StackLevel". The display names, both option
 * snapshots, OverriddenValues and the sixty-one composite conditions that GetCustomRuleValue
 * exposes by integer id all depend on those maps and rules.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using System.Linq.Expressions;
using System.Runtime.CompilerServices;



namespace ElleLix.Visualization.WizardOptions
{
  /// <summary>
  /// Property setters store the value and notify, but they do not rerun RefreshData or the rules. A
  /// choice that a setter leaves disallowed is only moved on the next RefreshData call, made by
  /// GetProperties, GetAllProperties, the OverriddenValues setter or the constructor.
  /// </summary>
  public class OptionDynamicProperties : INotifyPropertyChanged,  ICustomTypeDescriptor
  {
    /// <summary>
    /// ToString yields the enum member names (O1, O2, ...), and every lookup in this class uses
    /// them, for rule checks as well as display names. Renaming a member therefore needs matching
    /// entries in both name maps and in any rule or custom rule that tests it.
    /// </summary>
    [TypeConverter(typeof(ChoiceGroupTypeConverter))]
    public enum EnumO3
    {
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
    public enum EnumO9
    {
      O7,
      O8
    }

    /// <summary>
    /// This is the only choice group with three members. If O11 is rejected,
    /// CheckRuleOrFindNextChoice tries O12 and then wraps to O10.
    /// </summary>
    [TypeConverter(typeof(ChoiceGroupTypeConverter))]
    public enum EnumO13
    {
      O10,
      O11,
      O12
    }

    [TypeConverter(typeof(ChoiceGroupTypeConverter))]
    public enum EnumO16
    {
      O14,
      O15
    }

    [TypeConverter(typeof(ChoiceGroupTypeConverter))]
    public enum EnumO19
    {
      O17,
      O18
    }

    /// <summary>
    /// Raised only from the property setters. The OverriddenValues setter and RefreshData write the
    /// backing fields directly, so their changes raise no notification.
    /// </summary>
    public event PropertyChangedEventHandler  PropertyChanged;
    /// <summary>
    /// Maps display names back to internal names, both option names such as "Type" and member names
    /// such as "Type.StackLevel". The OverriddenValues setter uses it to turn incoming enum text
    /// into a member name that Enum.Parse accepts.
    /// </summary>
    internal Dictionary<String, String> dictOptionToInternalNames;
    /// <summary>
    /// Needs an entry for every browsable property name and every enum member name. GetProperties,
    /// GetAllProperties and both snapshot properties index it directly, and a missing key throws
    /// KeyNotFoundException.
    /// </summary>
    internal Dictionary<String, String> dictInternalToOptionNames;

    /// <summary>
    /// _O3 holds the live value and _O3D the default. The "Type" entry in dictDefaultValues
    /// compares the two to decide whether the option counts as overridden, and copies _O3D back on
    /// reset. Every other option follows the same pair pattern.
    /// </summary>
    EnumO3 _O3 = EnumO3.O1;
    EnumO3 _O3D = EnumO3.O1;

    [Bindable(true)]
    [Browsable(true)]
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Description("Indicates the type of meter represented by the symbol.")]
    public EnumO3 O3
    {
      get
      { return _O3; }

      set
      {
        _O3 = value;
        // Raised with an empty name, not with the property name, so listeners have to treat every
        // notification as a change to any property.
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
      }
    }

    EnumO6 _O6 = EnumO6.O4;
    EnumO6 _O6D = EnumO6.O4;

    [Bindable(true)]
    [Browsable(true)]
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Description("Indicates the horizontal or vertical orientation of the meter.")]
    public EnumO6 O6
    {
      get
      { return _O6; }

      set
      {
        _O6 = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
      }
    }

    /// <summary>
    /// Unlike the other enum options, this one defaults to its second member, O8, which is shown as
    /// NumberOfMeters.Three.
    /// </summary>
    EnumO9 _O9 = EnumO9.O8;
    EnumO9 _O9D = EnumO9.O8;

    [Bindable(true)]
    [Browsable(true)]
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Description("Indicates the number of metrs represented by the symbol when the type of meter is Stack Level.")]
    public EnumO9 O9
    {
      get
      { return _O9; }

      set
      {
        _O9 = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
      }
    }

    /// <summary>
    /// Bool options belong to no choice group, so RefreshData never adjusts them. Their rules only
    /// decide whether the property is shown.
    /// </summary>
    bool _O20 = true;
    bool _O20D = true;

    [Bindable(true)]
    [Browsable(true)]
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Description("Makes the descriptive Label available.At runtime, the label is shown or hidden using the LabelVisible custom property.")]
    public bool O20
    {
      get
      { return _O20; }

      set
      {
        _O20 = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
      }
    }

    EnumO13 _O13 = EnumO13.O10;
    EnumO13 _O13D = EnumO13.O10;

    [Bindable(true)]
    [Browsable(true)]
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Description("These options determine how the symbol's label is specified. StaticText, which is a static string set via the Substitute Strings function. ")]

    public EnumO13 O13
    {
      get
      { return _O13; }

      set
      {
        _O13 = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
      }
    }

    bool _O21 = true;
    bool _O21D = true;

    [Bindable(true)]
    [Browsable(true)]
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Description("Enables a numeric display of the current  process value next to the meter symbol.")]

    public bool O21
    {
      get
      { return _O21; }

      set
      {
        _O21 = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
      }
    }

    bool _O22 = true;
    bool _O22D = true;

    [Bindable(true)]
    [Browsable(true)]
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Description("Enables the display of the engineering units label of the numeric process value.")]
    public bool O22
    {
      get
      { return _O22; }

      set
      {
        _O22 = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
      }
    }

    EnumO16 _O16 = EnumO16.O14;
    EnumO16 _O16D = EnumO16.O14;

    [Bindable(true)]
    [Browsable(true)]
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Description("Determines how the symbol's engineering unit label is specified. StaticText, which is a static string set from the symbol's Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of the EngUnits custom property.")]

    public EnumO16 O16
    {
      get
      { return _O16; }

      set
      {
        _O16 = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
      }
    }

    bool _O23 = true;
    bool _O23D = true;

    [Bindable(true)]
    [Browsable(true)]
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Description("Enables the display of the data quality status indicator.")]

    public bool O23
    {
      get
      { return _O23; }

      set
      {
        _O23 = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
      }
    }

    /// <summary>
    /// SymbolMode starts at O17, shown as SymbolMode.Basic. That fails every rule from O24 to O31,
    /// since each requires O18, so a fresh instance hides the alarm, tracker, setpoint and border
    /// options.
    /// </summary>
    EnumO19 _O19 = EnumO19.O17;
    EnumO19 _O19D = EnumO19.O17;

    [Bindable(true)]
    [Browsable(true)]
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Description("Basic shows only those Wizard Options that define the default symbol configuration. Advanced shows a set of additional Wizard Options. ")]
    public EnumO19 O19
    {
      get
      { return _O19; }

      set
      {
        _O19 = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
      }
    }

    /// <summary>
    /// The eight switches from here on default to false, so they appear in OverriddenValues only
    /// after being turned on.
    /// </summary>
    bool _O24 = false;
    bool _O24D = false;

    [Bindable(true)]
    [Browsable(true)]
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Description("Enables the display of alarm limit markers for each meter. Stack Level meters show alarm limit indicators are on the same side of the meter column. Two Adjacent Level meter show alarm limit indicators on opposite sides of the meter column.")]
    public bool O24
    {
      get
      { return _O24; }

      set
      {
        _O24 = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
      }
    }

    bool _O25 = false;
    bool _O25D = false;

    [Bindable(true)]
    [Browsable(true)]
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Description("Enables the display of the HiHi alarm limit indicator line on a meter. When True, set the AlarmHiHiLimit custom property to a reference value.")]

    public bool O25
    {
      get
      { return _O25; }

      set
      {
        _O25 = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
      }
    }

    bool _O26 = false;
    bool _O26D = false;

    [Bindable(true)]
    [Browsable(true)]
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Description("Enables the display of the Hi alarm limit indicator line on a meter. When True, set the AlarmHiLimit custom property to a reference value.")]

    public bool O26
    {
      get
      { return _O26; }

      set
      {
        _O26 = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
      }
    }

    bool _O27 = false;
    bool _O27D = false;

    [Bindable(true)]
    [Browsable(true)]
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Description("Enables the display of the Lo alarm limit indicator line on a meter. When True, set the AlarmLoLimit custom property to a reference value.")]

    public bool O27
    {
      get
      { return _O27; }

      set
      {
        _O27 = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
      }
    }

    bool _O28 = false;
    bool _O28D = false;

    [Bindable(true)]
    [Browsable(true)]
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Description("Enables the display of the LoLo alarm limit indicator line on a meter. When True, set the AlarmLoLoLimit custom property to a reference value.")]
    public bool O28
    {
      get
      { return _O28; }

      set
      {
        _O28 = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
      }
    }

    bool _O29 = false;
    bool _O29D = false;

    [Bindable(true)]
    [Browsable(true)]
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Description("Enables the display of a tracker line on a Two Adjacent Level meter.")]

    public bool O29
    {
      get
      { return _O29; }

      set
      {
        _O29 = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
      }
    }

    bool _O30 = false;
    bool _O30D = false;

    [Bindable(true)]
    [Browsable(true)]
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Description("Enables the display of a setpoint line on a Two Adjacent Level meter.")]

    public bool O30
    {
      get
      { return _O30; }

      set
      {
        _O30 = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
      }
    }

    bool _O31 = false;
    bool _O31D = false;

    [Bindable(true)]
    [Browsable(true)]
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Description("Defines whether an Alarm Border is shown during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and AlarmIndicatorVisible.")]

    public bool O31
    {
      get
      { return _O31; }

      set
      {
        _O31 = value;
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
      }
    }

    /// <summary>
    /// Equals the number of enum fields RefreshData adjusts and caps it at six passes. A chain of
    /// choice changes that needs more passes is left as it stands after the sixth.
    /// </summary>
    int choiceGroupCount = 6;

    /// <summary>
    /// Builds every lookup table before calling RefreshData, because RefreshData reaches dictRules
    /// through GetRule; calling it earlier would dereference a null dictionary. The keys of
    /// dictDefaultValues must be the option display names, because the OverriddenValues setter
    /// matches incoming keys against them.
    /// </summary>
    public OptionDynamicProperties()
    {
      // Each entry wraps closures over one field pair. Enum setters run Enum.Parse on an internal
      // member name such as "O2", and bool setters run bool.Parse on text such as "True"; both
      // throw on text they cannot read. The isBool flag tells the OverriddenValues setter to pass
      // bool text through without translation.
      dictDefaultValues = new Dictionary<string, ValueChanged>(){
        { "Type", new ValueChanged(
          isChanged: () => !(_O3 == _O3D),
          getValue: () => _O3,
          setValue: x => _O3 = (EnumO3)Enum.Parse(typeof(EnumO3), x),
          reset: () => _O3 = _O3D) },
        { "Orientation", new ValueChanged(
          isChanged: () => !(_O6 == _O6D),
          getValue: () => _O6,
          setValue: x => _O6 = (EnumO6)Enum.Parse(typeof(EnumO6), x),
          reset: () => _O6 = _O6D) },
        { "NumberOfMeters", new ValueChanged(
          isChanged: () => !(_O9 == _O9D),
          getValue: () => _O9,
          setValue: x => _O9 = (EnumO9)Enum.Parse(typeof(EnumO9), x),
          reset: () => _O9 = _O9D) },
        { "Label", new ValueChanged(
          isChanged: () => !(_O20 == _O20D),
          getValue: () => _O20,
          setValue: x => _O20 = bool.Parse(x),
          reset: () => _O20 = _O20D , isBool: true) },
        { "LabelType", new ValueChanged(
          isChanged: () => !(_O13 == _O13D),
          getValue: () => _O13,
          setValue: x => _O13 = (EnumO13)Enum.Parse(typeof(EnumO13), x),
          reset: () => _O13 = _O13D) },
        { "PVNumericDisplay", new ValueChanged(
          isChanged: () => !(_O21 == _O21D),
          getValue: () => _O21,
          setValue: x => _O21 = bool.Parse(x),
          reset: () => _O21 = _O21D , isBool: true) },
        { "EngUnits", new ValueChanged(
          isChanged: () => !(_O22 == _O22D),
          getValue: () => _O22,
          setValue: x => _O22 = bool.Parse(x),
          reset: () => _O22 = _O22D , isBool: true) },
        { "EngUnitsType", new ValueChanged(
          isChanged: () => !(_O16 == _O16D),
          getValue: () => _O16,
          setValue: x => _O16 = (EnumO16)Enum.Parse(typeof(EnumO16), x),
          reset: () => _O16 = _O16D) },
        { "QualityStatusIndicator", new ValueChanged(
          isChanged: () => !(_O23 == _O23D),
          getValue: () => _O23,
          setValue: x => _O23 = bool.Parse(x),
          reset: () => _O23 = _O23D , isBool: true) },
        { "SymbolMode", new ValueChanged(
          isChanged: () => !(_O19 == _O19D),
          getValue: () => _O19,
          setValue: x => _O19 = (EnumO19)Enum.Parse(typeof(EnumO19), x),
          reset: () => _O19 = _O19D) },
        { "AlarmLimitIndicators", new ValueChanged(
          isChanged: () => !(_O24 == _O24D),
          getValue: () => _O24,
          setValue: x => _O24 = bool.Parse(x),
          reset: () => _O24 = _O24D , isBool: true) },
        { "AlarmHiHiLimitIndicator", new ValueChanged(
          isChanged: () => !(_O25 == _O25D),
          getValue: () => _O25,
          setValue: x => _O25 = bool.Parse(x),
          reset: () => _O25 = _O25D , isBool: true) },
        { "AlarmHiLimitIndicator", new ValueChanged(
          isChanged: () => !(_O26 == _O26D),
          getValue: () => _O26,
          setValue: x => _O26 = bool.Parse(x),
          reset: () => _O26 = _O26D , isBool: true) },
        { "AlarmLoLimitIndicator", new ValueChanged(
          isChanged: () => !(_O27 == _O27D),
          getValue: () => _O27,
          setValue: x => _O27 = bool.Parse(x),
          reset: () => _O27 = _O27D , isBool: true) },
        { "AlarmLoLoLimitIndicator", new ValueChanged(
          isChanged: () => !(_O28 == _O28D),
          getValue: () => _O28,
          setValue: x => _O28 = bool.Parse(x),
          reset: () => _O28 = _O28D , isBool: true) },
        { "Tracker", new ValueChanged(
          isChanged: () => !(_O29 == _O29D),
          getValue: () => _O29,
          setValue: x => _O29 = bool.Parse(x),
          reset: () => _O29 = _O29D , isBool: true) },
        { "SetPoint", new ValueChanged(
          isChanged: () => !(_O30 == _O30D),
          getValue: () => _O30,
          setValue: x => _O30 = bool.Parse(x),
          reset: () => _O30 = _O30D , isBool: true) },
        { "AlarmBorder", new ValueChanged(
          isChanged: () => !(_O31 == _O31D),
          getValue: () => _O31,
          setValue: x => _O31 = bool.Parse(x),
          reset: () => _O31 = _O31D , isBool: true) }};

      // Keys are property names, not display names, so GetProperties can look them up by
      // PropertyDescriptor.Name. Properties with no entry here (O3, O6, O19, O20, O21, O23) and
      // every enum member name are treated as allowed by GetRule.
      dictRules = new Dictionary<string, Func<bool>>() {
        { "O9", O9_rule },
        { "O13", O13_rule },
        { "O22", O22_rule },
        { "O16", O16_rule },
        { "O24", O24_rule },
        { "O25", O25_rule },
        { "O26", O26_rule },
        { "O27", O27_rule },
        { "O28", O28_rule },
        { "O29", O29_rule },
        { "O30", O30_rule },
        { "O31", O31_rule }
      };

      //These are used by DefaultOptionValues and OverriddenValues property
      dictInternalToOptionNames = new Dictionary<String, String>()
      { 
        {"O1", "Type.TwoAdjacentLevel"},
        {"O2", "Type.StackLevel"},
        {"O3", "Type"},
        {"O4", "Orientation.Vertical"},
        {"O5", "Orientation.Horizontal"},
        {"O6", "Orientation"},
        {"O7", "NumberOfMeters.Two"},
        {"O8", "NumberOfMeters.Three"},
        {"O9", "NumberOfMeters"},
        {"O10", "LabelType.StaticText"},
        {"O11", "LabelType.CustomPropertyLabel"},
        {"O12", "LabelType.ObjectTagname"},
        {"O13", "LabelType"},
        {"O14", "EngUnitsType.StaticText"},
        {"O15", "EngUnitsType.CustomPropertyLabel"},
        {"O16", "EngUnitsType"},
        {"O17", "SymbolMode.Basic"},
        {"O18", "SymbolMode.Advanced"},
        {"O19", "SymbolMode"},
        {"O20", "Label"},
        {"O21", "PVNumericDisplay"},
        {"O22", "EngUnits"},
        {"O23", "QualityStatusIndicator"},
        {"O24", "AlarmLimitIndicators"},
        {"O25", "AlarmHiHiLimitIndicator"},
        {"O26", "AlarmHiLimitIndicator"},
        {"O27", "AlarmLoLimitIndicator"},
        {"O28", "AlarmLoLoLimitIndicator"},
        {"O29", "Tracker"},
        {"O30", "SetPoint"},
        {"O31", "AlarmBorder"}
      };

      // Must stay the exact inverse of dictInternalToOptionNames, so adding an option or enum
      // member means adding it to both maps.
      dictOptionToInternalNames = new Dictionary<String, String>()
      { 
        {"Type.TwoAdjacentLevel", "O1"},
        {"Type.StackLevel", "O2"},
        {"Type", "O3"},
        {"Orientation.Vertical", "O4"},
        {"Orientation.Horizontal", "O5"},
        {"Orientation", "O6"},
        {"NumberOfMeters.Two", "O7"},
        {"NumberOfMeters.Three", "O8"},
        {"NumberOfMeters", "O9"},
        {"LabelType.StaticText", "O10"},
        {"LabelType.CustomPropertyLabel", "O11"},
        {"LabelType.ObjectTagname", "O12"},
        {"LabelType", "O13"},
        {"EngUnitsType.StaticText", "O14"},
        {"EngUnitsType.CustomPropertyLabel", "O15"},
        {"EngUnitsType", "O16"},
        {"SymbolMode.Basic", "O17"},
        {"SymbolMode.Advanced", "O18"},
        {"SymbolMode", "O19"},
        {"Label", "O20"},
        {"PVNumericDisplay", "O21"},
        {"EngUnits", "O22"},
        {"QualityStatusIndicator", "O23"},
        {"AlarmLimitIndicators", "O24"},
        {"AlarmHiHiLimitIndicator", "O25"},
        {"AlarmHiLimitIndicator", "O26"},
        {"AlarmLoLimitIndicator", "O27"},
        {"AlarmLoLoLimitIndicator", "O28"},
        {"Tracker", "O29"},
        {"SetPoint", "O30"},
        {"AlarmBorder", "O31"}
      };
      // Ids 0 to 60 map to C0 to C60. GetCustomRuleValue returns true for any other id, so a
      // caller asking for an unknown id sees the condition as met.
      dictCustomRules = new Dictionary<Int32, Func<bool>>() {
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
        { 60, C60 }}; 
      // Settles the enum choices once, so a fresh instance starts from values that pass the
      // current rules.
      RefreshData();
    }


    /// <summary>
    /// Keyed by option display name, with one entry per option. It drives both snapshot properties
    /// and the OverriddenValues setter.
    /// </summary>
    private Dictionary<string, ValueChanged> dictDefaultValues;
    /// <summary>
    /// Holds one visibility rule per property name and is read only through GetRule.
    /// </summary>
    private Dictionary<string, Func<bool>> dictRules;

    /// <summary>
    /// Reports the current value of every option, changed or not. Browsable(false) keeps this
    /// property out of GetProperties, which would otherwise look up its name in
    /// dictInternalToOptionNames and fail.
    /// </summary>
    [Browsable(false)]
    public Dictionary<string, string> DefaultOptionValues
    {
      get
      {
        Dictionary<string, string> defaults = new Dictionary<string, string>();
        foreach (KeyValuePair<string, ValueChanged> kvp in dictDefaultValues)
        {
          ValueChanged changedValue = kvp.Value;
          var value = changedValue.GetValue();
          // Bools are written through ToString as "True" or "False". Enum values go through the
          // map because their ToString is the internal member name.
          if (value is bool)
          {
            defaults.Add(kvp.Key, changedValue.GetValue().ToString());
          }
          else
          {
            // For _O9 at its default O8, this adds "NumberOfMeters" with the value
            // "NumberOfMeters.Three".
            defaults.Add(kvp.Key, dictInternalToOptionNames[changedValue.GetValue().ToString()]);
          }
        }

        return defaults;
      }
    }

    /// <summary>
    /// The getter lists only options whose live field differs from its default, in the same text
    /// form as DefaultOptionValues, so a fresh instance returns an empty map. The setter treats the
    /// given map as the complete set of overrides: every option missing from it is reset to its
    /// default.
    /// </summary>
    [Browsable(false)]
    public Dictionary<string, string> OverriddenValues
    {
      get
      {
        Dictionary<string, string> defaults = new Dictionary<string, string>();
        foreach (KeyValuePair<string, ValueChanged> kvp in dictDefaultValues)
        {
          ValueChanged changedValue = kvp.Value;
          // With everything else at its default, setting _O24 to true makes only this entry pass
          // among the alarm switches. It yields "AlarmLimitIndicators" with the value "True".
          if (changedValue.IsChanged())
          {
            var value = changedValue.GetValue();
            if (value is bool)
            {
              defaults.Add(kvp.Key, changedValue.GetValue().ToString());
            }
            else
            {
              defaults.Add(kvp.Key, dictInternalToOptionNames[changedValue.GetValue().ToString()]);
            }
          }
        }

        return defaults;
      }
      set
      {
        // A null map changes nothing and skips RefreshData. An empty map resets all eighteen
        // options.
        if (value != null)
        {
          string internalName;
          foreach (KeyValuePair<string, ValueChanged> kvp in dictDefaultValues)
          {
            ValueChanged changedValue = kvp.Value;
            bool changed = false;

            // On a hit, internalName first holds the incoming display text, e.g. "Type.StackLevel"
            // for the key "Type".
            if (value.TryGetValue(kvp.Key, out internalName))
            {
              if (!changedValue.IsBool)
              {
                // The same variable is both the key and the out target, so "Type.StackLevel"
                // becomes "O2", which Enum.Parse accepts. An unknown value such as "Type.Other"
                // leaves changed false, so the option falls back to its default instead of
                // throwing.
                if (dictOptionToInternalNames.TryGetValue(internalName, out internalName))
                {
                  changed = true;
                }
              }
              else
              {
                // Bool text goes straight to bool.Parse, which accepts "True" or "false" in any
                // letter case. Any other text throws FormatException out of the setter, leaving
                // the options processed so far applied and skipping RefreshData.
                changed = true;
              }
            }

            if (changed)
            {
              changedValue.SetValue(internalName);
            }
            else
            {
              changedValue.Reset();
            }
          }
          // Runs the enum-choice adjustment over the restored values before anything reads them.
          RefreshData();
        }
      }
    }

    /// <summary>
    /// NumberOfMeters is shown only when Type is O2, displayed as Type.StackLevel. With the default
    /// O1 it is hidden.
    /// </summary>
    private bool O9_rule()
    {
      return _O3 == EnumO3.O2;
    }

    /// <summary>
    /// LabelType is shown only while the Label switch _O20 is on.
    /// </summary>
    private bool O13_rule()
    {
      return _O20;
    }

    /// <summary>
    /// EngUnits is shown only while PVNumericDisplay (_O21) is on.
    /// </summary>
    private bool O22_rule()
    {
      return _O21;
    }

    /// <summary>
    /// EngUnitsType needs both EngUnits and PVNumericDisplay on. The non-short-circuit &amp; gives
    /// the same result as &amp;&amp; because both operands are plain fields.
    /// </summary>
    private bool O16_rule()
    {
      return _O22 & _O21;
    }

    /// <summary>
    /// AlarmLimitIndicators appears only in SymbolMode O18, displayed as SymbolMode.Advanced.
    /// </summary>
    private bool O24_rule()
    {
      return _O19 == EnumO19.O18;
    }

    /// <summary>
    /// == binds tighter than &amp;, so this reads _O24 &amp; (_O19 == O18) &amp; (_O3 == O1), and
    /// all three must hold. HiHi and LoLo (O28) carry the Type O1 condition that the Hi and Lo
    /// rules lack.
    /// </summary>
    private bool O25_rule()
    {
      return _O24 & _O19 == EnumO19.O18 & _O3 == EnumO3.O1;
    }

    /// <summary>
    /// Hi and Lo (O27) need only AlarmLimitIndicators on and Advanced mode. With no Type condition,
    /// they can also be shown for Type.StackLevel.
    /// </summary>
    private bool O26_rule()
    {
      return _O24 & _O19 == EnumO19.O18;
    }

    private bool O27_rule()
    {
      return _O24 & _O19 == EnumO19.O18;
    }

    private bool O28_rule()
    {
      return _O24 & _O19 == EnumO19.O18 & _O3 == EnumO3.O1;
    }

    /// <summary>
    /// Tracker and SetPoint (O30) share this condition: Advanced mode and Type O1, independent of
    /// the alarm switches.
    /// </summary>
    private bool O29_rule()
    {
      return _O19 == EnumO19.O18 & _O3 == EnumO3.O1;
    }

    private bool O30_rule()
    {
      return _O19 == EnumO19.O18 & _O3 == EnumO3.O1;
    }

    /// <summary>
    /// AlarmBorder is shown in Advanced mode regardless of Type.
    /// </summary>
    private bool O31_rule()
    {
      return _O19 == EnumO19.O18;
    }


    /// <summary>
    /// Returns true when no rule is registered for the name or the entry is null, so enum member
    /// names and properties without rules count as allowed. Otherwise it returns the rule's current
    /// result. For example, GetRule("O1") is true, while GetRule("O9") equals _O3 == O2.
    /// </summary>
    internal bool GetRule(string optionName)
    {
      Func<bool> func = null;
      return !dictRules.TryGetValue(optionName, out func) || func == null || func();
    }

    internal Dictionary<Int32, Func<bool>> dictCustomRules;

    /// <summary>
    /// Applies the same fallback as GetRule: an id with no entry or a null delegate reads as true.
    /// Each call re-evaluates the condition against the current fields, with no caching.
    /// </summary>
    public bool GetCustomRuleValue(Int32 id)
    {
      Func<bool> func = null;
      return !dictCustomRules.TryGetValue(id, out func) || func == null || func();
    }

    #region CustomRules
    /// <summary>
    /// Each clause pairs a field test with GetRule checks on both the property and the chosen
    /// member, so it holds only when the option has that value and is currently shown. Clauses are
    /// joined with non-short-circuit &amp;, so every GetRule call runs even after one clause fails.
    /// C0 holds for Type O1 with Orientation O4 (Type.TwoAdjacentLevel, Orientation.Vertical); the
    /// O3 getter it reads returns _O3 unchanged.
    /// </summary>
    private bool C0()
    {
      return ((O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        ( _O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) );
    }

    /// <summary>
    /// Same as C0, but for Orientation O5, displayed as Orientation.Horizontal.
    /// </summary>
    private bool C1()
    {
      return ((O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) );
    }

    /// <summary>
    /// Has no Type clause, so it can hold for either meter type: Label on, LabelType O11 and
    /// Vertical. GetRule("O13") checks again that Label is on, through LabelType's rule.
    /// </summary>
    private bool C2()
    {
      return ((_O20 && GetRule("O20")) & (_O13 == EnumO13.O11 && GetRule("O13") 
        && GetRule("O11")) & ( _O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) );
    }

    /// <summary>
    /// C3, C4 and C5 differ only in the LabelType member (O10, O11, O12), and each also needs
    /// PVNumericDisplay on, Type O1 and Horizontal. C58 to C60 cover the same label types when
    /// PVNumericDisplay is off or Type is O2.
    /// </summary>
    private bool C3()
    {
      return ((O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (_O21 && GetRule("O21")) & ( _O20 && GetRule("O20")) & 
        ( _O13 == EnumO13.O10 && GetRule("O13") && GetRule("O10")) & 
        ( _O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")));
    }

    private bool C4()
    {
      return ((O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (_O21 && GetRule("O21")) & ( _O20 && GetRule("O20")) & 
        ( _O13 == EnumO13.O11 && GetRule("O13") && GetRule("O11")) & 
        ( _O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")));
    }

    private bool C5()
    {
      return ((O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (_O21 && GetRule("O21")) & ( _O20 && GetRule("O20")) & 
        ( _O13 == EnumO13.O12 && GetRule("O13") && GetRule("O12")) & 
        ( _O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")));
    }

    /// <summary>
    /// PVNumericDisplay on, Type O1 and Horizontal. Unlike C3, it ignores the label options.
    /// </summary>
    private bool C6()
    {
      return ((_O21 && GetRule("O21")) & 
        ( _O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1" )) & 
        ( _O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5" )) );
    }

    /// <summary>
    /// Together with C2, C7 and C8 cover the members O12, O11 and O10 under Label on and Vertical,
    /// independent of Type.
    /// </summary>
    private bool C7()
    {
      return ((_O20 && GetRule("O20")) & 
        ( _O13 == EnumO13.O12 && GetRule("O13") && GetRule("O12")) & 
        ( _O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")));
    }

    private bool C8()
    {
      return ((_O20 && GetRule("O20")) & 
        ( _O13 == EnumO13.O10 && GetRule("O13") && GetRule("O10")) & 
        ( _O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")));
    }

    /// <summary>
    /// GetRule("O22") and GetRule("O16") require PVNumericDisplay on through their rules, so this
    /// fails whenever _O21 is off, even though _O21 is never tested directly. For example, _O21
    /// false makes O22_rule false, which fails the EngUnits clause.
    /// </summary>
    private bool C9()
    {
      return ((_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) & 
        ( _O22 && GetRule("O22")) & 
        ( _O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")) & 
        (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")));
    }

    private bool C10()
    {
      return ((_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) & 
        ( _O22 && GetRule("O22")) & 
        ( _O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14")) & 
        (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")));
    }

    /// <summary>
    /// C9 to C12 cover the four combinations of EngUnitsType (O15, O14) and orientation for Type
    /// O1. C28 to C31 repeat them for Type O2 with two meters, and C47 to C50 with three.
    /// </summary>
    private bool C11()
    {
      return ((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) & 
        ( _O22 && GetRule("O22")) & ( _O16 == EnumO16.O15 && GetRule("O16") 
        && GetRule("O15")));
    }

    private bool C12()
    {
      return ((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) & 
        ( _O22 && GetRule("O22")) & ( _O16 == EnumO16.O14 && GetRule("O16") 
        && GetRule("O14")));
    }

    /// <summary>
    /// GetRule("O25") adds Advanced mode, AlarmLimitIndicators on and Type O1 through O25_rule, so
    /// all of these must hold besides _O25 itself.
    /// </summary>
    private bool C13()
    {
      return ((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (_O25 && GetRule("O25")) & ( _O6 == EnumO6.O4 && GetRule("O6") 
        && GetRule("O4" )) );
    }

    private bool C14()
    {
      return ((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (_O26 && GetRule("O26")) & ( _O6 == EnumO6.O4 && GetRule("O6") 
        && GetRule("O4" )) );
    }

    private bool C15()
    {
      return ((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (_O27 && GetRule("O27")) & ( _O6 == EnumO6.O4 && GetRule("O6") 
        && GetRule("O4" )) );
    }

    private bool C16()
    {
      return ((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (_O28 && GetRule("O28")) & ( _O6 == EnumO6.O4 && GetRule("O6") 
        && GetRule("O4" )) );
    }

    private bool C17()
    {
      return ((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (_O29 && GetRule("O29")) & ( _O6 == EnumO6.O5 && GetRule("O6") 
        && GetRule("O5" )) );
    }

    private bool C18()
    {
      return ((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (_O30 && GetRule("O30")) & ( _O6 == EnumO6.O4 && GetRule("O6") 
        && GetRule("O4" )) );
    }

    /// <summary>
    /// Quality indicator on with Vertical; C51 is the Horizontal counterpart. There is no Type
    /// clause, and QualityStatusIndicator has no rule, so only the switch and orientation matter.
    /// </summary>
    private bool C19()
    {
      return ((_O23 && GetRule("O23")) & ( _O6 == EnumO6.O4 && GetRule("O6") 
        && GetRule("O4" )) );
    }

    private bool C20()
    {
      return ((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (_O25 && GetRule("O25")) & ( _O6 == EnumO6.O5 && GetRule("O6") 
        && GetRule("O5" )) );
    }

    private bool C21()
    {
      return ((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (_O26 && GetRule("O26")) & ( _O6 == EnumO6.O5 && GetRule("O6") 
        && GetRule("O5" )) );
    }

    private bool C22()
    {
      return ((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (_O28 && GetRule("O28")) & ( _O6 == EnumO6.O5 && GetRule("O6") 
        && GetRule("O5" )) );
    }

    private bool C23()
    {
      return ((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (_O27 && GetRule("O27")) & ( _O6 == EnumO6.O5 && GetRule("O6") 
        && GetRule("O5" )) );
    }

    /// <summary>
    /// For Type O2 the NumberOfMeters rule passes, so the _O9 clause picks two meters (O7, C24 to
    /// C27) or three (O8, C32 to C35). Only Hi and Lo appear for Type O2, because the HiHi and LoLo
    /// rules require Type O1.
    /// </summary>
    private bool C24()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (_O26 && GetRule("O26")) & ( _O6 == EnumO6.O5 && GetRule("O6") 
        && GetRule("O5" )) & ( _O9 == EnumO9.O7 && GetRule("O9") 
        && GetRule("O7") ));
    }

    private bool C25()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (_O26 && GetRule("O26")) & ( _O6 == EnumO6.O4 && GetRule("O6") 
        && GetRule("O4" )) & ( _O9 == EnumO9.O7 && GetRule("O9") 
        && GetRule("O7") ));
    }

    private bool C26()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (_O27 && GetRule("O27")) & ( _O6 == EnumO6.O5 && GetRule("O6") 
        && GetRule("O5" )) & ( _O9 == EnumO9.O7 && GetRule("O9") 
        && GetRule("O7") ));
    }

    private bool C27()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (_O27 && GetRule("O27")) & ( _O6 == EnumO6.O4 && GetRule("O6") 
        && GetRule("O4" )) & ( _O9 == EnumO9.O7 && GetRule("O9") 
        && GetRule("O7") ));
    }

    private bool C28()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        ( _O22 && GetRule("O22")) & 
        ( _O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")) & 
        ( _O6 == EnumO6.O5 && GetRule("O6") 
        && GetRule("O5" )) & ( _O9 == EnumO9.O7 && GetRule("O9") 
        && GetRule("O7") ));
    }

    private bool C29()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        ( _O22 && GetRule("O22")) & 
        ( _O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")) & 
        ( _O6 == EnumO6.O4 && GetRule("O6") 
        && GetRule("O4" )) & ( _O9 == EnumO9.O7 && GetRule("O9") 
        && GetRule("O7") ));
    }

    private bool C30()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        ( _O22 && GetRule("O22")) & 
        ( _O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14")) & 
        ( _O6 == EnumO6.O5 && GetRule("O6") 
        && GetRule("O5" )) & ( _O9 == EnumO9.O7 && GetRule("O9") 
        && GetRule("O7") ));
    }

    private bool C31()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        ( _O22 && GetRule("O22")) & 
        ( _O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14")) & 
        ( _O6 == EnumO6.O4 && GetRule("O6") 
        && GetRule("O4" )) & ( _O9 == EnumO9.O7 && GetRule("O9") 
        && GetRule("O7") ));
    }

    private bool C32()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (_O26 && GetRule("O26")) & ( _O6 == EnumO6.O5 && GetRule("O6") 
        && GetRule("O5" )) & ( _O9 == EnumO9.O8 && GetRule("O9") 
        && GetRule("O8") ));
    }

    private bool C33()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (_O26 && GetRule("O26")) & ( _O6 == EnumO6.O4 && GetRule("O6") 
        && GetRule("O4" )) & ( _O9 == EnumO9.O8 && GetRule("O9") 
        && GetRule("O8") ));
    }

    private bool C34()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (_O27 && GetRule("O27")) & ( _O6 == EnumO6.O5 && GetRule("O6") 
        && GetRule("O5" )) & ( _O9 == EnumO9.O8 && GetRule("O9") 
        && GetRule("O8") ));
    }

    private bool C35()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (_O27 && GetRule("O27")) & ( _O6 == EnumO6.O4 && GetRule("O6") 
        && GetRule("O4" )) & ( _O9 == EnumO9.O8 && GetRule("O9") 
        && GetRule("O8") ));
    }

    /// <summary>
    /// SetPoint on with Horizontal; C18 is the Vertical counterpart. Both fail outside Advanced
    /// mode, because GetRule("O30") requires it.
    /// </summary>
    private bool C36()
    {
      return ((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (_O30 && GetRule("O30")) & ( _O6 == EnumO6.O5 && GetRule("O6") 
        && GetRule("O5" )) );
    }

    /// <summary>
    /// C37 to C41 pair PVNumericDisplay with each Type and orientation, and for Type O2 with the
    /// meter count. C6 covers Type O1 with Horizontal.
    /// </summary>
    private bool C37()
    {
      return ((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (_O21 && GetRule("O21")) & ( _O6 == EnumO6.O4 && GetRule("O6") 
        && GetRule("O4" )) );
    }

    private bool C38()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (_O21 && GetRule("O21")) & ( _O6 == EnumO6.O5 && GetRule("O6") 
        && GetRule("O5" )) & ( _O9 == EnumO9.O7 && GetRule("O9") 
        && GetRule("O7") ));
    }

    private bool C39()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (_O21 && GetRule("O21")) & ( _O6 == EnumO6.O4 && GetRule("O6") 
        && GetRule("O4" )) & ( _O9 == EnumO9.O7 && GetRule("O9") 
        && GetRule("O7") ));
    }

    private bool C40()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (_O21 && GetRule("O21")) & ( _O6 == EnumO6.O4 && GetRule("O6") 
        && GetRule("O4" )) & ( _O9 == EnumO9.O8 && GetRule("O9") 
        && GetRule("O8") ));
    }

    private bool C41()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (_O21 && GetRule("O21")) & ( _O6 == EnumO6.O5 && GetRule("O6") 
        && GetRule("O5" )) & ( _O9 == EnumO9.O8 && GetRule("O9") 
        && GetRule("O8") ));
    }

    /// <summary>
    /// Tracker on with Vertical; C17 is the Horizontal counterpart.
    /// </summary>
    private bool C42()
    {
      return ((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (_O29 && GetRule("O29")) & ( _O6 == EnumO6.O4 && GetRule("O6") 
        && GetRule("O4" )) );
    }

    /// <summary>
    /// C43 to C46 cover the four combinations of orientation and meter count for Type O2, ignoring
    /// every switch.
    /// </summary>
    private bool C43()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5" )) & 
        ( _O9 == EnumO9.O7 && GetRule("O9") && GetRule("O7") ));
    }

    private bool C44()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5" )) & 
        ( _O9 == EnumO9.O8 && GetRule("O9") && GetRule("O8") ));
    }

    private bool C45()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4" )) & 
        ( _O9 == EnumO9.O7 && GetRule("O9") && GetRule("O7") ));
    }

    private bool C46()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4" )) & 
        ( _O9 == EnumO9.O8 && GetRule("O9") && GetRule("O8") ));
    }

    private bool C47()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (_O22 && GetRule("O22")) & ( _O16 == EnumO16.O15 && GetRule("O16") 
        && GetRule("O15")) & 
        ( _O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5" )) & 
        ( _O9 == EnumO9.O8 && GetRule("O9") && GetRule("O8") ));
    }

    private bool C48()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (_O22 && GetRule("O22")) & ( _O16 == EnumO16.O15 && GetRule("O16") 
        && GetRule("O15")) & 
        ( _O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4" )) & 
        ( _O9 == EnumO9.O8 && GetRule("O9") && GetRule("O8") ));
    }

    private bool C49()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (_O22 && GetRule("O22")) & ( _O16 == EnumO16.O14 && GetRule("O16") 
        && GetRule("O14")) & 
        ( _O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5" )) & 
        ( _O9 == EnumO9.O8 && GetRule("O9") && GetRule("O8") ));
    }

    private bool C50()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (_O22 && GetRule("O22")) & ( _O16 == EnumO16.O14 && GetRule("O16") 
        && GetRule("O14")) & 
        ( _O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4" )) & 
        ( _O9 == EnumO9.O8 && GetRule("O9") && GetRule("O8") ));
    }

    private bool C51()
    {
      return ((_O23 && GetRule("O23")) & ( _O6 == EnumO6.O5 && GetRule("O6") 
        && GetRule("O5" )) );
    }

    /// <summary>
    /// !_O21 || !GetRule("O21") holds when PVNumericDisplay is off or hidden; O21 has no rule, so
    /// this reduces to _O21 being false. AlarmBorder must be on and shown, which GetRule("O31")
    /// ties to Advanced mode.
    /// </summary>
    private bool C52()
    {
      return ((!_O21 || !GetRule("O21")) & ( _O6 == EnumO6.O4 && GetRule("O6") 
        && GetRule("O4" )) & ( _O31 && GetRule("O31")) );
    }

    /// <summary>
    /// C53 to C57 split the AlarmBorder case by Type, PVNumericDisplay and orientation. C55 has no
    /// PVNumericDisplay clause, so for Type O1 with Horizontal it holds whether the display is on
    /// or off.
    /// </summary>
    private bool C53()
    {
      return ((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (_O21 && GetRule("O21")) & ( _O6 == EnumO6.O4 && GetRule("O6") 
        && GetRule("O4" )) & ( _O31 && GetRule("O31")) );
    }

    private bool C54()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (_O21 && GetRule("O21")) & ( _O6 == EnumO6.O4 && GetRule("O6") 
        && GetRule("O4" )) & ( _O31 && GetRule("O31")) );
    }

    private bool C55()
    {
      return ((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5" )) & 
        ( _O31 && GetRule("O31")) );
    }

    private bool C56()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (_O21 && GetRule("O21")) & ( _O6 == EnumO6.O5 && GetRule("O6") 
        && GetRule("O5" )) & ( _O31 && GetRule("O31")) );
    }

    private bool C57()
    {
      return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) & 
        (!_O21 || !GetRule("O21")) & ( _O6 == EnumO6.O5 && GetRule("O6") 
        && GetRule("O5" )) & ( _O31 && GetRule("O31")) );
    }

    /// <summary>
    /// &amp; binds tighter than |, so the opening group reads (Type O1 &amp; PVNumericDisplay off)
    /// | Type O2. For example, Type O2 with _O21 true passes that group, and the result then rests
    /// on Horizontal, Label on and LabelType O11.
    /// </summary>
    private bool C58()
    {
      return (((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (!_O21 || !GetRule("O21")) | ( _O3 == EnumO3.O2 && GetRule("O3") 
        && GetRule("O2" ))) & ( _O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5" )) & 
        ( _O20 && GetRule("O20")) & ( _O13 == EnumO13.O11 && GetRule("O13") 
        && GetRule("O11")));
    }

    /// <summary>
    /// Same shape as C58, but with LabelType O10; C60 uses O12.
    /// </summary>
    private bool C59()
    {
      return (((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (!_O21 || !GetRule("O21")) | ( _O3 == EnumO3.O2 && GetRule("O3") 
        && GetRule("O2" ))) & ( _O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5" )) & 
        ( _O20 && GetRule("O20")) & ( _O13 == EnumO13.O10 && GetRule("O13") 
        && GetRule("O10")));
    }

    private bool C60()
    {
      return (((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) & 
        (!_O21 || !GetRule("O21")) | ( _O3 == EnumO3.O2 && GetRule("O3") 
        && GetRule("O2" ))) & ( _O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5" )) & 
        ( _O20 && GetRule("O20")) & ( _O13 == EnumO13.O12 && GetRule("O13") 
        && GetRule("O12")));
    }

    #endregion CustomRules


    /// <summary>
    /// Each pass checks the six enum fields in a fixed order, Type first and SymbolMode last, and
    /// replaces any whose member name fails GetRule. A field checked early can react to a later
    /// field's change only on the next pass, so passes repeat until one changes nothing or
    /// choiceGroupCount passes have run.
    /// </summary>
    private void RefreshData() 
    {
      for (var i = 0; i < choiceGroupCount; i++)
      {
        // Cleared before each pass so the flag reflects only this pass. CheckRuleOrFindNextChoice
        // sets it.
        choiceChanged = false;
        _O3 = (EnumO3)CheckRuleOrFindNextChoice(_O3);
        _O6 = (EnumO6)CheckRuleOrFindNextChoice(_O6);
        _O9 = (EnumO9)CheckRuleOrFindNextChoice(_O9);
        _O13 = (EnumO13)CheckRuleOrFindNextChoice(_O13);
        _O16 = (EnumO16)CheckRuleOrFindNextChoice(_O16);
        _O19 = (EnumO19)CheckRuleOrFindNextChoice(_O19);

        if (!choiceChanged)
          return; // we're done, no more adjustment is needed
      }
    }

    /// <summary>
    /// Keeps the choice when GetRule accepts its member name. Otherwise it locates the choice among
    /// the enum values, tries the members after it, then wraps to those before it, and returns the
    /// first one allowed. Since dictRules holds no member names, the first check passes for every
    /// member.
    /// </summary>
    private Enum CheckRuleOrFindNextChoice(Enum choice)
    {
      if (GetRule(choice.ToString()))
        return choice;

      // Set even when the search below finds nothing and returns the same value, so such a pass
      // still counts as changed and RefreshData keeps looping up to its cap.
      choiceChanged = true;

      int i = 0;

      // Enum.GetValues returns members sorted by value, which here matches declaration order, e.g.
      // O10, O11, O12.
      var values = Enum.GetValues(choice.GetType());
      var valueCount = values.Length;

      for (; i < valueCount; ++i)
      {
        // Compares underlying integers, so a boxed value from GetValues matches the incoming Enum.
        // If nothing matches, i ends at valueCount, the forward loop is skipped and the
        // wrap-around loop scans every member.
        if (Convert.ToInt32(values.GetValue(i)) == Convert.ToInt32(choice))
          break;
      }

      // Starts after the rejected member, so the choice moves to the next allowed member instead
      // of jumping back to the first.
      for (int j = i + 1; j < valueCount; ++j)
      {
        var newEnum = (Enum)values.GetValue(j);
        if (GetRule(newEnum.ToString()))
          return newEnum;
      }

      // Stops before i, so the rejected member itself is never retried.
      for (int j = 0; j < i; ++j)
      {
        var newEnum = (Enum)values.GetValue(j);
        if (GetRule(newEnum.ToString()))
          return newEnum;
      }

      // no option fits all the rules, better to return the original
      // and let the other enum rules adjust themselves instead
      return choice;
    }

    /// <summary>
    /// Written by CheckRuleOrFindNextChoice and read by RefreshData, so it has meaning only during
    /// a RefreshData pass.
    /// </summary>
    private bool choiceChanged;

    #region ICustomTypeDescriptor members
    /// <summary>
    /// These members delegate to TypeDescriptor with noCustomTypeDesc set to true. That makes
    /// TypeDescriptor describe the class from its reflected metadata instead of calling back into
    /// this implementation and recursing.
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
    /// Ignores the attributes argument and filters only on Browsable and the rules. Each call
    /// reruns RefreshData, so the list reflects values assigned through the setters since the
    /// previous call.
    /// </summary>
    public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
    {
      PropertyDescriptorCollection filteredprops =
        new PropertyDescriptorCollection(null);

      // Passing true skips this class's own GetProperties, which avoids infinite recursion. The
      // reflected list still includes DefaultOptionValues and OverriddenValues.
      PropertyDescriptorCollection props =
        TypeDescriptor.GetProperties(this, true);

      if (props != null)
      {
        // Refresh all values first
        RefreshData();

        // Filter based on choice group rule
        foreach (PropertyDescriptor pd in props)
        {
          // DefaultOptionValues and OverriddenValues carry Browsable(false). They are dropped here
          // before their names reach dictInternalToOptionNames, which has no entry for them.
          Attribute attr = (Attribute)pd.Attributes[typeof(BrowsableAttribute)];
          if(((BrowsableAttribute)attr).Browsable)
          {
              // Checks the property-level rule; for example, O9 passes only while _O3 is O2.
              if (GetRule(pd.Name))
              {
                  bool allowed = true;
                  // An enum property is kept only if at least one of its members passes GetRule. A
                  // choice group with every member excluded is therefore hidden rather than shown
                  // with nothing to pick.
                  if (pd.PropertyType.IsEnum)
                  {
                      allowed = false;
                      foreach (Enum e in Enum.GetValues(pd.PropertyType))
                      {
                          if (GetRule(e.ToString()))
                          {
                              allowed = true;
                              break;
                          }
                      }
                  }

                  if (allowed)
                  {
                      // Wraps the descriptor with the display name from the map; for example, O19
                      // is shown as "SymbolMode".
                      filteredprops.Add(
                        new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name])
                        );
                  }
              }
          }
        }
      }

      return filteredprops;
    }

    /// <summary>
    /// Get all properties, regardless of visibility per rule.
    /// </summary>
    public PropertyDescriptorCollection GetAllProperties()
    {
        // Same pipeline as GetProperties without the rule and member checks. RefreshData still
        // runs, Browsable(false) properties are still dropped, and every remaining property gets
        // its display name.
        PropertyDescriptorCollection allprops =
          new PropertyDescriptorCollection(null);

        PropertyDescriptorCollection props =
          TypeDescriptor.GetProperties(this, true);

        if (props != null)
        {
            // Refresh all values first
            RefreshData();
            foreach (PropertyDescriptor pd in props)
            {
                Attribute attr = (Attribute)pd.Attributes[typeof(BrowsableAttribute)];
                if (((BrowsableAttribute)attr).Browsable)
                {
                        allprops.Add(
                          new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name])
                          );
                }
            }
        }

        return allprops;
    }

    /// <summary>
    /// Routes to the filtered overload, so callers without attributes get the same rule-filtered
    /// list.
    /// </summary>
    public PropertyDescriptorCollection GetProperties()
    {
      return GetProperties(null);
    }

    /// <summary>
    /// The class exposes only its own properties, so this object is the owner for any descriptor
    /// passed in.
    /// </summary>
    public object GetPropertyOwner(PropertyDescriptor pd)
    {
      return this;
    }
    #endregion ICustomTypeDescriptor members

  }
}
