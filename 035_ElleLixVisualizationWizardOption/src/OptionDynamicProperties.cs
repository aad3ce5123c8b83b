/*
 * Holds the values of sixteen wizard options, five enum choice groups and eleven bools, and
 * decides which of them a property grid shows. Each option has a current field and a twin ending
 * in D that holds its starting value. The constructor ties each pair to a string key through
 * delegates that read, parse, reset and test for change. Visibility rules in dictRules and
 * combination rules in dictCustomRules read the current fields at call time, so each call sees the
 * latest values. GetProperties runs RefreshData and then filters the descriptors by those rules,
 * while OverriddenValues writes the options out and reads them back in by their string keys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ElleLix.Visualization.WizardOptions 
{
  /// <summary>
  /// Implements ICustomTypeDescriptor so a property grid asks this object, rather than reflection,
  /// for its property list, which lets GetProperties drop options whose rules fail;
  /// INotifyPropertyChanged tells the grid to ask again after each setter.
  /// </summary>
  public class OptionDynamicProperties : INotifyPropertyChanged , ICustomTypeDescriptor

  {
    #region Choice Groups
    
    /// <summary>
    /// Members have no explicit values, so they number 0, 1 and 2 in declaration order. The first
    /// one is therefore the starting value of _O13 and _O13D, and CheckRuleOrFindNextChoice
    /// searches in this order, so reordering the members changes both.
    /// </summary>
    [TypeConverter(typeof(ChoiceGroupTypeConverter))]
    public enum EnumO13
    {
      O10,
      O11,
      O12,
    };

    
    /// <summary>
    /// O14 is the zero member and so the starting value of _O17 and _O17D; O17_rule governs the
    /// whole group, and custom rules 0 to 2 each test one member.
    /// </summary>
    [TypeConverter(typeof(ChoiceGroupTypeConverter))]
    public enum EnumO17
    {
      O14,
      O15,
      O16,
    };

    
    /// <summary>
    /// O19 is the member that O25_rule through O31_rule require, so leaving this group at its
    /// starting member O18 hides every option those rules cover.
    /// </summary>
    [TypeConverter(typeof(ChoiceGroupTypeConverter))]
    public enum EnumO20
    {
      O18,
      O19,
    };

    
    /// <summary>
    /// O2 is the member that O26_rule through O29_rule require along with O19; the starting member
    /// O1 together with O4 in EnumO9 is the one pairing that makes O13_rule fail.
    /// </summary>
    [TypeConverter(typeof(ChoiceGroupTypeConverter))]
    public enum EnumO3
    {
      O1,
      O2,
    };

    
    /// <summary>
    /// With five members, CheckRuleOrFindNextChoice may step through up to four others before
    /// giving up; O4 is the member that the custom rules most often single out, either requiring it
    /// or excluding it.
    /// </summary>
    [TypeConverter(typeof(ChoiceGroupTypeConverter))]
    public enum EnumO9
    {
      O4,
      O5,
      O6,
      O7,
      O8,
    };

    #endregion 

    #region Private Members
    
    /// <summary>
    /// Each option keeps two fields: the plain one holds the current value and the one ending in D
    /// holds the starting value. The D fields are never written after initialization, so the
    /// change-test and reset delegates in the constructor compare against them and copy from them.
    /// </summary>
    private EnumO3 _O3;
    private EnumO3 _O3D;
    private EnumO9 _O9;
    private EnumO9 _O9D;
    private EnumO13 _O13;
    private EnumO13 _O13D;
    /// <summary>
    /// _O21, _O23 and _O24 start true in both fields, so they count as unchanged while they stay
    /// true; the other bools start false.
    /// </summary>
    private bool _O21 = true;
    private bool _O21D = true;
    private EnumO17 _O17;
    private EnumO17 _O17D;
    private bool _O22;
    private bool _O22D;
    private bool _O23 = true;
    private bool _O23D = true;
    private bool _O24 = true;
    private bool _O24D = true;
    private EnumO20 _O20;
    private EnumO20 _O20D;
    private bool _O25;
    private bool _O25D;
    private bool _O26;
    private bool _O26D;
    private bool _O27;
    private bool _O27D;
    private bool _O28;
    private bool _O28D;
    private bool _O29;
    private bool _O29D;
    private bool _O30;
    private bool _O30D;
    private bool _O31;
    private bool _O31D;
    
    #endregion Private Members 
     
    #region Option properties
    /// <summary>
    /// Every option property carries this identical category string, leading tab characters
    /// included, so all of them fall into one group in the grid.
    /// </summary>
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Browsable(true)]
    [Bindable(true)]
    [Description("Indicates if a motor runs at fixed or variable speeds. To use a variable speed motor, set MotorType to Variable, set the ControllerOP Wizard Option to True, and set the related speed controller Wizard Options . The symbol shows a variable speed controller. ")]
    public EnumO3 O3 
    {
            get 
            { 
                return _O3; 
            } 
            set 
            { 
                // The setter stores whatever it is given without checking any rule; a value whose
                // rule fails is corrected only by the next RefreshData, which GetProperties runs.
                // _O3 feeds O13_rule and O26_rule through O29_rule, so changing it can show or
                // hide those options.
                _O3 = value; 
                // The null check avoids invoking the event when nothing has subscribed; the event
                // fires even when the new value equals the old one.
                if ( PropertyChanged != null )  
                { 
                    // Passing an empty property name signals that any property may have changed, so
                    // listeners refresh everything rather than a single property.
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
                } 
            } 
    }
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Browsable(true)]
    [Bindable(true)]
    [Description("Indicates the number of pieces of similar equipment shown in the symbol.")]
    public EnumO9 O9 
    {
            get 
            { 
                return _O9; 
            } 
            set 
            { 
                // _O9 feeds O13_rule: while _O3 is O1, choosing O4 here hides O13 on the grid's
                // next refresh.
                _O9 = value; 
                if ( PropertyChanged != null )  
                { 
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
                } 
            } 
    }
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Browsable(true)]
    [Bindable(true)]
    [Description("Specifies the number of equipment operating states that can be shown by an Equipment Status indicator. Basic=2 states, Advanced=4 states, All=6 states.")]
    public EnumO13 O13 
    {
            get 
            { 
                return _O13; 
            } 
            set 
            { 
                // No visibility rule reads _O13, but custom rules 13 to 27 pair each of its
                // members with each member of EnumO9.
                _O13 = value; 
                if ( PropertyChanged != null )  
                { 
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
                } 
            } 
    }
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Browsable(true)]
    [Bindable(true)]
    [Description("Makes the descriptive Label available. At run time, the label is shown or hidden using the LabelVisible custom property.")]
    public bool O21 
    {
            get 
            { 
                return _O21; 
            } 
            set 
            { 
                // O17_rule returns this field, so setting it false hides O17 and also makes custom
                // rules 0 to 2 false, because they call GetRule on O17.
                _O21 = value; 
                if ( PropertyChanged != null )  
                { 
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
                } 
            } 
    }
    /// <summary>
    /// These options determine how the symbol's label is specified.  StaticText, which is a static string set via the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname.
    /// </summary>
    /// 
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Browsable(true)]
    [Bindable(true)]
    [Description("These options determine how the symbol's label is specified.  StaticText, which is a static string set via the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname.")]
    public EnumO17 O17 
    {
            get 
            { 
                return _O17; 
            } 
            set 
            { 
                // Custom rules 0 to 2 each test one member of this group, so at most one of them
                // is true, and none while _O21 is false.
                _O17 = value; 
                if ( PropertyChanged != null )  
                { 
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
                } 
            } 
    }
    /// <summary>
    /// Enables the display of a meter that shows the amperage used by the motor. When True, set the AmpsPV, AmpsPVMax, and AmpsPVMin custom properties to references.
    /// </summary>
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Browsable(true)]
    [Bindable(true)]
    [Description("Enables the display of a meter that shows the amperage used by the motor. When True, set the AmpsPV, AmpsPVMax, and AmpsPVMin custom properties to references.")]
    public bool O22 
    {
            get 
            { 
                return _O22; 
            } 
            set 
            { 
                // Custom rule 29 reduces to this field, since O22 has no entry in dictRules and
                // GetRule therefore returns true for it.
                _O22 = value; 
                if ( PropertyChanged != null )  
                { 
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
                } 
            } 
    }
    /// <summary>
    /// Enables the display of the data quality status indicator. 
    /// </summary>
    /// 
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Browsable(true)]
    [Bindable(true)]
    [Description("Enables the display of the data quality status indicator. ")]
    public bool O23 
    {
            get 
            { 
                return _O23; 
            } 
            set 
            { 
                _O23 = value; 
                if ( PropertyChanged != null )  
                { 
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
                } 
            } 
    }
    /// <summary>
    /// Shows or hides connection points in ElleLix Graphic Editor during design time.  In case of undesired connectors that appear on top of an embedded symbol, use the Order option from the Arrange menu and select BringToFront of the symbol or SendToBack of the specific connector.
    /// </summary>
    /// 
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Browsable(true)]
    [Bindable(true)]
    [Description("Shows or hides connection points in ElleLix Graphic Editor during design time.  In case of undesired connectors that appear on top of an embedded symbol, use the Order option from the Arrange menu and select BringToFront of the symbol or SendToBack of the specific connector.")]
    public bool O24 
    {
            get 
            { 
                return _O24; 
            } 
            set 
            { 
                // Only custom rule 57 reads this field, and, as with O22, its GetRule call finds
                // no entry and yields true, so the rule equals the field.
                _O24 = value; 
                if ( PropertyChanged != null )  
                { 
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
                } 
            } 
    }
    /// <summary>
    /// Basic shows only those Wizard Options that define the default symbol configuration. Advanced shows a set of additional Wizard Options. 
    /// </summary>
    /// 
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Browsable(true)]
    [Bindable(true)]
    [Description("Basic shows only those Wizard Options that define the default symbol configuration. Advanced shows a set of additional Wizard Options. ")]
    public EnumO20 O20 
    {
            get 
            { 
                return _O20; 
            } 
            set 
            { 
                // Every rule from O25_rule to O31_rule requires this field to be O19, so switching
                // back to O18 hides those seven options at once; their values stay stored and
                // still show up in OverriddenValues.
                _O20 = value; 
                if ( PropertyChanged != null )  
                { 
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
                } 
            } 
    }
    /// <summary>
    /// Enables the display of the Equipment Mode indicator icon, which indicates the control mode of equipment. When True, set the EquipxMode* custom properties to reference values.
    /// </summary>
    /// 
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Browsable(true)]
    [Bindable(true)]
    [Description("Enables the display of the Equipment Mode indicator icon, which indicates the control mode of equipment. When True, set the EquipxMode* custom properties to reference values.")]
    public bool O25 
    {
            get 
            { 
                return _O25; 
            } 
            set 
            { 
                // Custom rules 8 to 12, 30 to 39, 45 and 46 treat this option as on only when the
                // field is true and O25_rule passes, so a true value while _O20 is O18 counts as
                // off.
                _O25 = value; 
                if ( PropertyChanged != null )  
                { 
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
                } 
            } 
    }
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Browsable(true)]
    [Bindable(true)]
    [Description("Enables the display of a variable speed controller output meter represented by a horizontal bar with percentage fill animation.")]
    public bool O26 
    {
            get 
            { 
                return _O26; 
            } 
            set 
            { 
                // O27_rule, O28_rule and O29_rule all require this field, so clearing it hides
                // those three options as well.
                _O26 = value; 
                if ( PropertyChanged != null )  
                { 
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
                } 
            } 
    }
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Browsable(true)]
    [Bindable(true)]
    [Description("Enables the display of the speed controller mode indicator, which appears to the right of the variable speed controller output meter.")]
    public bool O27 
    {
            get 
            { 
                return _O27; 
            } 
            set 
            { 
                // O27 appears in custom rules 38 and 39, which cover _O9 other than O4 and split
                // on O25, and in rule 44, which covers _O9 at O4.
                _O27 = value; 
                if ( PropertyChanged != null )  
                { 
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
                } 
            } 
    }
    /// <summary>
    /// Enables the display of a small triangular icon beneath the variable speed controller output meter that represents the current commanded value.
    /// </summary>
    /// 
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Browsable(true)]
    [Bindable(true)]
    [Description("Enables the display of a small triangular icon beneath the variable speed controller output meter that represents the current commanded value.")]
    public bool O28 
    {
            get 
            { 
                return _O28; 
            } 
            set 
            { 
                // O28_rule also requires _O26, O19 and O2, so setting this field alone does not
                // make O28 visible.
                _O28 = value; 
                if ( PropertyChanged != null )  
                { 
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
                } 
            } 
    }
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Browsable(true)]
    [Bindable(true)]
    [Description("Enables the display of a numeric percentage beneath the variable speed controller output meter.")]
    public bool O29 
    {
            get 
            { 
                return _O29; 
            } 
            set 
            { 
                _O29 = value; 
                if ( PropertyChanged != null )  
                { 
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
                } 
            } 
    }
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Browsable(true)]
    [Bindable(true)]
    [Description("Enables the display of the Safety System icon that indicates the type of safety system. When True, set the Safety* custom properties to reference values.")]
    public bool O30 
    {
            get 
            { 
                return _O30; 
            } 
            set 
            { 
                // Custom rules 3 to 7, 52 and 53 require this option on, while 47 to 50 and 54
                // require it off or hidden.
                _O30 = value; 
                if ( PropertyChanged != null )  
                { 
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
                } 
            } 
    }
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Browsable(true)]
    [Bindable(true)]
    [Description("Defines whether an Alarm Border is shown during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and AlarmIndicatorVisible.")]
    public bool O31 
    {
            get 
            { 
                return _O31; 
            } 
            set 
            { 
                // Custom rules 45 to 54 all begin by requiring this field and O31_rule, so none of
                // them can be true unless _O20 is O19.
                _O31 = value; 
                if ( PropertyChanged != null )  
                { 
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
                } 
            } 
    }
    
    #endregion 

    #region INotifyPropertyChanged

    /// <summary>
    ///   Event raised when a property value is changed.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    #endregion
    
    #region Private fields
    /// <summary>
    /// Equals the number of enum choice groups and caps the passes in RefreshData, so a cascade
    /// that keeps changing stops after five rounds.
    /// </summary>
    private const int choiceGroupCount = 5;
    
    /// <summary>
    /// Used in conjunction with the choiceChanged to determine 
    /// when to iterate through the CheckRuleOrFindNextChoice 
    /// function for all the Option Properties.  If the user has 
    /// a selected a chosen property whose rule is false, it will 
    /// find the next available set.  In case of cascade changes 
    /// from one option to another, it needs to iterate until 
    /// no more changes.
    /// </summary>
    private bool choiceChanged = false;
    
    #endregion
    
    #region Public fields
    
    /// <summary>
    /// Map display names such as "MotorType.Variable" to internal member or property names such as
    /// "O2", and back again. The two tables must hold the same pairs in opposite directions,
    /// because the OverriddenValues getter reads through one and its setter through the other.
    /// </summary>
    internal Dictionary<string,string> dictOptionToInternalNames;
    internal Dictionary<string,string> dictInternalToOptionNames;
    
    #endregion
        
    #region Private member functions
    /// <summary>
    /// Keyed by option name, each entry bundles the delegates for one option's pair of fields;
    /// DefaultOptionValues and OverriddenValues walk it, so its sixteen keys are the full set of
    /// names those properties read and write.
    /// </summary>
    private Dictionary<string, ValueChanged> dictDefaultValues;
    
    #endregion

    #region Public member functions
    #region Constructors
    
    /// <summary>
    /// This constructor is called when a new instance of the class
    /// is created.
    /// </summary>
    public OptionDynamicProperties()
    {
      // Each entry passes, in order, a test that the current field differs from its D twin, a
      // getter returning the field, a setter that parses a string into the field, a reset that
      // copies the D twin back, and a flag that is true for bool options. Enum setters expect a
      // member name such as "O2", and bool setters expect text that bool.Parse accepts.
      dictDefaultValues = new Dictionary<string, ValueChanged>() 
      {
        { "MotorType", 
          new ValueChanged(
            () => { return !(_O3 == _O3D); },
            () => { return _O3; }, 
            (x) => { _O3 = (EnumO3)Enum.Parse(typeof(EnumO3), x); },
            () => { _O3 = _O3D; },
            false)
        },
        { "NumberOfEquipments", 
          new ValueChanged(
            () => { return !(_O9 == _O9D); },
            () => { return _O9; }, 
            (x) => { _O9 = (EnumO9)Enum.Parse(typeof(EnumO9), x); },
            () => { _O9 = _O9D; },
            false)
        },
        { "EquipmentStatusLevel", 
          new ValueChanged(
            () => { return !(_O13 == _O13D); },
            () => { return _O13; }, 
            (x) => { _O13 = (EnumO13)Enum.Parse(typeof(EnumO13), x); },
            () => { _O13 = _O13D; },
            false)
        },
        { "Label", 
          new ValueChanged(
            () => { return !(_O21 == _O21D); },
            () => { return _O21; }, 
            (x) => { _O21 = bool.Parse(x); },
            () => { _O21 = _O21D; },
            true)
        },
        { "LabelType", 
          new ValueChanged(
            () => { return !(_O17 == _O17D); },
            () => { return _O17; }, 
            (x) => { _O17 = (EnumO17)Enum.Parse(typeof(EnumO17), x); },
            () => { _O17 = _O17D; },
            false)
        },
        { "AmpsPV", 
          new ValueChanged(
            () => { return !(_O22 == _O22D); },
            () => { return _O22; }, 
            (x) => { _O22 = bool.Parse(x); },
            () => { _O22 = _O22D; },
            true)
        },
        { "QualityStatusIndicator", 
          new ValueChanged(
            () => { return !(_O23 == _O23D); },
            () => { return _O23; }, 
            (x) => { _O23 = bool.Parse(x); },
            () => { _O23 = _O23D; },
            true)
        },
        { "ConnectionPoints", 
          new ValueChanged(
            () => { return !(_O24 == _O24D); },
            () => { return _O24; }, 
            (x) => { _O24 = bool.Parse(x); },
            () => { _O24 = _O24D; },
            true)
        },
        { "SymbolMode", 
          new ValueChanged(
            () => { return !(_O20 == _O20D); },
            () => { return _O20; }, 
            (x) => { _O20 = (EnumO20)Enum.Parse(typeof(EnumO20), x); },
            () => { _O20 = _O20D; },
            false)
        },
        { "ControlModeIndicator", 
          new ValueChanged(
            () => { return !(_O25 == _O25D); },
            () => { return _O25; }, 
            (x) => { _O25 = bool.Parse(x); },
            () => { _O25 = _O25D; },
            true)
        },
        { "ControllerOP", 
          new ValueChanged(
            () => { return !(_O26 == _O26D); },
            () => { return _O26; }, 
            (x) => { _O26 = bool.Parse(x); },
            () => { _O26 = _O26D; },
            true)
        },
        { "ControllerOPMode", 
          new ValueChanged(
            () => { return !(_O27 == _O27D); },
            () => { return _O27; }, 
            (x) => { _O27 = bool.Parse(x); },
            () => { _O27 = _O27D; },
            true)
        },
        { "ControllerOPCmdValue", 
          new ValueChanged(
            () => { return !(_O28 == _O28D); },
            () => { return _O28; }, 
            (x) => { _O28 = bool.Parse(x); },
            () => { _O28 = _O28D; },
            true)
        },
        { "ControllerOPNumericalDisplay", 
          new ValueChanged(
            () => { return !(_O29 == _O29D); },
            () => { return _O29; }, 
            (x) => { _O29 = bool.Parse(x); },
            () => { _O29 = _O29D; },
            true)
        },
        { "SafetySystemIndicator", 
          new ValueChanged(
            () => { return !(_O30 == _O30D); },
            () => { return _O30; }, 
            (x) => { _O30 = bool.Parse(x); },
            () => { _O30 = _O30D; },
            true)
        },
        { "AlarmBorder", 
          new ValueChanged(
            () => { return !(_O31 == _O31D); },
            () => { return _O31; }, 
            (x) => { _O31 = bool.Parse(x); },
            () => { _O31 = _O31D; },
            true)
        }
      };

      // Visibility rules keyed by property or member name. A name with no entry counts as passing
      // in GetRule, so options such as O3, O9 and O21 are listed whatever the other values are.
      dictRules = new Dictionary<string, Func<bool>>()
      {
        { "O13", O13_rule },
        { "O17", O17_rule },
        { "O25", O25_rule },
        { "O26", O26_rule },
        { "O27", O27_rule },
        { "O28", O28_rule },
        { "O29", O29_rule },
        { "O30", O30_rule },
        { "O31", O31_rule }
      };
     
      // Internal names are property names such as O3 or enum member names such as O1, and members
      // get display names in Group.Member form. GetProperties and GetAllProperties look up every
      // browsable property name here, so a browsable property missing from this table makes them
      // throw KeyNotFoundException.
      dictInternalToOptionNames = new Dictionary<string, string>()
      {
        { "O1", "MotorType.Fixed" },
        { "O2", "MotorType.Variable" },
        { "O3", "MotorType" },
        { "O4", "NumberOfEquipments.One" },
        { "O5", "NumberOfEquipments.Two" },
        { "O6", "NumberOfEquipments.Three" },
        { "O7", "NumberOfEquipments.Four" },
        { "O8", "NumberOfEquipments.Five" },
        { "O9", "NumberOfEquipments" },
        { "O10", "EquipmentStatusLevel.Basic" },
        { "O11", "EquipmentStatusLevel.Advanced" },
        { "O12", "EquipmentStatusLevel.All" },
        { "O13", "EquipmentStatusLevel" },
        { "O14", "LabelType.StaticText" },
        { "O15", "LabelType.CustomPropertyLabel" },
        { "O16", "LabelType.ObjectTagname" },
        { "O17", "LabelType" },
        { "O18", "SymbolMode.Basic" },
        { "O19", "SymbolMode.Advanced" },
        { "O20", "SymbolMode" },
        { "O21", "Label" },
        { "O22", "AmpsPV" },
        { "O23", "QualityStatusIndicator" },
        { "O24", "ConnectionPoints" },
        { "O25", "ControlModeIndicator" },
        { "O26", "ControllerOP" },
        { "O27", "ControllerOPMode" },
        { "O28", "ControllerOPCmdValue" },
        { "O29", "ControllerOPNumericalDisplay" },
        { "O30", "SafetySystemIndicator" },
        { "O31", "AlarmBorder" }
      };
      // Mirrors the table above and is used by the OverriddenValues setter to turn a stored
      // display name back into a member name before parsing.
      dictOptionToInternalNames = new Dictionary<string, string>()
      {
        { "MotorType.Fixed", "O1" },
        { "MotorType.Variable", "O2" },
        { "MotorType", "O3" },
        { "NumberOfEquipments.One", "O4" },
        { "NumberOfEquipments.Two", "O5" },
        { "NumberOfEquipments.Three", "O6" },
        { "NumberOfEquipments.Four", "O7" },
        { "NumberOfEquipments.Five", "O8" },
        { "NumberOfEquipments", "O9" },
        { "EquipmentStatusLevel.Basic", "O10" },
        { "EquipmentStatusLevel.Advanced", "O11" },
        { "EquipmentStatusLevel.All", "O12" },
        { "EquipmentStatusLevel", "O13" },
        { "LabelType.StaticText", "O14" },
        { "LabelType.CustomPropertyLabel", "O15" },
        { "LabelType.ObjectTagname", "O16" },
        { "LabelType", "O17" },
        { "SymbolMode.Basic", "O18" },
        { "SymbolMode.Advanced", "O19" },
        { "SymbolMode", "O20" },
        { "Label", "O21" },
        { "AmpsPV", "O22" },
        { "QualityStatusIndicator", "O23" },
        { "ConnectionPoints", "O24" },
        { "ControlModeIndicator", "O25" },
        { "ControllerOP", "O26" },
        { "ControllerOPMode", "O27" },
        { "ControllerOPCmdValue", "O28" },
        { "ControllerOPNumericalDisplay", "O29" },
        { "SafetySystemIndicator", "O30" },
        { "AlarmBorder", "O31" }
      };
      // Combination rules addressed by number through GetCustomRuleValue. Each option test pairs
      // the field with GetRule for the option, and for enum members with GetRule for the member
      // too, so an option that is hidden counts as off. A negated clause such as (!_O29 ||
      // !GetRule("O29")) reads as off or hidden. Rules 13 to 27 cross the three EnumO13 members
      // with the five EnumO9 members, giving 15 combinations: 13 to 17 for O10, 18 to 22 for O11
      // and 23 to 27 for O12.
      dictCustomRules = new Dictionary<int, Func<bool>>() 
      {
        { 0, () => { return _O17 == EnumO17.O14 && GetRule("O17") && GetRule("O14"); } },
        { 1, () => { return _O17 == EnumO17.O16 && GetRule("O17") && GetRule("O16"); } },
        { 2, () => { return _O17 == EnumO17.O15 && GetRule("O17") && GetRule("O15"); } },
        { 3, () => { return  _O30 && GetRule("O30") && (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")); } },
        { 4, () => { return  _O30 && GetRule("O30") && (_O9 == EnumO9.O5 && GetRule("O9") && GetRule("O5")); } },
        { 5, () => { return  _O30 && GetRule("O30") && (_O9 == EnumO9.O6 && GetRule("O9") && GetRule("O6")); } },
        { 6, () => { return  _O30 && GetRule("O30") && (_O9 == EnumO9.O7 && GetRule("O9") && GetRule("O7")); } },
        { 7, () => { return  _O30 && GetRule("O30") && (_O9 == EnumO9.O8 && GetRule("O9") && GetRule("O8")); } },
        { 8, () => { return  _O25 && GetRule("O25") && (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")); } },
        { 9, () => { return  _O25 && GetRule("O25") && (_O9 == EnumO9.O5 && GetRule("O9") && GetRule("O5")); } },
        { 10, () => { return  _O25 && GetRule("O25") && (_O9 == EnumO9.O6 && GetRule("O9") && GetRule("O6")); } },
        { 11, () => { return  _O25 && GetRule("O25") && (_O9 == EnumO9.O7 && GetRule("O9") && GetRule("O7")); } },
        { 12, () => { return  _O25 && GetRule("O25") && (_O9 == EnumO9.O8 && GetRule("O9") && GetRule("O8")); } },
        { 13, () => { return  _O13 == EnumO13.O10 && GetRule("O13") && GetRule("O10") && (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")); } },
        { 14, () => { return  _O13 == EnumO13.O10 && GetRule("O13") && GetRule("O10") && (_O9 == EnumO9.O5 && GetRule("O9") && GetRule("O5")); } },
        { 15, () => { return  _O13 == EnumO13.O10 && GetRule("O13") && GetRule("O10") && (_O9 == EnumO9.O6 && GetRule("O9") && GetRule("O6")); } },
        { 16, () => { return  _O13 == EnumO13.O10 && GetRule("O13") && GetRule("O10") && (_O9 == EnumO9.O7 && GetRule("O9") && GetRule("O7")); } },
        { 17, () => { return  _O13 == EnumO13.O10 && GetRule("O13") && GetRule("O10") && (_O9 == EnumO9.O8 && GetRule("O9") && GetRule("O8")); } },
        { 18, () => { return  _O13 == EnumO13.O11 && GetRule("O13") && GetRule("O11") && (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")); } },
        { 19, () => { return  _O13 == EnumO13.O11 && GetRule("O13") && GetRule("O11") && (_O9 == EnumO9.O5 && GetRule("O9") && GetRule("O5")); } },
        { 20, () => { return  _O13 == EnumO13.O11 && GetRule("O13") && GetRule("O11") && (_O9 == EnumO9.O6 && GetRule("O9") && GetRule("O6")); } },
        { 21, () => { return  _O13 == EnumO13.O11 && GetRule("O13") && GetRule("O11") && (_O9 == EnumO9.O7 && GetRule("O9") && GetRule("O7")); } },
        { 22, () => { return  _O13 == EnumO13.O11 && GetRule("O13") && GetRule("O11") && (_O9 == EnumO9.O8 && GetRule("O9") && GetRule("O8")); } },
        { 23, () => { return  _O13 == EnumO13.O12 && GetRule("O13") && GetRule("O12") && (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")); } },
        { 24, () => { return  _O13 == EnumO13.O12 && GetRule("O13") && GetRule("O12") && (_O9 == EnumO9.O5 && GetRule("O9") && GetRule("O5")); } },
        { 25, () => { return  _O13 == EnumO13.O12 && GetRule("O13") && GetRule("O12") && (_O9 == EnumO9.O6 && GetRule("O9") && GetRule("O6")); } },
        { 26, () => { return  _O13 == EnumO13.O12 && GetRule("O13") && GetRule("O12") && (_O9 == EnumO9.O7 && GetRule("O9") && GetRule("O7")); } },
        { 27, () => { return  _O13 == EnumO13.O12 && GetRule("O13") && GetRule("O12") && (_O9 == EnumO9.O8 && GetRule("O9") && GetRule("O8")); } },
        { 28, () => { return  _O23 && GetRule("O23"); } },
        { 29, () => { return  _O22 && GetRule("O22"); } },
        { 30, () => { return  _O25 && GetRule("O25") && _O26 && GetRule("O26") && _O28 && GetRule("O28") && _O29 && GetRule("O29") && (_O9 != EnumO9.O4 || !GetRule("O9") || !GetRule("O4")); } },
        { 31, () => { return  _O25 && GetRule("O25") && _O26 && GetRule("O26") && _O28 && GetRule("O28") && (!_O29 || !GetRule("O29")) && (_O9 != EnumO9.O4 || !GetRule("O9") || !GetRule("O4")); } },
        { 32, () => { return  _O25 && GetRule("O25") && _O26 && GetRule("O26") && (!_O28 || !GetRule("O28")) && _O29 && GetRule("O29") && (_O9 != EnumO9.O4 || !GetRule("O9") || !GetRule("O4")); } },
        { 33, () => { return  _O25 && GetRule("O25") && _O26 && GetRule("O26") && (!_O28 || !GetRule("O28")) && (!_O29 || !GetRule("O29")) && (_O9 != EnumO9.O4 || !GetRule("O9") || !GetRule("O4")); } },
        { 34, () => { return  (!_O25 || !GetRule("O25")) && _O26 && GetRule("O26") && _O28 && GetRule("O28") && _O29 && GetRule("O29") && (_O9 != EnumO9.O4 || !GetRule("O9") || !GetRule("O4")); } },
        { 35, () => { return  (!_O25 || !GetRule("O25")) && _O26 && GetRule("O26") && _O28 && GetRule("O28") && (!_O29 || !GetRule("O29")) && (_O9 != EnumO9.O4 || !GetRule("O9") || !GetRule("O4")); } },
        { 36, () => { return  (!_O25 || !GetRule("O25")) && _O26 && GetRule("O26") && (!_O28 || !GetRule("O28")) && _O29 && GetRule("O29") && (_O9 != EnumO9.O4 || !GetRule("O9") || !GetRule("O4")); } },
        { 37, () => { return  (!_O25 || !GetRule("O25")) && _O26 && GetRule("O26") && (!_O28 || !GetRule("O28")) && (!_O29 || !GetRule("O29")) && (_O9 != EnumO9.O4 || !GetRule("O9") || !GetRule("O4")); } },
        { 38, () => { return  (!_O25 || !GetRule("O25")) && _O27 && GetRule("O27") && (_O9 != EnumO9.O4 || !GetRule("O9") || !GetRule("O4")); } },
        { 39, () => { return  _O25 && GetRule("O25") && _O27 && GetRule("O27") && (_O9 != EnumO9.O4 || !GetRule("O9") || !GetRule("O4")); } },
        { 40, () => { return  _O26 && GetRule("O26") && _O28 && GetRule("O28") && _O29 && GetRule("O29") && (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")); } },
        { 41, () => { return  _O26 && GetRule("O26") && _O28 && GetRule("O28") && (!_O29 || !GetRule("O29")) && (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")); } },
        { 42, () => { return  _O26 && GetRule("O26") && (!_O28 || !GetRule("O28")) && _O29 && GetRule("O29") && (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")); } },
        { 43, () => { return  _O26 && GetRule("O26") && (!_O28 || !GetRule("O28")) && (!_O29 || !GetRule("O29")) && (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")); } },
        { 44, () => { return  _O27 && GetRule("O27") && (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")); } },
        { 45, () => { return  _O31 && GetRule("O31") && _O25 && GetRule("O25") && _O26 && GetRule("O26") && (_O9 != EnumO9.O4 || !GetRule("O9") || !GetRule("O4")); } },
        { 46, () => { return  _O31 && GetRule("O31") && (!_O25 || !GetRule("O25")) && _O26 && GetRule("O26") && (_O9 != EnumO9.O4 || !GetRule("O9") || !GetRule("O4")); } },
        { 47, () => { return  _O31 && GetRule("O31") && _O22 && GetRule("O22") && _O21 && GetRule("O21") && (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")) && (!_O30 || !GetRule("O30")) && (!_O26 || !GetRule("O26")) ; } },
        { 48, () => { return  _O31 && GetRule("O31") && (!_O22 || !GetRule("O22")) && _O21 && GetRule("O21") && (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")) && (!_O30 || !GetRule("O30")) && (!_O26 || !GetRule("O26")) ; } },
        { 49, () => { return  _O31 && GetRule("O31") && _O22 && GetRule("O22") && (!_O21 || !GetRule("O21")) && (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")) && (!_O30 || !GetRule("O30")) && (!_O26 || !GetRule("O26")) ; } },
        { 50, () => { return  _O31 && GetRule("O31") && (!_O22 || !GetRule("O22")) && (!_O21 || !GetRule("O21")) && (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")) && (!_O26 || !GetRule("O26")) && (!_O30 || !GetRule("O30")) ; } },
        { 51, () => { return  _O31 && GetRule("O31") && _O26 && GetRule("O26") && (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")) ; } },
        { 52, () => { return  _O31 && GetRule("O31") && (!_O26 || !GetRule("O26")) && (_O9 == EnumO9.O4 && GetRule("O9") && GetRule("O4")) && _O30 && GetRule("O30"); } },
        { 53, () => { return  _O31 && GetRule("O31") && (!_O26 || !GetRule("O26")) && (_O9 != EnumO9.O4 || !GetRule("O9") || !GetRule("O4")) && _O30 && GetRule("O30"); } },
        { 54, () => { return  _O31 && GetRule("O31") && (!_O26 || !GetRule("O26")) && (_O9 != EnumO9.O4 || !GetRule("O9") || !GetRule("O4")) && (!_O30 || !GetRule("O30")); } },
        { 55, () => { return  (_O9 != EnumO9.O4 || !GetRule("O9") || !GetRule("O4")) && (_O3 != EnumO3.O1 || !GetRule("O3") || !GetRule("O1")); } },
        { 56, () => { return  _O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1"); } },
        { 57, () => { return  _O24 && GetRule("O24"); } },
      };
      // Must run after dictRules is assigned, because RefreshData calls GetRule, which reads that
      // dictionary; it brings the starting choices into line with the rules before any caller sees
      // them.
      RefreshData();
    }
    #endregion Constructors
   
    #region Rule functions
    

      /// <summary>
      /// With _O3 at O1 and _O9 at O4 this is false, so O13 is hidden; any other pairing, such as
      /// O1 with O5 or O2 with O4, makes it true.
      /// </summary>
      private bool O13_rule() 
      {
        return _O3 == EnumO3.O2 || ( _O3 == EnumO3.O1 && !(_O9 == EnumO9.O4));
      }
      /// <summary>
      /// Ties O17 to the bool _O21, so the O17 choice is listed only while _O21 is true.
      /// </summary>
      private bool O17_rule() 
      {
        return _O21;
      }
      /// <summary>
      /// O25_rule, O30_rule and O31_rule share this single test on _O20.
      /// </summary>
      private bool O25_rule() 
      {
        return _O20 == EnumO20.O19;
      }
      /// <summary>
      /// Adds the requirement that _O3 be O2 to the O19 test; O27_rule to O29_rule further require
      /// _O26, so they can pass only when this rule also passes.
      /// </summary>
      private bool O26_rule() 
      {
        return _O20 == EnumO20.O19 && _O3 == EnumO3.O2;
      }
      /// <summary>
      /// Has the same body as O28_rule and O29_rule; with _O20 at O19, _O3 at O2 and _O26 false,
      /// all three fail while O26_rule passes.
      /// </summary>
      private bool O27_rule() 
      {
        return _O20 == EnumO20.O19 && _O3 == EnumO3.O2 && _O26;
      }
      private bool O28_rule() 
      {
        return _O20 == EnumO20.O19 && _O3 == EnumO3.O2 && _O26;
      }
      private bool O29_rule() 
      {
        return _O20 == EnumO20.O19 && _O3 == EnumO3.O2 && _O26;
      }
      private bool O30_rule() 
      {
        return _O20 == EnumO20.O19;
      }
      private bool O31_rule() 
      {
        return _O20 == EnumO20.O19;
      }
    #endregion

    #region Other public functions
    /// <summary>
    /// Moves every choice whose rule fails to the next
    /// choice that satisfies the current rules.
    /// </summary>
    private void RefreshData()
    {
      // Each pass checks the five choice groups in a fixed order. Rules read other fields, so
      // correcting one group can make a group checked earlier fail, and the next pass then catches
      // it.
      for (int i = 0; i < choiceGroupCount; i++)
      {
        // Cleared at the start of each pass. CheckRuleOrFindNextChoice sets it whenever a current
        // member fails, even if no replacement is found, so a group with no passing member keeps
        // the loop running until the five-pass cap.
        choiceChanged = false;
          _O3 = (EnumO3)CheckRuleOrFindNextChoice((Enum)_O3);
          _O9 = (EnumO9)CheckRuleOrFindNextChoice((Enum)_O9);
          _O13 = (EnumO13)CheckRuleOrFindNextChoice((Enum)_O13);
          _O17 = (EnumO17)CheckRuleOrFindNextChoice((Enum)_O17);
          _O20 = (EnumO20)CheckRuleOrFindNextChoice((Enum)_O20);
        // A pass in which no member failed means the choices are stable, so the loop ends early.
        if (!choiceChanged)
          break;
      }
    }
    
    /// <summary>
    /// This returns a dictionary of option keys
    /// with their current values in string format.
    /// </summary>
    [Browsable(false)]
    public Dictionary<string, string> DefaultOptionValues
    {
      // Despite its name, this returns the current value of each of the sixteen options, changed
      // or not. Bools appear as "True" or "False", and enum members are translated to display
      // names; for example, _O3 at O2 gives "MotorType.Variable".
      get 
      {
        Dictionary<string, string> result = new Dictionary<string, string>();
        foreach (KeyValuePair<string, ValueChanged> pair in dictDefaultValues)
        {
          ValueChanged obj = pair.Value;
          // The is test on the returned value tells bool options apart from enum ones.
          var t = obj.GetValue();
          if (t is bool)
          {
            result.Add(pair.Key, obj.GetValue().ToString());
          }
          else
          {
            //The Get method for choices returns
            //an enum type whose value maps
            //to an option string
            result.Add(pair.Key, 
              dictInternalToOptionNames[obj.GetValue().ToString()]);
          }
        }
        // A new dictionary is built on each read, so callers may modify it without affecting this
        // object.
        return result;
      }
    }
   
    /// <summary>
    /// Gets the option values that differ from their defaults,
    /// or sets all option values, resetting those not given.
    /// </summary>
    [Browsable(false)]
    public Dictionary<string, string> OverriddenValues
    {
      // Uses the same conversion as DefaultOptionValues, but only for options whose change test
      // reports a difference from the D twin. With all starting values the result is empty;
      // setting _O21 false yields the single entry "Label" with "False".
      get 
      {
        Dictionary<string, string> result =
          new Dictionary<string, string>();
        foreach (KeyValuePair<string, ValueChanged> pair in dictDefaultValues)
        {
          ValueChanged obj = pair.Value;
          if (obj.IsChanged())
          {
            var t = obj.GetValue();
            if (t is bool)
            {
              result.Add(pair.Key, obj.GetValue().ToString());
            }
            else
            {
              //The Get method for choices returns
              //an enum type whose value maps
              //to an option string
              result.Add(pair.Key, 
                dictInternalToOptionNames[obj.GetValue().ToString()]);
            }
          }
        }
        return result;
      }
      set 
      { 
        // A null dictionary is ignored entirely: nothing is reset and RefreshData does not run.
        if (value != null)
        {
          // Iterates the known options rather than the input, so input keys that match no option
          // are ignored and each option not supplied is reset.
          foreach (KeyValuePair<string, ValueChanged> pair in dictDefaultValues)
          {
            ValueChanged obj = pair.Value;
            string key;
            // key is reused: it first receives the input value and then, for choices, the
            // translated member name; passed records whether it ended up usable.
            bool passed = false;

            // When the option is absent from the input, TryGetValue leaves key null, but passed
            // stays false, so Reset runs instead of SetValue.
            if (value.TryGetValue(pair.Key, out key))
            {
              // Bool strings go straight through; bool.Parse in the setter throws FormatException
              // for text other than True or False, ignoring case and surrounding white space.
              if (obj.IsBool)
              {
                passed = true;
              }
              //else it is a choice property, so the corresponding option
              //name needs to be found in the input option list.
              else if (dictOptionToInternalNames.TryGetValue(key, out key))
              {
                // The display name was found, and key now holds a member name such as "O2". A name
                // from another group, such as "NumberOfEquipments.Two" given under "MotorType",
                // maps to a member that EnumO3 lacks, so Enum.Parse throws ArgumentException.
                passed = true;
              }
              //else the option name is not found, so the
              //default is used.
            }
            // The setter delegates write the fields directly, so no PropertyChanged event is
            // raised for these changes.
            if (passed)
              obj.SetValue(key);
            else
            {
              //if the option key is not found
              //it is set to default
              obj.Reset();
            }
          }
          // Runs once after all options are applied, so the choices are checked against the
          // complete new set of values rather than a partly applied one.
          RefreshData();
        }
      }
    }
    #endregion
    #endregion

    #region Custom Property Grid
    
    /// <summary>
    ///   A dictionary of delegate functions for each dynamic property
    ///   that executes a customized rule for each property when 
    ///   the Property Grid is being initialized at design time.
    ///   To dynamically hide/show options, the boolean value
    ///   returned from this rule will determine if a given 
    ///   Option Property will be visible or not.
    /// </summary>
    private Dictionary<string,Func<bool>> dictRules;

    /// <summary>
    ///   Returns the flag that determines whether a 
    ///   given Option Property should be visible or not
    ///   according to an input parameter.
    /// </summary>
    internal bool GetRule(string optionName)
    {
      // A missing entry and a null entry both mean the name has no rule, so it passes; only a
      // registered delegate can make GetRule return false.
      Func<bool> rule = null;
      if (!dictRules.TryGetValue(optionName, out rule))
        return true;
      else
        if (rule == null)
          return true;
        else
          return rule();
    }

    /// <summary>
    ///   If a user selects a value of an Option Property that violation
    ///   the Option Property rule, then the value of the Option Property
    ///   will be set to the value of the next Choice Property that satisfies
    ///   the existing rules.
    /// </summary>
    private Enum CheckRuleOrFindNextChoice(Enum choice)
    {
      // If the default property passes the rule, then
      // return it as the choice.
      if (GetRule(choice.ToString()))
        return choice;
      else // Move ahead to the next available choice.
      {
        // It is expected that if the rules are run once,
        // that another iteration is needed.
        choiceChanged = true;

        // Otherwise, we know that the rule failed
        // so we need to change the Option Property to match
        // a rule set.
        Array values = Enum.GetValues(choice.GetType());
        // Enum.GetValues orders members by underlying value, which for these enums is declaration
        // order.
        var lenvalues = values.Length;
        // idx is declared outside the loop so it survives as the position of choice. If choice
        // matched no member, idx ends equal to lenvalues, the forward search is empty, and the
        // wrap-around search covers every member.
        int idx = 0;
        for (; idx < lenvalues; idx++)
        {
          // Locate choice in enumerated values.
          if (Convert.ToInt32(values.GetValue(idx)) == Convert.ToInt32(choice))
          {
            break; 
          }
        }
        // Start at the next idx enumerated value
        // and run rules after the input
        for (int i = idx + 1; i < lenvalues; i++)
        {
          // Example: with EnumO9 at O6 failing, this loop checks O7 and then O8, and the loop
          // below checks O4 and then O5. The first member that passes is returned, and if none
          // passes, O6 is kept.
          var option = (Enum)values.GetValue(i);
          if (GetRule(option.ToString()))
          {
            return option; 
          }
        }

        // If i rolls over, then go from 0 to idx
        for (int i = 0; i < idx; i++)
        {
          // The wrap-around stops before idx, so choice itself is not tested again.
          var option = (Enum)values.GetValue(i);
          if (GetRule(option.ToString()))
          {
            return option;
          }
        }
      }
      // If no more choices are found
      // return the default input value.
      return choice;
    }
    #endregion
    
    #region custom rule functions

    /// <summary>
    ///   A dictionary of delegate functions for each Custom Rule that
    ///   executes a customized rule containing one or several Option
    ///   Properties.
    /// </summary>
    internal Dictionary<int, Func<bool>> dictCustomRules;

    /// <summary>
    /// Returns true for an unknown id or a null entry, otherwise the rule's result. Example: with
    /// _O20 at O19, _O3 at O2, _O9 at O5, and _O25, _O26, _O28 and _O29 all true, rule 30 is true
    /// while rules 31 to 33 are false, because each of those needs _O28 or _O29 off or hidden.
    /// </summary>
    public bool GetCustomRuleValue(int id)
    {
      Func<bool> rule = null;
      if (!dictCustomRules.TryGetValue(id, out rule))
        return true;
      else
        if (rule == null)
          return true;
        else
          return rule();
    }
    #endregion

    #region Get Member Descriptors
    public AttributeCollection GetAttributes()
    {
        // Passing true bypasses this object's own ICustomTypeDescriptor implementation, so the
        // call returns the reflected defaults instead of calling back into these methods.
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
        PropertyDescriptorCollection nextColl = new PropertyDescriptorCollection(null);
        // The true argument matters most here: without it, TypeDescriptor would call back into
        // this GetProperties and recurse.
        PropertyDescriptorCollection baseProperties = TypeDescriptor.GetProperties(this, true);
        if (baseProperties != null)
        {
          // Choices are corrected before filtering, so the list is built from values that already
          // satisfy the rules.
          RefreshData();
          foreach (PropertyDescriptor propertyDescriptor in baseProperties)
          {
            // Properties marked Browsable(false), such as DefaultOptionValues and
            // OverriddenValues, are skipped, which also keeps them out of the display-name lookup
            // below.
            var browsable = (BrowsableAttribute)propertyDescriptor.Attributes[typeof(BrowsableAttribute)];
            if (browsable.Browsable)
            {
              if (GetRule(propertyDescriptor.Name))
              {
                bool addItem = true;
                // An enum property is also dropped when none of its members passes GetRule, which
                // keeps a choice group with no selectable member out of the list.
                if (propertyDescriptor.PropertyType.IsEnum)
                {
                  addItem = false;
                  // Each member is boxed as Enum, so ToString gives a member name such as "O1" for
                  // the rule lookup.
                  foreach (Enum eitem in Enum.GetValues(propertyDescriptor.PropertyType))
                  {
                    if (GetRule(eitem.ToString()))
                    {
                      addItem = true;
                      break;
                    }
                  }
                }
                if (addItem)
                {
                  // Each descriptor is wrapped together with its display name, for example
                  // "MotorType" for O3. With all starting values, eight of the sixteen options
                  // reach this point: O3, O9, O17, O20, O21, O22, O23 and O24. O13_rule fails for
                  // O1 with O4, and the remaining rules need _O20 at O19.
                  nextColl.Add(new DisplayNamePropertyDescriptor
                    (propertyDescriptor, dictInternalToOptionNames[propertyDescriptor.Name]));
                }
              }
            }
          }
        }
        return nextColl;
    }

    /// <summary>
    /// Walks the properties as GetProperties does but without the rule filters, so it lists all
    /// sixteen browsable options; it still runs RefreshData first, which may change choice values.
    /// </summary>
    public PropertyDescriptorCollection GetAllProperties()
    {
        PropertyDescriptorCollection nextColl = new PropertyDescriptorCollection(null);
        PropertyDescriptorCollection baseProperties = TypeDescriptor.GetProperties(this, true);
        if (baseProperties != null)
        {
          RefreshData();
          foreach (PropertyDescriptor propertyDescriptor in baseProperties)
          {
            var browsable = (BrowsableAttribute)propertyDescriptor.Attributes[typeof(BrowsableAttribute)];
            if (browsable.Browsable)
            {
              nextColl.Add(new DisplayNamePropertyDescriptor
                (propertyDescriptor, dictInternalToOptionNames[propertyDescriptor.Name]));
            }
          }
        }
        return nextColl;
    }

    /// <summary>
    /// Property grids may call either overload, and both return the same rule-filtered list.
    /// </summary>
    public PropertyDescriptorCollection GetProperties()
    {
        return GetProperties(null);
    }

    #endregion

    #region Get Property owner
    /// <summary>
    /// Every descriptor returned above reads and writes this same instance, so this object is the
    /// owner.
    /// </summary>
    public object GetPropertyOwner(PropertyDescriptor pd)
    {
        return this;
    }
    #endregion
  }

}
