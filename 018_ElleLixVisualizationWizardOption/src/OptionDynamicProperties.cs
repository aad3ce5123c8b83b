/*
 * Holds five chart wizard options, two single-choice enums and three booleans, each with a twin
 * field holding its default, and exposes them to a property grid through ICustomTypeDescriptor.
 * Values move in and out as string dictionaries keyed by outward names such as NumberofBars, with
 * enum members translated through two mirrored name maps. Rule lookups by option or member name
 * decide which properties and choices are offered. RefreshData moves each enum to an allowed
 * member and runs from the constructor, from the OverriddenValues setter and before every property
 * listing. Numbered rules combine the current values with those lookups and are read through
 * GetCustomRuleValue.
 */
namespace ElleLix.Visualization.WizardOptions
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Threading;

/// <summary>
/// Property setters store the value and raise PropertyChanged but do not check rules; a forbidden
/// enum choice is corrected only when RefreshData next runs.
/// </summary>
public class OptionDynamicProperties: INotifyPropertyChanged, ICustomTypeDescriptor
{

#region Option Enumeration definitions

/// <summary>
/// Ten members O1 to O10 take values 0 to 9 by default numbering; their names, obtained through
/// ToString, are the keys passed to GetRule and looked up in the name maps, so a renamed member
/// must be renamed in both maps as well.
/// </summary>
[TypeConverter(typeof(ChoiceGroupTypeConverter))]
public enum EnumO11
{
O1,  // 1 Bars
O2,  // 2 Bars
O3,  // 3 Bars
O4,  // 4 Bars
O5,  // 5 Bars
O6,  // 6 Bars
O7,  // 7 Bars
O8,  // 8 Bars
O9,  // 9 Bars
O10,  // 10 Bars
}
/// <summary>
/// Three members valued 0 to 2; O12 is the zero value, which several rules test as (int)_O15==0
/// rather than by name.
/// </summary>
[TypeConverter(typeof(ChoiceGroupTypeConverter))]
public enum EnumO15
{
O12,  // Large to Small
O13,  // Small to Large
O14,  // None
}

#endregion


#region DynamicProperty Members

	/// <summary>
	/// _O11 is the current choice and _O11D its default; both start at O10, and the lambdas built
	/// in the constructor compare, report and restore this pair.
	/// </summary>
	private EnumO11 _O11 = EnumO11.O10;
	private EnumO11 _O11D = EnumO11.O10;
	[global::System.ComponentModel.BindableAttribute(true)]
	[global::System.ComponentModel.BrowsableAttribute(true)]
	[global::System.ComponentModel.CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
	[global::System.ComponentModel.DescriptionAttribute(@"Select the number of bars (1 - 10) the Bar Chart will display.")]
public EnumO11 O11
{
			get { return _O11; }
			set 
			{   _O11 = value;
				// The event is raised with an empty property name on every set, even when the value is the
				// same, so listeners cannot tell which property changed.
				if (this.propertyChanged != null)
				{
					this.propertyChanged(this, new PropertyChangedEventArgs(string.Empty));
				}
			}
}

	/// <summary>
	/// Each bool option starts at true with the same default, and its change lambda compares the
	/// field with its twin, so it counts as overridden only while set to false.
	/// </summary>
	private bool _O16 = true;
	private bool _O16D = true;
	[global::System.ComponentModel.BindableAttribute(true)]
	[global::System.ComponentModel.BrowsableAttribute(true)]
	[global::System.ComponentModel.CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
	[global::System.ComponentModel.DescriptionAttribute(@"Display the numeric value next to each bar.")]
public bool O16
{
			get { return _O16; }
			set 
			{   _O16 = value;
				if (this.propertyChanged != null)
				{
					this.propertyChanged(this, new PropertyChangedEventArgs(string.Empty));
				}
			}
}

	private bool _O17 = true;
	private bool _O17D = true;
	[global::System.ComponentModel.BindableAttribute(true)]
	[global::System.ComponentModel.BrowsableAttribute(true)]
	[global::System.ComponentModel.CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
	[global::System.ComponentModel.DescriptionAttribute(@"Display the chart title and short description.")]
public bool O17
{
			get { return _O17; }
			set 
			{   _O17 = value;
				if (this.propertyChanged != null)
				{
					this.propertyChanged(this, new PropertyChangedEventArgs(string.Empty));
				}
			}
}

	private bool _O18 = true;
	private bool _O18D = true;
	[global::System.ComponentModel.BindableAttribute(true)]
	[global::System.ComponentModel.BrowsableAttribute(true)]
	[global::System.ComponentModel.CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
	[global::System.ComponentModel.DescriptionAttribute(@"Display the horizontal axis scale.")]
public bool O18
{
			get { return _O18; }
			set 
			{   _O18 = value;
				if (this.propertyChanged != null)
				{
					this.propertyChanged(this, new PropertyChangedEventArgs(string.Empty));
				}
			}
}

	/// <summary>
	/// With no initializer both fields start at 0, which is O12, so the sort order default is the
	/// first member.
	/// </summary>
	private EnumO15 _O15;
	private EnumO15 _O15D;
	[global::System.ComponentModel.BindableAttribute(true)]
	[global::System.ComponentModel.BrowsableAttribute(true)]
	[global::System.ComponentModel.CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
	[global::System.ComponentModel.DescriptionAttribute(@"Chose the order in which the bars will be sorted from top to bottom. ")]
public EnumO15 O15
{
			get { return _O15; }
			set 
			{   _O15 = value;
				if (this.propertyChanged != null)
				{
					this.propertyChanged(this, new PropertyChangedEventArgs(string.Empty));
				}
			}
}

#endregion

#region Property related data

/// <summary>
/// The two maps must stay exact inverses: Group.Member names for enum members and bare names for
/// the options themselves. The OverriddenValues setter reads the first; DefaultOptionValues, the
/// OverriddenValues getter and the descriptor methods read the second.
/// </summary>
internal Dictionary<string, string> dictOptionToInternalNames;
internal Dictionary<string, string> dictInternalToOptionNames;

/// <summary>
/// Ids 0 to 70 point at the methods c0 to c70; they are read through GetCustomRuleValue, where an
/// unknown id counts as true.
/// </summary>
internal Dictionary<int, Func<bool>> dictCustomRules;

/// <summary>
/// Keyed by outward option name; each ValueChanged carries lambdas over one field pair, which write
/// the fields directly and so bypass the property setters and their PropertyChanged.
/// </summary>
private Dictionary<string, ValueChanged> dictDefaultValues;
/// <summary>
/// Maps option and member names to availability checks; GetRule treats a missing name or a null
/// check as available.
/// </summary>
private Dictionary<string, Func<bool>> dictRules = new Dictionary<string, Func<bool>>();

private PropertyChangedEventHandler propertyChanged;
/// <summary>
/// Set by CheckRuleOrFindNextChoice whenever a current choice fails its rule, and cleared at the
/// start of each RefreshData pass.
/// </summary>
private bool choiceChanged = false;
/// <summary>
/// Caps the number of RefreshData passes; it matches the two enum groups handled there.
/// </summary>
private int choiceGroupCount = 2;

#endregion

#region Constructor

public OptionDynamicProperties()
	{
		// The fifth argument is true for the three bool options and false for the two enum ones;
		// the setter lambdas take internal member names such as O3, parsed with Enum.Parse, or
		// bool strings parsed with bool.Parse.
		dictDefaultValues = new Dictionary<string, ValueChanged>(){
		{"NumberofBars", new ValueChanged(()=>!(_O11==_O11D), ()=>_O11, (x)=>_O11=(EnumO11)Enum.Parse(typeof(EnumO11), x), ()=>_O11 = _O11D, false)}, 
		{"ShowBarValues", new ValueChanged(()=>!(_O16==_O16D), ()=>_O16, (x)=>_O16=bool.Parse(x), ()=>_O16 = _O16D, true)}, 
		{"ShowTitle", new ValueChanged(()=>!(_O17==_O17D), ()=>_O17, (x)=>_O17=bool.Parse(x), ()=>_O17 = _O17D, true)}, 
		{"ShowValueLabels", new ValueChanged(()=>!(_O18==_O18D), ()=>_O18, (x)=>_O18=bool.Parse(x), ()=>_O18 = _O18D, true)}, 
		{"SortOrder", new ValueChanged(()=>!(_O15==_O15D), ()=>_O15, (x)=>_O15=(EnumO15)Enum.Parse(typeof(EnumO15), x), ()=>_O15 = _O15D, false)} 
		};

		dictInternalToOptionNames = new Dictionary<string, string> { { "O1", "NumberofBars.One" },
		{ "O2", "NumberofBars.Two" },
		{ "O3", "NumberofBars.Three" },
		{ "O4", "NumberofBars.Four" },
		{ "O5", "NumberofBars.Five" },
		{ "O6", "NumberofBars.Six" },
		{ "O7", "NumberofBars.Seven" },
		{ "O8", "NumberofBars.Eight" },
		{ "O9", "NumberofBars.Nine" },
		{ "O10", "NumberofBars.Ten" },
		{ "O11", "NumberofBars" },
		{ "O12", "SortOrder.LargeToSmall" },
		{ "O13", "SortOrder.SmallToLarge" },
		{ "O14", "SortOrder.None" },
		{ "O15", "SortOrder" },
		{ "O16", "ShowBarValues" },
		{ "O17", "ShowTitle" },
		{ "O18", "ShowValueLabels" }};
		
		dictOptionToInternalNames = new Dictionary<string, string> { { "NumberofBars.One", "O1" },
		{ "NumberofBars.Two", "O2" },
		{ "NumberofBars.Three", "O3" },
		{ "NumberofBars.Four", "O4" },
		{ "NumberofBars.Five", "O5" },
		{ "NumberofBars.Six", "O6" },
		{ "NumberofBars.Seven", "O7" },
		{ "NumberofBars.Eight", "O8" },
		{ "NumberofBars.Nine", "O9" },
		{ "NumberofBars.Ten", "O10" },
		{ "NumberofBars", "O11" },
		{ "SortOrder.LargeToSmall", "O12" },
		{ "SortOrder.SmallToLarge", "O13" },
		{ "SortOrder.None", "O14" },
		{ "SortOrder", "O15" },
		{ "ShowBarValues", "O16" },
		{ "ShowTitle", "O17" },
		{ "ShowValueLabels", "O18" }};
		
		// Entry n points at method cn, so the id passed to GetCustomRuleValue selects the rule
		// with that number.
		dictCustomRules = new Dictionary<int, Func<bool>>{
		{ 0, c0},
		{ 1, c1},
		{ 2, c2},
		{ 3, c3},
		{ 4, c4},
		{ 5, c5},
		{ 6, c6},
		{ 7, c7},
		{ 8, c8},
		{ 9, c9},
		{ 10, c10},
		{ 11, c11},
		{ 12, c12},
		{ 13, c13},
		{ 14, c14},
		{ 15, c15},
		{ 16, c16},
		{ 17, c17},
		{ 18, c18},
		{ 19, c19},
		{ 20, c20},
		{ 21, c21},
		{ 22, c22},
		{ 23, c23},
		{ 24, c24},
		{ 25, c25},
		{ 26, c26},
		{ 27, c27},
		{ 28, c28},
		{ 29, c29},
		{ 30, c30},
		{ 31, c31},
		{ 32, c32},
		{ 33, c33},
		{ 34, c34},
		{ 35, c35},
		{ 36, c36},
		{ 37, c37},
		{ 38, c38},
		{ 39, c39},
		{ 40, c40},
		{ 41, c41},
		{ 42, c42},
		{ 43, c43},
		{ 44, c44},
		{ 45, c45},
		{ 46, c46},
		{ 47, c47},
		{ 48, c48},
		{ 49, c49},
		{ 50, c50},
		{ 51, c51},
		{ 52, c52},
		{ 53, c53},
		{ 54, c54},
		{ 55, c55},
		{ 56, c56},
		{ 57, c57},
		{ 58, c58},
		{ 59, c59},
		{ 60, c60},
		{ 61, c61},
		{ 62, c62},
		{ 63, c63},
		{ 64, c64},
		{ 65, c65},
		{ 66, c66},
		{ 67, c67},
		{ 68, c68},
		{ 69, c69},
		{ 70, c70}};

		// Runs only after every map exists, because CheckRuleOrFindNextChoice calls GetRule, which
		// reads dictRules; it brings the starting O10 and O12 into line with the rules.
		RefreshData();
	}

#endregion

#region Custom Logic for optimizing choices

/// <summary>
/// Rules c0 to c7, c19 and c20 each hold when the bar count equals one member and both the group
/// rule O11 and that member's rule allow it; (int)_O11==0 is the test for O1.
/// </summary>
private bool c0()  { return (int)_O11==0 && GetRule("O11") && GetRule("O1"); }

private bool c1()  { return _O11==EnumO11.O2 && GetRule("O11") && GetRule("O2"); }

private bool c2()  { return _O11==EnumO11.O3 && GetRule("O11") && GetRule("O3"); }

private bool c3()  { return _O11==EnumO11.O4 && GetRule("O11") && GetRule("O4"); }

private bool c4()  { return _O11==EnumO11.O5 && GetRule("O11") && GetRule("O5"); }

private bool c5()  { return _O11==EnumO11.O6 && GetRule("O11") && GetRule("O6"); }

private bool c6()  { return _O11==EnumO11.O7 && GetRule("O11") && GetRule("O7"); }

private bool c7()  { return _O11==EnumO11.O8 && GetRule("O11") && GetRule("O8"); }

/// <summary>
/// c8 to c10 hold when a bool option is on and its own rule allows it.
/// </summary>
private bool c8()  { return _O17 && GetRule("O17"); }

private bool c9()  { return _O16 && GetRule("O16"); }

private bool c10()  { return _O18 && GetRule("O18"); }

/// <summary>
/// Holds when bar values are on and any allowed bar count from O1 to O10 is set. The bool operators
/// &amp; and | evaluate both sides, so every GetRule call runs, but the result equals the
/// &amp;&amp; and || form. For example, with _O16 true and _O11 at O4, only the O4 term can be
/// true.
/// </summary>
private bool c11()  { return (_O16 && GetRule("O16")) & (((int)_O11==0 && GetRule("O11") && GetRule("O1")) | (_O11==EnumO11.O2 && GetRule("O11") && GetRule("O2")) | (_O11==EnumO11.O3 && GetRule("O11") && GetRule("O3")) | (_O11==EnumO11.O4 && GetRule("O11") && GetRule("O4")) | (_O11==EnumO11.O5 && GetRule("O11") && GetRule("O5")) | (_O11==EnumO11.O6 && GetRule("O11") && GetRule("O6")) | (_O11==EnumO11.O7 && GetRule("O11") && GetRule("O7")) | (_O11==EnumO11.O8 && GetRule("O11") && GetRule("O8")) | (_O11==EnumO11.O9 && GetRule("O11") && GetRule("O9")) | (_O11==EnumO11.O10 && GetRule("O11") && GetRule("O10"))); }

/// <summary>
/// Each following rule drops the lowest count: c12 needs O2 or above, c13 O3 or above, and so on to
/// c18 with O8 or above, while c21 narrows to O9 or O10 and c22 to O10, always with bar values on.
/// </summary>
private bool c12()  { return (_O16 && GetRule("O16")) & ((_O11==EnumO11.O2 && GetRule("O11") && GetRule("O2")) | (_O11==EnumO11.O3 && GetRule("O11") && GetRule("O3")) | (_O11==EnumO11.O4 && GetRule("O11") && GetRule("O4")) | (_O11==EnumO11.O5 && GetRule("O11") && GetRule("O5")) | (_O11==EnumO11.O6 && GetRule("O11") && GetRule("O6")) | (_O11==EnumO11.O7 && GetRule("O11") && GetRule("O7")) | (_O11==EnumO11.O8 && GetRule("O11") && GetRule("O8")) | (_O11==EnumO11.O9 && GetRule("O11") && GetRule("O9")) | (_O11==EnumO11.O10 && GetRule("O11") && GetRule("O10"))); }

private bool c13()  { return (_O16 && GetRule("O16")) & ((_O11==EnumO11.O3 && GetRule("O11") && GetRule("O3")) | (_O11==EnumO11.O4 && GetRule("O11") && GetRule("O4")) | (_O11==EnumO11.O5 && GetRule("O11") && GetRule("O5")) | (_O11==EnumO11.O6 && GetRule("O11") && GetRule("O6")) | (_O11==EnumO11.O7 && GetRule("O11") && GetRule("O7")) | (_O11==EnumO11.O8 && GetRule("O11") && GetRule("O8")) | (_O11==EnumO11.O9 && GetRule("O11") && GetRule("O9")) | (_O11==EnumO11.O10 && GetRule("O11") && GetRule("O10"))); }

private bool c14()  { return (_O16 && GetRule("O16")) & ((_O11==EnumO11.O4 && GetRule("O11") && GetRule("O4")) | (_O11==EnumO11.O5 && GetRule("O11") && GetRule("O5")) | (_O11==EnumO11.O6 && GetRule("O11") && GetRule("O6")) | (_O11==EnumO11.O7 && GetRule("O11") && GetRule("O7")) | (_O11==EnumO11.O8 && GetRule("O11") && GetRule("O8")) | (_O11==EnumO11.O9 && GetRule("O11") && GetRule("O9")) | (_O11==EnumO11.O10 && GetRule("O11") && GetRule("O10"))); }

private bool c15()  { return (_O16 && GetRule("O16")) & ((_O11==EnumO11.O5 && GetRule("O11") && GetRule("O5")) | (_O11==EnumO11.O6 && GetRule("O11") && GetRule("O6")) | (_O11==EnumO11.O7 && GetRule("O11") && GetRule("O7")) | (_O11==EnumO11.O8 && GetRule("O11") && GetRule("O8")) | (_O11==EnumO11.O9 && GetRule("O11") && GetRule("O9")) | (_O11==EnumO11.O10 && GetRule("O11") && GetRule("O10"))); }

private bool c16()  { return (_O16 && GetRule("O16")) & ((_O11==EnumO11.O6 && GetRule("O11") && GetRule("O6")) | (_O11==EnumO11.O7 && GetRule("O11") && GetRule("O7")) | (_O11==EnumO11.O8 && GetRule("O11") && GetRule("O8")) | (_O11==EnumO11.O9 && GetRule("O11") && GetRule("O9")) | (_O11==EnumO11.O10 && GetRule("O11") && GetRule("O10"))); }

private bool c17()  { return (_O16 && GetRule("O16")) & ((_O11==EnumO11.O7 && GetRule("O11") && GetRule("O7")) | (_O11==EnumO11.O8 && GetRule("O11") && GetRule("O8")) | (_O11==EnumO11.O9 && GetRule("O11") && GetRule("O9")) | (_O11==EnumO11.O10 && GetRule("O11") && GetRule("O10"))); }

private bool c18()  { return (_O16 && GetRule("O16")) & ((_O11==EnumO11.O8 && GetRule("O11") && GetRule("O8")) | (_O11==EnumO11.O9 && GetRule("O11") && GetRule("O9")) | (_O11==EnumO11.O10 && GetRule("O11") && GetRule("O10"))); }

private bool c19()  { return _O11==EnumO11.O9 && GetRule("O11") && GetRule("O9"); }

private bool c20()  { return _O11==EnumO11.O10 && GetRule("O11") && GetRule("O10"); }

private bool c21()  { return (_O16 && GetRule("O16")) & ((_O11==EnumO11.O9 && GetRule("O11") && GetRule("O9")) | (_O11==EnumO11.O10 && GetRule("O11") && GetRule("O10"))); }

private bool c22()  { return (_O16 && GetRule("O16")) & (_O11==EnumO11.O10 && GetRule("O11") && GetRule("O10")); }

/// <summary>
/// c23 to c25 hold when the sort order is the named member and the rules for O15 and for that
/// member allow it.
/// </summary>
private bool c23()  { return (int)_O15==0 && GetRule("O15") && GetRule("O12"); }

private bool c24()  { return _O15==EnumO15.O13 && GetRule("O15") && GetRule("O13"); }

private bool c25()  { return _O15==EnumO15.O14 && GetRule("O15") && GetRule("O14"); }

/// <summary>
/// c26 to c34 pair sort order O12 with each bar count O2 to O10 in turn while bar values are on;
/// c35 to c43 do the same for O13. O1 has no pairing in these groups.
/// </summary>
private bool c26()  { return ((int)_O15==0 && GetRule("O15") && GetRule("O12")) & (_O11==EnumO11.O2 && GetRule("O11") && GetRule("O2")) & (_O16 && GetRule("O16")); }

private bool c27()  { return ((int)_O15==0 && GetRule("O15") && GetRule("O12")) & (_O11==EnumO11.O3 && GetRule("O11") && GetRule("O3")) & (_O16 && GetRule("O16")); }

private bool c28()  { return ((int)_O15==0 && GetRule("O15") && GetRule("O12")) & (_O11==EnumO11.O4 && GetRule("O11") && GetRule("O4")) & (_O16 && GetRule("O16")); }

private bool c29()  { return ((int)_O15==0 && GetRule("O15") && GetRule("O12")) & (_O11==EnumO11.O5 && GetRule("O11") && GetRule("O5")) & (_O16 && GetRule("O16")); }

private bool c30()  { return ((int)_O15==0 && GetRule("O15") && GetRule("O12")) & (_O11==EnumO11.O6 && GetRule("O11") && GetRule("O6")) & (_O16 && GetRule("O16")); }

private bool c31()  { return ((int)_O15==0 && GetRule("O15") && GetRule("O12")) & (_O11==EnumO11.O7 && GetRule("O11") && GetRule("O7")) & (_O16 && GetRule("O16")); }

private bool c32()  { return ((int)_O15==0 && GetRule("O15") && GetRule("O12")) & (_O11==EnumO11.O8 && GetRule("O11") && GetRule("O8")) & (_O16 && GetRule("O16")); }

private bool c33()  { return ((int)_O15==0 && GetRule("O15") && GetRule("O12")) & (_O11==EnumO11.O9 && GetRule("O11") && GetRule("O9")) & (_O16 && GetRule("O16")); }

private bool c34()  { return ((int)_O15==0 && GetRule("O15") && GetRule("O12")) & (_O11==EnumO11.O10 && GetRule("O11") && GetRule("O10")) & (_O16 && GetRule("O16")); }

private bool c35()  { return (_O15==EnumO15.O13 && GetRule("O15") && GetRule("O13")) & (_O11==EnumO11.O2 && GetRule("O11") && GetRule("O2")) & (_O16 && GetRule("O16")); }

private bool c36()  { return (_O15==EnumO15.O13 && GetRule("O15") && GetRule("O13")) & (_O11==EnumO11.O3 && GetRule("O11") && GetRule("O3")) & (_O16 && GetRule("O16")); }

private bool c37()  { return (_O15==EnumO15.O13 && GetRule("O15") && GetRule("O13")) & (_O11==EnumO11.O4 && GetRule("O11") && GetRule("O4")) & (_O16 && GetRule("O16")); }

private bool c38()  { return (_O15==EnumO15.O13 && GetRule("O15") && GetRule("O13")) & (_O11==EnumO11.O5 && GetRule("O11") && GetRule("O5")) & (_O16 && GetRule("O16")); }

private bool c39()  { return (_O15==EnumO15.O13 && GetRule("O15") && GetRule("O13")) & (_O11==EnumO11.O6 && GetRule("O11") && GetRule("O6")) & (_O16 && GetRule("O16")); }

private bool c40()  { return (_O15==EnumO15.O13 && GetRule("O15") && GetRule("O13")) & (_O11==EnumO11.O7 && GetRule("O11") && GetRule("O7")) & (_O16 && GetRule("O16")); }

private bool c41()  { return (_O15==EnumO15.O13 && GetRule("O15") && GetRule("O13")) & (_O11==EnumO11.O8 && GetRule("O11") && GetRule("O8")) & (_O16 && GetRule("O16")); }

private bool c42()  { return (_O15==EnumO15.O13 && GetRule("O15") && GetRule("O13")) & (_O11==EnumO11.O9 && GetRule("O11") && GetRule("O9")) & (_O16 && GetRule("O16")); }

private bool c43()  { return (_O15==EnumO15.O13 && GetRule("O15") && GetRule("O13")) & (_O11==EnumO11.O10 && GetRule("O11") && GetRule("O10")) & (_O16 && GetRule("O16")); }

/// <summary>
/// c44 to c52 pair O14 with bar counts O2 to O10 and do not look at the bar values option at all.
/// </summary>
private bool c44()  { return (_O15==EnumO15.O14 && GetRule("O15") && GetRule("O14")) & (_O11==EnumO11.O2 && GetRule("O11") && GetRule("O2")); }

private bool c45()  { return (_O15==EnumO15.O14 && GetRule("O15") && GetRule("O14")) & (_O11==EnumO11.O3 && GetRule("O11") && GetRule("O3")); }

private bool c46()  { return (_O15==EnumO15.O14 && GetRule("O15") && GetRule("O14")) & (_O11==EnumO11.O4 && GetRule("O11") && GetRule("O4")); }

private bool c47()  { return (_O15==EnumO15.O14 && GetRule("O15") && GetRule("O14")) & (_O11==EnumO11.O5 && GetRule("O11") && GetRule("O5")); }

private bool c48()  { return (_O15==EnumO15.O14 && GetRule("O15") && GetRule("O14")) & (_O11==EnumO11.O6 && GetRule("O11") && GetRule("O6")); }

private bool c49()  { return (_O15==EnumO15.O14 && GetRule("O15") && GetRule("O14")) & (_O11==EnumO11.O7 && GetRule("O11") && GetRule("O7")); }

private bool c50()  { return (_O15==EnumO15.O14 && GetRule("O15") && GetRule("O14")) & (_O11==EnumO11.O8 && GetRule("O11") && GetRule("O8")); }

private bool c51()  { return (_O15==EnumO15.O14 && GetRule("O15") && GetRule("O14")) & (_O11==EnumO11.O9 && GetRule("O11") && GetRule("O9")); }

private bool c52()  { return (_O15==EnumO15.O14 && GetRule("O15") && GetRule("O14")) & (_O11==EnumO11.O10 && GetRule("O11") && GetRule("O10")); }

/// <summary>
/// c53 to c70 mirror c26 to c43 with the bar values term negated, so they hold when bar values are
/// off or when the O16 rule fails.
/// </summary>
private bool c53()  { return ((int)_O15==0 && GetRule("O15") && GetRule("O12")) & (_O11==EnumO11.O2 && GetRule("O11") && GetRule("O2")) & !(_O16 && GetRule("O16")); }

private bool c54()  { return ((int)_O15==0 && GetRule("O15") && GetRule("O12")) & (_O11==EnumO11.O3 && GetRule("O11") && GetRule("O3")) & !(_O16 && GetRule("O16")); }

private bool c55()  { return ((int)_O15==0 && GetRule("O15") && GetRule("O12")) & (_O11==EnumO11.O4 && GetRule("O11") && GetRule("O4")) & !(_O16 && GetRule("O16")); }

private bool c56()  { return ((int)_O15==0 && GetRule("O15") && GetRule("O12")) & (_O11==EnumO11.O5 && GetRule("O11") && GetRule("O5")) & !(_O16 && GetRule("O16")); }

private bool c57()  { return ((int)_O15==0 && GetRule("O15") && GetRule("O12")) & (_O11==EnumO11.O6 && GetRule("O11") && GetRule("O6")) & !(_O16 && GetRule("O16")); }

private bool c58()  { return ((int)_O15==0 && GetRule("O15") && GetRule("O12")) & (_O11==EnumO11.O7 && GetRule("O11") && GetRule("O7")) & !(_O16 && GetRule("O16")); }

private bool c59()  { return ((int)_O15==0 && GetRule("O15") && GetRule("O12")) & (_O11==EnumO11.O8 && GetRule("O11") && GetRule("O8")) & !(_O16 && GetRule("O16")); }

private bool c60()  { return ((int)_O15==0 && GetRule("O15") && GetRule("O12")) & (_O11==EnumO11.O9 && GetRule("O11") && GetRule("O9")) & !(_O16 && GetRule("O16")); }

private bool c61()  { return ((int)_O15==0 && GetRule("O15") && GetRule("O12")) & (_O11==EnumO11.O10 && GetRule("O11") && GetRule("O10")) & !(_O16 && GetRule("O16")); }

private bool c62()  { return (_O15==EnumO15.O13 && GetRule("O15") && GetRule("O13")) & (_O11==EnumO11.O2 && GetRule("O11") && GetRule("O2")) & !(_O16 && GetRule("O16")); }

private bool c63()  { return (_O15==EnumO15.O13 && GetRule("O15") && GetRule("O13")) & (_O11==EnumO11.O3 && GetRule("O11") && GetRule("O3")) & !(_O16 && GetRule("O16")); }

private bool c64()  { return (_O15==EnumO15.O13 && GetRule("O15") && GetRule("O13")) & (_O11==EnumO11.O4 && GetRule("O11") && GetRule("O4")) & !(_O16 && GetRule("O16")); }

private bool c65()  { return (_O15==EnumO15.O13 && GetRule("O15") && GetRule("O13")) & (_O11==EnumO11.O5 && GetRule("O11") && GetRule("O5")) & !(_O16 && GetRule("O16")); }

private bool c66()  { return (_O15==EnumO15.O13 && GetRule("O15") && GetRule("O13")) & (_O11==EnumO11.O6 && GetRule("O11") && GetRule("O6")) & !(_O16 && GetRule("O16")); }

private bool c67()  { return (_O15==EnumO15.O13 && GetRule("O15") && GetRule("O13")) & (_O11==EnumO11.O7 && GetRule("O11") && GetRule("O7")) & !(_O16 && GetRule("O16")); }

private bool c68()  { return (_O15==EnumO15.O13 && GetRule("O15") && GetRule("O13")) & (_O11==EnumO11.O8 && GetRule("O11") && GetRule("O8")) & !(_O16 && GetRule("O16")); }

private bool c69()  { return (_O15==EnumO15.O13 && GetRule("O15") && GetRule("O13")) & (_O11==EnumO11.O9 && GetRule("O11") && GetRule("O9")) & !(_O16 && GetRule("O16")); }

private bool c70()  { return (_O15==EnumO15.O13 && GetRule("O15") && GetRule("O13")) & (_O11==EnumO11.O10 && GetRule("O11") && GetRule("O10")) & !(_O16 && GetRule("O16")); }

/// <summary>
/// Each pass clears the flag, then moves _O11 and _O15 to allowed members; a move in one group can
/// change which members of the other are allowed, so a further pass rechecks both. The loop stops
/// early after a pass that moves nothing and never runs more than choiceGroupCount passes. The
/// fields are written directly, so no PropertyChanged is raised.
/// </summary>
private void RefreshData()
{
	for (int i=0; i<choiceGroupCount;i++)
	{
		choiceChanged = false;
		_O11 = (EnumO11)CheckRuleOrFindNextChoice(_O11);
		_O15 = (EnumO15)CheckRuleOrFindNextChoice(_O15);
		if (choiceChanged == false) break;
	}
}

#endregion

        #region INotifyPropertyChanged Members
        /// <summary>
        /// Both accessors update the handler without a lock: read the field, build the combined or
        /// reduced delegate, and store it with CompareExchange only if the field still holds what
        /// was read; if another thread changed it meanwhile, the loop retries with the fresh value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                var handler = propertyChanged;
                PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    var handler3 = (PropertyChangedEventHandler)Delegate.Combine(handler2, value);
                    // CompareExchange returns the value the field held before the call; when that
                    // equals handler2 the swap took place and the loop ends.
                    handler = Interlocked.CompareExchange(ref propertyChanged, handler3, handler2);
                } while (handler != handler2);
            }
            remove
            {
                var handler = propertyChanged;
                PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    // Delegate.Remove drops the last matching occurrence of value; removing a
                    // handler that was never added leaves the list as it was.
                    var handler3 = (PropertyChangedEventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref propertyChanged, handler3, handler2);
                } while (handler != handler2);
            }
        }
        #endregion

        #region Option related methods

        /// <summary>
        /// Property to store default values supplied by the user
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues
        {
            // Lists every option, changed or not, with its current value: bools as True or False
            // from bool.ToString, enums through dictInternalToOptionNames, so _O11 at O3 becomes
            // NumberofBars.Three. An enum value with no map entry, such as an undefined number,
            // throws KeyNotFoundException.
            get
            {
                var ret = new Dictionary<string, string>();
                foreach (var kvp in dictDefaultValues)
                {
                    var v = kvp.Value;
                    var tempValue = v.GetValue();
                    if(tempValue is bool)
                        ret.Add(kvp.Key, v.GetValue().ToString());
                    else
                        ret.Add(kvp.Key, dictInternalToOptionNames[v.GetValue().ToString()]);
                }
                return ret;
            }
        }

        /// <summary>
        /// Property to store and retreive all the values changed by the user
        /// Do not pass those values back
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues
        {
            // Uses the same conversion as DefaultOptionValues but only for options whose field
            // differs from its twin; with _O16 false and all else at defaults the result is the
            // single entry ShowBarValues with value False.
            get
            {
                var ret = new Dictionary<string, string>();
                foreach (var kvp in dictDefaultValues)
                {
                    var v = kvp.Value;
                    if (v.IsChanged())
                    {
                        var tempValue = v.GetValue();
                        if(tempValue is bool)
                            ret.Add(kvp.Key, v.GetValue().ToString());
                        else
                            ret.Add(kvp.Key, dictInternalToOptionNames[v.GetValue().ToString()]);
                    }
                }
                return ret;
            }

            set
            {
                // A null dictionary leaves every value as it was, with no reset and no refresh.
                if (value == null) return;
                // Every known option is either set from the dictionary or reset to its default, so
                // the incoming dictionary replaces the whole set of overrides; keys not in
                // dictDefaultValues are ignored.
                foreach (var kvp in dictDefaultValues)
                {
                    string val;
                    var v = kvp.Value;
                    var found = false;
                    if (value.TryGetValue(kvp.Key, out val))
                    {
                        if (!v.IsBool)
                        {
                            // Translates an outward name such as SortOrder.None to O14, reusing
                            // val as the out variable; an unknown name leaves found false and the
                            // option is reset. A name from the other group, such as SortOrder.None
                            // under NumberofBars, passes this lookup and then makes Enum.Parse
                            // throw in the setter lambda.
                            if (dictOptionToInternalNames.TryGetValue(val, out val))
                                found = true;
                        }
                        else
                        {
                            // Bool strings pass through untranslated; bool.Parse in the setter
                            // lambda accepts True or False in any letter case and throws
                            // FormatException for anything else.
                            found = true;
                        }
                    }

                    
                    if (found)
                    {
                        v.SetValue(val);
                    }
                    else
                    {
                        v.Reset();
                    }

                }
                // Runs after all values are in place, so a restored choice that its rule forbids
                // is moved to an allowed member.
                RefreshData();
            }
        }
        #endregion

        #region ICustomTypeDescriptor related methods
        /// <summary>
        /// These members delegate to TypeDescriptor with noCustomTypeDesc set to true, which
        /// returns the reflected description and does not call back into this class's own
        /// ICustomTypeDescriptor methods.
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
        /// Returns the properties for this instance of a component.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // Starts empty; a property is added only when it passes every check below.
            var filteredpdColl = new PropertyDescriptorCollection(null);
            var pdColl = TypeDescriptor.GetProperties(this, true);
            if (pdColl != null)
            {
                // Corrects the enum choices before filtering, so the grid shows a value its rule
                // allows whenever the group has one.
                RefreshData();
                foreach (PropertyDescriptor pd in pdColl)
                {
                    var browsableAttribute = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                    // Browsable(false) properties, including DefaultOptionValues and
                    // OverriddenValues, are dropped here, before the name lookup below, whose map
                    // has entries only for O-named options.
                    if (browsableAttribute.Browsable && GetRule(pd.Name))
                    {
                        bool show = true;
                        // An enum property is hidden unless at least one of its members passes
                        // GetRule; EnumO15 stays visible even if only O14 is allowed.
                        if ( pd.PropertyType.IsEnum)
                        {
                            show = false;
                            foreach (var field in Enum.GetValues(pd.PropertyType))
                            {
                                if (GetRule(field.ToString()))
                                {
                                    show = true;
                                    break;
                                }
                            }
                        }
                        // Each kept descriptor is wrapped with its outward name, so O11 is listed
                        // as NumberofBars.
                        if (show)
                            filteredpdColl.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));
                    }
                }
            }
            return filteredpdColl;
        }

        /// <summary>
        /// Returns every browsable property without consulting rules; RefreshData still runs first,
        /// so the enum values are corrected.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties()
        {
            var returnViewProperties = new PropertyDescriptorCollection((PropertyDescriptor[])null);
            var pdColl = TypeDescriptor.GetProperties(this, true);
            if (pdColl != null)
            {
                RefreshData();
                foreach (PropertyDescriptor pd in pdColl)
                {
                    var browsableAttribute = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                    if (browsableAttribute.Browsable)
                        returnViewProperties.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));
                }
            }
            return returnViewProperties;
        }

        public PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        /// <summary>
        /// Every descriptor returned above acts on this same instance.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }
        #endregion
        
        /// <summary>
        /// Returns choice when its name passes GetRule. Otherwise it walks the members in
        /// Enum.GetValues order, which is by underlying value, starting after the current one and
        /// wrapping round, and returns the first allowed member: for EnumO15 at O13 with O13
        /// forbidden it tries O14, then O12. If none is allowed the original comes back, but
        /// choiceChanged stays true.
        /// </summary>
        private Enum CheckRuleOrFindNextChoice(Enum choice)
        {
            if (GetRule(choice.ToString())) return choice;
            choiceChanged = true;
            var choiceValues = Enum.GetValues(choice.GetType());
            var valuesCount = choiceValues.Length;
            var choiceValue = Convert.ToInt32(choice);
            int i;
            // If choice is not a defined member, i ends at valuesCount, the forward loop is
            // skipped and the wrap loop scans all members from the first.
            for (i=0; i < valuesCount; i++)
            {
                if (Convert.ToInt32(choiceValues.GetValue(i)) == choiceValue) break;
            }
            
            for (int j=i+1; j < valuesCount; j++)
            {
                var newChoice = (Enum)choiceValues.GetValue(j);
                if (GetRule(newChoice.ToString())) return newChoice;
            }
            
            for (int j=0; j < i; j++)
            {
                var newChoice = (Enum)choiceValues.GetValue(j);
                if (GetRule(newChoice.ToString())) return newChoice;
            }
            
            return choice;
        }

        /// <summary>
        /// A name with no entry in dictRules, or an entry whose check is null, counts as allowed;
        /// otherwise the check runs on every call against the current field values.
        /// </summary>
        internal bool GetRule(string optionName)
        {
            Func<bool> func = null;
            var hasRule = dictRules.TryGetValue(optionName, out func);
            return !hasRule || func == null || func();
        }

        /// <summary>
        /// Follows the same rule as GetRule for the numbered rules, so an id outside 0 to 70
        /// returns true.
        /// </summary>
        public bool GetCustomRuleValue(int id)
        {
            Func<bool> func = null;
            var hasRule = dictCustomRules.TryGetValue(id, out func);
            return !hasRule || func == null || func();
        }

    }
}
