/*
 * Holds the wizard options of a polar star symbol as typed properties O3 to O54 and shows them in
 * a property grid through ICustomTypeDescriptor, hiding any option whose visibility rule fails.
 * Each option has a backing field and a default field. The constructor builds dictDefaultValues
 * (per-option change test, getter, string setter and reset), dictRules (visibility by internal
 * name), two maps between internal names such as O8 and option names such as
 * Spoke1AlarmHiHiLimitIndicator, and dictCustomRules, which GetCustomRuleValue reads.
 * OverriddenValues moves non-default values in and out as option-name and text pairs. RefreshData
 * runs from the constructor, that setter and both property listings, and keeps the LabelType
 * choice on a member whose rule passes.
 */
namespace ElleLix.Visualization.WizardOptions
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Reflection;
  
  /// <summary>
  /// New instances start at the defaults set by field initializers. The public property setters
  /// write fields directly and raise PropertyChanged. OverriddenValues writes through the
  /// ValueChanged delegates instead, so it raises no event.
  /// </summary>
  public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
  {
    /// <summary>
    /// _O5 backs O5 and _O5D holds its default; every later xD field pairs with the field before it
    /// in the same way. No D field is assigned anywhere in this class except _O4D and _O6D, whose
    /// initializers set true, so every other bool default is false.
    /// </summary>
    private bool _O5;
    private bool _O5D;
    /// <summary>
    /// _O3 holds the LabelType choice. _O3D is never assigned, so it stays at EnumO3.O1, the zero
    /// value, and the LabelType Reset delegate restores that member.
    /// </summary>
    private OptionDynamicProperties.EnumO3 _O3;
    private OptionDynamicProperties.EnumO3 _O3D;
    private bool _O7;
    private bool _O7D;
    private bool _O8;
    private bool _O8D;
    private bool _O9;
    private bool _O9D;
    private bool _O10;
    private bool _O10D;
    private bool _O11;
    private bool _O11D;
    private bool _O12;
    private bool _O12D;
    private bool _O13;
    private bool _O13D;
    private bool _O14;
    private bool _O14D;
    private bool _O15;
    private bool _O15D;
    private bool _O16;
    private bool _O16D;
    private bool _O17;
    private bool _O17D;
    private bool _O18;
    private bool _O18D;
    private bool _O19;
    private bool _O19D;
    private bool _O20;
    private bool _O20D;
    private bool _O21;
    private bool _O21D;
    private bool _O22;
    private bool _O22D;
    private bool _O23;
    private bool _O23D;
    private bool _O24;
    private bool _O24D;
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
    private bool _O32;
    private bool _O32D;
    private bool _O33;
    private bool _O33D;
    private bool _O34;
    private bool _O34D;
    private bool _O35;
    private bool _O35D;
    private bool _O36;
    private bool _O36D;
    private bool _O37;
    private bool _O37D;
    private bool _O38;
    private bool _O38D;
    private bool _O39;
    private bool _O39D;
    private bool _O40;
    private bool _O40D;
    private bool _O41;
    private bool _O41D;
    private bool _O42;
    private bool _O42D;
    private bool _O43;
    private bool _O43D;
    private bool _O44;
    private bool _O44D;
    private bool _O45;
    private bool _O45D;
    private bool _O46;
    private bool _O46D;
    private bool _O47;
    private bool _O47D;
    private bool _O48;
    private bool _O48D;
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
    private bool _O54;
    private bool _O54D;
    /// <summary>
    /// Maps option names such as Spoke1AlarmBorder to internal names such as O12. The
    /// OverriddenValues setter uses it only for the enum entry, turning text such as
    /// LabelType.StaticText into the member name O1 before Enum.Parse runs.
    /// </summary>
    internal Dictionary<string, string> dictOptionToInternalNames;
    /// <summary>
    /// Inverse of dictOptionToInternalNames. GetProperties and GetAllProperties index it with every
    /// browsable property name to get the shown name. The value readers use it to turn an enum
    /// member name such as O2 into LabelType.CustomPropertyLabel.
    /// </summary>
    internal Dictionary<string, string> dictInternalToOptionNames;
    /// <summary>
    /// Custom rules keyed 0 to 52, one per C method. GetCustomRuleValue is the only reader in this
    /// class, and it treats a missing id as true.
    /// </summary>
    internal Dictionary<int, Func<bool>> dictCustomRules;
    /// <summary>
    /// Keyed by option name, not by internal name. Each ValueChanged carries change-test, getter,
    /// string-setter and reset delegates bound to one backing field. OverriddenValues and
    /// DefaultOptionValues walk this table.
    /// </summary>
    private Dictionary<string, ValueChanged> dictDefaultValues;
    /// <summary>
    /// Visibility rules keyed by internal property name or enum member name. GetRule treats a name
    /// with no entry as visible, so O4, O5, O6, the members O1 and O2, and every AlarmBorder option
    /// always pass.
    /// </summary>
    private Dictionary<string, Func<bool>> dictRules;
    /// <summary>
    /// Backing delegate for PropertyChanged. The custom add and remove accessors replace it
    /// atomically, and each property setter invokes it with an empty property name.
    /// </summary>
    private PropertyChangedEventHandler _PropertyChanged;
    /// <summary>
    /// RefreshData sets this false before each pass. CheckRuleOrFindNextChoice sets it true
    /// whenever the current choice fails its rule, even if no other member passes and the original
    /// choice comes back.
    /// </summary>
    private bool choiceChanged;
    
    /// <summary>
    /// Option Normalized, default true. No rule is registered for O4, so it is always listed. While
    /// it is true, O7_rule and the other spoke rules return false, which hides every SpokeN
    /// alarm-limit option. C3 reports its value and C44 the inverse.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Description("When True, all spoke setpoint values are normalized to produce a regular shaped SetPoint polygon. Alarm limit Indicator Wizard Options are not available when NormalizedShape is" +
        " True.")]
    public bool O4
    {
      get
      {
        return this._O4;
      }
      set
      {
        this._O4 = value;
        // The event is raised with an empty property name, so handlers must treat it
        // as "something changed". Setting a
        // value does not run RefreshData, so LabelType is only re-validated on the next
        // GetProperties, GetAllProperties or OverriddenValues set.
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Label, default false, always listed. O3_rule returns this backing field, so LabelType
    /// appears in GetProperties only while Label is true. C0 and C1 both fall to false while it is
    /// off.
    /// </summary>
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("")]
    public bool O5
    {
      get
      {
        return this._O5;
      }
      set
      {
        this._O5 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option LabelType, default EnumO3.O1. It is listed when _O5 is true and at least one member
    /// name passes GetRule. Its value is read out as LabelType.StaticText or
    /// LabelType.CustomPropertyLabel through dictInternalToOptionNames.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Determines how the symbol\'s spoke label is specified:  StaticText, which is a static string set from the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a SpokexLabel custom property. Each spoke identified by x in the custom property name includes a SpokeXLabel custom property.")]
    public OptionDynamicProperties.EnumO3 O3
    {
      get
      {
        return this._O3;
      }
      // Any EnumO3 value is stored as given, even one whose rule fails. CheckRuleOrFindNextChoice
      // can move it only on the next RefreshData.
      set
      {
        this._O3 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option QualityStatusIndicator, default true. No rule exists for O6, so it is always listed,
    /// and GetCustomRuleValue(2) returns exactly this value through C2.
    /// </summary>
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of the data quality status indicator.")]
    public bool O6
    {
      get
      {
        return this._O6;
      }
      set
      {
        this._O6 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke1AlarmLimitIndicators, default false, listed only while Normalized is false. It
    /// is the switch that O8_rule to O11_rule read. Turning it off hides the four Spoke1 limit
    /// options and makes C4 to C7 return false, whatever those fields hold.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of alarm limit markers on Spoke1 of the polar star symbol. When True, a set of Wizard Options appears to specify an individual Spoke 1 alarm indicator for each type of limit alarm.")]
    public bool O7
    {
      get
      {
        return this._O7;
      }
      // Clearing the group switch leaves _O8 to _O11 untouched. Their stored values return to the
      // listing and to C4 to C7 when the switch is set again.
      set
      {
        this._O7 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke1AlarmHiHiLimitIndicator, listed when _O7 is true and _O4 is false. Custom rule
    /// 4 (C4) is true only when this is set and that rule passes. Example: _O8 true, _O7 true, _O4
    /// true gives false.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Description("Enables the display of the HiHi alarm limit indicator line on Spoke1 of a polar star symbol. When True, set the Spoke1AlarmHiHiLimit custom property to a reference value.")]
    public bool O8
    {
      get
      {
        return this._O8;
      }
      set
      {
        this._O8 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke1AlarmHiLimitIndicator. It uses the same _O7 and not-_O4 condition as O8 and is
    /// reported by custom rule 5 (C5).
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Description("Enables the display of the Hi alarm limit indicator line on Spoke1 of a polar star symbol. When True, set the Spoke1AlarmHiLimit custom property to a reference value.")]
    public bool O9
    {
      get
      {
        return this._O9;
      }
      set
      {
        this._O9 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke1AlarmLoLimitIndicator, gated by O10_rule and reported by custom rule 6 (C6).
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of the Lo alarm limit indicator line on Spoke1 of a polar star symbol. When True, set the Spoke1AlarmLoLimit custom property to a reference value.")]
    public bool O10
    {
      get
      {
        return this._O10;
      }
      set
      {
        this._O10 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke1AlarmLoLoLimitIndicator, gated by O11_rule and reported by custom rule 7 (C7).
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Description("Enables the display of the LoLo alarm limit indicator line on Spoke1 of a polar star symbol. When True, set the Spoke1AlarmLoLoLimit custom property to a reference value.")]
    public bool O11
    {
      get
      {
        return this._O11;
      }
      set
      {
        this._O11 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke1AlarmBorder. Unlike the limit options it has no rule, so it stays listed even
    /// while Normalized is true. Custom rule 8 (C8) equals this value and custom rule 45 (C45) its
    /// inverse.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of Alarm Border animation around Spoke1 during an alarm state. When True, set the following custom properties to enable Alarm Border animation: Spoke1AlarmMostUrgentAcked, Spoke1AlarmMostUrgentInAlarm, Spoke1AlarmMostUrgentMode, Spoke1AlarmMostUrgentSeverity, Spoke1AlarmMostUrgentShelved, and Spoke1AlarmIndicatorVisible.")]
    public bool O12
    {
      get
      {
        return this._O12;
      }
      set
      {
        this._O12 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke2AlarmLimitIndicators. It follows the O7 pattern: listed while _O4 is false, and
    /// it gates O14 to O17.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of alarm limit markers on Spoke2 of the polar star symbol. When True, a set of Wizard Options appears to specify an individual Spoke 1 alarm indicator for each type of limit alarm.")]
    public bool O13
    {
      get
      {
        return this._O13;
      }
      // As with O7, clearing this switch hides O14 to O17 but keeps their stored values.
      set
      {
        this._O13 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke2AlarmHiHiLimitIndicator, listed when _O13 is true and _O4 is false; custom rule
    /// 9 (C9) reports it.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of the HiHi alarm limit indicator line on Spoke2 of a polar star symbol. When True, set the Spoke2AlarmHiHiLimit custom property to a reference value.")]
    public bool O14
    {
      get
      {
        return this._O14;
      }
      set
      {
        this._O14 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke2AlarmHiLimitIndicator, under the O15_rule condition; custom rule 10 (C10)
    /// reports it.
    /// </summary>
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Description("Enables the display of the Hi alarm limit indicator line on Spoke2 of a polar star symbol. When True, set the Spoke2AlarmHiLimit custom property to a reference value.")]
    public bool O15
    {
      get
      {
        return this._O15;
      }
      set
      {
        this._O15 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke2AlarmLoLimitIndicator, under the O16_rule condition; custom rule 11 (C11)
    /// reports it.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of the Lo alarm limit indicator line on Spoke2 of a polar star symbol. When True, set the Spoke2AlarmLoLimit custom property to a reference value.")]
    public bool O16
    {
      get
      {
        return this._O16;
      }
      set
      {
        this._O16 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke2AlarmLoLoLimitIndicator, under the O17_rule condition; custom rule 12 (C12)
    /// reports it.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of the LoLo alarm limit indicator line on Spoke2 of a polar star symbol. When True, set the Spoke2AlarmLoLoLimit custom property to a reference value.")]
    public bool O17
    {
      get
      {
        return this._O17;
      }
      set
      {
        this._O17 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke2AlarmBorder. It has no rule and is always listed. Custom rules 13 and 46 report
    /// its value and its inverse.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of Alarm Border animation around Spoke2 during an alarm state. When True, set the following custom properties to enable Alarm Border animation: Spoke2AlarmMostUrgentAcked, Spoke2AlarmMostUrgentInAlarm, Spoke2AlarmMostUrgentMode, Spoke2AlarmMostUrgentSeverity, Spoke2AlarmMostUrgentShelved, and Spoke2AlarmIndicatorVisible.")]
    public bool O18
    {
      get
      {
        return this._O18;
      }
      set
      {
        this._O18 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke3AlarmLimitIndicators, listed while _O4 is false. It is the switch that O20_rule
    /// to O23_rule read.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of alarm limit markers on Spoke3 of the polar star symbol. When True, a set of Wizard Options appears to specify an individual Spoke 1 alarm indicator for each type of limit alarm.")]
    public bool O19
    {
      get
      {
        return this._O19;
      }
      set
      {
        this._O19 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke3AlarmHiHiLimitIndicator, needing _O19 and a non-normalized shape; custom rule
    /// 14 (C14) reports it.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of the HiHi alarm limit indicator line on Spoke3 of a polar star symbol. When True, set the Spoke3AlarmHiHiLimit custom property to a reference value.")]
    public bool O20
    {
      get
      {
        return this._O20;
      }
      set
      {
        this._O20 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke3AlarmHiLimitIndicator, gated by O21_rule; custom rule 15 (C15) reports it.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of the Hi alarm limit indicator line on Spoke3 of a polar star symbol. When True, set the Spoke3AlarmHiLimit custom property to a reference value.")]
    public bool O21
    {
      get
      {
        return this._O21;
      }
      set
      {
        this._O21 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke3AlarmLoLimitIndicator, gated by O22_rule; custom rule 16 (C16) reports it.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Description("Enables the display of the Lo alarm limit indicator line on Spoke3 of a polar star symbol. When True, set the Spoke3AlarmLoLimit custom property to a reference value.")]
    public bool O22
    {
      get
      {
        return this._O22;
      }
      set
      {
        this._O22 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke3AlarmLoLoLimitIndicator, gated by O23_rule; custom rule 17 (C17) reports it.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Description("Enables the display of the LoLo alarm limit indicator line on Spoke3 of a polar star symbol. When True, set the Spoke3AlarmLoLoLimit custom property to a reference value.")]
    public bool O23
    {
      get
      {
        return this._O23;
      }
      set
      {
        this._O23 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke3AlarmBorder, always listed. Custom rule 18 (C18) gives its value and custom
    /// rule 47 (C47) the inverse.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Description("Enables the display of Alarm Border animation around Spoke3 during an alarm state. When True, set the following custom properties to enable Alarm Border animation: Spoke3AlarmMostUrgentAcked, Spoke3AlarmMostUrgentInAlarm, Spoke3AlarmMostUrgentMode, Spoke3AlarmMostUrgentSeverity, Spoke3AlarmMostUrgentShelved, and Spoke3AlarmIndicatorVisible.")]
    public bool O24
    {
      get
      {
        return this._O24;
      }
      set
      {
        this._O24 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke4AlarmLimitIndicators, listed while _O4 is false, and the switch for O26 to O29.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Description("Enables the display of alarm limit markers on Spoke4 of the polar star symbol. When True, a set of Wizard Options appears to specify an individual Spoke 1 alarm indicator for each type of limit alarm.")]
    public bool O25
    {
      get
      {
        return this._O25;
      }
      set
      {
        this._O25 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke4AlarmHiHiLimitIndicator, needing _O25 and not _O4; custom rule 19 (C19) reports
    /// it.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of the HiHi alarm limit indicator line on Spoke4 of a polar star symbol. When True, set the Spoke4AlarmHiHiLimit custom property to a reference value.")]
    public bool O26
    {
      get
      {
        return this._O26;
      }
      set
      {
        this._O26 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke4AlarmHiLimitIndicator, gated by O27_rule; custom rule 20 (C20) reports it.
    /// </summary>
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Description("Enables the display of the Hi alarm limit indicator line on Spoke4 of a polar star symbol. When True, set the Spoke4AlarmHiLimit custom property to a reference value.")]
    public bool O27
    {
      get
      {
        return this._O27;
      }
      set
      {
        this._O27 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke4AlarmLoLimitIndicator, gated by O28_rule; custom rule 21 (C21) reports it.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of the Lo alarm limit indicator line on Spoke4 of a polar star symbol. When True, set the Spoke4AlarmLoLimit custom property to a reference value.")]
    public bool O28
    {
      get
      {
        return this._O28;
      }
      set
      {
        this._O28 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke4AlarmLoLoLimitIndicator, gated by O29_rule; custom rule 22 (C22) reports it.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Description("Enables the display of the LoLo alarm limit indicator line on Spoke4 of a polar star symbol. When True, set the Spoke4AlarmLoLoLimit custom property to a reference value.")]
    public bool O29
    {
      get
      {
        return this._O29;
      }
      set
      {
        this._O29 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke4AlarmBorder, always listed. Custom rules 23 and 48 give its value and the
    /// inverse.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of Alarm Border animation around Spoke4 during an alarm state. When True, set the following custom properties to enable Alarm Border animation: Spoke4AlarmMostUrgentAcked, Spoke4AlarmMostUrgentInAlarm, Spoke4AlarmMostUrgentMode, Spoke4AlarmMostUrgentSeverity, Spoke4AlarmMostUrgentShelved, and Spoke4AlarmIndicatorVisible.")]
    public bool O30
    {
      get
      {
        return this._O30;
      }
      set
      {
        this._O30 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke5AlarmLimitIndicators, listed while _O4 is false, and the switch for O32 to O35.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Description("Enables the display of alarm limit markers on Spoke5 of the polar star symbol. When True, a set of Wizard Options appears to specify an individual Spoke 1 alarm indicator for each type of limit alarm.")]
    public bool O31
    {
      get
      {
        return this._O31;
      }
      set
      {
        this._O31 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke5AlarmHiHiLimitIndicator, needing _O31 and not _O4; custom rule 24 (C24) reports
    /// it.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of the HiHi alarm limit indicator line on Spoke5 of a polar star symbol. When True, set the Spoke5AlarmHiHiLimit custom property to a reference value.")]
    public bool O32
    {
      get
      {
        return this._O32;
      }
      set
      {
        this._O32 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke5AlarmHiLimitIndicator, gated by O33_rule; custom rule 25 (C25) reports it.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of the Hi alarm limit indicator line on Spoke5 of a polar star symbol. When True, set the Spoke5AlarmHiLimit custom property to a reference value.")]
    public bool O33
    {
      get
      {
        return this._O33;
      }
      set
      {
        this._O33 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke5AlarmLoLimitIndicator, gated by O34_rule; custom rule 26 (C26) reports it.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of the Lo alarm limit indicator line on Spoke5 of a polar star symbol. When True, set the Spoke5AlarmLoLimit custom property to a reference value.")]
    public bool O34
    {
      get
      {
        return this._O34;
      }
      set
      {
        this._O34 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke5AlarmLoLoLimitIndicator, gated by O35_rule; custom rule 27 (C27) reports it.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of the LoLo alarm limit indicator line on Spoke5 of a polar star symbol. When True, set the Spoke5AlarmLoLoLimit custom property to a reference value.")]
    public bool O35
    {
      get
      {
        return this._O35;
      }
      set
      {
        this._O35 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke5AlarmBorder, always listed. Custom rules 28 and 49 give its value and the
    /// inverse.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of Alarm Border animation around Spoke5 during an alarm state. When True, set the following custom properties to enable Alarm Border animation: Spoke5AlarmMostUrgentAcked, Spoke5AlarmMostUrgentInAlarm, Spoke5AlarmMostUrgentMode, Spoke5AlarmMostUrgentSeverity, Spoke5AlarmMostUrgentShelved, and Spoke5AlarmIndicatorVisible.")]
    public bool O36
    {
      get
      {
        return this._O36;
      }
      set
      {
        this._O36 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke6AlarmLimitIndicators, listed while _O4 is false, and the switch for O38 to O41.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Description("Enables the display of alarm limit markers on Spoke6 of the polar star symbol. When True, a set of Wizard Options appears to specify an individual Spoke 1 alarm indicator for each type of limit alarm.")]
    public bool O37
    {
      get
      {
        return this._O37;
      }
      set
      {
        this._O37 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke6AlarmHiHiLimitIndicator, needing _O37 and not _O4; custom rule 29 (C29) reports
    /// it.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of the HiHi alarm limit indicator line on Spoke6 of a polar star symbol. When True, set the Spoke6AlarmHiHiLimit custom property to a reference value.")]
    public bool O38
    {
      get
      {
        return this._O38;
      }
      set
      {
        this._O38 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke6AlarmHiLimitIndicator, gated by O39_rule; custom rule 30 (C30) reports it.
    /// </summary>
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of the Hi alarm limit indicator line on Spoke6 of a polar star symbol. When True, set the Spoke6AlarmHiLimit custom property to a reference value.")]
    public bool O39
    {
      get
      {
        return this._O39;
      }
      set
      {
        this._O39 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke6AlarmLoLimitIndicator, gated by O40_rule; custom rule 31 (C31) reports it.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of the Lo alarm limit indicator line on Spoke6 of a polar star symbol. When True, set the Spoke6AlarmLoLimit custom property to a reference value.")]
    public bool O40
    {
      get
      {
        return this._O40;
      }
      set
      {
        this._O40 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke6AlarmLoLoLimitIndicator, gated by O41_rule; custom rule 32 (C32) reports it.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of the LoLo alarm limit indicator line on Spoke6 of a polar star symbol. When True, set the Spoke6AlarmLoLoLimit custom property to a reference value.")]
    public bool O41
    {
      get
      {
        return this._O41;
      }
      set
      {
        this._O41 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke6AlarmBorder, always listed. Custom rules 33 and 50 give its value and the
    /// inverse.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of Alarm Border animation around Spoke6 during an alarm state. When True, set the following custom properties to enable Alarm Border animation: Spoke6AlarmMostUrgentAcked, Spoke6AlarmMostUrgentInAlarm, Spoke6AlarmMostUrgentMode, Spoke6AlarmMostUrgentSeverity, Spoke6AlarmMostUrgentShelved, and Spoke6AlarmIndicatorVisible.")]
    public bool O42
    {
      get
      {
        return this._O42;
      }
      set
      {
        this._O42 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke7AlarmLimitIndicators, listed while _O4 is false, and the switch for O44 to O47.
    /// </summary>
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Description("Enables the display of alarm limit markers on Spoke7 of the polar star symbol. When True, a set of Wizard Options appears to specify an individual Spoke 1 alarm indicator for each type of limit alarm.")]
    public bool O43
    {
      get
      {
        return this._O43;
      }
      set
      {
        this._O43 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke7AlarmHiHiLimitIndicator, needing _O43 and not _O4; custom rule 34 (C34) reports
    /// it.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Description("Enables the display of the HiHi alarm limit indicator line on Spoke7 of a polar star symbol. When True, set the Spoke7AlarmHiHiLimit custom property to a reference value.")]
    public bool O44
    {
      get
      {
        return this._O44;
      }
      set
      {
        this._O44 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke7AlarmHiLimitIndicator, gated by O45_rule; custom rule 35 (C35) reports it.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Description("Enables the display of the Hi alarm limit indicator line on Spoke7 of a polar star symbol. When True, set the Spoke7AlarmHiLimit custom property to a reference value.")]
    public bool O45
    {
      get
      {
        return this._O45;
      }
      set
      {
        this._O45 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke7AlarmLoLimitIndicator, gated by O46_rule; custom rule 36 (C36) reports it.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Description("Enables the display of the Lo alarm limit indicator line on Spoke7 of a polar star symbol. When True, set the Spoke7AlarmLoLimit custom property to a reference value.")]
    public bool O46
    {
      get
      {
        return this._O46;
      }
      set
      {
        this._O46 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke7AlarmLoLoLimitIndicator, gated by O47_rule; custom rule 37 (C37) reports it.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of the LoLo alarm limit indicator line on Spoke7 of a polar star symbol. When True, set the Spoke7AlarmLoLoLimit custom property to a reference value.")]
    public bool O47
    {
      get
      {
        return this._O47;
      }
      set
      {
        this._O47 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke7AlarmBorder, always listed. Custom rules 38 and 51 give its value and the
    /// inverse.
    /// </summary>
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of Alarm Border animation around Spoke7 during an alarm state. When True, set the following custom properties to enable Alarm Border animation: Spoke7AlarmMostUrgentAcked, Spoke7AlarmMostUrgentInAlarm, Spoke7AlarmMostUrgentMode, Spoke7AlarmMostUrgentSeverity, Spoke7AlarmMostUrgentShelved, and Spoke7AlarmIndicatorVisible.")]
    public bool O48
    {
      get
      {
        return this._O48;
      }
      set
      {
        this._O48 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke8AlarmLimitIndicators, listed while _O4 is false, and the switch for O50 to O53.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of alarm limit markers on Spoke8 of the polar star symbol. When True, a set of Wizard Options appears to specify an individual Spoke 1 alarm indicator for each type of limit alarm.")]
    public bool O49
    {
      get
      {
        return this._O49;
      }
      set
      {
        this._O49 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke8AlarmHiHiLimitIndicator, needing _O49 and not _O4; custom rule 39 (C39) reports
    /// it.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of the HiHi alarm limit indicator line on Spoke8 of a polar star symbol. When True, set the Spoke8AlarmHiHiLimit custom property to a reference value.")]
    public bool O50
    {
      get
      {
        return this._O50;
      }
      set
      {
        this._O50 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke8AlarmHiLimitIndicator, gated by O51_rule; custom rule 40 (C40) reports it.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of the Hi alarm limit indicator line on Spoke8 of a polar star symbol. When True, set the Spoke8AlarmHiLimit custom property to a reference value.")]
    public bool O51
    {
      get
      {
        return this._O51;
      }
      set
      {
        this._O51 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke8AlarmLoLimitIndicator, gated by O52_rule; custom rule 41 (C41) reports it.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of the Lo alarm limit indicator line on Spoke8 of a polar star symbol. When True, set the Spoke8AlarmLoLimit custom property to a reference value.")]
    public bool O52
    {
      get
      {
        return this._O52;
      }
      set
      {
        this._O52 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke8AlarmLoLoLimitIndicator, gated by O53_rule; custom rule 42 (C42) reports it.
    /// </summary>
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of the LoLo alarm limit indicator line on Spoke8 of a polar star symbol. When True, set the Spoke8AlarmLoLoLimit custom property to a reference value.")]
    public bool O53
    {
      get
      {
        return this._O53;
      }
      set
      {
        this._O53 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Option Spoke8AlarmBorder, always listed. Custom rules 43 and 52 give its value and the
    /// inverse.
    /// </summary>
    [System.ComponentModel.Bindable(true)]
    [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables the display of Alarm Border animation around Spoke8 during an alarm state. When True, set the following custom properties to enable Alarm Border animation: Spoke8AlarmMostUrgentAcked, Spoke8AlarmMostUrgentInAlarm, Spoke8AlarmMostUrgentMode, Spoke8AlarmMostUrgentSeverity, Spoke8AlarmMostUrgentShelved, and Spoke8AlarmIndicatorVisible.")]
    public bool O54
    {
      get
      {
        return this._O54;
      }
      set
      {
        this._O54 = value;
        if (this._PropertyChanged != null)
        {
          this._PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }
    
    /// <summary>
    /// Field initializers run before the constructor body. Normalized is therefore already true,
    /// and equal to its default, when the constructor first calls RefreshData.
    /// </summary>
    private bool _O4 = true;
    
    private bool _O4D = true;
    
    /// <summary>
    /// QualityStatusIndicator starts true and so does its default, so it counts as unchanged until
    /// set to false.
    /// </summary>
    private bool _O6 = true;
    
    private bool _O6D = true;
    
    /// <summary>
    /// Number of enum choice groups that RefreshData iterates over. With LabelType as the only
    /// group, the loop makes at most one pass.
    /// </summary>
    private int choiceGroupCount = 1;
    
    /// <summary>
    /// Builds the four lookup tables and the custom rule table, then normalizes the LabelType
    /// choice. Every accessor and rule delegate captures this instance, so each object has its own
    /// tables bound to its own fields.
    /// </summary>
    public OptionDynamicProperties()
    {
      // Each entry passes, in order, a test for difference from the default, a getter returning
      // the boxed field, a setter that parses text, a reset to the default, and a flag. The flag
      // is true for the bool options and false for LabelType, and the OverriddenValues setter
      // checks it through IsBool.
      Dictionary<string, ValueChanged> localDictDefaultValues = new Dictionary<string, ValueChanged>();
      // Example: SetValue("False") runs bool.Parse and stores false in _O4. IsChanged then returns
      // true because _O4D is true, so OverriddenValues reports Normalized as False. Text other
      // than True or False, ignoring case, makes bool.Parse throw FormatException.
      localDictDefaultValues.Add("Normalized", new ValueChanged(delegate() {
            return this._O4 != this._O4D;
          }, delegate() {
            return this._O4;
          }, delegate(string x) {
            this._O4 = bool.Parse(x);
          }, delegate() {
            this._O4 = this._O4D;
          }, true));
      // Label's default _O5D is false, so only True counts as a change, and that value also makes
      // LabelType eligible for listing.
      localDictDefaultValues.Add("Label", new ValueChanged(delegate() {
            return this._O5 != this._O5D;
          }, delegate() {
            return this._O5;
          }, delegate(string x) {
            this._O5 = bool.Parse(x);
          }, delegate() {
            this._O5 = this._O5D;
          }, true));
      // The LabelType setter expects an enum member name such as O2, not an option name; the
      // OverriddenValues setter translates first. Enum.Parse throws ArgumentException for a name
      // that is not a member.
      localDictDefaultValues.Add("LabelType", new ValueChanged(delegate() {
            return this._O3 != this._O3D;
          }, delegate() {
            return this._O3;
          }, delegate(string x) {
            this._O3 = ((OptionDynamicProperties.EnumO3)(Enum.Parse(typeof(OptionDynamicProperties.EnumO3), x)));
          }, delegate() {
            this._O3 = this._O3D;
          }, false));
      // QualityStatusIndicator compares against _O6D, which is true, so only False counts as a
      // change here.
      localDictDefaultValues.Add("QualityStatusIndicator", new ValueChanged(delegate() {
            return this._O6 != this._O6D;
          }, delegate() {
            return this._O6;
          }, delegate(string x) {
            this._O6 = bool.Parse(x);
          }, delegate() {
            this._O6 = this._O6D;
          }, true));
      // The spoke entries repeat one pattern per spoke: group switch, HiHi, Hi, Lo and LoLo limit
      // indicators, then AlarmBorder. Each binds to the next backing field in sequence and
      // defaults to false.
      localDictDefaultValues.Add("Spoke1AlarmLimitIndicators", new ValueChanged(delegate() {
            return this._O7 != this._O7D;
          }, delegate() {
            return this._O7;
          }, delegate(string x) {
            this._O7 = bool.Parse(x);
          }, delegate() {
            this._O7 = this._O7D;
          }, true));
      localDictDefaultValues.Add("Spoke1AlarmHiHiLimitIndicator", new ValueChanged(delegate() {
            return this._O8 != this._O8D;
          }, delegate() {
            return this._O8;
          }, delegate(string x) {
            this._O8 = bool.Parse(x);
          }, delegate() {
            this._O8 = this._O8D;
          }, true));
      localDictDefaultValues.Add("Spoke1AlarmHiLimitIndicator", new ValueChanged(delegate() {
            return this._O9 != this._O9D;
          }, delegate() {
            return this._O9;
          }, delegate(string x) {
            this._O9 = bool.Parse(x);
          }, delegate() {
            this._O9 = this._O9D;
          }, true));
      localDictDefaultValues.Add("Spoke1AlarmLoLimitIndicator", new ValueChanged(delegate() {
            return this._O10 != this._O10D;
          }, delegate() {
            return this._O10;
          }, delegate(string x) {
            this._O10 = bool.Parse(x);
          }, delegate() {
            this._O10 = this._O10D;
          }, true));
      localDictDefaultValues.Add("Spoke1AlarmLoLoLimitIndicator", new ValueChanged(delegate() {
            return this._O11 != this._O11D;
          }, delegate() {
            return this._O11;
          }, delegate(string x) {
            this._O11 = bool.Parse(x);
          }, delegate() {
            this._O11 = this._O11D;
          }, true));
      localDictDefaultValues.Add("Spoke1AlarmBorder", new ValueChanged(delegate() {
            return this._O12 != this._O12D;
          }, delegate() {
            return this._O12;
          }, delegate(string x) {
            this._O12 = bool.Parse(x);
          }, delegate() {
            this._O12 = this._O12D;
          }, true));
      localDictDefaultValues.Add("Spoke2AlarmLimitIndicators", new ValueChanged(delegate() {
            return this._O13 != this._O13D;
          }, delegate() {
            return this._O13;
          }, delegate(string x) {
            this._O13 = bool.Parse(x);
          }, delegate() {
            this._O13 = this._O13D;
          }, true));
      localDictDefaultValues.Add("Spoke2AlarmHiHiLimitIndicator", new ValueChanged(delegate() {
            return this._O14 != this._O14D;
          }, delegate() {
            return this._O14;
          }, delegate(string x) {
            this._O14 = bool.Parse(x);
          }, delegate() {
            this._O14 = this._O14D;
          }, true));
      localDictDefaultValues.Add("Spoke2AlarmHiLimitIndicator", new ValueChanged(delegate() {
            return this._O15 != this._O15D;
          }, delegate() {
            return this._O15;
          }, delegate(string x) {
            this._O15 = bool.Parse(x);
          }, delegate() {
            this._O15 = this._O15D;
          }, true));
      localDictDefaultValues.Add("Spoke2AlarmLoLimitIndicator", new ValueChanged(delegate() {
            return this._O16 != this._O16D;
          }, delegate() {
            return this._O16;
          }, delegate(string x) {
            this._O16 = bool.Parse(x);
          }, delegate() {
            this._O16 = this._O16D;
          }, true));
      localDictDefaultValues.Add("Spoke2AlarmLoLoLimitIndicator", new ValueChanged(delegate() {
            return this._O17 != this._O17D;
          }, delegate() {
            return this._O17;
          }, delegate(string x) {
            this._O17 = bool.Parse(x);
          }, delegate() {
            this._O17 = this._O17D;
          }, true));
      localDictDefaultValues.Add("Spoke2AlarmBorder", new ValueChanged(delegate() {
            return this._O18 != this._O18D;
          }, delegate() {
            return this._O18;
          }, delegate(string x) {
            this._O18 = bool.Parse(x);
          }, delegate() {
            this._O18 = this._O18D;
          }, true));
      localDictDefaultValues.Add("Spoke3AlarmLimitIndicators", new ValueChanged(delegate() {
            return this._O19 != this._O19D;
          }, delegate() {
            return this._O19;
          }, delegate(string x) {
            this._O19 = bool.Parse(x);
          }, delegate() {
            this._O19 = this._O19D;
          }, true));
      localDictDefaultValues.Add("Spoke3AlarmHiHiLimitIndicator", new ValueChanged(delegate() {
            return this._O20 != this._O20D;
          }, delegate() {
            return this._O20;
          }, delegate(string x) {
            this._O20 = bool.Parse(x);
          }, delegate() {
            this._O20 = this._O20D;
          }, true));
      localDictDefaultValues.Add("Spoke3AlarmHiLimitIndicator", new ValueChanged(delegate() {
            return this._O21 != this._O21D;
          }, delegate() {
            return this._O21;
          }, delegate(string x) {
            this._O21 = bool.Parse(x);
          }, delegate() {
            this._O21 = this._O21D;
          }, true));
      localDictDefaultValues.Add("Spoke3AlarmLoLimitIndicator", new ValueChanged(delegate() {
            return this._O22 != this._O22D;
          }, delegate() {
            return this._O22;
          }, delegate(string x) {
            this._O22 = bool.Parse(x);
          }, delegate() {
            this._O22 = this._O22D;
          }, true));
      localDictDefaultValues.Add("Spoke3AlarmLoLoLimitIndicator", new ValueChanged(delegate() {
            return this._O23 != this._O23D;
          }, delegate() {
            return this._O23;
          }, delegate(string x) {
            this._O23 = bool.Parse(x);
          }, delegate() {
            this._O23 = this._O23D;
          }, true));
      localDictDefaultValues.Add("Spoke3AlarmBorder", new ValueChanged(delegate() {
            return this._O24 != this._O24D;
          }, delegate() {
            return this._O24;
          }, delegate(string x) {
            this._O24 = bool.Parse(x);
          }, delegate() {
            this._O24 = this._O24D;
          }, true));
      localDictDefaultValues.Add("Spoke4AlarmLimitIndicators", new ValueChanged(delegate() {
            return this._O25 != this._O25D;
          }, delegate() {
            return this._O25;
          }, delegate(string x) {
            this._O25 = bool.Parse(x);
          }, delegate() {
            this._O25 = this._O25D;
          }, true));
      localDictDefaultValues.Add("Spoke4AlarmHiHiLimitIndicator", new ValueChanged(delegate() {
            return this._O26 != this._O26D;
          }, delegate() {
            return this._O26;
          }, delegate(string x) {
            this._O26 = bool.Parse(x);
          }, delegate() {
            this._O26 = this._O26D;
          }, true));
      localDictDefaultValues.Add("Spoke4AlarmHiLimitIndicator", new ValueChanged(delegate() {
            return this._O27 != this._O27D;
          }, delegate() {
            return this._O27;
          }, delegate(string x) {
            this._O27 = bool.Parse(x);
          }, delegate() {
            this._O27 = this._O27D;
          }, true));
      localDictDefaultValues.Add("Spoke4AlarmLoLimitIndicator", new ValueChanged(delegate() {
            return this._O28 != this._O28D;
          }, delegate() {
            return this._O28;
          }, delegate(string x) {
            this._O28 = bool.Parse(x);
          }, delegate() {
            this._O28 = this._O28D;
          }, true));
      localDictDefaultValues.Add("Spoke4AlarmLoLoLimitIndicator", new ValueChanged(delegate() {
            return this._O29 != this._O29D;
          }, delegate() {
            return this._O29;
          }, delegate(string x) {
            this._O29 = bool.Parse(x);
          }, delegate() {
            this._O29 = this._O29D;
          }, true));
      localDictDefaultValues.Add("Spoke4AlarmBorder", new ValueChanged(delegate() {
            return this._O30 != this._O30D;
          }, delegate() {
            return this._O30;
          }, delegate(string x) {
            this._O30 = bool.Parse(x);
          }, delegate() {
            this._O30 = this._O30D;
          }, true));
      localDictDefaultValues.Add("Spoke5AlarmLimitIndicators", new ValueChanged(delegate() {
            return this._O31 != this._O31D;
          }, delegate() {
            return this._O31;
          }, delegate(string x) {
            this._O31 = bool.Parse(x);
          }, delegate() {
            this._O31 = this._O31D;
          }, true));
      localDictDefaultValues.Add("Spoke5AlarmHiHiLimitIndicator", new ValueChanged(delegate() {
            return this._O32 != this._O32D;
          }, delegate() {
            return this._O32;
          }, delegate(string x) {
            this._O32 = bool.Parse(x);
          }, delegate() {
            this._O32 = this._O32D;
          }, true));
      localDictDefaultValues.Add("Spoke5AlarmHiLimitIndicator", new ValueChanged(delegate() {
            return this._O33 != this._O33D;
          }, delegate() {
            return this._O33;
          }, delegate(string x) {
            this._O33 = bool.Parse(x);
          }, delegate() {
            this._O33 = this._O33D;
          }, true));
      localDictDefaultValues.Add("Spoke5AlarmLoLimitIndicator", new ValueChanged(delegate() {
            return this._O34 != this._O34D;
          }, delegate() {
            return this._O34;
          }, delegate(string x) {
            this._O34 = bool.Parse(x);
          }, delegate() {
            this._O34 = this._O34D;
          }, true));
      localDictDefaultValues.Add("Spoke5AlarmLoLoLimitIndicator", new ValueChanged(delegate() {
            return this._O35 != this._O35D;
          }, delegate() {
            return this._O35;
          }, delegate(string x) {
            this._O35 = bool.Parse(x);
          }, delegate() {
            this._O35 = this._O35D;
          }, true));
      localDictDefaultValues.Add("Spoke5AlarmBorder", new ValueChanged(delegate() {
            return this._O36 != this._O36D;
          }, delegate() {
            return this._O36;
          }, delegate(string x) {
            this._O36 = bool.Parse(x);
          }, delegate() {
            this._O36 = this._O36D;
          }, true));
      localDictDefaultValues.Add("Spoke6AlarmLimitIndicators", new ValueChanged(delegate() {
            return this._O37 != this._O37D;
          }, delegate() {
            return this._O37;
          }, delegate(string x) {
            this._O37 = bool.Parse(x);
          }, delegate() {
            this._O37 = this._O37D;
          }, true));
      localDictDefaultValues.Add("Spoke6AlarmHiHiLimitIndicator", new ValueChanged(delegate() {
            return this._O38 != this._O38D;
          }, delegate() {
            return this._O38;
          }, delegate(string x) {
            this._O38 = bool.Parse(x);
          }, delegate() {
            this._O38 = this._O38D;
          }, true));
      localDictDefaultValues.Add("Spoke6AlarmHiLimitIndicator", new ValueChanged(delegate() {
            return this._O39 != this._O39D;
          }, delegate() {
            return this._O39;
          }, delegate(string x) {
            this._O39 = bool.Parse(x);
          }, delegate() {
            this._O39 = this._O39D;
          }, true));
      localDictDefaultValues.Add("Spoke6AlarmLoLimitIndicator", new ValueChanged(delegate() {
            return this._O40 != this._O40D;
          }, delegate() {
            return this._O40;
          }, delegate(string x) {
            this._O40 = bool.Parse(x);
          }, delegate() {
            this._O40 = this._O40D;
          }, true));
      localDictDefaultValues.Add("Spoke6AlarmLoLoLimitIndicator", new ValueChanged(delegate() {
            return this._O41 != this._O41D;
          }, delegate() {
            return this._O41;
          }, delegate(string x) {
            this._O41 = bool.Parse(x);
          }, delegate() {
            this._O41 = this._O41D;
          }, true));
      localDictDefaultValues.Add("Spoke6AlarmBorder", new ValueChanged(delegate() {
            return this._O42 != this._O42D;
          }, delegate() {
            return this._O42;
          }, delegate(string x) {
            this._O42 = bool.Parse(x);
          }, delegate() {
            this._O42 = this._O42D;
          }, true));
      localDictDefaultValues.Add("Spoke7AlarmLimitIndicators", new ValueChanged(delegate() {
            return this._O43 != this._O43D;
          }, delegate() {
            return this._O43;
          }, delegate(string x) {
            this._O43 = bool.Parse(x);
          }, delegate() {
            this._O43 = this._O43D;
          }, true));
      localDictDefaultValues.Add("Spoke7AlarmHiHiLimitIndicator", new ValueChanged(delegate() {
            return this._O44 != this._O44D;
          }, delegate() {
            return this._O44;
          }, delegate(string x) {
            this._O44 = bool.Parse(x);
          }, delegate() {
            this._O44 = this._O44D;
          }, true));
      localDictDefaultValues.Add("Spoke7AlarmHiLimitIndicator", new ValueChanged(delegate() {
            return this._O45 != this._O45D;
          }, delegate() {
            return this._O45;
          }, delegate(string x) {
            this._O45 = bool.Parse(x);
          }, delegate() {
            this._O45 = this._O45D;
          }, true));
      localDictDefaultValues.Add("Spoke7AlarmLoLimitIndicator", new ValueChanged(delegate() {
            return this._O46 != this._O46D;
          }, delegate() {
            return this._O46;
          }, delegate(string x) {
            this._O46 = bool.Parse(x);
          }, delegate() {
            this._O46 = this._O46D;
          }, true));
      localDictDefaultValues.Add("Spoke7AlarmLoLoLimitIndicator", new ValueChanged(delegate() {
            return this._O47 != this._O47D;
          }, delegate() {
            return this._O47;
          }, delegate(string x) {
            this._O47 = bool.Parse(x);
          }, delegate() {
            this._O47 = this._O47D;
          }, true));
      localDictDefaultValues.Add("Spoke7AlarmBorder", new ValueChanged(delegate() {
            return this._O48 != this._O48D;
          }, delegate() {
            return this._O48;
          }, delegate(string x) {
            this._O48 = bool.Parse(x);
          }, delegate() {
            this._O48 = this._O48D;
          }, true));
      localDictDefaultValues.Add("Spoke8AlarmLimitIndicators", new ValueChanged(delegate() {
            return this._O49 != this._O49D;
          }, delegate() {
            return this._O49;
          }, delegate(string x) {
            this._O49 = bool.Parse(x);
          }, delegate() {
            this._O49 = this._O49D;
          }, true));
      localDictDefaultValues.Add("Spoke8AlarmHiHiLimitIndicator", new ValueChanged(delegate() {
            return this._O50 != this._O50D;
          }, delegate() {
            return this._O50;
          }, delegate(string x) {
            this._O50 = bool.Parse(x);
          }, delegate() {
            this._O50 = this._O50D;
          }, true));
      localDictDefaultValues.Add("Spoke8AlarmHiLimitIndicator", new ValueChanged(delegate() {
            return this._O51 != this._O51D;
          }, delegate() {
            return this._O51;
          }, delegate(string x) {
            this._O51 = bool.Parse(x);
          }, delegate() {
            this._O51 = this._O51D;
          }, true));
      localDictDefaultValues.Add("Spoke8AlarmLoLimitIndicator", new ValueChanged(delegate() {
            return this._O52 != this._O52D;
          }, delegate() {
            return this._O52;
          }, delegate(string x) {
            this._O52 = bool.Parse(x);
          }, delegate() {
            this._O52 = this._O52D;
          }, true));
      localDictDefaultValues.Add("Spoke8AlarmLoLoLimitIndicator", new ValueChanged(delegate() {
            return this._O53 != this._O53D;
          }, delegate() {
            return this._O53;
          }, delegate(string x) {
            this._O53 = bool.Parse(x);
          }, delegate() {
            this._O53 = this._O53D;
          }, true));
      localDictDefaultValues.Add("Spoke8AlarmBorder", new ValueChanged(delegate() {
            return this._O54 != this._O54D;
          }, delegate() {
            return this._O54;
          }, delegate(string x) {
            this._O54 = bool.Parse(x);
          }, delegate() {
            this._O54 = this._O54D;
          }, true));
      this.dictDefaultValues = localDictDefaultValues;
      // The method groups are bound to this instance, so each rule reads the field values at the
      // moment it is called, not the values during construction.
      Dictionary<string, Func<bool>> localDictRules = new Dictionary<string, Func<bool>>();
      localDictRules.Add("O3", new Func<bool>(this.O3_rule));
      localDictRules.Add("O7", new Func<bool>(this.O7_rule));
      localDictRules.Add("O8", new Func<bool>(this.O8_rule));
      localDictRules.Add("O9", new Func<bool>(this.O9_rule));
      localDictRules.Add("O10", new Func<bool>(this.O10_rule));
      localDictRules.Add("O11", new Func<bool>(this.O11_rule));
      localDictRules.Add("O13", new Func<bool>(this.O13_rule));
      localDictRules.Add("O14", new Func<bool>(this.O14_rule));
      localDictRules.Add("O15", new Func<bool>(this.O15_rule));
      localDictRules.Add("O16", new Func<bool>(this.O16_rule));
      localDictRules.Add("O17", new Func<bool>(this.O17_rule));
      localDictRules.Add("O19", new Func<bool>(this.O19_rule));
      localDictRules.Add("O20", new Func<bool>(this.O20_rule));
      localDictRules.Add("O21", new Func<bool>(this.O21_rule));
      localDictRules.Add("O22", new Func<bool>(this.O22_rule));
      localDictRules.Add("O23", new Func<bool>(this.O23_rule));
      localDictRules.Add("O25", new Func<bool>(this.O25_rule));
      localDictRules.Add("O26", new Func<bool>(this.O26_rule));
      localDictRules.Add("O27", new Func<bool>(this.O27_rule));
      localDictRules.Add("O28", new Func<bool>(this.O28_rule));
      localDictRules.Add("O29", new Func<bool>(this.O29_rule));
      localDictRules.Add("O31", new Func<bool>(this.O31_rule));
      localDictRules.Add("O32", new Func<bool>(this.O32_rule));
      localDictRules.Add("O33", new Func<bool>(this.O33_rule));
      localDictRules.Add("O34", new Func<bool>(this.O34_rule));
      localDictRules.Add("O35", new Func<bool>(this.O35_rule));
      localDictRules.Add("O37", new Func<bool>(this.O37_rule));
      localDictRules.Add("O38", new Func<bool>(this.O38_rule));
      localDictRules.Add("O39", new Func<bool>(this.O39_rule));
      localDictRules.Add("O40", new Func<bool>(this.O40_rule));
      localDictRules.Add("O41", new Func<bool>(this.O41_rule));
      localDictRules.Add("O43", new Func<bool>(this.O43_rule));
      localDictRules.Add("O44", new Func<bool>(this.O44_rule));
      localDictRules.Add("O45", new Func<bool>(this.O45_rule));
      localDictRules.Add("O46", new Func<bool>(this.O46_rule));
      localDictRules.Add("O47", new Func<bool>(this.O47_rule));
      localDictRules.Add("O49", new Func<bool>(this.O49_rule));
      localDictRules.Add("O50", new Func<bool>(this.O50_rule));
      localDictRules.Add("O51", new Func<bool>(this.O51_rule));
      localDictRules.Add("O52", new Func<bool>(this.O52_rule));
      localDictRules.Add("O53", new Func<bool>(this.O53_rule));
      this.dictRules = localDictRules;
      // O1 and O2 are enum member names, not properties. They let DefaultOptionValues and
      // OverriddenValues turn a LabelType value into text such as LabelType.StaticText. Every
      // browsable property name needs an entry here, or the property listings throw
      // KeyNotFoundException.
      Dictionary<string, string> localDictInternalToOptionNames = new Dictionary<string, string>();
      localDictInternalToOptionNames.Add("O1", "LabelType.StaticText");
      localDictInternalToOptionNames.Add("O2", "LabelType.CustomPropertyLabel");
      localDictInternalToOptionNames.Add("O3", "LabelType");
      localDictInternalToOptionNames.Add("O4", "Normalized");
      localDictInternalToOptionNames.Add("O5", "Label");
      localDictInternalToOptionNames.Add("O6", "QualityStatusIndicator");
      localDictInternalToOptionNames.Add("O7", "Spoke1AlarmLimitIndicators");
      localDictInternalToOptionNames.Add("O8", "Spoke1AlarmHiHiLimitIndicator");
      localDictInternalToOptionNames.Add("O9", "Spoke1AlarmHiLimitIndicator");
      localDictInternalToOptionNames.Add("O10", "Spoke1AlarmLoLimitIndicator");
      localDictInternalToOptionNames.Add("O11", "Spoke1AlarmLoLoLimitIndicator");
      localDictInternalToOptionNames.Add("O12", "Spoke1AlarmBorder");
      localDictInternalToOptionNames.Add("O13", "Spoke2AlarmLimitIndicators");
      localDictInternalToOptionNames.Add("O14", "Spoke2AlarmHiHiLimitIndicator");
      localDictInternalToOptionNames.Add("O15", "Spoke2AlarmHiLimitIndicator");
      localDictInternalToOptionNames.Add("O16", "Spoke2AlarmLoLimitIndicator");
      localDictInternalToOptionNames.Add("O17", "Spoke2AlarmLoLoLimitIndicator");
      localDictInternalToOptionNames.Add("O18", "Spoke2AlarmBorder");
      localDictInternalToOptionNames.Add("O19", "Spoke3AlarmLimitIndicators");
      localDictInternalToOptionNames.Add("O20", "Spoke3AlarmHiHiLimitIndicator");
      localDictInternalToOptionNames.Add("O21", "Spoke3AlarmHiLimitIndicator");
      localDictInternalToOptionNames.Add("O22", "Spoke3AlarmLoLimitIndicator");
      localDictInternalToOptionNames.Add("O23", "Spoke3AlarmLoLoLimitIndicator");
      localDictInternalToOptionNames.Add("O24", "Spoke3AlarmBorder");
      localDictInternalToOptionNames.Add("O25", "Spoke4AlarmLimitIndicators");
      localDictInternalToOptionNames.Add("O26", "Spoke4AlarmHiHiLimitIndicator");
      localDictInternalToOptionNames.Add("O27", "Spoke4AlarmHiLimitIndicator");
      localDictInternalToOptionNames.Add("O28", "Spoke4AlarmLoLimitIndicator");
      localDictInternalToOptionNames.Add("O29", "Spoke4AlarmLoLoLimitIndicator");
      localDictInternalToOptionNames.Add("O30", "Spoke4AlarmBorder");
      localDictInternalToOptionNames.Add("O31", "Spoke5AlarmLimitIndicators");
      localDictInternalToOptionNames.Add("O32", "Spoke5AlarmHiHiLimitIndicator");
      localDictInternalToOptionNames.Add("O33", "Spoke5AlarmHiLimitIndicator");
      localDictInternalToOptionNames.Add("O34", "Spoke5AlarmLoLimitIndicator");
      localDictInternalToOptionNames.Add("O35", "Spoke5AlarmLoLoLimitIndicator");
      localDictInternalToOptionNames.Add("O36", "Spoke5AlarmBorder");
      localDictInternalToOptionNames.Add("O37", "Spoke6AlarmLimitIndicators");
      localDictInternalToOptionNames.Add("O38", "Spoke6AlarmHiHiLimitIndicator");
      localDictInternalToOptionNames.Add("O39", "Spoke6AlarmHiLimitIndicator");
      localDictInternalToOptionNames.Add("O40", "Spoke6AlarmLoLimitIndicator");
      localDictInternalToOptionNames.Add("O41", "Spoke6AlarmLoLoLimitIndicator");
      localDictInternalToOptionNames.Add("O42", "Spoke6AlarmBorder");
      localDictInternalToOptionNames.Add("O43", "Spoke7AlarmLimitIndicators");
      localDictInternalToOptionNames.Add("O44", "Spoke7AlarmHiHiLimitIndicator");
      localDictInternalToOptionNames.Add("O45", "Spoke7AlarmHiLimitIndicator");
      localDictInternalToOptionNames.Add("O46", "Spoke7AlarmLoLimitIndicator");
      localDictInternalToOptionNames.Add("O47", "Spoke7AlarmLoLoLimitIndicator");
      localDictInternalToOptionNames.Add("O48", "Spoke7AlarmBorder");
      localDictInternalToOptionNames.Add("O49", "Spoke8AlarmLimitIndicators");
      localDictInternalToOptionNames.Add("O50", "Spoke8AlarmHiHiLimitIndicator");
      localDictInternalToOptionNames.Add("O51", "Spoke8AlarmHiLimitIndicator");
      localDictInternalToOptionNames.Add("O52", "Spoke8AlarmLoLimitIndicator");
      localDictInternalToOptionNames.Add("O53", "Spoke8AlarmLoLoLimitIndicator");
      localDictInternalToOptionNames.Add("O54", "Spoke8AlarmBorder");
      this.dictInternalToOptionNames = localDictInternalToOptionNames;
      // Must stay the exact inverse of the previous map, so that any text the OverriddenValues
      // getter writes reads back through this map to the same member.
      Dictionary<string, string> localDictOptionToInternalNames = new Dictionary<string, string>();
      localDictOptionToInternalNames.Add("LabelType.StaticText", "O1");
      localDictOptionToInternalNames.Add("LabelType.CustomPropertyLabel", "O2");
      localDictOptionToInternalNames.Add("LabelType", "O3");
      localDictOptionToInternalNames.Add("Normalized", "O4");
      localDictOptionToInternalNames.Add("Label", "O5");
      localDictOptionToInternalNames.Add("QualityStatusIndicator", "O6");
      localDictOptionToInternalNames.Add("Spoke1AlarmLimitIndicators", "O7");
      localDictOptionToInternalNames.Add("Spoke1AlarmHiHiLimitIndicator", "O8");
      localDictOptionToInternalNames.Add("Spoke1AlarmHiLimitIndicator", "O9");
      localDictOptionToInternalNames.Add("Spoke1AlarmLoLimitIndicator", "O10");
      localDictOptionToInternalNames.Add("Spoke1AlarmLoLoLimitIndicator", "O11");
      localDictOptionToInternalNames.Add("Spoke1AlarmBorder", "O12");
      localDictOptionToInternalNames.Add("Spoke2AlarmLimitIndicators", "O13");
      localDictOptionToInternalNames.Add("Spoke2AlarmHiHiLimitIndicator", "O14");
      localDictOptionToInternalNames.Add("Spoke2AlarmHiLimitIndicator", "O15");
      localDictOptionToInternalNames.Add("Spoke2AlarmLoLimitIndicator", "O16");
      localDictOptionToInternalNames.Add("Spoke2AlarmLoLoLimitIndicator", "O17");
      localDictOptionToInternalNames.Add("Spoke2AlarmBorder", "O18");
      localDictOptionToInternalNames.Add("Spoke3AlarmLimitIndicators", "O19");
      localDictOptionToInternalNames.Add("Spoke3AlarmHiHiLimitIndicator", "O20");
      localDictOptionToInternalNames.Add("Spoke3AlarmHiLimitIndicator", "O21");
      localDictOptionToInternalNames.Add("Spoke3AlarmLoLimitIndicator", "O22");
      localDictOptionToInternalNames.Add("Spoke3AlarmLoLoLimitIndicator", "O23");
      localDictOptionToInternalNames.Add("Spoke3AlarmBorder", "O24");
      localDictOptionToInternalNames.Add("Spoke4AlarmLimitIndicators", "O25");
      localDictOptionToInternalNames.Add("Spoke4AlarmHiHiLimitIndicator", "O26");
      localDictOptionToInternalNames.Add("Spoke4AlarmHiLimitIndicator", "O27");
      localDictOptionToInternalNames.Add("Spoke4AlarmLoLimitIndicator", "O28");
      localDictOptionToInternalNames.Add("Spoke4AlarmLoLoLimitIndicator", "O29");
      localDictOptionToInternalNames.Add("Spoke4AlarmBorder", "O30");
      localDictOptionToInternalNames.Add("Spoke5AlarmLimitIndicators", "O31");
      localDictOptionToInternalNames.Add("Spoke5AlarmHiHiLimitIndicator", "O32");
      localDictOptionToInternalNames.Add("Spoke5AlarmHiLimitIndicator", "O33");
      localDictOptionToInternalNames.Add("Spoke5AlarmLoLimitIndicator", "O34");
      localDictOptionToInternalNames.Add("Spoke5AlarmLoLoLimitIndicator", "O35");
      localDictOptionToInternalNames.Add("Spoke5AlarmBorder", "O36");
      localDictOptionToInternalNames.Add("Spoke6AlarmLimitIndicators", "O37");
      localDictOptionToInternalNames.Add("Spoke6AlarmHiHiLimitIndicator", "O38");
      localDictOptionToInternalNames.Add("Spoke6AlarmHiLimitIndicator", "O39");
      localDictOptionToInternalNames.Add("Spoke6AlarmLoLimitIndicator", "O40");
      localDictOptionToInternalNames.Add("Spoke6AlarmLoLoLimitIndicator", "O41");
      localDictOptionToInternalNames.Add("Spoke6AlarmBorder", "O42");
      localDictOptionToInternalNames.Add("Spoke7AlarmLimitIndicators", "O43");
      localDictOptionToInternalNames.Add("Spoke7AlarmHiHiLimitIndicator", "O44");
      localDictOptionToInternalNames.Add("Spoke7AlarmHiLimitIndicator", "O45");
      localDictOptionToInternalNames.Add("Spoke7AlarmLoLimitIndicator", "O46");
      localDictOptionToInternalNames.Add("Spoke7AlarmLoLoLimitIndicator", "O47");
      localDictOptionToInternalNames.Add("Spoke7AlarmBorder", "O48");
      localDictOptionToInternalNames.Add("Spoke8AlarmLimitIndicators", "O49");
      localDictOptionToInternalNames.Add("Spoke8AlarmHiHiLimitIndicator", "O50");
      localDictOptionToInternalNames.Add("Spoke8AlarmHiLimitIndicator", "O51");
      localDictOptionToInternalNames.Add("Spoke8AlarmLoLimitIndicator", "O52");
      localDictOptionToInternalNames.Add("Spoke8AlarmLoLoLimitIndicator", "O53");
      localDictOptionToInternalNames.Add("Spoke8AlarmBorder", "O54");
      this.dictOptionToInternalNames = localDictOptionToInternalNames;
      // GetCustomRuleValue looks ids up here. Ids run from 0 to 52 and match the C method numbers;
      // an id outside that range finds nothing and reads as true.
      Dictionary<int, Func<bool>> localDictCustomRules = new Dictionary<int, Func<bool>>();
      localDictCustomRules.Add(0, new Func<bool>(this.C0));
      localDictCustomRules.Add(1, new Func<bool>(this.C1));
      localDictCustomRules.Add(2, new Func<bool>(this.C2));
      localDictCustomRules.Add(3, new Func<bool>(this.C3));
      localDictCustomRules.Add(4, new Func<bool>(this.C4));
      localDictCustomRules.Add(5, new Func<bool>(this.C5));
      localDictCustomRules.Add(6, new Func<bool>(this.C6));
      localDictCustomRules.Add(7, new Func<bool>(this.C7));
      localDictCustomRules.Add(8, new Func<bool>(this.C8));
      localDictCustomRules.Add(9, new Func<bool>(this.C9));
      localDictCustomRules.Add(10, new Func<bool>(this.C10));
      localDictCustomRules.Add(11, new Func<bool>(this.C11));
      localDictCustomRules.Add(12, new Func<bool>(this.C12));
      localDictCustomRules.Add(13, new Func<bool>(this.C13));
      localDictCustomRules.Add(14, new Func<bool>(this.C14));
      localDictCustomRules.Add(15, new Func<bool>(this.C15));
      localDictCustomRules.Add(16, new Func<bool>(this.C16));
      localDictCustomRules.Add(17, new Func<bool>(this.C17));
      localDictCustomRules.Add(18, new Func<bool>(this.C18));
      localDictCustomRules.Add(19, new Func<bool>(this.C19));
      localDictCustomRules.Add(20, new Func<bool>(this.C20));
      localDictCustomRules.Add(21, new Func<bool>(this.C21));
      localDictCustomRules.Add(22, new Func<bool>(this.C22));
      localDictCustomRules.Add(23, new Func<bool>(this.C23));
      localDictCustomRules.Add(24, new Func<bool>(this.C24));
      localDictCustomRules.Add(25, new Func<bool>(this.C25));
      localDictCustomRules.Add(26, new Func<bool>(this.C26));
      localDictCustomRules.Add(27, new Func<bool>(this.C27));
      localDictCustomRules.Add(28, new Func<bool>(this.C28));
      localDictCustomRules.Add(29, new Func<bool>(this.C29));
      localDictCustomRules.Add(30, new Func<bool>(this.C30));
      localDictCustomRules.Add(31, new Func<bool>(this.C31));
      localDictCustomRules.Add(32, new Func<bool>(this.C32));
      localDictCustomRules.Add(33, new Func<bool>(this.C33));
      localDictCustomRules.Add(34, new Func<bool>(this.C34));
      localDictCustomRules.Add(35, new Func<bool>(this.C35));
      localDictCustomRules.Add(36, new Func<bool>(this.C36));
      localDictCustomRules.Add(37, new Func<bool>(this.C37));
      localDictCustomRules.Add(38, new Func<bool>(this.C38));
      localDictCustomRules.Add(39, new Func<bool>(this.C39));
      localDictCustomRules.Add(40, new Func<bool>(this.C40));
      localDictCustomRules.Add(41, new Func<bool>(this.C41));
      localDictCustomRules.Add(42, new Func<bool>(this.C42));
      localDictCustomRules.Add(43, new Func<bool>(this.C43));
      localDictCustomRules.Add(44, new Func<bool>(this.C44));
      localDictCustomRules.Add(45, new Func<bool>(this.C45));
      localDictCustomRules.Add(46, new Func<bool>(this.C46));
      localDictCustomRules.Add(47, new Func<bool>(this.C47));
      localDictCustomRules.Add(48, new Func<bool>(this.C48));
      localDictCustomRules.Add(49, new Func<bool>(this.C49));
      localDictCustomRules.Add(50, new Func<bool>(this.C50));
      localDictCustomRules.Add(51, new Func<bool>(this.C51));
      localDictCustomRules.Add(52, new Func<bool>(this.C52));
      this.dictCustomRules = localDictCustomRules;
      // This call must come last. RefreshData calls GetRule, which reads dictRules, so running it
      // before that table is assigned would throw NullReferenceException. With the default choice
      // O1, it leaves the value unchanged.
      this.RefreshData();
    }
    
    /// <summary>
    /// LabelType is visible only while Label (_O5) is true. C0 and C1 combine this GetRule("O3")
    /// result with the chosen member.
    /// </summary>
    private bool O3_rule()
    {
      return this._O5;
    }
    
    /// <summary>
    /// The Spoke1 group switch is offered only while Normalized is false. With the default _O4 true
    /// this returns false, so O7 starts hidden.
    /// </summary>
    private bool O7_rule()
    {
      return (this._O4 == false);
    }
    
    /// <summary>
    /// Needs both the Spoke1 group switch and a non-normalized shape. Example: _O7 true and _O4
    /// false give true; flipping _O4 to true gives false without touching _O7.
    /// </summary>
    private bool O8_rule()
    {
      return (this._O7 && (this._O4 == false));
    }
    
    /// <summary>
    /// Same test as O8_rule, for the Spoke1 Hi limit.
    /// </summary>
    private bool O9_rule()
    {
      return (this._O7 && (this._O4 == false));
    }
    
    private bool O10_rule()
    {
      return (this._O7 && (this._O4 == false));
    }
    
    /// <summary>
    /// Same test again for LoLo. No rule exists for O12, so Spoke1AlarmBorder is not affected by
    /// _O7 or _O4.
    /// </summary>
    private bool O11_rule()
    {
      return (this._O7 && (this._O4 == false));
    }
    
    /// <summary>
    /// Spoke2 counterpart of O7_rule; it depends only on Normalized.
    /// </summary>
    private bool O13_rule()
    {
      return (this._O4 == false);
    }
    
    /// <summary>
    /// Spoke2 limit options follow _O13 the way the Spoke1 ones follow _O7. O15_rule to O17_rule
    /// below repeat this test.
    /// </summary>
    private bool O14_rule()
    {
      return (this._O13 && (this._O4 == false));
    }
    
    private bool O15_rule()
    {
      return (this._O13 && (this._O4 == false));
    }
    
    private bool O16_rule()
    {
      return (this._O13 && (this._O4 == false));
    }
    
    private bool O17_rule()
    {
      return (this._O13 && (this._O4 == false));
    }
    
    /// <summary>
    /// Spoke3 group switch rule, true exactly when _O4 is false.
    /// </summary>
    private bool O19_rule()
    {
      return (this._O4 == false);
    }
    
    /// <summary>
    /// Spoke3 limit options need _O19 and a non-normalized shape; the next three rules are
    /// identical.
    /// </summary>
    private bool O20_rule()
    {
      return (this._O19 && (this._O4 == false));
    }
    
    private bool O21_rule()
    {
      return (this._O19 && (this._O4 == false));
    }
    
    private bool O22_rule()
    {
      return (this._O19 && (this._O4 == false));
    }
    
    private bool O23_rule()
    {
      return (this._O19 && (this._O4 == false));
    }
    
    /// <summary>
    /// Spoke4 group switch rule, true exactly when _O4 is false.
    /// </summary>
    private bool O25_rule()
    {
      return (this._O4 == false);
    }
    
    /// <summary>
    /// Spoke4 limit options need _O25 and not _O4; O27_rule to O29_rule repeat this.
    /// </summary>
    private bool O26_rule()
    {
      return (this._O25 && (this._O4 == false));
    }
    
    private bool O27_rule()
    {
      return (this._O25 && (this._O4 == false));
    }
    
    private bool O28_rule()
    {
      return (this._O25 && (this._O4 == false));
    }
    
    private bool O29_rule()
    {
      return (this._O25 && (this._O4 == false));
    }
    
    /// <summary>
    /// Spoke5 group switch rule, true exactly when _O4 is false.
    /// </summary>
    private bool O31_rule()
    {
      return (this._O4 == false);
    }
    
    /// <summary>
    /// Spoke5 limit options need _O31 and not _O4; O33_rule to O35_rule repeat this.
    /// </summary>
    private bool O32_rule()
    {
      return (this._O31 && (this._O4 == false));
    }
    
    private bool O33_rule()
    {
      return (this._O31 && (this._O4 == false));
    }
    
    private bool O34_rule()
    {
      return (this._O31 && (this._O4 == false));
    }
    
    private bool O35_rule()
    {
      return (this._O31 && (this._O4 == false));
    }
    
    /// <summary>
    /// Spoke6 group switch rule, true exactly when _O4 is false.
    /// </summary>
    private bool O37_rule()
    {
      return (this._O4 == false);
    }
    
    /// <summary>
    /// Spoke6 limit options need _O37 and not _O4; O39_rule to O41_rule repeat this.
    /// </summary>
    private bool O38_rule()
    {
      return (this._O37 && (this._O4 == false));
    }
    
    private bool O39_rule()
    {
      return (this._O37 && (this._O4 == false));
    }
    
    private bool O40_rule()
    {
      return (this._O37 && (this._O4 == false));
    }
    
    private bool O41_rule()
    {
      return (this._O37 && (this._O4 == false));
    }
    
    /// <summary>
    /// Spoke7 group switch rule, true exactly when _O4 is false.
    /// </summary>
    private bool O43_rule()
    {
      return (this._O4 == false);
    }
    
    /// <summary>
    /// Spoke7 limit options need _O43 and not _O4; O45_rule to O47_rule repeat this.
    /// </summary>
    private bool O44_rule()
    {
      return (this._O43 && (this._O4 == false));
    }
    
    private bool O45_rule()
    {
      return (this._O43 && (this._O4 == false));
    }
    
    private bool O46_rule()
    {
      return (this._O43 && (this._O4 == false));
    }
    
    private bool O47_rule()
    {
      return (this._O43 && (this._O4 == false));
    }
    
    /// <summary>
    /// Spoke8 group switch rule, true exactly when _O4 is false.
    /// </summary>
    private bool O49_rule()
    {
      return (this._O4 == false);
    }
    
    /// <summary>
    /// Spoke8 limit options need _O49 and not _O4; O51_rule to O53_rule repeat this.
    /// </summary>
    private bool O50_rule()
    {
      return (this._O49 && (this._O4 == false));
    }
    
    private bool O51_rule()
    {
      return (this._O49 && (this._O4 == false));
    }
    
    private bool O52_rule()
    {
      return (this._O49 && (this._O4 == false));
    }
    
    private bool O53_rule()
    {
      return (this._O49 && (this._O4 == false));
    }
    
    /// <summary>
    /// True only when LabelType holds StaticText (O1), the LabelType option is visible (_O5 true)
    /// and O1 passes GetRule. No rule exists for O1, so with Label on and O1 chosen this is true;
    /// with Label off it is false whatever _O3 holds.
    /// </summary>
    private bool C0()
    {
      return ((this._O3 == OptionDynamicProperties.EnumO3.O1) && (this.GetRule("O3") && this.GetRule("O1")));
    }
    
    /// <summary>
    /// Same as C0 for CustomPropertyLabel (O2). C0 and C1 are never both true, because _O3 holds
    /// one member at a time.
    /// </summary>
    private bool C1()
    {
      return ((this._O3 == OptionDynamicProperties.EnumO3.O2) && (this.GetRule("O3") && this.GetRule("O2")));
    }
    
    /// <summary>
    /// O6 has no visibility rule, so GetRule returns true and the result is simply _O6, which is
    /// true by default.
    /// </summary>
    private bool C2()
    {
      return (this._O6 && this.GetRule("O6"));
    }
    
    /// <summary>
    /// Equals _O4 because O4 has no rule; C44 returns the inverse.
    /// </summary>
    private bool C3()
    {
      return (this._O4 && this.GetRule("O4"));
    }
    
    /// <summary>
    /// A hidden option reports false. With _O8 true but _O4 true, O8_rule fails and this returns
    /// false.
    /// </summary>
    private bool C4()
    {
      return (this._O8 && this.GetRule("O8"));
    }
    
    /// <summary>
    /// Spoke1 Hi limit, with the same shape as C4 and false whenever the Spoke1 group is off or
    /// Normalized is on.
    /// </summary>
    private bool C5()
    {
      return (this._O9 && this.GetRule("O9"));
    }
    
    private bool C6()
    {
      return (this._O10 && this.GetRule("O10"));
    }
    
    private bool C7()
    {
      return (this._O11 && this.GetRule("O11"));
    }
    
    /// <summary>
    /// Spoke1AlarmBorder has no rule, so this equals _O12 whatever Normalized or the Spoke1 group
    /// switch holds.
    /// </summary>
    private bool C8()
    {
      return (this._O12 && this.GetRule("O12"));
    }
    
    /// <summary>
    /// Spoke2 HiHi limit: false unless _O14 and _O13 are true and _O4 is false. C10 to C13 follow
    /// for Hi, Lo, LoLo and border.
    /// </summary>
    private bool C9()
    {
      return (this._O14 && this.GetRule("O14"));
    }
    
    private bool C10()
    {
      return (this._O15 && this.GetRule("O15"));
    }
    
    private bool C11()
    {
      return (this._O16 && this.GetRule("O16"));
    }
    
    private bool C12()
    {
      return (this._O17 && this.GetRule("O17"));
    }
    
    private bool C13()
    {
      return (this._O18 && this.GetRule("O18"));
    }
    
    /// <summary>
    /// Spoke3 HiHi limit. C15 to C18 follow for Hi, Lo, LoLo and border, the border one depending
    /// on _O24 alone.
    /// </summary>
    private bool C14()
    {
      return (this._O20 && this.GetRule("O20"));
    }
    
    private bool C15()
    {
      return (this._O21 && this.GetRule("O21"));
    }
    
    private bool C16()
    {
      return (this._O22 && this.GetRule("O22"));
    }
    
    private bool C17()
    {
      return (this._O23 && this.GetRule("O23"));
    }
    
    private bool C18()
    {
      return (this._O24 && this.GetRule("O24"));
    }
    
    /// <summary>
    /// Spoke4 HiHi limit, needing _O26, _O25 and not _O4. C20 to C23 follow in the same order.
    /// </summary>
    private bool C19()
    {
      return (this._O26 && this.GetRule("O26"));
    }
    
    private bool C20()
    {
      return (this._O27 && this.GetRule("O27"));
    }
    
    private bool C21()
    {
      return (this._O28 && this.GetRule("O28"));
    }
    
    private bool C22()
    {
      return (this._O29 && this.GetRule("O29"));
    }
    
    private bool C23()
    {
      return (this._O30 && this.GetRule("O30"));
    }
    
    /// <summary>
    /// Spoke5 HiHi limit, needing _O32, _O31 and not _O4. C25 to C28 follow in the same order.
    /// </summary>
    private bool C24()
    {
      return (this._O32 && this.GetRule("O32"));
    }
    
    private bool C25()
    {
      return (this._O33 && this.GetRule("O33"));
    }
    
    private bool C26()
    {
      return (this._O34 && this.GetRule("O34"));
    }
    
    private bool C27()
    {
      return (this._O35 && this.GetRule("O35"));
    }
    
    private bool C28()
    {
      return (this._O36 && this.GetRule("O36"));
    }
    
    /// <summary>
    /// Spoke6 HiHi limit, needing _O38, _O37 and not _O4. C30 to C33 follow in the same order.
    /// </summary>
    private bool C29()
    {
      return (this._O38 && this.GetRule("O38"));
    }
    
    private bool C30()
    {
      return (this._O39 && this.GetRule("O39"));
    }
    
    private bool C31()
    {
      return (this._O40 && this.GetRule("O40"));
    }
    
    private bool C32()
    {
      return (this._O41 && this.GetRule("O41"));
    }
    
    private bool C33()
    {
      return (this._O42 && this.GetRule("O42"));
    }
    
    /// <summary>
    /// Spoke7 HiHi limit, needing _O44, _O43 and not _O4. C35 to C38 follow in the same order.
    /// </summary>
    private bool C34()
    {
      return (this._O44 && this.GetRule("O44"));
    }
    
    private bool C35()
    {
      return (this._O45 && this.GetRule("O45"));
    }
    
    private bool C36()
    {
      return (this._O46 && this.GetRule("O46"));
    }
    
    private bool C37()
    {
      return (this._O47 && this.GetRule("O47"));
    }
    
    private bool C38()
    {
      return (this._O48 && this.GetRule("O48"));
    }
    
    /// <summary>
    /// Spoke8 HiHi limit, needing _O50, _O49 and not _O4. C40 to C43 follow in the same order.
    /// </summary>
    private bool C39()
    {
      return (this._O50 && this.GetRule("O50"));
    }
    
    private bool C40()
    {
      return (this._O51 && this.GetRule("O51"));
    }
    
    private bool C41()
    {
      return (this._O52 && this.GetRule("O52"));
    }
    
    private bool C42()
    {
      return (this._O53 && this.GetRule("O53"));
    }
    
    private bool C43()
    {
      return (this._O54 && this.GetRule("O54"));
    }
    
    /// <summary>
    /// True when Normalized is off or hidden. O4 has no rule, so the second test is always false
    /// here and this equals the inverse of _O4; with defaults it returns false.
    /// </summary>
    private bool C44()
    {
      return ((this._O4 == false) || (this.GetRule("O4") == false));
    }
    
    /// <summary>
    /// Complement of C8: true when Spoke1AlarmBorder is off. GetRule("O12") is always true, so the
    /// second operand never decides the result.
    /// </summary>
    private bool C45()
    {
      return ((this._O12 == false) || (this.GetRule("O12") == false));
    }
    
    /// <summary>
    /// Complement of C13 for Spoke2AlarmBorder. C47 to C52 repeat this for spokes 3 to 8, each
    /// equal to the inverse of that spoke's border field.
    /// </summary>
    private bool C46()
    {
      return ((this._O18 == false) || (this.GetRule("O18") == false));
    }
    
    private bool C47()
    {
      return ((this._O24 == false) || (this.GetRule("O24") == false));
    }
    
    private bool C48()
    {
      return ((this._O30 == false) || (this.GetRule("O30") == false));
    }
    
    private bool C49()
    {
      return ((this._O36 == false) || (this.GetRule("O36") == false));
    }
    
    private bool C50()
    {
      return ((this._O42 == false) || (this.GetRule("O42") == false));
    }
    
    private bool C51()
    {
      return ((this._O48 == false) || (this.GetRule("O48") == false));
    }
    
    private bool C52()
    {
      return ((this._O54 == false) || (this.GetRule("O54") == false));
    }
    
    /// <summary>
    /// Moves each choice group back onto a member whose rule passes. The constructor, the
    /// OverriddenValues setter and both property listings call it; the property setters do not.
    /// </summary>
    private void RefreshData()
    {
      // A pass that changes no choice ends the loop early, because later passes would see the same
      // rules. Extra passes matter only when one group's choice feeds another group's rules.
      for (int i = 0; (i < this.choiceGroupCount); i = (i + 1))
      {
        this.choiceChanged = false;
        // LabelType is the only group. dictRules has no entry for O1 or O2, so both members pass
        // and the stored value comes back unchanged.
        this._O3 = ((OptionDynamicProperties.EnumO3)(this.CheckRuleOrFindNextChoice(this._O3)));
        if ((this.choiceChanged == false))
        {
          break;
        }
      }
    }
    
    /// <summary>
    /// Custom accessors make subscription lock-free. Each builds the combined delegate from a
    /// snapshot and publishes it only if the field still holds that snapshot.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged
    {
      add
      {
        PropertyChangedEventHandler handler;
        PropertyChangedEventHandler previous = this._PropertyChanged;
        do
        {
          handler = previous;
          PropertyChangedEventHandler next = ((PropertyChangedEventHandler)(System.Delegate.Combine(handler, value)));
          // CompareExchange returns the field's value before the swap. If another thread changed
          // it in the meantime, that value differs from handler, and the loop retries with it.
          previous = System.Threading.Interlocked.CompareExchange(ref this._PropertyChanged, next, handler);
        }
        while ((previous != handler));
      }
      remove
      {
        PropertyChangedEventHandler handler;
        PropertyChangedEventHandler previous = this._PropertyChanged;
        do
        {
          handler = previous;
          // Delegate.Remove drops the last matching occurrence of value, or returns the same list
          // if value is absent. The swap and retry then work as in add.
          PropertyChangedEventHandler next = ((PropertyChangedEventHandler)(System.Delegate.Remove(handler, value)));
          previous = System.Threading.Interlocked.CompareExchange(ref this._PropertyChanged, next, handler);
        }
        while ((previous != handler));
      }
    }
    
    /// <summary>
    /// Browsable(false) hides this from the grid and also keeps both listings from looking its name
    /// up in dictInternalToOptionNames. It returns an entry for every option, keyed by option name
    /// and built from each accessor's current value through GetValue.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public Dictionary<string, string> DefaultOptionValues
    {
      get
      {
        Dictionary<string, string> retVal = new Dictionary<string, string>();
        foreach (KeyValuePair<string, ValueChanged> kvp in this.dictDefaultValues)
        {
          ValueChanged vc = kvp.Value;
          object o = vc.GetValue();
          // Bools become True or False through ToString. The enum becomes its member name, such as
          // O1, which the map turns into LabelType.StaticText.
          if ((o is bool))
          {
            retVal.Add(kvp.Key, vc.GetValue().ToString());
          }
          else
          {
            retVal.Add(kvp.Key, this.dictInternalToOptionNames[vc.GetValue().ToString()]);
          }
        }
        return retVal;
      }
    }
    
    /// <summary>
    /// Round-trips the options that differ from their defaults as option-name to text pairs.
    /// Reading it right after construction gives an empty map.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public Dictionary<string, string> OverriddenValues
    {
      get
      {
        Dictionary<string, string> retVal = new Dictionary<string, string>();
        foreach (KeyValuePair<string, ValueChanged> kvp in this.dictDefaultValues)
        {
          ValueChanged vc = kvp.Value;
          // Example: with only Normalized set to false, the result holds a single pair, Normalized
          // mapped to False.
          if (vc.IsChanged())
          {
            object o = vc.GetValue();
            if ((o is bool))
            {
              retVal.Add(kvp.Key, vc.GetValue().ToString());
            }
            else
            {
              retVal.Add(kvp.Key, this.dictInternalToOptionNames[vc.GetValue().ToString()]);
            }
          }
        }
        return retVal;
      }
      // Replaces the whole option state. Options absent from the supplied map are reset to their
      // defaults, not kept, and unknown keys are ignored. Values go through the ValueChanged
      // delegates, so no PropertyChanged event is raised.
      set
      {
        // A null map leaves every option and the LabelType choice as they are, and RefreshData is
        // skipped.
        if ((value != null))
        {
          foreach (KeyValuePair<string, ValueChanged> kvp in this.dictDefaultValues)
          {
            ValueChanged vc = kvp.Value;
            bool isFound = false;
            string overridenValue = null;
            if (value.TryGetValue(kvp.Key, out overridenValue))
            {
              // For LabelType the text must be an option name such as
              // LabelType.CustomPropertyLabel. It is swapped for the internal member name before
              // SetValue is called.
              if ((vc.IsBool == false))
              {
                // On a miss, TryGetValue writes null into overridenValue, but isFound stays false,
                // so the option is reset instead of parsed.
                if (this.dictOptionToInternalNames.TryGetValue(overridenValue, out overridenValue))
                {
                  isFound = true;
                }
              }
              else
              {
                // Bool text goes through unchecked. bool.Parse in the entry's setter throws on
                // anything other than True or False, which leaves the entries handled before it
                // applied and RefreshData not run.
                isFound = true;
              }
            }
            if (isFound)
            {
              vc.SetValue(overridenValue);
            }
            else
            {
              vc.Reset();
            }
          }
          // Runs after every value is in place, so the LabelType choice is checked against the
          // final rule state.
          this.RefreshData();
        }
      }
    }
    
    /// <summary>
    /// The true argument tells TypeDescriptor to ignore this object's own ICustomTypeDescriptor.
    /// These pass-through members therefore return the default reflected data instead of calling
    /// back into this class.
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
    
    public object GetEditor(System.Type editorBaseType)
    {
      return TypeDescriptor.GetEditor(this, editorBaseType, true);
    }
    
    /// <summary>
    /// Here TypeDescriptor applies the attribute filter to events, unlike
    /// GetProperties(Attribute[]) below, which ignores its argument.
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
    /// Supplies the grid's property list: each browsable property whose rule passes, renamed to its
    /// option name. The attributes filter is not used.
    /// </summary>
    public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
    {
      PropertyDescriptorCollection retVal = new PropertyDescriptorCollection(null);
      // Passing true reads the reflected properties directly. Going through this object's own
      // descriptor would recurse back into this method.
      PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, true);
      if ((pdc != null))
      {
        // Refreshes the LabelType choice before any rule is read, so the listing reflects a choice
        // that passes its rule.
        this.RefreshData();
        foreach (PropertyDescriptor pd in pdc)
        {
          BrowsableAttribute attr = ((BrowsableAttribute)(pd.Attributes[typeof(BrowsableAttribute)]));
          // pd.Name is the internal name such as O8, the same key dictRules uses.
          // DefaultOptionValues and OverriddenValues drop out here through Browsable(false).
          if ((attr.Browsable && this.GetRule(pd.Name)))
          {
            bool add = true;
            // An enum option is listed only if at least one member passes GetRule. The LabelType
            // members O1 and O2 have no rules, so this step never removes LabelType; O3_rule alone
            // decides.
            if (pd.PropertyType.IsEnum)
            {
              add = false;
              foreach (Enum choice in Enum.GetValues(pd.PropertyType))
              {
                if (this.GetRule(choice.ToString()))
                {
                  add = true;
                  break;
                }
              }
            }
            if (add)
            {
              // Example: property O8 is listed under the name Spoke1AlarmHiHiLimitIndicator. A
              // browsable property missing from the map makes this indexer throw
              // KeyNotFoundException.
              retVal.Add(new DisplayNamePropertyDescriptor(pd, this.dictInternalToOptionNames[pd.Name]));
            }
          }
        }
      }
      return retVal;
    }
    
    /// <summary>
    /// Gives the same renamed list without the rule test, so hidden options such as the spoke limit
    /// indicators are included while Normalized is true. It still runs RefreshData first.
    /// </summary>
    public PropertyDescriptorCollection GetAllProperties()
    {
      PropertyDescriptorCollection retVal = new PropertyDescriptorCollection(null);
      PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, true);
      if ((pdc != null))
      {
        this.RefreshData();
        foreach (PropertyDescriptor pd in pdc)
        {
          BrowsableAttribute attr = ((BrowsableAttribute)(pd.Attributes[typeof(BrowsableAttribute)]));
          if (attr.Browsable)
          {
            retVal.Add(new DisplayNamePropertyDescriptor(pd, this.dictInternalToOptionNames[pd.Name]));
          }
        }
      }
      return retVal;
    }
    
    /// <summary>
    /// Calls the filtered overload with a null filter, so both overloads return the same list.
    /// </summary>
    public PropertyDescriptorCollection GetProperties()
    {
      return this.GetProperties(null);
    }
    
    /// <summary>
    /// Every property belongs to this instance, so the grid reads and writes values on it directly.
    /// </summary>
    public object GetPropertyOwner(PropertyDescriptor pd)
    {
      return this;
    }
    
    /// <summary>
    /// Looks up a custom rule by id and runs it. An unknown id or a null entry yields true, so an
    /// out-of-range id such as 53 reads as satisfied. Example: id 3 runs C3 and returns _O4, which
    /// is true by default.
    /// </summary>
    public bool GetCustomRuleValue(int id)
    {
      Func<bool> func;
      return ((this.dictCustomRules.TryGetValue(id, out func) == false) 
                  || ((func == null) || func()));
    }
    
    /// <summary>
    /// Visibility test by internal name. Names without a rule, including the enum member names O1
    /// and O2, count as visible; otherwise the rule is evaluated against the current field values.
    /// </summary>
    internal bool GetRule(string optionName)
    {
      Func<bool> func;
      return ((this.dictRules.TryGetValue(optionName, out func) == false) 
                  || ((func == null) || func()));
    }
    
    /// <summary>
    /// Keeps a choice whose rule passes. Otherwise it searches the other members of the choice's
    /// enum, starting after the current one and wrapping to the start, and returns the first member
    /// that passes.
    /// </summary>
    private Enum CheckRuleOrFindNextChoice(Enum choice)
    {
      if (this.GetRule(choice.ToString()))
      {
        return choice;
      }
      // Set before the search, so RefreshData sees a change even when no other member passes and
      // the original choice is returned.
      this.choiceChanged = true;
      Array values = Enum.GetValues(choice.GetType());
      int valCount = values.Length;
      int valIndex = 0;
      // Finds the current member by integer value. If no member matches, valIndex ends at
      // valCount; the forward scan is then empty and the wrap-around scan covers every member.
      while ((valIndex < valCount))
      {
        if ((Convert.ToInt32(values.GetValue(valIndex)) == Convert.ToInt32(choice)))
        {
          break;
        }
        valIndex = (valIndex + 1);
      }
      // Example for EnumO3: if O1 at index 0 failed, O2 at index 1 is tried here, and the
      // wrap-around loop then has nothing before index 0.
      for (int iTemp = (valIndex + 1); (iTemp < valCount); iTemp = (iTemp + 1))
      {
        Enum val = ((Enum)(values.GetValue(iTemp)));
        if (this.GetRule(val.ToString()))
        {
          return val;
        }
      }
      // Wraps around to the members before the current one, so a failed O2 falls back to O1.
      for (int iTemp = 0; (iTemp < valIndex); iTemp = (iTemp + 1))
      {
        Enum val = ((Enum)(values.GetValue(iTemp)));
        if (this.GetRule(val.ToString()))
        {
          return val;
        }
      }
      // No member passes, so the original value is returned unchanged and choiceChanged stays
      // true.
      return choice;
    }
    
    /// <summary>
    /// Members of the LabelType choice. Their names O1 and O2 are the keys GetRule looks up and the
    /// keys dictInternalToOptionNames maps to LabelType.StaticText and
    /// LabelType.CustomPropertyLabel. Their values 0 and 1 fix the search order in
    /// CheckRuleOrFindNextChoice.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(ChoiceGroupTypeConverter))]
    public enum EnumO3
    {
      
      /// <summary>
      /// The zero value, so it is also the value that _O3 and _O3D start with.
      /// </summary>
      O1 = 0,
      
      O2 = 1,
    }
  }
}
