/*
 * Backs a property-browser page of wizard options, showing or hiding each property and enum choice
 * by rules that read the current field values. The constructor fills four tables: ValueChanged
 * closures keyed by option text; visibility rules keyed by internal name; two maps between
 * internal names such as "O4" and option text such as "Type"; and numbered custom rules.
 * OverriddenValues imports and exports option text. GetProperties returns only visible properties,
 * relabelled with option text. Both run RefreshData first, so a hidden enum choice is replaced by
 * a visible one. The backing fields are state shared by every closure and rule.
 */
using ElleLix;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ElleLix.Visualization.WizardOptions
{
    /// <summary>
    /// Implementing ICustomTypeDescriptor lets a property browser get this object's properties
    /// through GetProperties instead of plain reflection, which is where the filtering and
    /// relabelling happen.
    /// </summary>
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
    {
        #region Enums

        /// <summary>
        /// Member names are also keys: GetRule is called with val.ToString(), and
        /// dictInternalToOptionNames is indexed the same way. Renaming a member means changing both
        /// tables.
        /// </summary>
        [TypeConverterAttribute(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO12
        {
                        
            O9,
            O10,
            O11
        }

        [TypeConverterAttribute(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO4
        {
                        
            O1,
            O2,
            O3
        }

        [TypeConverterAttribute(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO8
        {
                        
            O5,
            O6,
            O7
        }

        #endregion
        #region Private Fields

        /// <summary>
        /// The property setters raise PropertyChanged with an empty name, so listeners learn that
        /// something changed but not which property.
        /// </summary>
        private EnumO4 _O4;
        /// <summary>
        /// The property name is a lookup key as well. GetProperties passes "O4" to GetRule and to
        /// dictInternalToOptionNames, which supplies the label "Type", so renaming the property
        /// breaks both lookups.
        /// </summary>
        [Bindable(true)][Browsable(true)][Category(@"					Wizard Options")][Description(@"Type determines the type of container represented by the symbol. The shape of the symbol changes based on the selected type of container. ")]
        public EnumO4 O4
        {
            get { return _O4; }
            // Writing through the property raises PropertyChanged. The OverriddenValues setter
            // writes the backing field through the ValueChanged closures and raises nothing.
            set
            {                
                
                _O4 = value;
                
                
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private EnumO8 _O8;
        [Bindable(true)][Browsable(true)][Category(@"					Wizard Options")][Description(@"Size determines the size of the vessel.")]
        public EnumO8 O8
        {
            get { return _O8; }
            set
            {                
                
                _O8 = value;
                
                
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Starts true to match _O13D, so a new instance reports no override for "Label".
        /// </summary>
        private bool _O13 = true;
        [Bindable(true)][Browsable(true)][Category(@"					Wizard Options")][Description(@"Enables the display of a descriptive label.At run time, label visibility is controlled using the LabelVisible custom property.")]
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

        /// <summary>
        /// Visibility of this property is tied to O13: dictRules maps "O12" to O12_rule, which
        /// returns _O13. Unticking O13 hides O12 in GetProperties.
        /// </summary>
        private EnumO12 _O12;
        [Bindable(true)][Browsable(true)][Category(@"					Wizard Options")][Description(@"These options determine how the symbol's label is specified.StaticText, which is a static string set from the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname.")]
        public EnumO12 O12
        {
            get { return _O12; }
            set
            {                
                
                _O12 = value;
                
                
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Starts true to match _O14D, so "QualityStatusIndicator" is unchanged on a new instance.
        /// </summary>
        private bool _O14 = true;
        [Bindable(true)][Browsable(true)][Category(@"					Wizard Options")][Description(@"QualityStatusIndicator enables the display of the data quality status indicator during run time. Set the QualityStatus custom property to a reference value that indicates the status of data quality.")]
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

        /// <summary>
        /// Starts false, the same as _O15D.
        /// </summary>
        private bool _O15;
        [Bindable(true)][Browsable(true)][Category(@"					Wizard Options")][Description(@"Defines whether an Alarm Border is shown during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and AlarmIndicatorVisible.")]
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

        #endregion
        #region choiceGroups

        /// <summary>
        /// Defaults read by the isChanged and reset closures. Each equals its enum's first member,
        /// which is also the value of an unassigned enum field, so a fresh instance has no enum
        /// overrides.
        /// </summary>
        private EnumO4 _O4D = EnumO4.O1;
        private EnumO8 _O8D = EnumO8.O5;
        private EnumO12 _O12D = EnumO12.O9;

        #endregion

        #region checkGroups

        /// <summary>
        /// Checkbox defaults. They match the initial values of _O13, _O14 and _O15, so
        /// OverriddenValues on a new instance returns an empty dictionary.
        /// </summary>
        private bool _O13D = true;
        private bool _O14D = true;
        private bool _O15D = false;

        #endregion

        /// <summary>
        /// Upper bound on the number of RefreshData passes. It equals the number of enum fields
        /// that each pass re-checks.
        /// </summary>
        private int choiceGroupCount = 3;

        public OptionDynamicProperties()
        {
             // Keys are the option texts used by OverriddenValues and DefaultOptionValues. Each
             // lambda closes over one field. isChanged compares it with its default, getValue
             // boxes it, and reset restores the default. setValue parses a string: Enum.Parse
             // takes an internal member name such as "O2", bool.Parse takes "True" or "False", and
             // both throw on other text. The final argument marks boolean options.
             dictDefaultValues = new Dictionary<string, ValueChanged>{{"Type", new ValueChanged( 
														() => { return (_O4 != _O4D); }, 
                                                             () => { return _O4; }, 
                                                             (x) => { _O4 = (EnumO4)Enum.Parse(typeof(EnumO4), (string)x); }, 
                                                             () => { _O4 = _O4D; }, 
                                                             false)},{"Size", new ValueChanged( 
														() => { return (_O8 != _O8D); }, 
                                                             () => { return _O8; }, 
                                                             (x) => { _O8 = (EnumO8)Enum.Parse(typeof(EnumO8), (string)x); }, 
                                                             () => { _O8 = _O8D; }, 
                                                             false)},{"Label", new ValueChanged( 
														() => { return (_O13 != _O13D); }, 
                                                             () => { return _O13; }, 
                                                             (x) => { _O13 = bool.Parse((string)x);}, 
                                                             () => {_O13 = _O13D;}, 
                                                             true)},{"LabelType", new ValueChanged( 
														() => { return (_O12 != _O12D); }, 
                                                             () => { return _O12; }, 
                                                             (x) => { _O12 = (EnumO12)Enum.Parse(typeof(EnumO12), (string)x); }, 
                                                             () => { _O12 = _O12D; }, 
                                                             false)},{"QualityStatusIndicator", new ValueChanged( 
														() => { return (_O14 != _O14D); }, 
                                                             () => { return _O14; }, 
                                                             (x) => { _O14 = bool.Parse((string)x);}, 
                                                             () => {_O14 = _O14D;}, 
                                                             true)},{"AlarmBorder", new ValueChanged( 
														() => { return (_O15 != _O15D); }, 
                                                             () => { return _O15; }, 
                                                             (x) => { _O15 = bool.Parse((string)x);}, 
                                                             () => {_O15 = _O15D;}, 
                                                             true)}};
// Only "O12" has a rule, and GetRule treats every other name as visible.
dictRules = new Dictionary<string, Func<bool>>{{"O12", O12_rule}};
// Maps internal names, meaning both property names and enum member names, to option text.
// GetProperties, GetAllProperties, DefaultOptionValues and OverriddenValues index it directly, so
// a missing key throws KeyNotFoundException.
dictInternalToOptionNames = new Dictionary<string, string>{{"O1", "Type.Vessel"},{"O2", "Type.Tank"},{"O3", "Type.Accumulator"},{"O4", "Type"},{"O5", "Size.Small"},{"O6", "Size.Medium"},{"O7", "Size.Large"},{"O8", "Size"},{"O9", "LabelType.StaticText"},{"O10", "LabelType.CustomPropertyLabel"},{"O11", "LabelType.ObjectTagname"},{"O12", "LabelType"},{"O13", "Label"},{"O14", "QualityStatusIndicator"},{"O15", "AlarmBorder"}};
// Reverse of the previous map. Only the OverriddenValues setter uses it, to turn incoming option
// text such as "Size.Large" back into a member name such as "O7".
dictOptionToInternalNames = new Dictionary<string, string>{{"Type.Vessel", "O1"},{"Type.Tank", "O2"},{"Type.Accumulator", "O3"},{"Type", "O4"},{"Size.Small", "O5"},{"Size.Medium", "O6"},{"Size.Large", "O7"},{"Size", "O8"},{"LabelType.StaticText", "O9"},{"LabelType.CustomPropertyLabel", "O10"},{"LabelType.ObjectTagname", "O11"},{"LabelType", "O12"},{"Label", "O13"},{"QualityStatusIndicator", "O14"},{"AlarmBorder", "O15"}};
// Read through GetCustomRuleValue: key n runs Cn, for 0 through 20.
dictCustomRules = new Dictionary<int, Func<bool>>{{0, C0},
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
{20, C20}};

            // Brings the initial choices in line with the rules before the object is used.
            RefreshData();
    }

		/// <summary>
		/// Every check of GetRule("O12") depends on the O13 checkbox. That covers the O12
		/// property's visibility and the custom rules C8 to C10.
		/// </summary>
		private bool O12_rule(){
			return (_O13);
		}
        /// <summary>
        /// Each custom rule requires a field to hold a given value and GetRule to pass for both the
        /// group name and the choice name. For example, C0 holds when _O4 is O1, _O8 is O7, and the
        /// rules for "O4", "O1", "O8" and "O7" all pass.
        /// </summary>
        private bool C0() { return ((_O4 == EnumO4.O1 && GetRule("O4") && GetRule("O1")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"))) ? true : false; }
		private bool C1() { return ((_O4 == EnumO4.O2 && GetRule("O4") && GetRule("O2")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"))) ? true : false; }
		private bool C2() { return ((_O4 == EnumO4.O1 && GetRule("O4") && GetRule("O1")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"))) ? true : false; }
		private bool C3() { return ((_O4 == EnumO4.O2 && GetRule("O4") && GetRule("O2")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"))) ? true : false; }
		private bool C4() { return ((_O4 == EnumO4.O1 && GetRule("O4") && GetRule("O1")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"))) ? true : false; }
		private bool C5() { return ((_O4 == EnumO4.O2 && GetRule("O4") && GetRule("O2")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"))) ? true : false; }
		private bool C6() { return ((_O4 == EnumO4.O3 && GetRule("O4") && GetRule("O3")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"))) ? true : false; }
		private bool C7() { return ((_O4 == EnumO4.O3 && GetRule("O4") && GetRule("O3")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"))) ? true : false; }
		/// <summary>
		/// Checkbox terms test the bool field and its rule. Because GetRule("O12") returns _O13, C8
		/// to C10 each need O13 true twice: directly and through the O12 rule.
		/// </summary>
		private bool C8() { return ((_O12 == EnumO12.O9 && GetRule("O12") && GetRule("O9")) && (_O13 && GetRule("O13"))) ? true : false; }
		private bool C9() { return ((_O12 == EnumO12.O10 && GetRule("O12") && GetRule("O10")) && (_O13 && GetRule("O13"))) ? true : false; }
		private bool C10() { return ((_O12 == EnumO12.O11 && GetRule("O12") && GetRule("O11")) && (_O13 && GetRule("O13"))) ? true : false; }
		private bool C11() { return ((_O14 && GetRule("O14")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"))) ? true : false; }
		private bool C12() { return ((_O4 == EnumO4.O3 && GetRule("O4") && GetRule("O3")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5")) && (_O15 && GetRule("O15"))) ? true : false; }
		/// <summary>
		/// &amp;&amp; binds tighter than ||, so the first group reads as (O4 is O2 with its rules)
		/// or (O4 is O1 with its rules). C13 then also needs O8 at O5 and O15 on.
		/// </summary>
		private bool C13() { return ((_O4 == EnumO4.O2 && GetRule("O4") && GetRule("O2") || (_O4 == EnumO4.O1 && GetRule("O4") && GetRule("O1"))) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5")) && (_O15 && GetRule("O15"))) ? true : false; }
		private bool C14() { return ((_O4 == EnumO4.O2 && GetRule("O4") && GetRule("O2") || (_O4 == EnumO4.O1 && GetRule("O4") && GetRule("O1"))) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6")) && (_O15 && GetRule("O15"))) ? true : false; }
		private bool C15() { return ((_O4 == EnumO4.O2 && GetRule("O4") && GetRule("O2") || (_O4 == EnumO4.O1 && GetRule("O4") && GetRule("O1"))) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7")) && (_O15 && GetRule("O15"))) ? true : false; }
		private bool C16() { return ((_O4 == EnumO4.O3 && GetRule("O4") && GetRule("O3")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6")) && (_O15 && GetRule("O15"))) ? true : false; }
		private bool C17() { return ((_O4 == EnumO4.O3 && GetRule("O4") && GetRule("O3")) && (_O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7")) && (_O15 && GetRule("O15"))) ? true : false; }
		private bool C18() { return ((_O14 && GetRule("O14")) && (_O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"))) ? true : false; }
		private bool C19() { return ((_O14 && GetRule("O14")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"))) ? true : false; }
		private bool C20() { return ((_O4 == EnumO4.O3 && GetRule("O4") && GetRule("O3")) && (_O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"))) ? true : false; }
        /// <summary>
        /// Rules are functions of the fields, so replacing one choice can hide another. Each pass
        /// therefore re-checks all three enum fields in order, and passes repeat up to
        /// choiceGroupCount times. The loop stops at the first pass in which no current choice
        /// failed its rule.
        /// </summary>
        private void RefreshData()
        {
            for (int i = 0; i < choiceGroupCount; i++)
            {
                // Cleared before each pass so that only this pass's checks decide whether another
                // pass runs.
                choiceChanged = false;
                _O4 = (EnumO4)CheckRuleOrFindNextChoice(_O4);
                _O8 = (EnumO8)CheckRuleOrFindNextChoice(_O8);
                _O12 = (EnumO12)CheckRuleOrFindNextChoice(_O12);

                if (choiceChanged == false)
                {
                    return;
                }
            }
        }        

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Built in the constructor, and read by DefaultOptionValues and both OverriddenValues
        /// accessors.
        /// </summary>
        Dictionary<string, ValueChanged> dictDefaultValues = null;

        [Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues
        {
            // Returns the current value of every entry, not only changed ones. Booleans come out
            // as "True" or "False", and enum values are mapped through dictInternalToOptionNames;
            // for example, _O8 at O6 gives "Size" → "Size.Medium".
            get
            {
                Dictionary<string, string> dict = new Dictionary<string, string>();

                foreach (var item in dictDefaultValues)
                {
                    ValueChanged vc = item.Value;
                    object val = vc.GetValue();
                    // getValue returns a boxed value, so the type test decides between plain
                    // ToString and the name-map lookup.
                    if (val is bool)
                    {
                        dict.Add(item.Key, vc.GetValue().ToString());
                    }
                    else
                    {
                        dict.Add(item.Key, this.dictInternalToOptionNames[vc.GetValue().ToString()]);
                    }
                }
                return dict;
            }
        }

        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues
        {
            // Uses the same conversion as DefaultOptionValues, but only for entries whose
            // isChanged closure reports a difference from the default. A fresh instance yields an
            // empty dictionary; after O15 is set true the result is {"AlarmBorder": "True"}.
            get
            {
                Dictionary<string, string> dict = new Dictionary<string, string>();

                foreach (var item in dictDefaultValues)
                {
                    ValueChanged vc = item.Value;

                    if (vc.IsChanged())
                    {
                        object val = vc.GetValue();
                        if (val is bool)
                        {
                            dict.Add(item.Key, vc.GetValue().ToString());
                        }
                        else
                        {
                            dict.Add(item.Key, this.dictInternalToOptionNames[vc.GetValue().ToString()]);
                        }
                    }
                }
                return dict;
            }

            // Replaces all options at once. An entry whose key is missing from the incoming
            // dictionary, or whose enum text has no internal name, is reset to its default. A null
            // dictionary is ignored. Values go straight into the fields, so PropertyChanged is not
            // raised.
            set
            {
                if (value != null)
                {
                    foreach (var item in dictDefaultValues)
                    {
                        ValueChanged def = item.Value;
                        bool updated = false;
                        string v = null;
                        if (value.TryGetValue(item.Key, out v))
                        {
                            if (!def.IsBool)
                            {
                                
                                // v is reused as the out target. On success it becomes the
                                // internal name, such as "Type.Tank" → "O2", which the closure
                                // passes to Enum.Parse. On failure, updated stays false and the
                                // entry is reset.
                                if (dictOptionToInternalNames.TryGetValue(v, out v))
                                {
                                    updated = true;
                                }
                            }
                            else
                            {
                                // Boolean text goes unchanged to bool.Parse, which accepts "true"
                                // or "false" in any letter case and throws FormatException
                                // otherwise.
                                updated = true;
                            }
                        }

                        if (updated)
                        {
                            def.SetValue(v);
                        }
                        else
                        {
                            def.Reset();   
                        }
                    }

                    // Incoming values may select choices whose rules fail, so RefreshData moves
                    // them to visible ones where possible.
                    RefreshData();
                }
            }
        }

        // use a collection of Funcs to have the rules that determine visibility of each choice and checkbox
        Dictionary<string, Func<bool>> dictRules = null;

        /// <summary>
        /// These ICustomTypeDescriptor members pass noCustomTypeDesc true. TypeDescriptor then
        /// returns reflected data for this type instead of calling back into this object's
        /// descriptor methods.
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
        /// Filtering uses the Browsable attribute and GetRule, not the attributes argument.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection NewSubset = new PropertyDescriptorCollection(null);
            // noCustomTypeDesc true returns the reflected properties. With false, TypeDescriptor
            // would call this object's GetProperties again.
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, true);

            if (pdc != null)
            {
                // Fixes hidden choices first, so a listed enum property shows a visible value
                // whenever one exists.
                RefreshData();
                
                // go thru all the properties
                foreach (PropertyDescriptor pd in pdc)
                {
                    // if browsable attribute is true in attributes code then use it.
                    BrowsableAttribute visible = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                    // Attributes[typeof(BrowsableAttribute)] yields the default Browsable(true)
                    // when none is declared, so the cast result is not null. DefaultOptionValues
                    // and OverriddenValues are dropped here because they are Browsable(false).
                    if (visible.Browsable && GetRule(pd.Name))
                    {
                        bool add = true;
                        // check whether it is an enum type
                        if (pd.PropertyType.IsEnum)
                        {
                            // An enum property stays only if at least one member passes GetRule;
                            // for example, the O4 property stays while any of O1, O2 or O3 is
                            // visible.
                            add = false;
                            // check whether any of the choices are visible - if so then add
                            foreach (Enum val in Enum.GetValues(pd.PropertyType))
                            {
                                if (GetRule(val.ToString()))
                                {
                                    add = true;
                                    break;
                                }
                            }
                        }
                        if (add)
                        {
                            // Every property that passes the filter needs an entry in
                            // dictInternalToOptionNames, or this indexer throws.
                            NewSubset.Add(new DisplayNamePropertyDescriptor(pd, this.dictInternalToOptionNames[pd.Name]));
                        }
                    }
                }

            }
            
            return NewSubset;
        }

        /// <summary>
        /// Wraps properties the same way as GetProperties but skips the rule checks, so hidden
        /// options are listed too. It still runs RefreshData, which can change enum fields.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties()
        {
            PropertyDescriptorCollection NewSubset = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, true);

            if (pdc != null)
            {
                RefreshData();
                
                // go thru all the properties
                foreach (PropertyDescriptor pd in pdc)
                {
                    // if browsable attribute is true in attributes code then use it.
                    BrowsableAttribute visible = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                    if (visible.Browsable)
                    {
                        NewSubset.Add(new DisplayNamePropertyDescriptor(pd, this.dictInternalToOptionNames[pd.Name]));
                    }
                }

            }

            return NewSubset;
        }

        public PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        /// <summary>
        /// The wrapped descriptors read and write values on this instance.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        
        #endregion

        internal Dictionary<string, string> dictOptionToInternalNames = null;
        internal Dictionary<string, string> dictInternalToOptionNames = null;
        Dictionary<int, Func<bool>> dictCustomRules = null;
        /// <summary>
        /// An unknown id or a null entry counts as satisfied. Otherwise the numbered rule is
        /// evaluated against the current fields; for example, id 4 runs C4, which is true when _O4
        /// is O1 and _O8 is O5.
        /// </summary>
        public bool GetCustomRuleValue(int id)
        {
            Func<bool> func = null;
            
            // if id not found or if rule is null or if rule is true then return true;
            if (dictCustomRules.TryGetValue(id, out func) == false)
            {
                return true;
            }
            if (func == null)
            {
                return true;
            }
            return func();
        }

        /// <summary>
        /// A name with no entry, or with a null function, counts as visible. Under the table built
        /// in the constructor, this default lets every enum member and every property except O12
        /// pass.
        /// </summary>
        internal bool GetRule(string optionName)
        {
            Func<bool> func = null;

            if (this.dictRules.TryGetValue(optionName, out func) == false)
            {
                return true;
            }
            if (func == null)
            {
                return true;
            }
            return func();
        }

        /// <summary>
        /// Set by CheckRuleOrFindNextChoice when the choice it receives fails its rule, even if no
        /// replacement is found. RefreshData reads it and clears it before each pass.
        /// </summary>
        bool choiceChanged;
        /// <summary>
        /// check whether choice should be shown or not. If not visible, find next visible choice. If none found, find back
        /// </summary>
        private Enum CheckRuleOrFindNextChoice(Enum choice)
        {
            // if this choice is visible then return it as is
            if (GetRule(choice.ToString()))
            {
                return choice;
            }

            // if this choice is not visible, then find the next visible choice in 
            // a circular fashion. Start right after the current one and then loop thru
            // toward the end. Then check for visible choices starting from the first one
            // til you reach the choice which was not visible.

            choiceChanged = true;

            // get all the possible choices in an array
            Array values = Enum.GetValues(choice.GetType());

            // Example with EnumO4 and the current value O2 hidden: idx becomes 1, the forward loop
            // tries O3, then the wrap-around loop tries O1. If both fail, O2 is returned
            // unchanged.
            int valCount = values.Length;
            int idx = 0;

            // find the index of the current choice
            for (; idx < valCount; idx++)
            {
                // Members are compared as integers. If none matches, idx ends at valCount, the
                // forward loop is skipped and the wrap-around loop scans every member.
                if (Convert.ToInt32(values.GetValue(idx)) == Convert.ToInt32(choice))
                {
                    break;
                }
            }

            // check all choices starting from the next one and loop till the end of the list
            for (int j = idx + 1; j < valCount; j++)
            {
                Enum val = (Enum)values.GetValue(j);
                if (GetRule(val.ToString()))
                {
                    return val;
                }
            }

            // then starting from the first one, loop till the one that was not visible 
            // which happens to be the first choice we found above which was not visible
            for (int j = 0; j < idx; j++)
            {
                Enum val = (Enum)values.GetValue(j);
                if (GetRule(val.ToString()))
                {
                    return val;
                }
            }

            // couldnt find any so return same value;
            return choice;
        }
    }
}
