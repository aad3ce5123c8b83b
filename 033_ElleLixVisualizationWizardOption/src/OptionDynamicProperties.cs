/*
 * Holds a wizard's options as bool and enum properties and shows them in a property grid through
 * ICustomTypeDescriptor. Any property whose rule in dictRules fails is hidden; for example the O4
 * choice is hidden while O18 is false. Each option has a current field and a default field, and
 * dictDefaultValues ties a display name such as "Label" to lambdas over that pair, so
 * OverriddenValues can report and load only the values that differ from the defaults. Enum values
 * are stored as internal member names (O1, O2, …) and turned into dotted display names through the
 * two name dictionaries. RefreshData re-checks the enum choices after construction, after an
 * OverriddenValues set and before each property listing.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
namespace ElleLix.Visualization.WizardOptions
{
   /// <summary>
   /// Every browsable option sits in one category whose name begins with tab characters, which
   /// sorts it ahead of names that start with letters. GetProperties decides which of the thirteen
   /// option properties are listed, and DisplayNamePropertyDescriptor replaces each O-name with its
   /// readable name.
   /// </summary>
   public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
   {
      /// <summary>
      /// Each option has a current field and a D-suffixed default field that start with the same
      /// value. The default fields are only read here: the dictDefaultValues lambdas compare the
      /// current value against them and copy them back on reset.
      /// </summary>
      private EnumO4 _O4 = EnumO4.O1;
      private EnumO4 _O4D = EnumO4.O1;
      private EnumO7 _O7 = EnumO7.O5;
      private EnumO7 _O7D = EnumO7.O5;
      private EnumO10 _O10 = EnumO10.O8;
      private EnumO10 _O10D = EnumO10.O8;
      private EnumO13 _O13 = EnumO13.O11;
      private EnumO13 _O13D = EnumO13.O11;
      private bool _O18 = true;
      private bool _O18D = true;
      private bool _O19 = true;
      private bool _O19D = true;
      private bool _O20 = true;
      private bool _O20D = true;
      private bool _O21 = true;
      private bool _O21D = true;
      private bool _O22 = false;
      private bool _O22D = false;
      private bool _O23 = true;
      private bool _O23D = true;
      private EnumO17 _O17 = EnumO17.O14;
      private EnumO17 _O17D = EnumO17.O14;
      private bool _O24 = true;
      private bool _O24D = true;
      private bool _O25 = true;
      private bool _O25D = true;
      
      /// <summary>
      /// Maps dotted display names such as "PhaseType.StaticText" to internal names such as "O8".
      /// It is the exact inverse of dictInternalToOptionNames, and the OverriddenValues setter uses
      /// it to turn incoming text into Enum.Parse input.
      /// </summary>
      internal Dictionary<string, string> dictOptionToInternalNames;
      /// <summary>
      /// Maps every enum member name and every option property name to its display name.
      /// GetProperties and GetAllProperties use it for display names, and the two value
      /// dictionaries use it to report enum choices.
      /// </summary>
      internal Dictionary<string, string> dictInternalToOptionNames;
      /// <summary>
      /// Custom rules keyed 0 to 14, read only through GetCustomRuleValue. An id with no entry
      /// counts as visible.
      /// </summary>
      internal Dictionary<int, Func<bool>> dictCustomRules;
      /// <summary>
      /// Keyed by display name (for example "AlarmBorder"), not by property name. Its keys are the
      /// keys that OverriddenValues reads and writes.
      /// </summary>
      private Dictionary<string, ValueChanged> dictDefaultValues;
      /// <summary>
      /// Keyed by the property names of the five enum options. GetRule treats any name missing
      /// here, including every enum member name, as allowed.
      /// </summary>
      private Dictionary<string, Func<bool>> dictRules;
      /// <summary>
      /// Backing delegate for PropertyChanged. The custom add and remove accessors update it with a
      /// compare-exchange loop.
      /// </summary>
      private PropertyChangedEventHandler _propertyChangedEventHandler;
      /// <summary>
      /// Upper bound on the number of RefreshData passes. It equals the number of enum option
      /// groups (O4, O7, O10, O13, O17).
      /// </summary>
      private int choiceGroupCount = 5;
      /// <summary>
      /// Set by CheckRuleOrFindNextChoice whenever a choice fails its rule, and cleared at the
      /// start of each RefreshData pass.
      /// </summary>
      private bool choiceChanged = false;

      /// <summary>
      /// Label enables the display of a descriptive label that appears above the symbol during run time.
      /// </summary>
      [Bindable(true)]
      [Browsable(true)]
      [Category("\t\t\t\t\t\t\tWizard Options")]
      [Description("Label enables the display of a descriptive label that appears above the symbol during run time.")]
      public bool O18
      {
         get 
         {
            return _O18;
         }
         set 
         {
            // Setters store the value and notify with an empty property name, so handlers cannot tell
            // which option changed. They do not run RefreshData, so dependent choices are only normalised
            // on the next GetProperties or OverriddenValues set.
            _O18 = value;
            if (_propertyChangedEventHandler != null)
               _propertyChangedEventHandler(this, new PropertyChangedEventArgs(string.Empty));
         }
      }
      /// <summary>
      /// LabelType determines how the symbol's label is specified.  StaticText, which is a static string set from the symbol's Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of the Label custom property. ObjectTagname, which can be a dynamic name associated with the object tagname of the symbol.
      /// </summary>
      [Bindable(true)]
      [Browsable(true)]
      [Category("\t\t\t\t\t\t\tWizard Options")]
      [Description("LabelType determines how the symbol's label is specified.  StaticText, which is a static string set from the symbol's Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of the Label custom property. ObjectTagname, which can be a dynamic name associated with the object tagname of the symbol.")]
      public EnumO4 O4
      {
         get 
         {
            return _O4;
         }
         set 
         {
            // The setter does not consult O4_rule, so LabelType can be assigned while Label is
            // off; the value is kept and the property is merely hidden by GetProperties.
            _O4 = value;
            if (_propertyChangedEventHandler != null)
               _propertyChangedEventHandler(this, new PropertyChangedEventArgs(string.Empty));
         }
      }
      /// <summary>
      /// Description enables the display of a sequence description to the left of the symbol.
      /// </summary>
      [Bindable(true)]
      [Browsable(true)]
      [Category("\t\t\t\t\t\t\tWizard Options")]
      [Description("Description enables the display of a sequence description to the left of the symbol.")]
      public bool O19
      {
         get 
         {
            return _O19;
         }
         set 
         {
            _O19 = value;
            if (_propertyChangedEventHandler != null)
               _propertyChangedEventHandler(this, new PropertyChangedEventArgs(string.Empty));
         }
      }
      /// <summary>
      /// DescriptionType options determine how the symbol's Description label is specified. StaticText, which is a static string set from the symbol's Substitute Strings function. CustomPropertyLabel, which is a dynamic name associated with the SequenceDescription custom property.
      /// </summary>
      [Bindable(true)]
      [Browsable(true)]
      [Category("\t\t\t\t\t\t\tWizard Options")]
      [Description("DescriptionType options determine how the symbol's Description label is specified. StaticText, which is a static string set from the symbol's Substitute Strings function. CustomPropertyLabel, which is a dynamic name associated with the SequenceDescription custom property.")]
      public EnumO7 O7
      {
         get 
         {
            return _O7;
         }
         set 
         {
            _O7 = value;
            if (_propertyChangedEventHandler != null)
               _propertyChangedEventHandler(this, new PropertyChangedEventArgs(string.Empty));
         }
      }
      /// <summary>
      /// Phase enables the display of the phase label to the right of the symbol.
      /// </summary>
      [Bindable(true)]
      [Browsable(true)]
      [Category("\t\t\t\t\t\t\tWizard Options")]
      [Description("Phase enables the display of the phase label to the right of the symbol.")]
      public bool O20
      {
         get 
         {
            return _O20;
         }
         set 
         {
            _O20 = value;
            if (_propertyChangedEventHandler != null)
               _propertyChangedEventHandler(this, new PropertyChangedEventArgs(string.Empty));
         }
      }
      /// <summary>
      /// PhaseType options determine how the symbol's Phase label  is specified during run time. StaticText, which is a static string set from the symbol's Substitute Strings function. CustomPropertyLabel, which is a dynamic name associated with the value of the Phase custom property.
      /// </summary>
      [Bindable(true)]
      [Browsable(true)]
      [Category("\t\t\t\t\t\t\tWizard Options")]
      [Description("PhaseType options determine how the symbol's Phase label  is specified during run time. StaticText, which is a static string set from the symbol's Substitute Strings function. CustomPropertyLabel, which is a dynamic name associated with the value of the Phase custom property.")]
      public EnumO10 O10
      {
         get 
         {
            return _O10;
         }
         set 
         {
            _O10 = value;
            if (_propertyChangedEventHandler != null)
               _propertyChangedEventHandler(this, new PropertyChangedEventArgs(string.Empty));
         }
      }
      /// <summary>
      /// PhaseStep enables the display of the Step description to the right of the symbol during run time.
      /// </summary>
      [Bindable(true)]
      [Browsable(true)]
      [Category("\t\t\t\t\t\t\tWizard Options")]
      [Description("PhaseStep enables the display of the Step description to the right of the symbol during run time.")]
      public bool O21
      {
         get 
         {
            return _O21;
         }
         set 
         {
            _O21 = value;
            if (_propertyChangedEventHandler != null)
               _propertyChangedEventHandler(this, new PropertyChangedEventArgs(string.Empty));
         }
      }
      /// <summary>
      /// PhaseStepType options determine how the symbol's Step label is specified. StaticText, which is a static string set from the symbol's Substitute Strings function. CustomPropertyLabel, which is a dynamic name associated with the value of the PhaseStep custom property.
      /// </summary>
      [Bindable(true)]
      [Browsable(true)]
      [Category("\t\t\t\t\t\t\tWizard Options")]
      [Description("PhaseStepType options determine how the symbol's Step label is specified. StaticText, which is a static string set from the symbol's Substitute Strings function. CustomPropertyLabel, which is a dynamic name associated with the value of the PhaseStep custom property.")]
      public EnumO13 O13
      {
         get 
         {
            return _O13;
         }
         set 
         {
            _O13 = value;
            if (_propertyChangedEventHandler != null)
               _propertyChangedEventHandler(this, new PropertyChangedEventArgs(string.Empty));
         }
      }
      /// <summary>
      /// Message enables the display of a description within the envelope graphic element shown in the symbol.
      /// </summary>
      [Bindable(true)]
      [Browsable(true)]
      [Category("\t\t\t\t\t\t\tWizard Options")]
      [Description("Message enables the display of a description within the envelope graphic element shown in the symbol.")]
      public bool O22
      {
         get 
         {
            return _O22;
         }
         set 
         {
            _O22 = value;
            if (_propertyChangedEventHandler != null)
               _propertyChangedEventHandler(this, new PropertyChangedEventArgs(string.Empty));
         }
      }
      /// <summary>
      /// EquipmentStatus enables the display of the Equipment Status indicator, which changes appearance to indicate each equipment operating state. When True, set the symbol's EquipState* Boolean custom properties. 
      /// </summary>
      [Bindable(true)]
      [Browsable(true)]
      [Category("\t\t\t\t\t\t\tWizard Options")]
      [Description("EquipmentStatus enables the display of the Equipment Status indicator, which changes appearance to indicate each equipment operating state. When True, set the symbol's EquipState* Boolean custom properties. ")]
      public bool O23
      {
         get 
         {
            return _O23;
         }
         set 
         {
            _O23 = value;
            if (_propertyChangedEventHandler != null)
               _propertyChangedEventHandler(this, new PropertyChangedEventArgs(string.Empty));
         }
      }
      /// <summary>
      /// EquipmentStatusLevel specifies the number of equipment operating states that can be shown by an Equipment Status indicator. Basic=2 states, Advanced=4 states, All=6 states.
      /// </summary>
      [Bindable(true)]
      [Browsable(true)]
      [Category("\t\t\t\t\t\t\tWizard Options")]
      [Description("EquipmentStatusLevel specifies the number of equipment operating states that can be shown by an Equipment Status indicator. Basic=2 states, Advanced=4 states, All=6 states.")]
      public EnumO17 O17
      {
         get 
         {
            return _O17;
         }
         set 
         {
            _O17 = value;
            if (_propertyChangedEventHandler != null)
               _propertyChangedEventHandler(this, new PropertyChangedEventArgs(string.Empty));
         }
      }
      /// <summary>
      /// QualityStatusIndicator enables the display of the data quality status indicator.
      /// </summary>
      [Bindable(true)]
      [Browsable(true)]
      [Category("\t\t\t\t\t\t\tWizard Options")]
      [Description("QualityStatusIndicator enables the display of the data quality status indicator.")]
      public bool O24
      {
         get 
         {
            return _O24;
         }
         set 
         {
            _O24 = value;
            if (_propertyChangedEventHandler != null)
               _propertyChangedEventHandler(this, new PropertyChangedEventArgs(string.Empty));
         }
      }
      /// <summary>
      /// Defines whether an Alarm Border is shown during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and AlarmIndicatorVisible.
      /// </summary>
      [Bindable(true)]
      [Browsable(true)]
      [Category("\t\t\t\t\t\t\tWizard Options")]
      [Description("Defines whether an Alarm Border is shown during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and AlarmIndicatorVisible.")]
      public bool O25
      {
         get 
         {
            return _O25;
         }
         set 
         {
            _O25 = value;
            if (_propertyChangedEventHandler != null)
               _propertyChangedEventHandler(this, new PropertyChangedEventArgs(string.Empty));
         }
      }
      
      /// <summary>
      /// Builds every lookup table before calling RefreshData. This order is needed because
      /// RefreshData goes through GetRule, which reads dictRules.
      /// </summary>
      public OptionDynamicProperties()
      {
         // Each entry receives five arguments: a test of the current field against its default, a
         // getter, a parser from text (bool.Parse, or Enum.Parse of an internal member name like
         // "O2"), a reset to the default, and a flag that is true only for bool options. Both
         // parse methods throw on text they cannot read.
         dictDefaultValues = new Dictionary<string, ValueChanged>
         {
            { "Label", new ValueChanged(() => !(_O18 == _O18D), () => _O18, x => _O18 = bool.Parse(x), () => _O18 = _O18D, true) },
            { "LabelType", new ValueChanged(() => !(_O4 == _O4D), () => _O4, x => _O4 = (EnumO4)Enum.Parse(typeof(EnumO4), x), () => _O4 = _O4D, false) },
            { "SequenceDescription", new ValueChanged(() => !(_O19 == _O19D), () => _O19, x => _O19 = bool.Parse(x), () => _O19 = _O19D, true) },
            { "SequenceDescriptionType", new ValueChanged(() => !(_O7 == _O7D), () => _O7, x => _O7 = (EnumO7)Enum.Parse(typeof(EnumO7), x), () => _O7 = _O7D, false) },
            { "Phase", new ValueChanged(() => !(_O20 == _O20D), () => _O20, x => _O20 = bool.Parse(x), () => _O20 = _O20D, true) },
            { "PhaseType", new ValueChanged(() => !(_O10 == _O10D), () => _O10, x => _O10 = (EnumO10)Enum.Parse(typeof(EnumO10), x), () => _O10 = _O10D, false) },
            { "PhaseStep", new ValueChanged(() => !(_O21 == _O21D), () => _O21, x => _O21 = bool.Parse(x), () => _O21 = _O21D, true) },
            { "PhaseStepType", new ValueChanged(() => !(_O13 == _O13D), () => _O13, x => _O13 = (EnumO13)Enum.Parse(typeof(EnumO13), x), () => _O13 = _O13D, false) },
            { "Message", new ValueChanged(() => !(_O22 == _O22D), () => _O22, x => _O22 = bool.Parse(x), () => _O22 = _O22D, true) },
            { "EquipmentStatusIndicator", new ValueChanged(() => !(_O23 == _O23D), () => _O23, x => _O23 = bool.Parse(x), () => _O23 = _O23D, true) },
            { "EquipmentStatusLevel", new ValueChanged(() => !(_O17 == _O17D), () => _O17, x => _O17 = (EnumO17)Enum.Parse(typeof(EnumO17), x), () => _O17 = _O17D, false) },
            { "QualityStatusIndicator", new ValueChanged(() => !(_O24 == _O24D), () => _O24, x => _O24 = bool.Parse(x), () => _O24 = _O24D, true) },
            { "AlarmBorder", new ValueChanged(() => !(_O25 == _O25D), () => _O25, x => _O25 = bool.Parse(x), () => _O25 = _O25D, true) }
         };;
      // Each rule makes an enum choice depend on its bool switch. PhaseType (O10), for instance,
      // is offered only while Phase (O20) is true.
      dictRules = new Dictionary<string, Func<bool>>
      {
         { "O4", O4_rule },
         { "O7", O7_rule },
         { "O10", O10_rule },
         { "O13", O13_rule },
         { "O17", O17_rule }
      };;
       // Covers all seventeen enum member names and all thirteen property names. This means any
       // value the enum fields can hold, and any browsable property name, has an entry to look up.
       dictInternalToOptionNames = new Dictionary<string, string>()
      {
         {"O1", "LabelType.StaticText"},
         {"O2", "LabelType.CustomPropertyLabel"},
         {"O3", "LabelType.ObjectTagname"},
         {"O4", "LabelType"},
         {"O5", "SequenceDescriptionType.StaticText"},
         {"O6", "SequenceDescriptionType.CustomPropertyLabel"},
         {"O7", "SequenceDescriptionType"},
         {"O8", "PhaseType.StaticText"},
         {"O9", "PhaseType.CustomPropertyLabel"},
         {"O10", "PhaseType"},
         {"O11", "PhaseStepType.StaticText"},
         {"O12", "PhaseStepType.CustomPropertyLabel"},
         {"O13", "PhaseStepType"},
         {"O14", "EquipmentStatusLevel.Basic"},
         {"O15", "EquipmentStatusLevel.Advanced"},
         {"O16", "EquipmentStatusLevel.All"},
         {"O17", "EquipmentStatusLevel"},
         {"O18", "Label"},
         {"O19", "SequenceDescription"},
         {"O20", "Phase"},
         {"O21", "PhaseStep"},
         {"O22", "Message"},
         {"O23", "EquipmentStatusIndicator"},
         {"O24", "QualityStatusIndicator"},
         {"O25", "AlarmBorder"}
      };
       // The lookup uses the default case-sensitive string comparer, so incoming display names
       // must match these keys exactly; "labeltype.statictext" would not be found.
       dictOptionToInternalNames = new Dictionary<string, string>()
      {
         {"LabelType.StaticText", "O1"},
         {"LabelType.CustomPropertyLabel", "O2"},
         {"LabelType.ObjectTagname", "O3"},
         {"LabelType", "O4"},
         {"SequenceDescriptionType.StaticText", "O5"},
         {"SequenceDescriptionType.CustomPropertyLabel", "O6"},
         {"SequenceDescriptionType", "O7"},
         {"PhaseType.StaticText", "O8"},
         {"PhaseType.CustomPropertyLabel", "O9"},
         {"PhaseType", "O10"},
         {"PhaseStepType.StaticText", "O11"},
         {"PhaseStepType.CustomPropertyLabel", "O12"},
         {"PhaseStepType", "O13"},
         {"EquipmentStatusLevel.Basic", "O14"},
         {"EquipmentStatusLevel.Advanced", "O15"},
         {"EquipmentStatusLevel.All", "O16"},
         {"EquipmentStatusLevel", "O17"},
         {"Label", "O18"},
         {"SequenceDescription", "O19"},
         {"Phase", "O20"},
         {"PhaseStep", "O21"},
         {"Message", "O22"},
         {"EquipmentStatusIndicator", "O23"},
         {"QualityStatusIndicator", "O24"},
         {"AlarmBorder", "O25"}
      };
       // Ids run consecutively from 0 to 14. Each one pairs a value test with the rules that gate
       // it.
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
         {14, C14}
      };
         // Normalises the starting enum choices against the rules before the object is used.
         RefreshData();
      }
      
   /// <summary>
   /// LabelType is offered only while Label (O18) is on.
   /// </summary>
   private bool O4_rule()
      {
         return (_O18);
      }
      /// <summary>
      /// SequenceDescriptionType is offered only while SequenceDescription (O19) is on.
      /// </summary>
      private bool O7_rule()
      {
         return (_O19);
      }
      /// <summary>
      /// PhaseType is offered only while Phase (O20) is on.
      /// </summary>
      private bool O10_rule()
      {
         return (_O20);
      }
      /// <summary>
      /// PhaseStepType is offered only while PhaseStep (O21) is on.
      /// </summary>
      private bool O13_rule()
      {
         return (_O21);
      }
      /// <summary>
      /// EquipmentStatusLevel is offered only while EquipmentStatusIndicator (O23) is on.
      /// </summary>
      private bool O17_rule()
      {
         return (_O23);
      }
      /// <summary>
      /// True when AlarmBorder is on. O25 has no dictRules entry, so the GetRule part of the test
      /// passes.
      /// </summary>
      private bool C0()
      {
         return (_O25) && GetRule("O25");
      }
      /// <summary>
      /// Worked case: with _O4 = O1 and _O18 true, GetRule("O4") runs O4_rule and returns true.
      /// GetRule("O1") and GetRule("O18") find no entry and return true, so C1 is true. If _O18 is
      /// false, C1 is false.
      /// </summary>
      private bool C1()
      {
         return (_O4 == EnumO4.O1) && GetRule("O4") && GetRule("O1") &&
         (_O18) && GetRule("O18");
      }
      /// <summary>
      /// Same pattern as C1, but for the CustomPropertyLabel member (O2) of LabelType.
      /// </summary>
      private bool C2()
      {
         return (_O4 == EnumO4.O2) && GetRule("O4") && GetRule("O2") &&
         (_O18) && GetRule("O18");
      }
      /// <summary>
      /// Same pattern as C1, but for the ObjectTagname member (O3). At most one of C1, C2 and C3
      /// can be true, because _O4 holds a single value.
      /// </summary>
      private bool C3()
      {
         return (_O4 == EnumO4.O3) && GetRule("O4") && GetRule("O3") &&
         (_O18) && GetRule("O18");
      }
      /// <summary>
      /// True when Message (O22) is on; no dictRules entry gates it.
      /// </summary>
      private bool C4()
      {
         return (_O22) && GetRule("O22");
      }
      /// <summary>
      /// C5, C6 and C7 cover one EquipmentStatusLevel member each, so at most one of them is true,
      /// and none is true while O23 is false.
      /// </summary>
      private bool C5()
      {
         return (_O17 == EnumO17.O14) && GetRule("O17") && GetRule("O14") &&
         (_O23) && GetRule("O23");
      }
      /// <summary>
      /// Advanced member (O15) of EquipmentStatusLevel, under the same conditions as C5.
      /// </summary>
      private bool C6()
      {
         return (_O17 == EnumO17.O15) && GetRule("O17") && GetRule("O15") &&
         (_O23) && GetRule("O23");
      }
      /// <summary>
      /// All member (O16) of EquipmentStatusLevel, under the same conditions as C5.
      /// </summary>
      private bool C7()
      {
         return (_O17 == EnumO17.O16) && GetRule("O17") && GetRule("O16") &&
         (_O23) && GetRule("O23");
      }
      /// <summary>
      /// C8 and C11 form the StaticText/CustomPropertyLabel pair for SequenceDescriptionType. C9
      /// with C12, and C10 with C13, do the same for PhaseType and PhaseStepType.
      /// </summary>
      private bool C8()
      {
         return (_O7 == EnumO7.O5) && GetRule("O7") && GetRule("O5") &&
         (_O19) && GetRule("O19");
      }
      /// <summary>
      /// StaticText member (O8) of PhaseType, gated by Phase (O20).
      /// </summary>
      private bool C9()
      {
         return (_O10 == EnumO10.O8) && GetRule("O10") && GetRule("O8") &&
         (_O20) && GetRule("O20");
      }
      /// <summary>
      /// StaticText member (O11) of PhaseStepType, gated by PhaseStep (O21).
      /// </summary>
      private bool C10()
      {
         return (_O13 == EnumO13.O11) && GetRule("O13") && GetRule("O11") &&
         (_O21) && GetRule("O21");
      }
      /// <summary>
      /// CustomPropertyLabel member (O6) of SequenceDescriptionType, gated by O19.
      /// </summary>
      private bool C11()
      {
         return (_O7 == EnumO7.O6) && GetRule("O7") && GetRule("O6") &&
         (_O19) && GetRule("O19");
      }
      /// <summary>
      /// CustomPropertyLabel member (O9) of PhaseType, gated by O20.
      /// </summary>
      private bool C12()
      {
         return (_O10 == EnumO10.O9) && GetRule("O10") && GetRule("O9") &&
         (_O20) && GetRule("O20");
      }
      /// <summary>
      /// CustomPropertyLabel member (O12) of PhaseStepType, gated by O21.
      /// </summary>
      private bool C13()
      {
         return (_O13 == EnumO13.O12) && GetRule("O13") && GetRule("O12") &&
         (_O21) && GetRule("O21");
      }
      /// <summary>
      /// True when QualityStatusIndicator (O24) is on.
      /// </summary>
      private bool C14()
      {
         return (_O24) && GetRule("O24");
      }

    /// <summary>
    /// Replaces each enum choice that fails GetRule with the next allowed member of its enum. The
    /// fields are written directly, so no PropertyChanged is raised.
    /// </summary>
    private void RefreshData()
      {
         // A replacement in one group could change the outcome of another group's rule, so passes
         // repeat until one pass changes nothing, up to choiceGroupCount passes.
         for (int i = 0; i < choiceGroupCount; i++)
         {
            choiceChanged = false;
            _O4 = (EnumO4)CheckRuleOrFindNextChoice(_O4);
            _O7 = (EnumO7)CheckRuleOrFindNextChoice(_O7);
            _O10 = (EnumO10)CheckRuleOrFindNextChoice(_O10);
            _O13 = (EnumO13)CheckRuleOrFindNextChoice(_O13);
            _O17 = (EnumO17)CheckRuleOrFindNextChoice(_O17);
            // A pass with no replacement means every choice already satisfies its rule, so further
            // passes would do nothing.
            if (!choiceChanged)
               break;
         }
      }
      #region INotifyPropertyChanged Members

      /// <summary>
      /// Eventhandler for Property Changed event
      /// </summary>
      public event PropertyChangedEventHandler PropertyChanged
      {
         // Lock-free add: read the delegate, combine, and publish only if the field still holds
         // the value that was read; otherwise retry with the newer value.
         add
         {
            PropertyChangedEventHandler temp = _propertyChangedEventHandler;
            PropertyChangedEventHandler previous;
            PropertyChangedEventHandler newEventHandler;
            do
            {
               previous = temp;
               newEventHandler = (PropertyChangedEventHandler)Delegate.Combine(previous, value);
               // CompareExchange returns the value it found. If that value differs from previous,
               // another thread changed the field in between and the loop runs again.
               temp = System.Threading.Interlocked.CompareExchange(ref _propertyChangedEventHandler, newEventHandler, previous);
            }
            while (temp != previous);
         }
         // Lock-free remove using the same retry pattern. Delegate.Remove yields null once the
         // last handler is gone, which the setters' null check then skips.
         remove
         {
            PropertyChangedEventHandler temp = _propertyChangedEventHandler;
            PropertyChangedEventHandler previous;
            PropertyChangedEventHandler newEventHandler;
            do
            {
               previous = temp;
               newEventHandler = (PropertyChangedEventHandler)Delegate.Remove(previous, value);
               temp = System.Threading.Interlocked.CompareExchange(ref _propertyChangedEventHandler, newEventHandler, previous);
            }
            while (temp != previous);
         }
      }

      #endregion

#pragma warning restore 1591

      #region ICustomTypeDescriptor Members

      /// <summary>
      /// Gets default option values which defined in WizardOptions.dsr
      /// </summary>
      [BrowsableAttribute(false)]
      public Dictionary<string, string> DefaultOptionValues{get
      {
         // Builds an entry for every option from its current value rather than its D default
         // field, so after changes this holds the changed values.
         Dictionary<string, string> ret = new Dictionary<string, string>();
         foreach(var Item in dictDefaultValues)
         {  
            var val = Item.Value;
            var obj = val.GetValue();
            // Bool options become "True" or "False". Enum options take the other branch.
            if (obj is bool)
            {
               ret.Add(Item.Key, val.GetValue().ToString());
            }
            else
            {
               // An enum's ToString gives its member name, which is then mapped to a display name;
               // for example _O4 = O3 yields "LabelType" -> "LabelType.ObjectTagname".
               ret.Add(Item.Key, dictInternalToOptionNames[val.GetValue().ToString()]);
            }
         }
         return ret;
      }
      }
      /// <summary>
      /// Gets or sets options override by user
      /// </summary>
      [BrowsableAttribute(false)]
      public Dictionary<string, string> OverriddenValues{get
      {
         // Holds only the options whose current value differs from its default, formatted like
         // DefaultOptionValues; with every option at its default it returns an empty dictionary.
         Dictionary<string, string> ret = new Dictionary<string, string>();
         foreach(var Item in dictDefaultValues)
         {  
            var val = Item.Value;
            // Change test from the entry's first lambda, for example _O22 != _O22D for "Message".
            if (val.IsChanged())
            {
               var obj = val.GetValue();
               if (obj is bool)
               {
                  ret.Add(Item.Key, val.GetValue().ToString());
               }
               else
               {
                  ret.Add(Item.Key, dictInternalToOptionNames[val.GetValue().ToString()]);
               }
            }
         }
         return ret;
      }
         set
         {
            // A null dictionary leaves every option untouched and skips RefreshData. A non-null
            // one replaces the whole set.
            if (value != null)
            {
               // Keys in the incoming dictionary that are not option names are ignored. Options
               // missing from it go back to their defaults.
               foreach(var Item in dictDefaultValues)
               {
                  var val = Item.Value;
                  string optionName;
                  bool useDefault = false;
                  // Found text for an enum option must be a known dotted display name. Bool text
                  // goes straight to bool.Parse, which accepts any letter case of "true"/"false"
                  // and throws on anything else.
                  if (value.TryGetValue(Item.Key, out optionName))
                  {
                     if (!val.IsBool)
                     {
                        // TryGetValue overwrites optionName with the internal name, for example
                        // "PhaseType.CustomPropertyLabel" -> "O9". An unknown display name leaves
                        // useDefault false, so the option is reset.
                        if (dictOptionToInternalNames.TryGetValue(optionName, out optionName))
                           useDefault = true;
                     }
                     else
                        useDefault = true;
                  }
                  // The setter lambdas write the backing fields directly, so loading values raises
                  // no PropertyChanged.
                  if (useDefault)
                     val.SetValue(optionName);
                  else
                     val.Reset();
               }
               // Loaded choices may break the rules (for example a LabelType with Label false), so
               // they are normalised once all options are set.
               RefreshData();
            }
         }
      }
      /// <summary>
      /// This and the pass-throughs below use the default reflection-based description. The true
      /// argument makes TypeDescriptor skip this object's own ICustomTypeDescriptor, so these calls
      /// do not come back into this class.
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
      /// The attributes argument is ignored; filtering relies only on each property's Browsable
      /// attribute and the rules.
      /// </summary>
      public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
      {
         PropertyDescriptorCollection pdCollection = TypeDescriptor.GetProperties(this, true);
         PropertyDescriptorCollection newPdCollection = new PropertyDescriptorCollection(null);

         if (pdCollection != null)
         {
            // Normalising first means visibility reflects the choices as they will actually be
            // stored.
            RefreshData();
            foreach (PropertyDescriptor pd in pdCollection)
            {
               // The AttributeCollection indexer returns BrowsableAttribute's default when the
               // attribute is absent, so attr is not null here.
               var attr = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
               // Bool options have no dictRules entry and pass when browsable. Enum options also
               // need their switch; for example O13 disappears while O21 is false.
               if (attr.Browsable && GetRule(pd.Name))
               {
                  bool browsable = true;
                  // need further check for enum property
                  if (pd.PropertyType.IsEnum)
                  {
                     // An enum property stays listed only if at least one of its members passes
                     // GetRule.
                     browsable = false;
                     foreach(Enum val in Enum.GetValues(pd.PropertyType))
                        if (GetRule(val.ToString()))
                        {
                           browsable = true;
                           break;
                        }
                  }
                  // Listed under its display name; O21, for example, appears as "PhaseStep". A
                  // browsable property with no entry in dictInternalToOptionNames would throw
                  // KeyNotFoundException.
                  if (browsable)
                     newPdCollection.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));
               }
            }
         }
         return newPdCollection; 
      }

      /// <summary>
      /// Gets properties that defined in dsr file (not the Attributes defined in class).
      /// </summary>
      /// <returns>TypeDescriptor object for all the properties in WizardOptions.dsr</returns>
      public PropertyDescriptorCollection GetAllProperties()
      {
         // Same listing as GetProperties but without any rule checks, so every browsable option is
         // returned whatever the switch states.
         var pdCollection = TypeDescriptor.GetProperties(this, true);
         PropertyDescriptorCollection newPdCollection = new PropertyDescriptorCollection(null);

         if (pdCollection != null)
         {
            // Choices are still normalised, so this call can also change enum field values.
            RefreshData();
            foreach (PropertyDescriptor pd in pdCollection)
            {
               var attr = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
               if (attr.Browsable)
               {
                  newPdCollection.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));
               }
            }
         }
         return newPdCollection; 
      }
      public PropertyDescriptorCollection GetProperties()
      {
         // Same result as GetProperties with any attribute filter, because that overload ignores
         // its argument.
         return GetProperties(null);
      }

      public object GetPropertyOwner(PropertyDescriptor pd)
      {
         // Every property descriptor belongs to this same instance.
         return this;
      }
      #endregion

      /// <summary>
      /// Gets the value indicates if the typeconverter object of customproperty should be visible
      /// </summary>
      /// <param name="id">The id just to indicate customproperty</param>
      /// <returns>visiable value</returns>
      public bool GetCustomRuleValue(int id)
      {
         // Ids outside 0–14, or with a null rule, count as visible. For example id 15 returns
         // true.
         Func<bool> func;
         if (!dictCustomRules.TryGetValue(id, out func) || func == null) 
            return true;
         return func();
      }

      /// <summary>
      /// A missing or null rule means allowed, which is why member names such as "O1" always pass.
      /// </summary>
      internal bool GetRule(string optionName)
      {
         Func<bool> func;
         if (!dictRules.TryGetValue(optionName, out func) || func == null) 
            return true;
         return func();
      }

      /// <summary>
      /// Worked case: if _O17 = O15 failed its rule, the search would find index 1, test O16, then
      /// wrap around to O14, and return the first that passes.
      /// </summary>
      private Enum CheckRuleOrFindNextChoice(Enum choice)
      {
         if(GetRule(choice.ToString()))
            return choice;
         // Set even if no alternative is found. In that case RefreshData does not stop early and
         // runs all choiceGroupCount passes.
         choiceChanged = true;
         Array choices = Enum.GetValues(choice.GetType());
         int count = choices.Length;
         int index = 0;
         for (; index < count; index++)
         {
            // Members are matched by integer value, so the member order in each enum decides which
            // alternative is tried first.
            if (Convert.ToInt32(choices.GetValue(index)) == Convert.ToInt32(choice))
               break;
         }
         for(int i = index + 1; i < count; i++)
         {
            var newVal = (Enum) choices.GetValue(i);
            if (GetRule(newVal.ToString()))
               return newVal;
         }
         // Wraps around to the members before the current one after the tail of the list is
         // exhausted.
         for(int i = 0; i < index; i++)
         {
            var newVal = (Enum) choices.GetValue(i);
            if (GetRule(newVal.ToString()))
               return newVal;
         }
         // With no allowed member the original choice is kept unchanged.
         return choice;
      }
      /// <summary>
      /// Choice Element
      /// </summary>
      [TypeConverterAttribute(typeof(ChoiceGroupTypeConverter))]
      public enum EnumO10
      {
         /// <summary>
         /// StaticText
         /// </summary>
         O8,
         /// <summary>
         /// CustomPropertyLabel
         /// </summary>
         O9,
      }
      /// <summary>
      /// Choice Element
      /// </summary>
      [TypeConverterAttribute(typeof(ChoiceGroupTypeConverter))]
      public enum EnumO13
      {
         /// <summary>
         /// StaticText
         /// </summary>
         O11,
         /// <summary>
         /// CustomPropertyLabel
         /// </summary>
         O12,
      }
      /// <summary>
      /// Choice Element
      /// </summary>
      [TypeConverterAttribute(typeof(ChoiceGroupTypeConverter))]
      public enum EnumO17
      {
         /// <summary>
         /// Basic
         /// </summary>
         O14,
         /// <summary>
         /// Advanced
         /// </summary>
         O15,
         /// <summary>
         /// All
         /// </summary>
         O16,
      }
      /// <summary>
      /// Choice Element
      /// </summary>
      [TypeConverterAttribute(typeof(ChoiceGroupTypeConverter))]
      public enum EnumO4
      {
         /// <summary>
         /// StaticText
         /// </summary>
         O1,
         /// <summary>
         /// CustomPropertyLabel
         /// </summary>
         O2,
         /// <summary>
         /// ObjectTagname
         /// </summary>
         O3,
      }
      /// <summary>
      /// Choice Element
      /// </summary>
      [TypeConverterAttribute(typeof(ChoiceGroupTypeConverter))]
      public enum EnumO7
      {
         /// <summary>
         /// StaticText
         /// </summary>
         O5,
         /// <summary>
         /// CustomPropertyLabel
         /// </summary>
         O6,
      }
   }//end of class OptionDynamicProperties.
}//end of namespace.
