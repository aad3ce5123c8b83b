/*
 * Holds the chart wizard's option values, a ten-way bar-count choice (O11) and five on/off
 * switches (O12–O16), and exposes them to property grids and to save/load code under external
 * option names such as "ShowTitle". Each option keeps a current and a default field, and a
 * ValueChanged record per option, keyed by external name, lets OverriddenValues read, compare,
 * parse and reset those fields without going through the property setters. Visibility is
 * rule-driven: GetRule looks up a delegate per internal name, GetProperties hides properties and
 * enums with no allowed member, and RefreshData moves O11 to an allowed member before properties
 * are listed or after values are loaded. The C0–C36 conditions, reachable by integer id through
 * GetCustomRuleValue, combine the current values with those same rules.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using ElleLix.Visualization.WizardOptions;

namespace ElleLix.Visualization.WizardOptions
{
    /// <summary>
    /// Acts both as a change-notifying object and as its own type descriptor, so a property grid
    /// asking for its properties gets the filtered, renamed set from GetProperties rather than the
    /// raw reflected one.
    /// </summary>
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
    {
        #region Choice groups

        /// <summary>
        /// Members O1–O10 are the internal names used by the rule lookup and the name maps; their
        /// order matters because CheckRuleOrFindNextChoice searches forward from the current
        /// member, then wraps to O1.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO11 { O1, O2, O3, O4, O5, O6, O7, O8, O9, O10 }

        #endregion

        #region Properties

/// <summary>
/// Current bar-count choice; RefreshData may replace it directly, without raising PropertyChanged,
/// when its member's rule fails.
/// </summary>
private EnumO11 _O11= EnumO11.O10;
/// <summary>
/// Default for O11, compared against by the IsChanged delegate and restored by Reset; nothing in
/// this class assigns it after initialization.
/// </summary>
private EnumO11 _O11D = EnumO11.O10;
        /// <summary>
        /// The setter stores any member without checking rules; a disallowed choice is only
        /// corrected on the next RefreshData, for example the next GetProperties call.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options"), Browsable(true), Description("Select the number of bars (1 - 10) the Value Comparison Chart will display."), Bindable(true)]
        public EnumO11 O11
        {
            get { return _O11; }
            set
            {
                _O11 = value;
                // Raised with an empty property name, so listeners cannot tell which property
                // changed and must re-read everything.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

/// <summary>
/// Each bool option follows the same pattern: a current field, a matching D-suffixed default, and a
/// setter that assigns and notifies.
/// </summary>
private bool _O12= true;
private bool _O12D = true;
        [Category("\t\t\t\t\t\t\tWizard Options"), Browsable(true), Description("Display the chart title and short description."), Bindable(true)]
        public bool O12
        {
            get { return _O12; }
            set
            {
                _O12 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

private bool _O13= true;
private bool _O13D = true;
        [Category("\t\t\t\t\t\t\tWizard Options"), Browsable(true), Description("Show the vertical and horizontal axis descriptions."), Bindable(true)]
        public bool O13
        {
            get { return _O13; }
            set
            {
                _O13 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

private bool _O14= true;
private bool _O14D = true;
        [Category("\t\t\t\t\t\t\tWizard Options"), Browsable(true), Description("Display the vertical axis scale."), Bindable(true)]
        public bool O14
        {
            get { return _O14; }
            set
            {
                _O14 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

private bool _O15= true;
private bool _O15D = true;
        [Category("\t\t\t\t\t\t\tWizard Options"), Browsable(true), Description("Show the lines indicating the target value."), Bindable(true)]
        public bool O15
        {
            get { return _O15; }
            set
            {
                _O15 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

private bool _O16= true;
private bool _O16D = true;
        [Category("\t\t\t\t\t\t\tWizard Options"), Browsable(true), Description("Show the full range indicator next to the chart."), Bindable(true)]
        public bool O16
        {
            get { return _O16; }
            set
            {
                _O16 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        #endregion

        public OptionDynamicProperties()
        {
            // Keyed by external option name. Each entry's delegates act on the backing fields
            // directly, so loading or resetting values through them raises no PropertyChanged. The
            // last argument marks bool options, whose strings go to bool.Parse; the enum entry
            // instead expects an internal member name such as "O3" for Enum.Parse.
            dictDefaultValues = new Dictionary<string, ValueChanged>() 
							{ 
							{"NumberofBars",new ValueChanged( () => (!(_O11 == _O11D)), () => _O11, x => _O11 = (EnumO11)Enum.Parse(typeof(EnumO11), x), () => _O11 = _O11D, false)},
							{"ShowTitle",new ValueChanged( () => (!(_O12 == _O12D)), () => _O12, x => _O12 = bool.Parse(x), () => _O12 = _O12D, true)},
							{"ShowAxisDescriptions",new ValueChanged( () => (!(_O13 == _O13D)), () => _O13, x => _O13 = bool.Parse(x), () => _O13 = _O13D, true)},
							{"ShowValueLabels",new ValueChanged( () => (!(_O14 == _O14D)), () => _O14, x => _O14 = bool.Parse(x), () => _O14 = _O14D, true)},
							{"ShowTargetValue",new ValueChanged( () => (!(_O15 == _O15D)), () => _O15, x => _O15 = bool.Parse(x), () => _O15 = _O15D, true)},
							{"ShowFullRange",new ValueChanged( () => (!(_O16 == _O16D)), () => _O16, x => _O16 = bool.Parse(x), () => _O16 = _O16D, true)},
							};
            // Created empty and filled nowhere in this class, so as constructed GetRule returns
            // true for every name and each rule term in C0–C36 reduces to its value test.
            dictRules = new Dictionary<string, Func<bool>>();
            // GetProperties and GetAllProperties look up every browsable property here, and the
            // value getters look up the current enum member, so a missing key throws
            // KeyNotFoundException.
            dictInternalToOptionNames = new Dictionary<string, string>()
            {
            { "O1" , "NumberofBars.One" },
			{ "O2" , "NumberofBars.Two" },
			{ "O3" , "NumberofBars.Three" },
			{ "O4" , "NumberofBars.Four" },
			{ "O5" , "NumberofBars.Five" },
			{ "O6" , "NumberofBars.Six" },
			{ "O7" , "NumberofBars.Seven" },
			{ "O8" , "NumberofBars.Eight" },
			{ "O9" , "NumberofBars.Nine" },
			{ "O10" , "NumberofBars.Ten" },
			{ "O11" , "NumberofBars" },
			{ "O12" , "ShowTitle" },
			{ "O13" , "ShowAxisDescriptions" },
			{ "O14" , "ShowValueLabels" },
			{ "O15" , "ShowTargetValue" },
			{ "O16" , "ShowFullRange" }
			};
            // reverse dictionary
            dictOptionToInternalNames = new Dictionary<string, string>()
            {
            { "NumberofBars.One" , "O1" },
			{ "NumberofBars.Two" , "O2" },
			{ "NumberofBars.Three" , "O3" },
			{ "NumberofBars.Four" , "O4" },
			{ "NumberofBars.Five" , "O5" },
			{ "NumberofBars.Six" , "O6" },
			{ "NumberofBars.Seven" , "O7" },
			{ "NumberofBars.Eight" , "O8" },
			{ "NumberofBars.Nine" , "O9" },
			{ "NumberofBars.Ten" , "O10" },
			{ "NumberofBars" , "O11" },
			{ "ShowTitle" , "O12" },
			{ "ShowAxisDescriptions" , "O13" },
			{ "ShowValueLabels" , "O14" },
			{ "ShowTargetValue" , "O15" },
			{ "ShowFullRange" , "O16" }
			};
            // Integer ids for the C0–C36 conditions; GetCustomRuleValue resolves them by id.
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
						{14, C14},
						{15, C15},
						{16, C16},
						{17, C17},
						{18, C18},
						{19, C19},
						{20, C20},
						{21, C21},
						{22, C22},
						{23, C23},
						{24, C24},
						{25, C25},
						{26, C26},
						{27, C27},
						{28, C28},
						{29, C29},
						{30, C30},
						{31, C31},
						{32, C32},
						{33, C33},
						{34, C34},
						{35, C35},
						{36, C36}
						};
            // Runs at construction so the initial O11 already satisfies its member's rule.
            RefreshData();       		
   		}
		#region Custom Rules for the properties
		/// <summary>
		/// C0–C9 are true when O11 holds the matching member (O1 for C0 through O10 for C9) and
		/// both the O11 rule and that member's rule pass; with the default O10 and no rules, only
		/// C9 holds.
		/// </summary>
		private bool C0()
		{
				return  _O11 == EnumO11.O1 && GetRule("O11")&& GetRule("O1");		
		}
		private bool C1()
		{
				return  _O11 == EnumO11.O2 && GetRule("O11")&& GetRule("O2");		
		}
		private bool C2()
		{
				return  _O11 == EnumO11.O3 && GetRule("O11")&& GetRule("O3");		
		}
		private bool C3()
		{
				return  _O11 == EnumO11.O4 && GetRule("O11")&& GetRule("O4");		
		}
		private bool C4()
		{
				return  _O11 == EnumO11.O5 && GetRule("O11")&& GetRule("O5");		
		}
		private bool C5()
		{
				return  _O11 == EnumO11.O6 && GetRule("O11")&& GetRule("O6");		
		}
		private bool C6()
		{
				return  _O11 == EnumO11.O7 && GetRule("O11")&& GetRule("O7");		
		}
		private bool C7()
		{
				return  _O11 == EnumO11.O8 && GetRule("O11")&& GetRule("O8");		
		}
		private bool C8()
		{
				return  _O11 == EnumO11.O9 && GetRule("O11")&& GetRule("O9");		
		}
		private bool C9()
		{
				return  _O11 == EnumO11.O10 && GetRule("O11")&& GetRule("O10");		
		}
		/// <summary>
		/// C10–C14 each test one bool option and its rule; C11 reads O14 and C12 reads O13, so the
		/// id order does not follow the option order.
		/// </summary>
		private bool C10()
		{
				return  _O12 && GetRule("O12");		
		}
		private bool C11()
		{
				return  _O14 && GetRule("O14");		
		}
		private bool C12()
		{
				return  _O13 && GetRule("O13");		
		}
		private bool C13()
		{
				return  _O15 && GetRule("O15");		
		}
		private bool C14()
		{
				return  _O16 && GetRule("O16");		
		}
		/// <summary>
		/// C15–C24 require O15 on and allowed, plus the same bar-count test as C0–C9 for O1 through
		/// O10.
		/// </summary>
		private bool C15()
		{
				return  _O15 && GetRule("O15")&& ( _O11 == EnumO11.O1 && GetRule("O11")&& GetRule("O1"));		
		}
		private bool C16()
		{
				return  _O15 && GetRule("O15")&& ( _O11 == EnumO11.O2 && GetRule("O11")&& GetRule("O2"));		
		}
		private bool C17()
		{
				return  _O15 && GetRule("O15")&& ( _O11 == EnumO11.O3 && GetRule("O11")&& GetRule("O3"));		
		}
		private bool C18()
		{
				return  _O15 && GetRule("O15")&& ( _O11 == EnumO11.O4 && GetRule("O11")&& GetRule("O4"));		
		}
		private bool C19()
		{
				return  _O15 && GetRule("O15")&& ( _O11 == EnumO11.O5 && GetRule("O11")&& GetRule("O5"));		
		}
		private bool C20()
		{
				return  _O15 && GetRule("O15")&& ( _O11 == EnumO11.O6 && GetRule("O11")&& GetRule("O6"));		
		}
		private bool C21()
		{
				return  _O15 && GetRule("O15")&& ( _O11 == EnumO11.O7 && GetRule("O11")&& GetRule("O7"));		
		}
		private bool C22()
		{
				return  _O15 && GetRule("O15")&& ( _O11 == EnumO11.O8 && GetRule("O11")&& GetRule("O8"));		
		}
		private bool C23()
		{
				return  _O15 && GetRule("O15")&& ( _O11 == EnumO11.O9 && GetRule("O11")&& GetRule("O9"));		
		}
		private bool C24()
		{
				return  _O15 && GetRule("O15")&& ( _O11 == EnumO11.O10 && GetRule("O11")&& GetRule("O10"));		
		}
		/// <summary>
		/// True only when O13 and O16 are both on and allowed.
		/// </summary>
		private bool C25()
		{
				return  _O13 && GetRule("O13")&& ( _O16 && GetRule("O16"));		
		}
		/// <summary>
		/// The grouped term reduces to !_O16 || !GetRule("O16"), so this is the counterpart of C25:
		/// O13 on and allowed while O16 is off or not allowed.
		/// </summary>
		private bool C26()
		{
				return  _O13 && GetRule("O13")&& ( ! _O16 && GetRule("O16")||! _O16||! GetRule("O16"));		
		}
		/// <summary>
		/// C27–C36 mirror C15–C24 with O15 off or not allowed; within each group of ten at most one
		/// is true at a time, since _O11 holds a single member.
		/// </summary>
		private bool C27()
		{
				return  (! _O15 ||! GetRule("O15"))&& ( _O11 == EnumO11.O1 && GetRule("O11")&& GetRule("O1"));		
		}
		private bool C28()
		{
				return  (! _O15 ||! GetRule("O15"))&& ( _O11 == EnumO11.O2 && GetRule("O11")&& GetRule("O2"));		
		}
		private bool C29()
		{
				return  (! _O15 ||! GetRule("O15"))&& ( _O11 == EnumO11.O3 && GetRule("O11")&& GetRule("O3"));		
		}
		private bool C30()
		{
				return  (! _O15 ||! GetRule("O15"))&& ( _O11 == EnumO11.O4 && GetRule("O11")&& GetRule("O4"));		
		}
		private bool C31()
		{
				return  (! _O15 ||! GetRule("O15"))&& ( _O11 == EnumO11.O5 && GetRule("O11")&& GetRule("O5"));		
		}
		private bool C32()
		{
				return  (! _O15 ||! GetRule("O15"))&& ( _O11 == EnumO11.O6 && GetRule("O11")&& GetRule("O6"));		
		}
		private bool C33()
		{
				return  (! _O15 ||! GetRule("O15"))&& ( _O11 == EnumO11.O7 && GetRule("O11")&& GetRule("O7"));		
		}
		private bool C34()
		{
				return  (! _O15 ||! GetRule("O15"))&& ( _O11 == EnumO11.O8 && GetRule("O11")&& GetRule("O8"));		
		}
		private bool C35()
		{
				return  (! _O15 ||! GetRule("O15"))&& ( _O11 == EnumO11.O9 && GetRule("O11")&& GetRule("O9"));		
		}
		private bool C36()
		{
				return  (! _O15 ||! GetRule("O15"))&& ( _O11 == EnumO11.O10 && GetRule("O11")&& GetRule("O10"));		
		}
#endregion
		/// <summary>
		/// With choiceGroupCount at 1 the loop body runs once; each pass clears choiceChanged and
		/// stops early when the choice was already allowed. The corrected value is written to _O11
		/// directly, so listeners are not notified.
		/// </summary>
		private void RefreshData()
		{
			for (int i = 0; i < choiceGroupCount; i ++)
            {
				choiceChanged = false;					
				_O11 = (EnumO11)CheckRuleOrFindNextChoice(_O11);				
				if (! choiceChanged){					
					break;
				}
			}

		}
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Every setter raises this with an empty name; changes made by RefreshData or the
        /// OverriddenValues setter do not raise it.
        /// </summary>
        public 
		event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// Returns the current value of every option, not its default: bools as "True"/"False" from
        /// ToString, the enum as its external member name, e.g. O3 gives "NumberofBars.Three".
        /// Browsable(false) keeps it out of the name lookup in GetProperties.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues
        {
            get
            {
                Dictionary<string, string> dictOptionValues = new Dictionary<string, string>();
                foreach (KeyValuePair<string, ValueChanged> kvp in dictDefaultValues)
                {
                    ValueChanged vc = kvp.Value;
                    object refValue = vc.GetValue();
                    // The bool/enum split relies on the boxed value's runtime type; the enum's
                    // ToString yields its member name, which is the key into
                    // dictInternalToOptionNames.
                    if (refValue is bool) dictOptionValues.Add(kvp.Key, vc.GetValue().ToString());
                    else dictOptionValues.Add(kvp.Key, dictInternalToOptionNames[vc.GetValue().ToString()]);
                }
                return dictOptionValues;
            }
        }
        /// <summary>
        /// Reports only options whose current value differs from its default; with all defaults it
        /// returns an empty dictionary, and setting O11 to O3 alone yields {"NumberofBars":
        /// "NumberofBars.Three"}.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues
        {
            get
            {
                Dictionary<string, string> dictOptionValues = new Dictionary<string, string>();
                foreach (KeyValuePair<string, ValueChanged> kvp in dictDefaultValues)
                {
                    ValueChanged vc = kvp.Value;
                    if (vc.IsChanged())
                    {
                        object refValue = vc.GetValue();
                        if (refValue is bool) dictOptionValues.Add(kvp.Key, vc.GetValue().ToString());
                        else dictOptionValues.Add(kvp.Key, dictInternalToOptionNames[vc.GetValue().ToString()]);
                    }
                }
                return dictOptionValues;
            }
            set
            {
                // A null dictionary leaves every value untouched and skips RefreshData; any other
                // dictionary rewrites all options, so keys it lacks revert to their defaults.
                if (value != null)
                {
                    string optionValue;
                    foreach (KeyValuePair<string, ValueChanged> kvp in dictDefaultValues)
                    {
                        bool valueFound = false;
                        ValueChanged vc = kvp.Value;
                        if (value.TryGetValue(kvp.Key, out optionValue))
                        {
                            if (!vc.IsBool)
                            {
                                // Translates the external member name back to the internal one in
                                // place; for an unknown name the lookup fails and the option is
                                // reset rather than set.
                                if (dictOptionToInternalNames.TryGetValue(optionValue, out optionValue))
                                    valueFound = true;
                            }
                            else valueFound = true;
                        }
                        // Bool strings go to bool.Parse, which throws FormatException for text
                        // other than true or false; the enum path only receives names already
                        // found in the reverse map.
                        if (valueFound) vc.SetValue(optionValue);
                        else vc.Reset();
                    }
                    // Checks the loaded bar-count choice against the rules before the grid next
                    // reads it.
                    RefreshData();
                }
            }

        }
        
        #region ICustomTypeDescriptor
        /// <summary>
        /// The descriptor members that are not customized delegate to TypeDescriptor with
        /// noCustomTypeDesc set to true, which returns the default reflected metadata instead of
        /// calling back into this implementation.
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

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection originalPdc = new PropertyDescriptorCollection(null);
            // Passing true here is what keeps this call from recursing into this same method.
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, true);
            if (pdc != null)
            {
                // Corrects O11 first, so the enum value the grid shows is one of the allowed
                // members.
                RefreshData();
                foreach (PropertyDescriptor pd in pdc)
                {
                    BrowsableAttribute ba = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                    // Only browsable properties are considered, which excludes DefaultOptionValues
                    // and OverriddenValues; neither has an entry in dictInternalToOptionNames.
                    if (ba.Browsable && GetRule(pd.Name))
                    {
                        bool allowed = true;
                        // An enum property is shown only if at least one of its members passes its
                        // rule; a single allowed member is enough.
                        if (pd.PropertyType.IsEnum)
                        {
                            allowed = false;
                            foreach (Enum item in Enum.GetValues(pd.PropertyType))
                            {
                                if (GetRule(item.ToString()))
                                {
                                    allowed = true;
                                    break;
                                }
                            }
                        }
                        // The wrapper keeps the internal property name for get and set but shows
                        // the external one, e.g. O12 appears as ShowTitle.
                        if (allowed)
                            originalPdc.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));
                    }
                }
            }
            return originalPdc;
        }
        /// <summary>
        /// Get all properties of this dynamic object, regardless of rule/visibility state.
        /// </summary>
        /// <returns></returns>
        public PropertyDescriptorCollection GetAllProperties()
        {
            // Same listing as GetProperties, including the RefreshData call, but without the rule
            // and enum-member checks.
            PropertyDescriptorCollection originalPdc = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, true);
            if (pdc != null)
            {
                RefreshData();
                foreach (PropertyDescriptor pd in pdc)
                {
                    BrowsableAttribute ba = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                    if (ba.Browsable)
                    { originalPdc.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name])); }
                }
            }
            return originalPdc;
        }

        public PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        /// <summary>
        /// Every descriptor returned above reads and writes this instance.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }
        #endregion

        #region Custom Rules for bool
        internal Dictionary<string, string> dictOptionToInternalNames;
        internal Dictionary<string, string> dictInternalToOptionNames;
        internal Dictionary<int, Func<bool>> dictCustomRules;
        private Dictionary<string, ValueChanged> dictDefaultValues;
        /// <summary>
        /// Rules keyed by internal name, either a property or an enum member; a missing or null
        /// entry counts as allowed.
        /// </summary>
        private Dictionary<string, Func<bool>> dictRules;

        /// <summary>
        /// An unknown id or a null delegate counts as true; otherwise the condition is evaluated at
        /// call time against the current values, e.g. id 9 is true with the default O10 and no
        /// rules.
        /// </summary>
        public bool GetCustomRuleValue(int id)
        {
            Func<bool> rule = null;
                // lazy evaluation
            return (!dictCustomRules.TryGetValue(id, out rule) || rule == null || rule());
        }
        /// <summary>
        /// The || chain stops at the first allowing case, so a rule delegate is invoked only when
        /// one is present.
        /// </summary>
        internal bool GetRule(string optionName)
        {
            Func<bool> rule = null;
            // lazy evaluation
            return (!dictRules.TryGetValue(optionName, out rule) || rule == null || rule());
        }	


		#endregion
        #region Function to Find/Validate ChoiceGroup items
        /// <summary>
        /// Set by CheckRuleOrFindNextChoice when the given choice failed its rule; RefreshData
        /// reads it to decide whether another pass is needed.
        /// </summary>
        private bool choiceChanged;

        /// <summary>
        /// Upper bound on the number of passes RefreshData makes.
        /// </summary>
        private int choiceGroupCount=1;

        /// <summary>
        /// Checks the validity of the value as defined by the rules
        /// </summary>
        /// <param name="choice"></param>
        /// <returns></returns>
        private Enum CheckRuleOrFindNextChoice(Enum choice)
        {
            // An allowed choice is returned unchanged and leaves choiceChanged false.
            if (GetRule(choice.ToString()))
            {
                return choice;
            }
            // With the current value not being valid, we'll need to inform the parent so it can refresh
            choiceChanged = true;                        
            // get all Enum values
            Array values = Enum.GetValues(choice.GetType());
            // Search order from a failing choice: later members first, then from the first member
            // up to it; e.g. if O4 fails and only O2 and O7 pass, O7 is returned, and if only O2
            // passes, O2.
            int valuesCount = values.Length;
            int currentIndex = 0;
            // find current position;  ignoring O(N) search for now
            for (; currentIndex < valuesCount; currentIndex++)
            {
                // Matches by underlying integer value. If no member matches, currentIndex ends at
                // valuesCount, the forward loop does nothing and the wrap-around loop scans every
                // member.
                if (Convert.ToInt32(values.GetValue(currentIndex)) == Convert.ToInt32(choice)) break;
            }
            // first go to the next elements;
            for (int i = currentIndex + 1; i < valuesCount; i++)
            {
                Enum item = (Enum)values.GetValue(i);
                if (GetRule(item.ToString()))
                {
                    return item;
                }
            }
            // Hopefully go back, but if not will re-fetch the same value as the current value since it's the only valid one
            for (int i = 0; i < currentIndex; i++)
            {
                Enum item = (Enum)values.GetValue(i);
                if (GetRule(item.ToString()))
                {
                    return item;
                }
            }
            // When no member passes, the failing choice is returned as is, while choiceChanged
            // stays true.
            return choice;
        }
        #endregion
    }

        #region IDisplayName
        /// <summary>
        /// Wraps a reflected property descriptor to substitute its display name; every other member
        /// shown here forwards to the wrapped descriptor.
        /// </summary>
        internal class DisplayNamePropertyDescriptor : PropertyDescriptor
        {
            private string displayName;
            private PropertyDescriptor parent;
            /// <summary>
            /// base(parent) copies the wrapped descriptor's name and attributes, so lookups by name
            /// still use the internal name such as O11.
            /// </summary>
            public DisplayNamePropertyDescriptor(PropertyDescriptor parent, string displayName)
                : base(parent)
            {
                this.displayName = displayName;
                this.parent = parent;
            }

            public override string DisplayName { get { return displayName; } }
            public override Type PropertyType { get { return parent.PropertyType; } }
            public override bool IsReadOnly { get { return parent.IsReadOnly; } }
            public override Type ComponentType { get { return parent.ComponentType; } }

            public override bool ShouldSerializeValue(object component)
            {
                return parent.ShouldSerializeValue(component);
            }
            public override object GetValue(object component)
            {
                return parent.GetValue(component);

            }
            public override void SetValue(object component, object value)
            {
                parent.SetValue(component, value);
            }
            public override void ResetValue(object component)
            {
                parent.ResetValue(component);
            }
            public override bool CanResetValue(object component)
            {
                return parent.CanResetValue(component);
            }
        }
        #endregion

        #region Save/Load setttings
        /// <summary>
        /// Bundles the delegates that let the save and load code read, compare, parse and reset one
        /// option without knowing its type; the owner supplies closures over its own fields.
        /// </summary>
        public class ValueChanged
        {
            public ValueChanged(Func<bool> isChanged, Func<object> getValue, Action<string> setValue, Action reset, bool isBool)
            {
                this.IsChanged = isChanged;
                this.GetValue = getValue;
                this.SetValue = setValue;
                this.Reset = reset;
                this.IsBool = isBool;
            }
            public Func<bool> IsChanged { get; set; }
            public Func<object> GetValue { get; set; }
            public Action<string> SetValue { get; set; }
            public Action Reset { get; set; }

            /// <summary>
            /// The OverriddenValues setter uses this to decide whether the incoming string must
            /// first be mapped from an external member name to an internal one.
            /// </summary>
            public bool IsBool { get; set; }
        }
        #endregion
}
