/*
 * Holds a set of wizard options, seven enum choice groups plus a series of bool flags, and exposes
 * them to TypeDescriptor-based consumers through ICustomTypeDescriptor. Each option's availability
 * comes from a rule in dictRules, keyed by its internal name. GetProperties first calls
 * RefreshData to move enum values off disallowed choices, then returns only the browsable,
 * applicable properties under their public names. Values are exchanged with callers as string maps
 * keyed by public names, translated through the two name dictionaries, and OverriddenValues
 * replaces the whole state when assigned. Numbered compound conditions (C0 to C69) mix option
 * values with option visibility and are queried by id through GetCustomRuleValue.
 */
#region namespace

using System;
using System.Collections.Generic;
using System.ComponentModel;

#endregion

namespace ElleLix.Visualization.WizardOptions
{
  public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
  {
    #region Internal Types

    /// <summary>
    /// Member names act as string keys: dictInternalToOptionNames translates them, Enum.Parse
    /// receives them, and GetRule looks them up. Renaming a member therefore breaks all three
    /// lookups. The same holds for the other six enums.
    /// </summary>
    [TypeConverter(typeof(ChoiceGroupTypeConverter))]
    public enum EnumO4
    {
      O1,
      O2,
      O3,
    }

    [TypeConverter(typeof(ChoiceGroupTypeConverter))]
    public enum EnumO7
    {
      O5,
      O6,
    }

    [TypeConverter(typeof(ChoiceGroupTypeConverter))]
    public enum EnumO10
    {
      O8,
      O9,
    }

    [TypeConverter(typeof(ChoiceGroupTypeConverter))]
    public enum EnumO14
    {
      O11,
      O12,
      O13,
    }

    [TypeConverter(typeof(ChoiceGroupTypeConverter))]
    public enum EnumO20
    {
      O15,
      O16,
      O17,
      O18,
      O19,
    }

    [TypeConverter(typeof(ChoiceGroupTypeConverter))]
    public enum EnumO24
    {
      O21,
      O22,
      O23,
    }

    [TypeConverter(typeof(ChoiceGroupTypeConverter))]
    public enum EnumO27
    {
      O25,
      O26,
    }
    #endregion
    #region Private Variables

    /// <summary>
    /// Each option has a current field and a D twin that holds its starting value. The D twins are
    /// only read, by the dictDefaultValues lambdas, so an option counts as changed whenever it
    /// differs from its starting value. Enum fields start at their first member, because default()
    /// yields 0.
    /// </summary>
    private EnumO4 _O4 = default(EnumO4);
    private EnumO4 _O4D = default(EnumO4);
    private EnumO7 _O7 = default(EnumO7);
    private EnumO7 _O7D = default(EnumO7);
    private EnumO10 _O10 = default(EnumO10);
    private EnumO10 _O10D = default(EnumO10);
    private bool _O28 = default(bool);
    private bool _O28D = default(bool);
    private EnumO14 _O14 = default(EnumO14);
    private EnumO14 _O14D = default(EnumO14);
    private EnumO20 _O20 = default(EnumO20);
    private EnumO20 _O20D = default(EnumO20);
    /// <summary>
    /// _O29, _O31 and _O32 are the only options that start as true, and their D twins match.
    /// </summary>
    private bool _O29 = true;
    private bool _O29D = true;
    private EnumO24 _O24 = default(EnumO24);
    private EnumO24 _O24D = default(EnumO24);
    private bool _O30 = default(bool);
    private bool _O30D = default(bool);
    private bool _O31 = true;
    private bool _O31D = true;
    private bool _O32 = true;
    private bool _O32D = true;
    private EnumO27 _O27 = default(EnumO27);
    private EnumO27 _O27D = default(EnumO27);
    private bool _O33 = default(bool);
    private bool _O33D = default(bool);
    private bool _O34 = default(bool);
    private bool _O34D = default(bool);
    private bool _O35 = default(bool);
    private bool _O35D = default(bool);
    private bool _O36 = default(bool);
    private bool _O36D = default(bool);
    private bool _O37 = default(bool);
    private bool _O37D = default(bool);
    private bool _O38 = default(bool);
    private bool _O38D = default(bool);
    private bool _O39 = default(bool);
    private bool _O39D = default(bool);

    /// <summary>
    /// Maps public names to internal ones. An enum choice is stored under "Group.Member" and maps
    /// to the enum member name; a group or flag is stored under its bare name and maps to the
    /// property name. For example, "NumberOfEquipments.Two" maps to "O16".
    /// </summary>
    internal Dictionary<string, string> dictOptionToInternalNames;
    /// <summary>
    /// Exact inverse of dictOptionToInternalNames. GetProperties and GetAllProperties index it with
    /// every browsable property name, and the value getters index it with every enum member name. A
    /// missing key throws KeyNotFoundException there.
    /// </summary>
    internal Dictionary<string, string> dictInternalToOptionNames;

    /// <summary>
    /// Compound conditions keyed by a numeric id. GetCustomRuleValue is the only lookup in this
    /// class, and it treats a missing id as true.
    /// </summary>
    internal Dictionary<int, Func<bool>> dictCustomRules;

    /// <summary>
    /// Keyed by public option name. Each entry is built from lambdas that compare the field with
    /// its D twin, read it, parse a string into it, and restore the D value. A final flag is true
    /// for exactly the bool options.
    /// </summary>
    private Dictionary<string, ValueChanged> dictDefaultValues;
    /// <summary>
    /// Availability predicates keyed by internal name. Any name without an entry counts as
    /// available in GetRule.
    /// </summary>
    private Dictionary<string, Func<bool>> dictRules;

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Equals the number of enum groups that RefreshData normalizes (seven). It bounds the number
    /// of passes, so a chain of dependent groups can settle.
    /// </summary>
    private int choiceGroupCount = 7;

    /// <summary>
    /// Set by CheckRuleOrFindNextChoice whenever a current choice fails its rule. RefreshData
    /// clears it at the start of each pass.
    /// </summary>
    private bool choiceChanged = false;

    #endregion

    /// <summary>
    /// All dictionaries must be filled before the closing RefreshData call, because RefreshData
    /// reaches dictRules through GetRule.
    /// </summary>
    public OptionDynamicProperties()
    {
      #region default values init
      // Keys here are public names, not internal ones. The set of keys decides which options
      // DefaultOptionValues and OverriddenValues report and which ones the OverriddenValues setter
      // touches.
      dictDefaultValues = new Dictionary<string, ValueChanged>()
      {
        {"Type", new ValueChanged( () => _O4 != _O4D, () => _O4, x => _O4 = (EnumO4)Enum.Parse(typeof(EnumO4), x), () => _O4 = _O4D, false)},
        {"Orientation", new ValueChanged( () => _O7 != _O7D, () => _O7, x => _O7 = (EnumO7)Enum.Parse(typeof(EnumO7), x), () => _O7 = _O7D, false)},
        {"MotorType", new ValueChanged( () => _O10 != _O10D, () => _O10, x => _O10 = (EnumO10)Enum.Parse(typeof(EnumO10), x), () => _O10 = _O10D, false)},
        {"EquipmentStatusIndicator", new ValueChanged( () => _O28 != _O28D, () => _O28, x => _O28 = bool.Parse(x), () => _O28 = _O28D, true)},
        {"EquipmentStatusLevel", new ValueChanged( () => _O14 != _O14D, () => _O14, x => _O14 = (EnumO14)Enum.Parse(typeof(EnumO14), x), () => _O14 = _O14D, false)},
        {"NumberOfEquipments", new ValueChanged( () => _O20 != _O20D, () => _O20, x => _O20 = (EnumO20)Enum.Parse(typeof(EnumO20), x), () => _O20 = _O20D, false)},
        {"Label", new ValueChanged( () => _O29 != _O29D, () => _O29, x => _O29 = bool.Parse(x), () => _O29 = _O29D, true)},
        {"LabelType", new ValueChanged( () => _O24 != _O24D, () => _O24, x => _O24 = (EnumO24)Enum.Parse(typeof(EnumO24), x), () => _O24 = _O24D, false)},
        {"AmpsPV", new ValueChanged( () => _O30 != _O30D, () => _O30, x => _O30 = bool.Parse(x), () => _O30 = _O30D, true)},
        {"QualityStatusIndicator", new ValueChanged( () => _O31 != _O31D, () => _O31, x => _O31 = bool.Parse(x), () => _O31 = _O31D, true)},
        {"ConnectionPoints", new ValueChanged( () => _O32 != _O32D, () => _O32, x => _O32 = bool.Parse(x), () => _O32 = _O32D, true)},
        {"SymbolMode", new ValueChanged( () => _O27 != _O27D, () => _O27, x => _O27 = (EnumO27)Enum.Parse(typeof(EnumO27), x), () => _O27 = _O27D, false)},
        {"ControlModeIndicator", new ValueChanged( () => _O33 != _O33D, () => _O33, x => _O33 = bool.Parse(x), () => _O33 = _O33D, true)},
        {"ControllerOP", new ValueChanged( () => _O34 != _O34D, () => _O34, x => _O34 = bool.Parse(x), () => _O34 = _O34D, true)},
        {"ControllerOPMode", new ValueChanged( () => _O35 != _O35D, () => _O35, x => _O35 = bool.Parse(x), () => _O35 = _O35D, true)},
        {"ControllerOPCmdValue", new ValueChanged( () => _O36 != _O36D, () => _O36, x => _O36 = bool.Parse(x), () => _O36 = _O36D, true)},
        {"ControllerOPNumericalDisplay", new ValueChanged( () => _O37 != _O37D, () => _O37, x => _O37 = bool.Parse(x), () => _O37 = _O37D, true)},
        {"SafetySystemIndicator", new ValueChanged( () => _O38 != _O38D, () => _O38, x => _O38 = bool.Parse(x), () => _O38 = _O38D, true)},
        {"AlarmBorder", new ValueChanged( () => _O39 != _O39D, () => _O39, x => _O39 = bool.Parse(x), () => _O39 = _O39D, true)},
      };
      #endregion

      // Only these internal names can ever be hidden. O4, O10, O28, O29, O30, O31, O32 and O27
      // have no entry, so they always pass GetRule. None of the enum member names has an entry
      // either.
      dictRules = new Dictionary<string, Func<bool>>
      {
        {"O7", O7_rule},
        {"O14", O14_rule},
        {"O20", O20_rule},
        {"O24", O24_rule},
        {"O33", O33_rule},
        {"O34", O34_rule},
        {"O35", O35_rule},
        {"O36", O36_rule},
        {"O37", O37_rule},
        {"O38", O38_rule},
        {"O39", O39_rule},
      };

      #region maps

      // Every public key used by the OverriddenValues setter for an enum option must appear here
      // in "Group.Member" form. Otherwise the setter resets that option instead of applying the
      // value.
      dictOptionToInternalNames = new Dictionary<string, string>
      {
        {"Type.Pump", "O1"},
        {"Type.Blower", "O2"},
        {"Type.RotaryValve", "O3"},
        {"Type", "O4"},
        {"Orientation.Right", "O5"},
        {"Orientation.Left", "O6"},
        {"Orientation", "O7"},
        {"MotorType.Fixed", "O8"},
        {"MotorType.Variable", "O9"},
        {"MotorType", "O10"},
        {"EquipmentStatusLevel.Basic", "O11"},
        {"EquipmentStatusLevel.Advanced", "O12"},
        {"EquipmentStatusLevel.All", "O13"},
        {"EquipmentStatusLevel", "O14"},
        {"NumberOfEquipments.One", "O15"},
        {"NumberOfEquipments.Two", "O16"},
        {"NumberOfEquipments.Three", "O17"},
        {"NumberOfEquipments.Four", "O18"},
        {"NumberOfEquipments.Five", "O19"},
        {"NumberOfEquipments", "O20"},
        {"LabelType.StaticText", "O21"},
        {"LabelType.CustomPropertyLabel", "O22"},
        {"LabelType.ObjectTagname", "O23"},
        {"LabelType", "O24"},
        {"SymbolMode.Basic", "O25"},
        {"SymbolMode.Advanced", "O26"},
        {"SymbolMode", "O27"},
        {"EquipmentStatusIndicator", "O28"},
        {"Label", "O29"},
        {"AmpsPV", "O30"},
        {"QualityStatusIndicator", "O31"},
        {"ConnectionPoints", "O32"},
        {"ControlModeIndicator", "O33"},
        {"ControllerOP", "O34"},
        {"ControllerOPMode", "O35"},
        {"ControllerOPCmdValue", "O36"},
        {"ControllerOPNumericalDisplay", "O37"},
        {"SafetySystemIndicator", "O38"},
        {"AlarmBorder", "O39"},
      };

      // Must stay in step with the forward map. Adding an option means adding both directions, a
      // dictDefaultValues entry, and, if it can be hidden, a dictRules entry.
      dictInternalToOptionNames = new Dictionary<string, string>
      {
        {"O1", "Type.Pump"},
        {"O2", "Type.Blower"},
        {"O3", "Type.RotaryValve"},
        {"O4", "Type"},
        {"O5", "Orientation.Right"},
        {"O6", "Orientation.Left"},
        {"O7", "Orientation"},
        {"O8", "MotorType.Fixed"},
        {"O9", "MotorType.Variable"},
        {"O10", "MotorType"},
        {"O11", "EquipmentStatusLevel.Basic"},
        {"O12", "EquipmentStatusLevel.Advanced"},
        {"O13", "EquipmentStatusLevel.All"},
        {"O14", "EquipmentStatusLevel"},
        {"O15", "NumberOfEquipments.One"},
        {"O16", "NumberOfEquipments.Two"},
        {"O17", "NumberOfEquipments.Three"},
        {"O18", "NumberOfEquipments.Four"},
        {"O19", "NumberOfEquipments.Five"},
        {"O20", "NumberOfEquipments"},
        {"O21", "LabelType.StaticText"},
        {"O22", "LabelType.CustomPropertyLabel"},
        {"O23", "LabelType.ObjectTagname"},
        {"O24", "LabelType"},
        {"O25", "SymbolMode.Basic"},
        {"O26", "SymbolMode.Advanced"},
        {"O27", "SymbolMode"},
        {"O28", "EquipmentStatusIndicator"},
        {"O29", "Label"},
        {"O30", "AmpsPV"},
        {"O31", "QualityStatusIndicator"},
        {"O32", "ConnectionPoints"},
        {"O33", "ControlModeIndicator"},
        {"O34", "ControllerOP"},
        {"O35", "ControllerOPMode"},
        {"O36", "ControllerOPCmdValue"},
        {"O37", "ControllerOPNumericalDisplay"},
        {"O38", "SafetySystemIndicator"},
        {"O39", "AlarmBorder"},
      };

      // Ids run without gaps from 0 to 69. Each id is bound to the C method with the same number,
      // so ids and method names must be kept aligned by hand.
      dictCustomRules = new Dictionary<int, Func<bool>>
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
        { 62, C62 },
        { 63, C63 },
        { 64, C64 },
        { 65, C65 },
        { 66, C66 },
        { 67, C67 },
        { 68, C68 },
        { 69, C69 },
      };
      #endregion

      // Normalizes the starting values against the rules before any consumer reads them.
      RefreshData();
    }

    #region rule evaluations
    /// <summary>
    /// Orientation is unavailable only when Type is O3, which the maps name Type.RotaryValve. For
    /// example, switching Type from O1 to O3 hides O7.
    /// </summary>
    private bool O7_rule()
    {
      return _O4 != EnumO4.O3;
    }

    /// <summary>
    /// EquipmentStatusLevel (O14) and NumberOfEquipments (O20) both depend only on the equipment
    /// status flag _O28.
    /// </summary>
    private bool O14_rule()
    {
      return _O28;
    }

    private bool O20_rule()
    {
      return _O28;
    }

    /// <summary>
    /// LabelType is offered only while the Label flag _O29 is set.
    /// </summary>
    private bool O24_rule()
    {
      return _O29;
    }

    /// <summary>
    /// Needs SymbolMode O26 (Advanced) and the equipment status flag. Either one being off hides
    /// O33.
    /// </summary>
    private bool O33_rule()
    {
      return _O27 == EnumO27.O26 && _O28;
    }

    /// <summary>
    /// Needs SymbolMode O26 and MotorType O9 (Variable). With MotorType O8, O34 is hidden whatever
    /// its own value.
    /// </summary>
    private bool O34_rule()
    {
      return _O27 == EnumO27.O26 && _O10 == EnumO10.O9;
    }

    /// <summary>
    /// O35, O36 and O37 share one condition: O34's condition plus _O34 itself. So they appear only
    /// after ControllerOP is both available and switched on.
    /// </summary>
    private bool O35_rule()
    {
      return _O27 == EnumO27.O26 && _O10 == EnumO10.O9 && _O34;
    }

    private bool O36_rule()
    {
      return _O27 == EnumO27.O26 && _O10 == EnumO10.O9 && _O34;
    }

    private bool O37_rule()
    {
      return _O27 == EnumO27.O26 && _O10 == EnumO10.O9 && _O34;
    }

    /// <summary>
    /// O38 and O39 depend only on SymbolMode being O26.
    /// </summary>
    private bool O38_rule()
    {
      return _O27 == EnumO27.O26;
    }

    private bool O39_rule()
    {
      return _O27 == EnumO27.O26;
    }
    #endregion

    #region custom rule evaluations
/// <summary>
/// C0 to C2 pick one LabelType choice. GetRule("O21") and the other choice names have no rules and
/// add nothing, so in effect each needs LabelType to be available and equal to that member.
/// </summary>
private bool C0()
{
      return _O24 == EnumO24.O21 && GetRule("O24") && GetRule("O21");
}
private bool C1()
{
      return _O24 == EnumO24.O23 && GetRule("O24") && GetRule("O23");
}
private bool C2()
{
      return _O24 == EnumO24.O22 && GetRule("O24") && GetRule("O22");
}
/// <summary>
/// C3 to C7 hold when the safety flag is on and visible and NumberOfEquipments is visible and set
/// to one count. For example, C5 needs _O38, SymbolMode O26 (for O38's rule), _O28 (for O20's rule)
/// and _O20 == O17.
/// </summary>
private bool C3()
{
      return _O38 && GetRule("O38") && _O20 == EnumO20.O15 && GetRule("O20") && GetRule("O15");
}
private bool C4()
{
      return _O38 && GetRule("O38") && _O20 == EnumO20.O16 && GetRule("O20") && GetRule("O16");
}
private bool C5()
{
      return _O38 && GetRule("O38") && _O20 == EnumO20.O17 && GetRule("O20") && GetRule("O17");
}
private bool C6()
{
      return _O38 && GetRule("O38") && _O20 == EnumO20.O18 && GetRule("O20") && GetRule("O18");
}
private bool C7()
{
      return _O38 && GetRule("O38") && _O20 == EnumO20.O19 && GetRule("O20") && GetRule("O19");
}
/// <summary>
/// C8 to C12 have the same shape as C3 to C7, with the control mode flag _O33 in place of the
/// safety flag.
/// </summary>
private bool C8()
{
      return _O33 && GetRule("O33") && _O20 == EnumO20.O15 && GetRule("O20") && GetRule("O15");
}
private bool C9()
{
      return _O33 && GetRule("O33") && _O20 == EnumO20.O16 && GetRule("O20") && GetRule("O16");
}
private bool C10()
{
      return _O33 && GetRule("O33") && _O20 == EnumO20.O17 && GetRule("O20") && GetRule("O17");
}
private bool C11()
{
      return _O33 && GetRule("O33") && _O20 == EnumO20.O18 && GetRule("O20") && GetRule("O18");
}
private bool C12()
{
      return _O33 && GetRule("O33") && _O20 == EnumO20.O19 && GetRule("O20") && GetRule("O19");
}
/// <summary>
/// C13 to C27 cover every pairing of EquipmentStatusLevel (O11, O12, O13) with NumberOfEquipments
/// (O15 to O19), five counts per level. For example, C19 needs O12 with O16, and both groups need
/// _O28 to be visible.
/// </summary>
private bool C13()
{
      return _O14 == EnumO14.O11 && GetRule("O14") && GetRule("O11") && _O20 == EnumO20.O15 && GetRule("O20") && GetRule("O15");
}
private bool C14()
{
      return _O14 == EnumO14.O11 && GetRule("O14") && GetRule("O11") && _O20 == EnumO20.O16 && GetRule("O20") && GetRule("O16");
}
private bool C15()
{
      return _O14 == EnumO14.O11 && GetRule("O14") && GetRule("O11") && _O20 == EnumO20.O17 && GetRule("O20") && GetRule("O17");
}
private bool C16()
{
      return _O14 == EnumO14.O11 && GetRule("O14") && GetRule("O11") && _O20 == EnumO20.O18 && GetRule("O20") && GetRule("O18");
}
private bool C17()
{
      return _O14 == EnumO14.O11 && GetRule("O14") && GetRule("O11") && _O20 == EnumO20.O19 && GetRule("O20") && GetRule("O19");
}
private bool C18()
{
      return _O14 == EnumO14.O12 && GetRule("O14") && GetRule("O12") && _O20 == EnumO20.O15 && GetRule("O20") && GetRule("O15");
}
private bool C19()
{
      return _O14 == EnumO14.O12 && GetRule("O14") && GetRule("O12") && _O20 == EnumO20.O16 && GetRule("O20") && GetRule("O16");
}
private bool C20()
{
      return _O14 == EnumO14.O12 && GetRule("O14") && GetRule("O12") && _O20 == EnumO20.O17 && GetRule("O20") && GetRule("O17");
}
private bool C21()
{
      return _O14 == EnumO14.O12 && GetRule("O14") && GetRule("O12") && _O20 == EnumO20.O18 && GetRule("O20") && GetRule("O18");
}
private bool C22()
{
      return _O14 == EnumO14.O12 && GetRule("O14") && GetRule("O12") && _O20 == EnumO20.O19 && GetRule("O20") && GetRule("O19");
}
private bool C23()
{
      return _O14 == EnumO14.O13 && GetRule("O14") && GetRule("O13") && _O20 == EnumO20.O15 && GetRule("O20") && GetRule("O15");
}
private bool C24()
{
      return _O14 == EnumO14.O13 && GetRule("O14") && GetRule("O13") && _O20 == EnumO20.O16 && GetRule("O20") && GetRule("O16");
}
private bool C25()
{
      return _O14 == EnumO14.O13 && GetRule("O14") && GetRule("O13") && _O20 == EnumO20.O17 && GetRule("O20") && GetRule("O17");
}
private bool C26()
{
      return _O14 == EnumO14.O13 && GetRule("O14") && GetRule("O13") && _O20 == EnumO20.O18 && GetRule("O20") && GetRule("O18");
}
private bool C27()
{
      return _O14 == EnumO14.O13 && GetRule("O14") && GetRule("O13") && _O20 == EnumO20.O19 && GetRule("O20") && GetRule("O19");
}
/// <summary>
/// C28 to C30 hold when a single flag is on. The flags they test have no rules, so the GetRule call
/// always returns true today.
/// </summary>
private bool C28()
{
      return _O31 && GetRule("O31");
}
private bool C29()
{
      return _O30 && GetRule("O30");
}
private bool C30()
{
      return _O28 && GetRule("O28");
}
/// <summary>
/// In C31 to C38, the form (!_Ox || !GetRule("Ox")) means "effectively off": either cleared or
/// hidden. C31 to C34 need O33 effectively on, and they enumerate the four on/off combinations of
/// O36 and O37. C35 to C38 repeat those combinations with O33 effectively off. For example, C32
/// needs O36 on and O37 effectively off.
/// </summary>
private bool C31()
{
      return _O33 && GetRule("O33") && _O34 && GetRule("O34") && _O36 && GetRule("O36") && _O37 && GetRule("O37") && _O28 && GetRule("O28");
}
private bool C32()
{
      return _O33 && GetRule("O33") && _O34 && GetRule("O34") && _O36 && GetRule("O36") && (!_O37 || !GetRule("O37")) && _O28 && GetRule("O28");
}
private bool C33()
{
      return _O33 && GetRule("O33") && _O34 && GetRule("O34") && (!_O36 || !GetRule("O36")) && _O37 && GetRule("O37") && _O28 && GetRule("O28");
}
private bool C34()
{
      return _O33 && GetRule("O33") && _O34 && GetRule("O34") && (!_O36 || !GetRule("O36")) && (!_O37 || !GetRule("O37")) && _O28 && GetRule("O28");
}
private bool C35()
{
      return (!_O33 || !GetRule("O33")) && _O34 && GetRule("O34") && _O36 && GetRule("O36") && _O37 && GetRule("O37") && _O28 && GetRule("O28");
}
private bool C36()
{
      return (!_O33 || !GetRule("O33")) && _O34 && GetRule("O34") && _O36 && GetRule("O36") && (!_O37 || !GetRule("O37")) && _O28 && GetRule("O28");
}
private bool C37()
{
      return (!_O33 || !GetRule("O33")) && _O34 && GetRule("O34") && (!_O36 || !GetRule("O36")) && _O37 && GetRule("O37") && _O28 && GetRule("O28");
}
private bool C38()
{
      return (!_O33 || !GetRule("O33")) && _O34 && GetRule("O34") && (!_O36 || !GetRule("O36")) && (!_O37 || !GetRule("O37")) && _O28 && GetRule("O28");
}
/// <summary>
/// C39 and C40 split on O33 being effectively off or on, with O35 and O28 both effectively on.
/// </summary>
private bool C39()
{
      return (!_O33 || !GetRule("O33")) && _O35 && GetRule("O35") && _O28 && GetRule("O28");
}
private bool C40()
{
      return _O33 && GetRule("O33") && _O35 && GetRule("O35") && _O28 && GetRule("O28");
}
/// <summary>
/// C41 to C45 mirror C35 to C39 with O28 effectively off. Because O33's rule requires _O28, O33 is
/// always effectively off here, and the first term is redundant.
/// </summary>
private bool C41()
{
      return (!_O33 || !GetRule("O33")) && _O34 && GetRule("O34") && _O36 && GetRule("O36") && _O37 && GetRule("O37") && (!_O28 || !GetRule("O28"));
}
private bool C42()
{
      return (!_O33 || !GetRule("O33")) && _O34 && GetRule("O34") && _O36 && GetRule("O36") && (!_O37 || !GetRule("O37")) && (!_O28 || !GetRule("O28"));
}
private bool C43()
{
      return (!_O33 || !GetRule("O33")) && _O34 && GetRule("O34") && (!_O36 || !GetRule("O36")) && _O37 && GetRule("O37") && (!_O28 || !GetRule("O28"));
}
private bool C44()
{
      return (!_O33 || !GetRule("O33")) && _O34 && GetRule("O34") && (!_O36 || !GetRule("O36")) && (!_O37 || !GetRule("O37")) && (!_O28 || !GetRule("O28"));
}
private bool C45()
{
      return (!_O33 || !GetRule("O33")) && _O35 && GetRule("O35") && (!_O28 || !GetRule("O28"));
}
/// <summary>
/// C46 and C47 need the alarm border, ControllerOP, equipment status and safety flags effectively
/// on, and they split on O33.
/// </summary>
private bool C46()
{
      return _O39 && GetRule("O39") && _O33 && GetRule("O33") && _O34 && GetRule("O34") && _O28 && GetRule("O28") && _O38 && GetRule("O38");
}
private bool C47()
{
      return _O39 && GetRule("O39") && (!_O33 || !GetRule("O33")) && _O34 && GetRule("O34") && _O28 && GetRule("O28") && _O38 && GetRule("O38");
}
/// <summary>
/// C48 to C51 need the alarm border on and O28, O38 and O34 all effectively off. They enumerate the
/// four combinations of AmpsPV (O30) and Label (O29). For example, C50 is O30 on with O29 off.
/// </summary>
private bool C48()
{
      return _O39 && GetRule("O39") && _O30 && GetRule("O30") && _O29 && GetRule("O29") && (!_O28 || !GetRule("O28")) && (!_O38 || !GetRule("O38")) && (!_O34 || !GetRule("O34"));
}
private bool C49()
{
      return _O39 && GetRule("O39") && (!_O30 || !GetRule("O30")) && _O29 && GetRule("O29") && (!_O28 || !GetRule("O28")) && (!_O38 || !GetRule("O38")) && (!_O34 || !GetRule("O34"));
}
private bool C50()
{
      return _O39 && GetRule("O39") && _O30 && GetRule("O30") && (!_O29 || !GetRule("O29")) && (!_O28 || !GetRule("O28")) && (!_O38 || !GetRule("O38")) && (!_O34 || !GetRule("O34"));
}
private bool C51()
{
      return _O39 && GetRule("O39") && (!_O30 || !GetRule("O30")) && (!_O29 || !GetRule("O29")) && (!_O28 || !GetRule("O28")) && (!_O34 || !GetRule("O34")) && (!_O38 || !GetRule("O38"));
}
/// <summary>
/// Safety flag effectively on while equipment status is effectively off.
/// </summary>
private bool C52()
{
      return _O38 && GetRule("O38") && (!_O28 || !GetRule("O28"));
}
/// <summary>
/// C53 and C54 need O39 and O38 effectively on and O28 effectively off. They then differ only on
/// O34.
/// </summary>
private bool C53()
{
      return _O39 && GetRule("O39") && (!_O33 || !GetRule("O33")) && _O34 && GetRule("O34") && (!_O28 || !GetRule("O28")) && _O38 && GetRule("O38");
}
private bool C54()
{
      return _O39 && GetRule("O39") && (!_O33 || !GetRule("O33")) && (!_O34 || !GetRule("O34")) && (!_O28 || !GetRule("O28")) && _O38 && GetRule("O38");
}
/// <summary>
/// C55 and C56 need O39 and O28 effectively on with O34 effectively off. They split on O38.
/// </summary>
private bool C55()
{
      return _O39 && GetRule("O39") && (!_O34 || !GetRule("O34")) && _O28 && GetRule("O28") && _O38 && GetRule("O38");
}
private bool C56()
{
      return _O39 && GetRule("O39") && (!_O34 || !GetRule("O34")) && _O28 && GetRule("O28") && (!_O38 || !GetRule("O38"));
}
/// <summary>
/// C57 to C66 combine Type, Orientation and MotorType. Type O1 or O2 pairs with each Orientation
/// (O5, O6) and each MotorType (O8, O9). For example, C60 is O1, O5 and O9.
/// </summary>
private bool C57()
{
      return _O4 == EnumO4.O1 && GetRule("O4") && GetRule("O1") && _O7 == EnumO7.O6 && GetRule("O7") && GetRule("O6") && _O10 == EnumO10.O9 && GetRule("O10") && GetRule("O9");
}
private bool C58()
{
      return _O4 == EnumO4.O2 && GetRule("O4") && GetRule("O2") && _O7 == EnumO7.O6 && GetRule("O7") && GetRule("O6") && _O10 == EnumO10.O9 && GetRule("O10") && GetRule("O9");
}
/// <summary>
/// C59 and C64 cover Type O3 with each MotorType and leave Orientation out, because O7's rule hides
/// Orientation whenever Type is O3.
/// </summary>
private bool C59()
{
      return _O4 == EnumO4.O3 && GetRule("O4") && GetRule("O3") && _O10 == EnumO10.O9 && GetRule("O10") && GetRule("O9");
}
private bool C60()
{
      return _O4 == EnumO4.O1 && GetRule("O4") && GetRule("O1") && _O7 == EnumO7.O5 && GetRule("O7") && GetRule("O5") && _O10 == EnumO10.O9 && GetRule("O10") && GetRule("O9");
}
private bool C61()
{
      return _O4 == EnumO4.O2 && GetRule("O4") && GetRule("O2") && _O7 == EnumO7.O5 && GetRule("O7") && GetRule("O5") && _O10 == EnumO10.O9 && GetRule("O10") && GetRule("O9");
}
private bool C62()
{
      return _O4 == EnumO4.O1 && GetRule("O4") && GetRule("O1") && _O7 == EnumO7.O6 && GetRule("O7") && GetRule("O6") && _O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8");
}
private bool C63()
{
      return _O4 == EnumO4.O2 && GetRule("O4") && GetRule("O2") && _O7 == EnumO7.O6 && GetRule("O7") && GetRule("O6") && _O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8");
}
private bool C64()
{
      return _O4 == EnumO4.O3 && GetRule("O4") && GetRule("O3") && _O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8");
}
private bool C65()
{
      return _O4 == EnumO4.O1 && GetRule("O4") && GetRule("O1") && _O7 == EnumO7.O5 && GetRule("O7") && GetRule("O5") && _O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8");
}
private bool C66()
{
      return _O4 == EnumO4.O2 && GetRule("O4") && GetRule("O2") && _O7 == EnumO7.O5 && GetRule("O7") && GetRule("O5") && _O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8");
}
/// <summary>
/// C67 to C69 need ConnectionPoints (O32) on and split by Type: O3 alone, or O1/O2 with one
/// Orientation.
/// </summary>
private bool C67()
{
      return _O32 && GetRule("O32") && _O4 == EnumO4.O3 && GetRule("O4") && GetRule("O3");
}
private bool C68()
{
      // && binds tighter than ||, so each alternative inside the parentheses is a complete
      // Type-and-availability test.
      return _O32 && GetRule("O32") && (_O4 == EnumO4.O1 && GetRule("O4") && GetRule("O1") || _O4 == EnumO4.O2 && GetRule("O4") && GetRule("O2")) && _O7 == EnumO7.O5 && GetRule("O7") && GetRule("O5");
}
private bool C69()
{
      return _O32 && GetRule("O32") && (_O4 == EnumO4.O1 && GetRule("O4") && GetRule("O1") || _O4 == EnumO4.O2 && GetRule("O4") && GetRule("O2")) && _O7 == EnumO7.O6 && GetRule("O7") && GetRule("O6");
}
    #endregion

    /// <summary>
    /// Each pass re-checks the seven groups in a fixed order, so a group's rule sees the choices
    /// already settled earlier in the same pass. The loop stops after a pass in which no choice
    /// failed its rule, or after choiceGroupCount passes. It does not raise PropertyChanged.
    /// </summary>
    private void RefreshData()
    {
      for(int i = 0; i < choiceGroupCount; i++)
       {
         choiceChanged = false;
         // A choice is replaced only when dictRules has an entry under the member's own name, such
         // as "O3". For a name without an entry, GetRule yields true and the value stays as it is.
         _O4 = (EnumO4)CheckRuleOrFindNextChoice(_O4);
         _O7 = (EnumO7)CheckRuleOrFindNextChoice(_O7);
         _O10 = (EnumO10)CheckRuleOrFindNextChoice(_O10);
         _O14 = (EnumO14)CheckRuleOrFindNextChoice(_O14);
         _O20 = (EnumO20)CheckRuleOrFindNextChoice(_O20);
         _O24 = (EnumO24)CheckRuleOrFindNextChoice(_O24);
         _O27 = (EnumO27)CheckRuleOrFindNextChoice(_O27);
         // When no group failed a check in this pass, further passes would see the same state.
         if (!choiceChanged)
           break;
      }
    }

    #region Properties

    /// <summary>
    /// The leading tab characters are invisible in the category text, but they make this name sort
    /// ahead of category names that start with letters.
    /// </summary>
    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Bindable(true)]
    [Browsable(true)]
    [Description(
      "Determines the type of equipment represented by the symbol.")]
    public EnumO4 O4
    {
      get
      {
        return _O4;
      }
      set
      {
        _O4 = value;
        // The event is raised with an empty property name, so handlers cannot tell which option changed
        // and must re-read all of them. No validation runs here; fallbacks apply on the next
        // refresh.
        if (this.PropertyChanged != null)
        {
          this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }

    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Bindable(true)]
    [Browsable(true)]
    [Description(
      "Indicates the left or right orientation of the equipment represented by the symbol.")]
    public EnumO7 O7
    {
      get
      {
        return _O7;
      }
      set
      {
        _O7 = value;
        if (this.PropertyChanged != null)
        {
          this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }

    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Bindable(true)]
    [Browsable(true)]
    [Description(
      "Indicates if a motor runs at fixed or variable speeds. To use a variable speed motor, set MotorType to Variable, set the ControllerOP Wizard Option to True, and set the related speed controller Wizard Options . The symbol shows a variable speed controller. ")]
    public EnumO10 O10
    {
      get
      {
        return _O10;
      }
      set
      {
        _O10 = value;
        if (this.PropertyChanged != null)
        {
          this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }

    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Bindable(true)]
    [Browsable(true)]
    [Description(
      "Enables the display of one or more Equipment Status indicator graphic elements, which change appearance to indicate each equipment operating state. When True, set the symbol's set of EquipxState* Boolean custom properties. ")]
    public bool O28
    {
      get
      {
        return _O28;
      }
      set
      {
        _O28 = value;
        if (this.PropertyChanged != null)
        {
          this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }

    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Bindable(true)]
    [Browsable(true)]
    [Description(
      "Specifies the number of equipment operating states that can be shown by an Equipment Status indicator. Basic=2 states, Advanced=4 states, All=6 states.")]
    public EnumO14 O14
    {
      get
      {
        return _O14;
      }
      set
      {
        _O14 = value;
        if (this.PropertyChanged != null)
        {
          this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }

    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Bindable(true)]
    [Browsable(true)]
    [Description(
      "Indicates the number of pieces of similar equipment shown in the symbol.")]
    public EnumO20 O20
    {
      get
      {
        return _O20;
      }
      set
      {
        _O20 = value;
        if (this.PropertyChanged != null)
        {
          this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }

    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Bindable(true)]
    [Browsable(true)]
    [Description(
      "Makes the descriptive Label available. At run time, the label is shown or hidden using the LabelVisible custom property.")]
    public bool O29
    {
      get
      {
        return _O29;
      }
      set
      {
        _O29 = value;
        if (this.PropertyChanged != null)
        {
          this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }

    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Bindable(true)]
    [Browsable(true)]
    [Description(
      "These options determine how the symbol's label is specified.  StaticText, which is a static string set via the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname.")]
    public EnumO24 O24
    {
      get
      {
        return _O24;
      }
      set
      {
        _O24 = value;
        if (this.PropertyChanged != null)
        {
          this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }

    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Bindable(true)]
    [Browsable(true)]
    [Description(
      "Enables the display of a meter that shows the amperage used by the motor. When True, set the AmpsPV, AmpsPVMax, and AmpsPVMin custom properties to references.")]
    public bool O30
    {
      get
      {
        return _O30;
      }
      set
      {
        _O30 = value;
        if (this.PropertyChanged != null)
        {
          this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }

    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Bindable(true)]
    [Browsable(true)]
    [Description(
      "Enables the display of the data quality status indicator. ")]
    public bool O31
    {
      get
      {
        return _O31;
      }
      set
      {
        _O31 = value;
        if (this.PropertyChanged != null)
        {
          this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }

    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Bindable(true)]
    [Browsable(true)]
    [Description(
      "Shows or hides connection points in ElleLix Graphic Editor during design time.  In case of undesired connectors that appear on top of an embedded symbol, use the Order option from the Arrange menu and select BringToFront of the symbol or SendToBack of the specific connector.")]
    public bool O32
    {
      get
      {
        return _O32;
      }
      set
      {
        _O32 = value;
        if (this.PropertyChanged != null)
        {
          this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }

    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Bindable(true)]
    [Browsable(true)]
    [Description(
      "Basic shows only those Wizard Options that define the default symbol configuration. Advanced shows a set of additional Wizard Options. ")]
    public EnumO27 O27
    {
      get
      {
        return _O27;
      }
      set
      {
        _O27 = value;
        if (this.PropertyChanged != null)
        {
          this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }

    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Bindable(true)]
    [Browsable(true)]
    [Description(
      "Enables the display of the Equipment Mode indicator icon, which indicates the control mode of equipment. When True, set the EquipxMode* custom properties to reference values.")]
    public bool O33
    {
      get
      {
        return _O33;
      }
      set
      {
        _O33 = value;
        if (this.PropertyChanged != null)
        {
          this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }

    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Bindable(true)]
    [Browsable(true)]
    [Description(
      "Enables the display of a variable speed controller output meter represented by a horizontal bar with percentage fill animation.")]
    public bool O34
    {
      get
      {
        return _O34;
      }
      set
      {
        _O34 = value;
        if (this.PropertyChanged != null)
        {
          this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }

    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Bindable(true)]
    [Browsable(true)]
    [Description(
      "Enables the display of the speed controller mode indicator, which appears to the right of the variable speed controller output meter.")]
    public bool O35
    {
      get
      {
        return _O35;
      }
      set
      {
        _O35 = value;
        if (this.PropertyChanged != null)
        {
          this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }

    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Bindable(true)]
    [Browsable(true)]
    [Description(
      "Enables the display of a small triangular icon beneath the variable speed controller output meter that represents the current commanded value.")]
    public bool O36
    {
      get
      {
        return _O36;
      }
      set
      {
        _O36 = value;
        if (this.PropertyChanged != null)
        {
          this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }

    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Bindable(true)]
    [Browsable(true)]
    [Description(
      "Enables the display of a numeric percentage beneath the variable speed controller output meter.")]
    public bool O37
    {
      get
      {
        return _O37;
      }
      set
      {
        _O37 = value;
        if (this.PropertyChanged != null)
        {
          this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }

    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Bindable(true)]
    [Browsable(true)]
    [Description(
      "Enables the display of the Safety System icon that indicates the type of safety system. When True, set the Safety* custom properties to reference values.")]
    public bool O38
    {
      get
      {
        return _O38;
      }
      set
      {
        _O38 = value;
        if (this.PropertyChanged != null)
        {
          this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }

    [Category("\t\t\t\t\t\t\tWizard Options")]
    [Bindable(true)]
    [Browsable(true)]
    [Description(
      "Defines whether an Alarm Border is shown during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and AlarmIndicatorVisible.")]
    public bool O39
    {
      get
      {
        return _O39;
      }
      set
      {
        _O39 = value;
        if (this.PropertyChanged != null)
        {
          this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
        }
      }
    }

    /// <summary>
    /// Reports the value GetValue gives for every option, whether or not it has been changed. Keys
    /// are public names; see the comment inside the loop for value formats.
    /// </summary>
    [Browsable(false)]
    public Dictionary<string, string> DefaultOptionValues
    {
      get
      {
        Dictionary<string, string> defaults =
                 new Dictionary<string, string>();
        foreach (KeyValuePair<string, ValueChanged> item in dictDefaultValues)
        {
          ValueChanged value = item.Value;
          object v = value.GetValue();
          // A bool becomes "True" or "False". An enum member name such as "O16" is translated back
          // into its public form, here "NumberOfEquipments.Two", so callers never see internal
          // names.
          if (v is bool)
            defaults.Add(item.Key, value.GetValue().ToString());
          else
            defaults.Add(item.Key, dictInternalToOptionNames[value.GetValue().ToString()]);
        }
        return defaults;
      }
    }

    

    /// <summary>
    /// The getter lists only options whose IsChanged reports a difference from the starting value,
    /// formatted the same way as DefaultOptionValues. An untouched instance yields an empty map.
    /// </summary>
    [Browsable(false)]
    public Dictionary<string, string> OverriddenValues 
    {
      get
      {
        Dictionary<string, string> overrides = new Dictionary<string, string>();
        foreach (KeyValuePair<string, ValueChanged> item in dictDefaultValues)
        {
          ValueChanged value = item.Value;
          if (value.IsChanged())
          {
            object v = value.GetValue();
            if (v is bool)
              overrides.Add(item.Key, value.GetValue().ToString());
            else
              overrides.Add(item.Key, dictInternalToOptionNames[value.GetValue().ToString()]);
          }
        }
        return overrides;
      }
      // Assigning a map replaces the whole option state rather than merging into it. Each known
      // option is set from the map or reset to its starting value. Keys that are not option names
      // are ignored, and no PropertyChanged event is raised.
      set
      {
        // A null map leaves every option as it is. An empty map resets them all.
        if (value != null)
        {
          // run set actions for list elements
          string name;
          foreach (KeyValuePair<string, ValueChanged> item in dictDefaultValues)
          {
            ValueChanged valueAction = item.Value;
            bool isKeyPresent = false;
            // For an enum option, name receives the public value first. The translation below then
            // overwrites it with the internal member name.
            if (value.TryGetValue(item.Key, out name))
            {
              if (!valueAction.IsBool)
              {
                // For example, "MotorType.Variable" becomes "O9", which the enum parser accepts.
                // An unknown public value fails the lookup, leaves isKeyPresent false, and so
                // resets the option.
                if (dictOptionToInternalNames.TryGetValue(name, out name))
                {
                  isKeyPresent = true;
                }
              }
              else
              {
                isKeyPresent = true;
              }
            }

            // Bool text is passed through unchanged, so it must be text that bool.Parse can read.
            if (isKeyPresent)
              valueAction.SetValue(name);
            else
              valueAction.Reset();
          }
          // New values may break rules, so the enum groups are moved onto allowed choices
          // afterwards.
          RefreshData();
        } 
      }
    }
    #endregion

    #region ICustomTypeDescriptor implementation - TypeDescriptor passthroughs or basic implementations

    /// <summary>
    /// The true argument tells TypeDescriptor to ignore this class's own ICustomTypeDescriptor
    /// implementation. Without it, these passthroughs would call back into themselves.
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
    /// Returns only the properties whose own rule passes. An enum property must also have at least
    /// one choice whose rule passes. Each result is wrapped with its public name from
    /// dictInternalToOptionNames. The attributes argument is not used for filtering.
    /// </summary>
    public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
    {
      PropertyDescriptorCollection filtered = 
        new PropertyDescriptorCollection(null);
      // This.Refresh() must be called before filtering hidden properties because as user changes
      // options their availability may change.
      PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, true);
      if (pdc != null)
      {
        RefreshData();
        foreach(PropertyDescriptor prop in pdc)
        {
          // For a property without an explicit BrowsableAttribute, the indexer returns the
          // attribute's default, Browsable(true). This check is what keeps DefaultOptionValues and
          // OverriddenValues out, and those two have no entry in the name map.
          var attribs = (BrowsableAttribute)prop.Attributes[typeof(BrowsableAttribute)];
          if (attribs.Browsable && GetRule(prop.Name))
          {
            bool add = true;
            // An enum group whose every member fails GetRule is left out even if the group's own
            // rule passes. With the current rules, no member name has an entry, so this check
            // never excludes a property.
            if (prop.PropertyType.IsEnum)
            {
              add = false;
              foreach (var choice in Enum.GetValues(prop.PropertyType))
              {
                if (GetRule(choice.ToString()))
                {
                  add = true;
                  break;
                }
              }
            }
            // The display name comes from the map, so a browsable property missing from
            // dictInternalToOptionNames makes this call throw.
            if (add)
              filtered.Add(
                new DisplayNamePropertyDescriptor(
                  prop, dictInternalToOptionNames[prop.Name]));
          }
        }
      }
      return filtered;

    }

    /// <summary>
    /// Same as GetProperties but without the rule checks, so hidden options are included. It still
    /// refreshes the enum choices first.
    /// </summary>
    public PropertyDescriptorCollection GetAllProperties()
    {
      PropertyDescriptorCollection filtered = 
        new PropertyDescriptorCollection(null);
      // This.Refresh() must be called before filtering hidden properties because as user changes
      // options their availability may change.
      PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, true);
      if (pdc != null)
      {
        RefreshData();
        foreach (PropertyDescriptor prop in pdc)
        {
          var attribs = (BrowsableAttribute)prop.Attributes[typeof (BrowsableAttribute)];
          if (attribs.Browsable)
          { 
            filtered.Add(
              new DisplayNamePropertyDescriptor(
                prop, dictInternalToOptionNames[prop.Name]));
          }
        }
      }
      return filtered;
    }

    /// <summary>
    /// Passes null, which the overload above ignores.
    /// </summary>
    public PropertyDescriptorCollection GetProperties()
    {
      return GetProperties(null);
    }

    /// <summary>
    /// Every descriptor returned by this class acts on this same instance.
    /// </summary>
    public object GetPropertyOwner(PropertyDescriptor pd)
    {
      return this;
    }
    #endregion

    /// <summary>
    /// Looks up a compound condition by id. An unknown id, or a null entry, yields true rather than
    /// an error, so a caller can never tell an unknown id from a condition that holds.
    /// </summary>
    public bool GetCustomRuleValue(int id)
    {
      Func<bool> rule;
      if (!dictCustomRules.TryGetValue(id, out rule) || rule == null)
      {
        return true;
      }
      return rule();
    }

    #region private functions

    /// <summary>
    /// Takes an internal name, either a property name such as "O34" or an enum member name such as
    /// "O16". A name with no entry, or with a null entry, is treated as available.
    /// </summary>
    internal bool GetRule(string optionName)
    {
      Func<bool> rule;
      if (!dictRules.TryGetValue(optionName, out rule) || rule == null)
        return true;
      return rule();
    }

    /// <remark>
    /// return Enum unconverted to int so it converts 
    /// correctly to integer based names (i.e. O2 instead of 2)
    /// </remark>
    private Enum CheckRuleOrFindNextChoice(Enum choice)
    {
      // The current choice is kept when its rule passes. Only a failing choice triggers the search
      // below.
      if (GetRule(choice.ToString()))
        return choice;
      // Set even if the search finds nothing, so RefreshData keeps looping in that case.
      choiceChanged = true;
      // Values come back in numeric order, which for these enums matches declaration order.
      Array values = Enum.GetValues(choice.GetType());
      int count = values.Length;
      int index = 0;
      // find index  than find first true rule rolling over from idx until we are back to idx .. or failure
      for (; index < count; index++)
      {
        // Finds the current value's position. For a value outside the defined members, index ends
        // at count, the forward search is skipped, and the wrap-around loop checks every member.
        if (Convert.ToInt32(values.GetValue(index)) == Convert.ToInt32(choice))
          break;
      }
      // Searches forward and then wraps around. For example, in EnumO20 with O17 (index 2)
      // failing, it tries O18 and O19, then O15 and O16, and returns the first that passes.
      for (int i = index + 1; i < count; i++)
      {
        Enum index1 = ((Enum)values.GetValue(i));
        if (GetRule(index1.ToString()))
          return index1;
      }
      for (int i = 0; i < index; i++)
      {
        Enum index1 = ((Enum)values.GetValue(i));
        if (GetRule(index1.ToString()))
          return index1;
      }
      // When no member passes, the original choice is returned unchanged rather than failing.
      return choice;
    }

    #endregion
  }
}
