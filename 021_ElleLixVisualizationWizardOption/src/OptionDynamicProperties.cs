using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace ElleLix.Visualization.WizardOptions
{
// create the option wizard custom type descriptor properties definition 
public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
{

#region Member definition and Property Statements

//Property Statements

[Category("\t\t\t\t\t\t\tWizard Options"), Description("Select the graphic type."), 
Bindable(true), Browsable(true)]
public EnumO3 O3 
{ 
    get{ return _O3;} 
   set{
            _O3 = value;
            // The event carries an empty property name, so listeners cannot tell which option changed and
            // must re-read everything.
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
       }
}
// private member statements
private EnumO3 _O3;
// dynamic default member statements
private EnumO3 _O3D;
/// <summary>
/// Enum members are internal option ids. dictInternalToOptionNames maps them to their external
/// names.
/// </summary>
[TypeConverter(typeof(ChoiceGroupTypeConverter))]
public enum EnumO3 { O1, O2}
 
/// <summary>
/// The leading tab characters make this category sort ahead of others in a property grid, since
/// tabs order before letters.
/// </summary>
[Category("\t\t\t\t\t\t\tWizard Options"), Description("Set if the object is of type area."), 
Bindable(true), Browsable(true)]
public bool O8 
{ 
    get{ return _O8;} 
   set{
            _O8 = value;
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
       }
}
// private member statements
private bool _O8 = true;
// dynamic default member statements
private bool _O8D = true;
 
[Category("\t\t\t\t\t\t\tWizard Options"), Description("Determines if the severity indicators are for shelved alarms."), 
Bindable(true), Browsable(true)]
public bool O9 
{ 
    get{ return _O9;} 
   set{
            _O9 = value;
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
       }
}
// private member statements
private bool _O9;
// dynamic default member statements
private bool _O9D;
 
[Category("\t\t\t\t\t\t\tWizard Options"), Description("Enables the display of an indicator for severity 1 alarms."), 
Bindable(true), Browsable(true)]
public bool O10 
{ 
    get{ return _O10;} 
   set{
            _O10 = value;
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
       }
}
// private member statements
private bool _O10 = true;
// dynamic default member statements
private bool _O10D = true;
 
[Category("\t\t\t\t\t\t\tWizard Options"), Description("Enables the display of an indicator for severity 2 alarms."), 
Bindable(true), Browsable(true)]
public bool O11 
{ 
    get{ return _O11;} 
   set{
            _O11 = value;
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
       }
}
// private member statements
private bool _O11 = true;
// dynamic default member statements
private bool _O11D = true;
 
[Category("\t\t\t\t\t\t\tWizard Options"), Description("Enables the display of an indicator for severity 3 alarms."), 
Bindable(true), Browsable(true)]
public bool O12 
{ 
    get{ return _O12;} 
   set{
            _O12 = value;
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
       }
}
// private member statements
private bool _O12 = true;
// dynamic default member statements
private bool _O12D = true;
 
[Category("\t\t\t\t\t\t\tWizard Options"), Description("Enables the display of an indicator for severity 4 alarms."), 
Bindable(true), Browsable(true)]
public bool O13 
{ 
    get{ return _O13;} 
   set{
            _O13 = value;
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
       }
}
// private member statements
private bool _O13 = true;
// dynamic default member statements
private bool _O13D = true;
 
[Category("\t\t\t\t\t\t\tWizard Options"), Description("Shows or hides the command panel."), 
Bindable(true), Browsable(true)]
public bool O14 
{ 
    get{ return _O14;} 
   set{
            _O14 = value;
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
       }
}
// private member statements
private bool _O14 = true;
// dynamic default member statements
private bool _O14D = true;
 
[Category("\t\t\t\t\t\t\tWizard Options"), Description("Shows or hides the descriptive label of the symbol. At runtime, the label is shown or hidden using the LabelVisible custom property."), 
Bindable(true), Browsable(true)]
public bool O15 
{ 
    get{ return _O15;} 
   set{
            _O15 = value;
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
       }
}
// private member statements
private bool _O15 = true;
// dynamic default member statements
private bool _O15D = true;
 
[Category("\t\t\t\t\t\t\tWizard Options"), Description("These options determine how the symbol's label is specified.  StaticText, which is a static string set with the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname."), 
Bindable(true), Browsable(true)]
public EnumO7 O7 
{ 
    get{ return _O7;} 
   set{
            _O7 = value;
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
       }
}
// private member statements
private EnumO7 _O7;
// dynamic default member statements
private EnumO7 _O7D;
[TypeConverter(typeof(ChoiceGroupTypeConverter))]
public enum EnumO7 { O4, O5, O6}
 
[Category("\t\t\t\t\t\t\tWizard Options"), Description("Enables the display of the data quality status indicator. "), 
Bindable(true), Browsable(true)]
public bool O16 
{ 
    get{ return _O16;} 
   set{
            _O16 = value;
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
       }
}
// private member statements
private bool _O16 = true;
// dynamic default member statements
private bool _O16D = true;
 
[Category("\t\t\t\t\t\t\tWizard Options"), Description("Determines if the symbol has a solid background."), 
Bindable(true), Browsable(true)]
public bool O17 
{ 
    get{ return _O17;} 
   set{
            _O17 = value;
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
       }
}
// private member statements
private bool _O17;
// dynamic default member statements
private bool _O17D;
 
[Category("\t\t\t\t\t\t\tWizard Options"), Description("Determines if Alarm Border animation appears around a symbol during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and AlarmIndicatorVisible."), 
Bindable(true), Browsable(true)]
public bool O18 
{ 
    get{ return _O18;} 
   set{
            _O18 = value;
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
       }
}
// private member statements
private bool _O18;
// dynamic default member statements
private bool _O18D;
 

 internal Dictionary<string, string> dictOptionToInternalNames = null;
 internal Dictionary<string, string> dictInternalToOptionNames = null;
 internal Dictionary<int, Func<bool>> dictCustomRules = null;
 Dictionary<string, ValueChanged> dictDefaultValues = null;
 Dictionary<string, Func<bool>> dictRules = null;
#endregion

#region Constructor
// constructor 
// dynamic defaults customization
 
public OptionDynamicProperties()
{
    //default values
dictDefaultValues = new Dictionary<string, ValueChanged>
    {
        {"Type", new ValueChanged(  
                    () => _O3 != _O3D, () => _O3, (x) => _O3 = (EnumO3) Enum.Parse(typeof(EnumO3), x), () => _O3 = _O3D, false)},
        {"IsAreaObject", new ValueChanged(  
                    () => _O8 != _O8D, () => _O8, (x) => _O8 = Boolean.Parse(x), () => _O8 = _O8D, true)},
        {"ShelvedEnable", new ValueChanged(  
                    () => _O9 != _O9D, () => _O9, (x) => _O9 = Boolean.Parse(x), () => _O9 = _O9D, true)},
        {"AlarmSeverity1Indicator", new ValueChanged(  
                    () => _O10 != _O10D, () => _O10, (x) => _O10 = Boolean.Parse(x), () => _O10 = _O10D, true)},
        {"AlarmSeverity2Indicator", new ValueChanged(  
                    () => _O11 != _O11D, () => _O11, (x) => _O11 = Boolean.Parse(x), () => _O11 = _O11D, true)},
        {"AlarmSeverity3Indicator", new ValueChanged(  
                    () => _O12 != _O12D, () => _O12, (x) => _O12 = Boolean.Parse(x), () => _O12 = _O12D, true)},
        {"AlarmSeverity4Indicator", new ValueChanged(  
                    () => _O13 != _O13D, () => _O13, (x) => _O13 = Boolean.Parse(x), () => _O13 = _O13D, true)},
        {"CommandPanel", new ValueChanged(  
                    () => _O14 != _O14D, () => _O14, (x) => _O14 = Boolean.Parse(x), () => _O14 = _O14D, true)},
        {"Label", new ValueChanged(  
                    () => _O15 != _O15D, () => _O15, (x) => _O15 = Boolean.Parse(x), () => _O15 = _O15D, true)},
        {"LabelType", new ValueChanged(  
                    () => _O7 != _O7D, () => _O7, (x) => _O7 = (EnumO7) Enum.Parse(typeof(EnumO7), x), () => _O7 = _O7D, false)},
        {"QualityStatusIndicator", new ValueChanged(  
                    () => _O16 != _O16D, () => _O16, (x) => _O16 = Boolean.Parse(x), () => _O16 = _O16D, true)},
        {"Background", new ValueChanged(  
                    () => _O17 != _O17D, () => _O17, (x) => _O17 = Boolean.Parse(x), () => _O17 = _O17D, true)},
        {"AlarmBorder", new ValueChanged(  
                    () => _O18 != _O18D, () => _O18, (x) => _O18 = Boolean.Parse(x), () => _O18 = _O18D, true)},
   
    };
    
    //rules 
    dictRules = new Dictionary<string, Func<bool>>
    {
        {"O10", O10_rule},
        {"O11", O11_rule},
        {"O12", O12_rule},
        {"O13", O13_rule},
        {"O14", O14_rule},
        {"O7", O7_rule}
    };

   // This map and dictOptionToInternalNames must stay exact inverses. Values are written out
   // through this one and read back through the other. Enum members map to qualified names such as
   // "Type.AlarmPanel".
   dictInternalToOptionNames = new Dictionary<string, string>()
    {
        {"O1" , "Type.AlarmSeverityIndicator"},
        {"O2" , "Type.AlarmPanel"},
        {"O3" , "Type"},
        {"O4" , "LabelType.StaticText"},
        {"O5" , "LabelType.CustomPropertyLabel"},
        {"O6" , "LabelType.ObjectTagname"},
        {"O7" , "LabelType"},
        {"O8" , "IsAreaObject"},
        {"O9" , "ShelvedEnable"},
        {"O10" , "AlarmSeverity1Indicator"},
        {"O11" , "AlarmSeverity2Indicator"},
        {"O12" , "AlarmSeverity3Indicator"},
        {"O13" , "AlarmSeverity4Indicator"},
        {"O14" , "CommandPanel"},
        {"O15" , "Label"},
        {"O16" , "QualityStatusIndicator"},
        {"O17" , "Background"},
        {"O18" , "AlarmBorder"}
    };

   dictOptionToInternalNames = new Dictionary<string, string>()
    {
        {"Type.AlarmSeverityIndicator", "O1"},
        {"Type.AlarmPanel", "O2"},
        {"Type", "O3"},
        {"LabelType.StaticText", "O4"},
        {"LabelType.CustomPropertyLabel", "O5"},
        {"LabelType.ObjectTagname", "O6"},
        {"LabelType", "O7"},
        {"IsAreaObject", "O8"},
        {"ShelvedEnable", "O9"},
        {"AlarmSeverity1Indicator", "O10"},
        {"AlarmSeverity2Indicator", "O11"},
        {"AlarmSeverity3Indicator", "O12"},
        {"AlarmSeverity4Indicator", "O13"},
        {"CommandPanel", "O14"},
        {"Label", "O15"},
        {"QualityStatusIndicator", "O16"},
        {"Background", "O17"},
        {"AlarmBorder", "O18"}
    };
    //rules for each conditional option
   dictCustomRules = new Dictionary<int, Func<bool>>
   {
    {0, C0}, // O15 
    {1, C1}, // O18,O15,O3,O1
    {2, C2}, // O10,O9,O3,O1
    {3, C3}, // O11,O9,O3,O1
    {4, C4}, // O12,O9,O3,O1
    {5, C5}, // O13,O9,O3,O1
    {6, C6}, // O3,O1,O17
    {7, C7}, // O7,O4
    {8, C8}, // O7,O5
    {9, C9}, // O7,O6
    {10, C10}, // O18,O15,O3,O1
    {11, C11}, // O16
    {12, C12}, // O10,O11,O12,O13,O3,O1
    {13, C13}, // O9
    {14, C14}, // O10,O9,O3,O1
    {15, C15}, // O11,O9,O3,O1
    {16, C16}, // O12,O9,O3,O1
    {17, C17}, // O13,O9,O3,O1
    {18, C18}, // O3,O2
    {19, C19}, // O3,O2,O9
    {20, C20}, // O14
    {21, C21}, // O18,O15,O3,O2,O8
    {22, C22}, // O3,O2,O9
    {23, C23}, // O3,O2,O17,O8
    {24, C24}, // O18,O15,O3,O2,O8
    {25, C25}, // O8,O3,O2
    {26, C26}, // O8,O9
    {27, C27}, // O3,O2,O17,O8
    {28, C28}, // O18,O15,O3,O2,O8
    {29, C29}, // O18,O15,O3,O2,O8
    {30, C30}, // O8,O3,O2
    };

    // Brings the initial choices into line with the rules before any caller reads them.
    RefreshData();
}

#endregion

// dynamic methods and event handling methods for option rule checking 
#region Rule_methods
// rule methods

        bool O10_rule(){return _O3 == EnumO3.O1;}
        bool O11_rule(){return _O3 == EnumO3.O1;}
        bool O12_rule(){return _O3 == EnumO3.O1;}
        bool O13_rule(){return _O3 == EnumO3.O1;}
        bool O14_rule(){return _O3 == EnumO3.O2;}
        /// <summary>
        /// The label-type choice is shown only while the label itself is enabled.
        /// </summary>
        bool O7_rule(){return _O15;}

        // dynamically referenced methods
        bool C0(){return _O15 & GetRule("O15");}
        /// <summary>
        /// The C rules combine option values with their visibility rules. Each bool operand counts
        /// only when that option is also shown. For example, _O15 &amp; GetRule("O15") is false
        /// when the label option is hidden, even if _O15 holds true. The non-short-circuit &amp;
        /// evaluates every GetRule call.
        /// </summary>
        bool C1(){return _O18 & GetRule("O18") & !(_O15 & GetRule("O15")) & _O3 == EnumO3.O1 & GetRule("O3") & GetRule("O1");}
        bool C2(){return _O10 & GetRule("O10") & !(_O9 & GetRule("O9")) & _O3 == EnumO3.O1 & GetRule("O3") & GetRule("O1");}
        bool C3(){return _O11 & GetRule("O11") & !(_O9 & GetRule("O9")) & _O3 == EnumO3.O1 & GetRule("O3") & GetRule("O1");}
        bool C4(){return _O12 & GetRule("O12") & !(_O9 & GetRule("O9")) & _O3 == EnumO3.O1 & GetRule("O3") & GetRule("O1");}
        bool C5(){return _O13 & GetRule("O13") & !(_O9 & GetRule("O9")) & _O3 == EnumO3.O1 & GetRule("O3") & GetRule("O1");}
        bool C6(){return _O3 == EnumO3.O1 & GetRule("O3") & GetRule("O1") & _O17 & GetRule("O17");}
        bool C7(){return _O7 == EnumO7.O4 & GetRule("O7") & GetRule("O4");}
        bool C8(){return _O7 == EnumO7.O5 & GetRule("O7") & GetRule("O5");}
        bool C9(){return _O7 == EnumO7.O6 & GetRule("O7") & GetRule("O6");}
        bool C10(){return _O18 & GetRule("O18") & _O15 & GetRule("O15") & _O3 == EnumO3.O1 & GetRule("O3") & GetRule("O1");}
        bool C11(){return _O16 & GetRule("O16");}
        /// <summary>
        /// True only for type O1 when none of the four severity indicators is both enabled and
        /// shown.
        /// </summary>
        bool C12(){return !(_O10 & GetRule("O10")) & !(_O11 & GetRule("O11")) & !(_O12 & GetRule("O12")) & !(_O13 & GetRule("O13")) & _O3 == EnumO3.O1 & GetRule("O3") & GetRule("O1");}
        bool C13(){return _O9 & GetRule("O9");}
        bool C14(){return _O10 & GetRule("O10") & _O9 & GetRule("O9") & _O3 == EnumO3.O1 & GetRule("O3") & GetRule("O1");}
        bool C15(){return _O11 & GetRule("O11") & _O9 & GetRule("O9") & _O3 == EnumO3.O1 & GetRule("O3") & GetRule("O1");}
        bool C16(){return _O12 & GetRule("O12") & _O9 & GetRule("O9") & _O3 == EnumO3.O1 & GetRule("O3") & GetRule("O1");}
        bool C17(){return _O13 & GetRule("O13") & _O9 & GetRule("O9") & _O3 == EnumO3.O1 & GetRule("O3") & GetRule("O1");}
        bool C18(){return _O3 == EnumO3.O2 & GetRule("O3") & GetRule("O2");}
        bool C19(){return _O3 == EnumO3.O2 & GetRule("O3") & GetRule("O2") & _O9 & GetRule("O9");}
        bool C20(){return _O14 & GetRule("O14");}
        bool C21(){return _O18 & GetRule("O18") & _O15 & GetRule("O15") & _O3 == EnumO3.O2 & GetRule("O3") & GetRule("O2") & _O8 & GetRule("O8");}
        bool C22(){return _O3 == EnumO3.O2 & GetRule("O3") & GetRule("O2") & !(_O9 & GetRule("O9"));}
        bool C23(){return _O3 == EnumO3.O2 & GetRule("O3") & GetRule("O2") & _O17 & GetRule("O17") & !(_O8 & GetRule("O8"));}
        bool C24(){return _O18 & GetRule("O18") & !(_O15 & GetRule("O15")) & _O3 == EnumO3.O2 & GetRule("O3") & GetRule("O2") & _O8 & GetRule("O8");}
        bool C25(){return _O8 & GetRule("O8") & _O3 == EnumO3.O2 & GetRule("O3") & GetRule("O2");}
        bool C26(){return _O8 & GetRule("O8") & !(_O9 & GetRule("O9"));}
        bool C27(){return _O3 == EnumO3.O2 & GetRule("O3") & GetRule("O2") & _O17 & GetRule("O17") & _O8 & GetRule("O8");}
        bool C28(){return _O18 & GetRule("O18") & !(_O15 & GetRule("O15")) & _O3 == EnumO3.O2 & GetRule("O3") & GetRule("O2") & !(_O8 & GetRule("O8"));}
        bool C29(){return _O18 & GetRule("O18") & _O15 & GetRule("O15") & _O3 == EnumO3.O2 & GetRule("O3") & GetRule("O2") & !(_O8 & GetRule("O8"));}
        bool C30(){return !(_O8 & GetRule("O8")) & _O3 == EnumO3.O2 & GetRule("O3") & GetRule("O2");}
         #endregion    


         #region Event_handling
        /// <summary>
        /// Must equal the number of choice groups corrected in RefreshData.
        /// </summary>
        int choiceGroupCount = 2;
public event PropertyChangedEventHandler PropertyChanged;
// refresh data (called prior to getting properties)
void RefreshData()
{
     // repeat choice rules until no changes are detected
    for (int i = 0; i < choiceGroupCount; i++)
    {
		// Reset here so that CheckRuleOrFindNextChoice can flag a change in this pass. A flag left
		// over from an earlier pass would force an extra loop.
		choiceChanged = false;	
		// Each pass re-validates both choice groups in this fixed order. _O3 is checked before
		// _O7, so when a rule on one group depends on the other, the later group sees the value
		// the earlier one was just corrected to.
		_O3 = (EnumO3) CheckRuleOrFindNextChoice(_O3);
		_O7 = (EnumO7) CheckRuleOrFindNextChoice(_O7);

		if (!choiceChanged) {break;}
    }
}
#endregion

#region Option_values
// the current value of every option, keyed by option name
[Browsable(false)]
public Dictionary<string, string> DefaultOptionValues
{
    get
    {
        Dictionary<string, string> values = new Dictionary<string, string>();
        foreach (KeyValuePair<string, ValueChanged> entry in dictDefaultValues)
        {
            // A bool is written as "True" or "False". An enum is written as its qualified option
            // name, so _O3 = O2 gives "Type.AlarmPanel".
            object value = entry.Value.GetValue();
            if (value is bool)
                values.Add(entry.Key, value.ToString());
            else
                values.Add(entry.Key, dictInternalToOptionNames[value.ToString()]);
        }
        return values;
    }
}

// the options that differ from their defaults; setting applies the given values and resets all others
[Browsable(false)]
public Dictionary<string, string> OverriddenValues
{
    get
    {
        Dictionary<string, string> values = new Dictionary<string, string>();
        foreach (KeyValuePair<string, ValueChanged> entry in dictDefaultValues)
        {
            ValueChanged option = entry.Value;
            // Only options whose value differs from the stored default are reported. An object
            // left at its defaults yields an empty dictionary.
            if (option.IsChanged())
            {
                object value = option.GetValue();
                if (value is bool)
                    values.Add(entry.Key, value.ToString());
                else
                    values.Add(entry.Key, dictInternalToOptionNames[value.ToString()]);
            }
        }
        return values;
    }
    set
    {
        // A null dictionary leaves every option untouched and skips the refresh. An empty one
        // resets all options to their defaults.
        if (value != null)
        {
            foreach (KeyValuePair<string, ValueChanged> entry in dictDefaultValues)
            {
                ValueChanged option = entry.Value;
                bool found = false;
                string text;
                // Any option missing from the input is reset, so the result reflects exactly the
                // given overrides.
                if (value.TryGetValue(entry.Key, out text))
                {
                    if (!option.IsBool)
                    {
                        // Enum text must be a qualified name such as "LabelType.ObjectTagname".
                        // Unrecognised text resets the option instead of being parsed.
                        if (dictOptionToInternalNames.TryGetValue(text, out text))
                            found = true;
                    }
                    else
                    {
                        // Bool text goes straight to Boolean.Parse, which accepts "true" or
                        // "false" in any case and throws FormatException for anything else.
                        found = true;
                    }
                }
                if (found)
                    option.SetValue(text);
                else
                    option.Reset();
            }
            // Applied values may break a choice rule, so the choice groups are corrected again
            // afterwards.
            RefreshData();
        }
    }
}
#endregion



#region ICustomTypeDescriptor_members
// simply replicate default behavior by calling TypeDescriptor methods which perform default reflection 
// based evaluation 

#region ICustomTypeDescriptor explicit interface definitions
// most methods simply call their counterpart methods on TypeDescriptor using the 'this' as the 
// object to be described - the obvious exception to this is the GetProperties functions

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

public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
{
    // create a collection object to hold property descriptors
    PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);

    // get the collection of properties
    PropertyDescriptorCollection baseProps = TypeDescriptor.GetProperties(this, true);

    if (baseProps != null)
    {
        //refresh the data based on the rules
        RefreshData();
        
        // For each property use a property descriptor of our own that carries the option name. 
        foreach (PropertyDescriptor pi in baseProps)
        {
            BrowsableAttribute ba = (BrowsableAttribute)pi.Attributes[typeof(BrowsableAttribute)];
            // A property is listed only if it is browsable and its own rule passes. The
            // AttributeCollection indexer returns the default BrowsableAttribute when none is
            // declared, so ba is not null.
            if (ba.Browsable && GetRule(pi.Name))
            {
                bool expanded = true;
                // An enum property is also hidden when no member of its enum passes a rule. That
                // avoids offering a choice list with nothing selectable.
                if (pi.PropertyType.IsEnum)
                {
                    expanded = false;
                    foreach (var v in Enum.GetValues (pi.PropertyType) )
                    {
                        if (GetRule(v.ToString()))
                        {
                            expanded = true;
                            break;
                        }
                    }
                }
                if(expanded)                   
                   pdc.Add(new DisplayNamePropertyDescriptor(pi, dictInternalToOptionNames[pi.Name]));
            }
        }
    }
    return pdc;
    }


/// <summary>
/// Unlike GetProperties, this ignores the visibility rules and returns every browsable option.
/// Choices are still corrected first.
/// </summary>
public PropertyDescriptorCollection GetAllProperties()
{
    // create a collection object to hold property descriptors
    PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);

    // get the collection of properties
    PropertyDescriptorCollection baseProps = TypeDescriptor.GetProperties(this, true);

    if (baseProps != null)
    {
        //refresh the data based on the rules
        RefreshData();
        
        // For each property use a property descriptor of our own that carries the option name. 
        foreach (PropertyDescriptor pi in baseProps)
        {
            BrowsableAttribute ba = (BrowsableAttribute)pi.Attributes[typeof(BrowsableAttribute)];
            if (ba.Browsable)
                pdc.Add(new DisplayNamePropertyDescriptor(pi, dictInternalToOptionNames[pi.Name]));
        }
    }
    return pdc;
}

public PropertyDescriptorCollection GetProperties()
{
    return GetProperties(null);
}

public object GetPropertyOwner(PropertyDescriptor pd)
{
    return this;
}

// wrapper for the condition mechanism
public bool GetCustomRuleValue(int id)
{
	Func<bool> rule = null;
	
	// Same convention as GetRule: an unknown id or a null delegate yields true, so the condition
	// is treated as met.
	return (!dictCustomRules.TryGetValue(id, out rule) || rule == null || rule());
}


#endregion 



// rule checker
internal bool GetRule(string optionName) {
   Func<bool> rule = null;
   // A missing key or a null delegate counts as passing. Only options listed in dictRules can ever
   // be hidden or rejected.
   return (!dictRules.TryGetValue(optionName, out rule) || rule == null || rule());
}

// the choice groups 
bool choiceChanged = false;
/// <summary>
/// Returns the given choice if its own rule passes. Otherwise it searches forward from that choice,
/// wrapping around, for the first member whose rule passes. For example, with { O4, O5, O6 } and O5
/// failing, it tries O6 and then O4. If nothing passes, the original choice is returned unchanged.
/// </summary>
private Enum CheckRuleOrFindNextChoice(Enum choice) {
    // Member names such as "O1" or "O4" are looked up as rule keys. A member with no entry in
    // dictRules always passes.
    if (GetRule(choice.ToString()))
        return choice; // if the rule passes then we're done

    // rule changed but didn't check dependent choice
    // find the next choice that satisfies the rule

	choiceChanged=true;
	
	// get the enum array  and find the size
	Array choices = Enum.GetValues(choice.GetType());
	int sz = choices.Length;
	
	// find the index of the current choice (not the value, but the ordinal index)
	int j=0;
	for (;j<sz;j++)
	{
		// The position is found by comparing underlying integer values, so the search order
		// follows the declared member order returned by Enum.GetValues.
		if (Convert.ToInt32(choices.GetValue(j)) == Convert.ToInt32(choice))
			break;
	}
	// check all the items until the end of the array
	for (int i=j+1; i<sz; i++)
	{
		Enum val = (Enum) choices.GetValue(i);
		if (GetRule(val.ToString()))
			return val;
	}
	// if none of them passed, wrap around and check the items at the beginning of 
	// the array, up until the point of the original choice
	for (int i=0; i<j; i++)
	{
		Enum val = (Enum) choices.GetValue(i);
		if (GetRule(val.ToString()))
			return val;
	}
	// if none of them passed then we will return the original choice
	// since not changing the value as a precondition to showing the dependent property
	// is a valid state that continues to hide dependent properties. 

	
	return choice;
}
#endregion
}
}
