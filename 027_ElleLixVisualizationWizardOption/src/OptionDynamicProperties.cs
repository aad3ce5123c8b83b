/*
 * Holds the wizard option values of a symbol (one enum choice group and four on/off flags) and
 * exposes them to a property grid through ICustomTypeDescriptor. Each option has an internal
 * property name (O3 to O7) and an option name, and each enum member also has a dotted name such as
 * Orientation.Vertical; two maps translate between these names. Values travel as strings through
 * OverriddenValues, where ValueChanged delegates read, parse, compare and reset the backing
 * fields. Before properties are listed, RefreshData moves a choice whose rule fails to an allowed
 * member, and GetProperties hides options and members whose rule is false.
 * DisplayNamePropertyDescriptor shows option names in the grid, and ChoiceGroupTypeConverter
 * converts enum values to short display text and back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

#pragma warning disable

namespace ElleLix.Visualization.WizardOptions
{
    /// <summary>
    /// Dynamic options for the SA_SmallFlowTracker ElleLix symbol.
    /// </summary>
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
    {
        #region Choice groups

        /// <summary>
        /// The TypeConverter attribute makes every EnumO3 property use ChoiceGroupTypeConverter.
        /// The grid therefore lists only members whose rule holds and shows them as Vertical or
        /// Horizontal.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO3
        {
            O1, O2,
        }
        /// <summary>
        /// _O3 is the current orientation choice and _O3D its default. Neither is initialized, so
        /// both start at the first member, O1.
        /// </summary>
        private EnumO3 _O3, _O3D;

        #endregion

        public OptionDynamicProperties()
        {
            // Keyed by option name, each entry binds one option to its backing field. It says
            // whether the field differs from its default, reads it, parses a string into it,
            // restores the default and flags bool options. OverriddenValues and
            // DefaultOptionValues iterate only this dictionary, so an option missing here is never
            // saved or restored.
            dictDefaultValues = new Dictionary<string, ValueChanged>
            {
                {"Orientation",new ValueChanged(()=>{ return _O3 != _O3D; }, ()=>  _O3 , (x)=>_O3 = (EnumO3)Enum.Parse(typeof(EnumO3), x), ()=>_O3 = _O3D ,false) },
                {"QualityStatusIndicator",new ValueChanged(()=>{ return _O4 != _O4D; }, ()=> _O4 , (x)=>_O4 = bool.Parse(x), ()=>_O4 = _O4D ,true) },
                {"Tracker",new ValueChanged(()=>{ return _O5 != _O5D; }, ()=> _O5 , (x)=>_O5 = bool.Parse(x), ()=>_O5 = _O5D ,true) },
                {"MeterConnector",new ValueChanged(()=>{ return _O6 != _O6D; }, ()=> _O6 , (x)=>_O6 = bool.Parse(x), ()=>_O6 = _O6D ,true) },
                {"AlarmBorder",new ValueChanged(()=>{ return _O7 != _O7D; }, ()=> _O7 , (x)=>_O7 = bool.Parse(x), ()=>_O7 = _O7D ,true) },
            };

            // Maps an internal or member name to a visibility rule. It is empty here, so GetRule
            // returns true for every name and all options and members are shown.
            dictRules = new Dictionary<string, Func<bool>>
            {
            };

            // Translates property and enum member names to option names. GetProperties,
            // GetAllProperties and both value getters index it directly, so each browsable
            // property and each enum member needs an entry or the lookup throws
            // KeyNotFoundException.
            dictInternalToOptionNames = new Dictionary<string, string>()
            {
                {"O1","Orientation.Vertical" },
                {"O2","Orientation.Horizontal" },
                {"O3","Orientation" },
                {"O4","QualityStatusIndicator" },
                {"O5","Tracker" },
                {"O6","MeterConnector" },
                {"O7","AlarmBorder" },
            };

            // Inverse map. OverriddenValues' setter and ChoiceGroupTypeConverter.ConvertFrom use
            // it to turn a dotted option string such as Orientation.Horizontal back into the
            // member name O2.
            dictOptionToInternalNames = new Dictionary<string, string>()
            {
              {"Orientation.Vertical","O1" },
              {"Orientation.Horizontal","O2" },
              {"Orientation","O3" },
              {"QualityStatusIndicator","O4" },
              {"Tracker","O5" },
              {"MeterConnector","O6" },
              {"AlarmBorder","O7" },
            };

            // Numbered compound conditions read through GetCustomRuleValue, where id 0 to 9
            // selects C0 to C9.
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
            };
            // Called after all maps exist so the starting choice is already moved to an allowed
            // member before anyone reads it.
            RefreshData();
        }

        private Dictionary<string, Func<bool>> dictRules;
        internal Dictionary<string, string> dictOptionToInternalNames, dictInternalToOptionNames;
        internal Dictionary<int, Func<bool>> dictCustomRules;
        private Dictionary<string, ValueChanged> dictDefaultValues;

        #region Custom Rules Functions

        /// <summary>
        /// True when the orientation is O1 and both the group rule and the O1 member rule allow it.
        /// </summary>
        private bool C0()
        {
            return ((_O3 == OptionDynamicProperties.EnumO3.O1 && GetRule("O3") &&  GetRule("O1") ));
        }

        /// <summary>
        /// C1 to C8 each pair one flag with one orientation. The flag term also requires that
        /// flag's own rule, so a hidden option counts as off. C1 is Tracker on with O1.
        /// </summary>
        private bool C1()
        {
            return ((_O5==true && GetRule("O5")) && (_O3 == OptionDynamicProperties.EnumO3.O1 && GetRule("O3") &&  GetRule("O1") ));
        }

        /// <summary>
        /// Tracker on with O2.
        /// </summary>
        private bool C2()
        {
            return ((_O5==true && GetRule("O5")) && (_O3 == OptionDynamicProperties.EnumO3.O2 && GetRule("O3") && GetRule("O2")));
        }

        /// <summary>
        /// MeterConnector on with O2.
        /// </summary>
        private bool C3()
        {
            return ((_O6==true && GetRule("O6")) && (_O3 == OptionDynamicProperties.EnumO3.O2 && GetRule("O3") && GetRule("O2")));
        }

        /// <summary>
        /// MeterConnector on with O1.
        /// </summary>
        private bool C4()
        {
            return ((_O6==true && GetRule("O6")) && (_O3 == OptionDynamicProperties.EnumO3.O1 && GetRule("O3") &&  GetRule("O1") ));
        }

        /// <summary>
        /// QualityStatusIndicator on with O1.
        /// </summary>
        private bool C5()
        {
            return ((_O4==true && GetRule("O4")) && (_O3 == OptionDynamicProperties.EnumO3.O1 && GetRule("O3") &&  GetRule("O1") ));
        }

        /// <summary>
        /// QualityStatusIndicator on with O2.
        /// </summary>
        private bool C6()
        {
            return ((_O4==true && GetRule("O4")) && (_O3 == OptionDynamicProperties.EnumO3.O2 && GetRule("O3") && GetRule("O2")));
        }

        /// <summary>
        /// O1 with AlarmBorder on.
        /// </summary>
        private bool C7()
        {
            return ((_O3 == OptionDynamicProperties.EnumO3.O1 && GetRule("O3") &&  GetRule("O1") ) && (_O7==true && GetRule("O7")));
        }

        /// <summary>
        /// O2 with AlarmBorder on.
        /// </summary>
        private bool C8()
        {
            return ((_O3 == OptionDynamicProperties.EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (_O7==true && GetRule("O7")));
        }

        /// <summary>
        /// O2 alone, with its group and member rules allowing it.
        /// </summary>
        private bool C9()
        {
            return (_O3==OptionDynamicProperties.EnumO3.O2 && GetRule("O3") && GetRule("O2"));
        }
        #endregion

        /// <summary>
        /// Repeats the choice correction up to choiceGroupCount times and stops after the first
        /// pass that changes nothing; with the count at 1 the body runs at most once.
        /// CheckRuleOrFindNextChoice sets choiceChanged as a side effect, which is why the flag is
        /// cleared before each call. Fields are written directly, so no PropertyChanged event is
        /// raised.
        /// </summary>
        private void RefreshData()
        {
            for (int i = 0; i < choiceGroupCount; i++)
            {
                choiceChanged = false;
                _O3 = (EnumO3)CheckRuleOrFindNextChoice(_O3);
                if (!choiceChanged)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Backing delegate for the PropertyChanged event, replaced atomically by the add and
        /// remove accessors.
        /// </summary>
        private PropertyChangedEventHandler _PropertyChanged;
        /// <summary>
        /// Set by CheckRuleOrFindNextChoice when the current choice failed its rule. RefreshData
        /// reads it to decide whether another pass is needed.
        /// </summary>
        private bool choiceChanged = false;

        /// <summary>
        /// EnumO3
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Orientation indicates if the long axis of the SA_SmallFlowTracker symbol is oriented horizontally or vertically.")]
        public EnumO3 O3
        {
            get
            {
                return _O3;
            }
            // Setters raise PropertyChanged with an empty property name, so listeners must treat the event as
            // "something changed" rather than reading a property name.
            set
            {
                _O3 = value;
                if (_PropertyChanged != null)
                    _PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }
        /// <summary>
        /// QualityStatusIndicator starts on. The D field holds the default that IsChanged compares
        /// against and Reset restores.
        /// </summary>
        private bool _O4 = true, _O4D = true;

        /// <summary>
        /// QualityStatusIndicatorVisible
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("QualityStatusIndicatorVisible enables the display of the data quality status indicator.")]
        public bool O4
        {
            get
            {
                return _O4;
            }
            set
            {
                _O4 = value;
                if (_PropertyChanged != null)
                    _PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }
        /// <summary>
        /// Tracker also starts on, with a matching default.
        /// </summary>
        private bool _O5 = true, _O5D = true;

        /// <summary>
        /// Tracker
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Tracker enables the display of the Tracker indicator line on a meter. When True, set the Tracker custom property to a reference value. ")]
        public bool O5
        {
            get
            {
                return _O5;
            }
            set
            {
                _O5 = value;
                if (_PropertyChanged != null)
                    _PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }
        /// <summary>
        /// MeterConnector and its default both start false.
        /// </summary>
        private bool _O6, _O6D;

        /// <summary>
        /// MeterConnector
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("MeterConnector enables the display of the connector between two meter symbols to show related process values. When True, set the group of PVHistorical custom properties to current and historical process value references, which include the following: PVHistorical1Received, PVHistorical1X, PVHistorical1Y, PVHistorical2Received, PVHistorical2X, PVHistorical2Y, PVHistorical3Received, PVHistorical3X, PVHistorical3Y, PVX, and PVY.")]
        public bool O6
        {
            get
            {
                return _O6;
            }
            set
            {
                _O6 = value;
                if (_PropertyChanged != null)
                    _PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }
        /// <summary>
        /// AlarmBorder and its default both start false.
        /// </summary>
        private bool _O7, _O7D;

        /// <summary>
        /// AlarmBorder
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("AlarmBorder enables Alarm Border animation around a symbol that indicates the most urgent current alarm.")]
        public bool O7
        {
            get
            {
                return _O7;
            }
            set
            {
                _O7 = value;
                if (_PropertyChanged != null)
                    _PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Add and remove build a new combined delegate and publish it with
        /// Interlocked.CompareExchange. If another thread replaced _PropertyChanged between the
        /// read and the swap, the loop rereads and retries, so concurrent subscriptions are not
        /// lost.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler = _PropertyChanged;
                PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    PropertyChangedEventHandler newEvent = (PropertyChangedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _PropertyChanged, newEvent, handler2);
                } while (handler != handler2);
            }
            remove
            {
                PropertyChangedEventHandler handler = _PropertyChanged;
                PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    PropertyChangedEventHandler newEvent = (PropertyChangedEventHandler)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _PropertyChanged, newEvent, handler2);
                } while (handler != handler2);
            }
        }

        /// <summary>
        /// Returns every option in dictDefaultValues with the value GetValue reads now. Flags
        /// appear as bool text (True or False) and the choice as its dotted option name. A fresh
        /// instance gives Orientation.Vertical, True, True, False, False. Browsable(false) keeps
        /// this out of the grid and out of the name lookups.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues
        {
            get
            {
                Dictionary<string, string> dictDefault = new Dictionary<string, string>();
                foreach (var pair in dictDefaultValues)
                {
                    var item = pair.Value;
                    var value = item.GetValue();
                    if (value is Boolean)
                    {
                        dictDefault.Add(pair.Key, item.GetValue().ToString());
                    }
                    else
                    {
                        // The choice value is an enum member, so its text (for example O2) is
                        // mapped to the dotted option name, Orientation.Horizontal.
                        dictDefault.Add(pair.Key, dictInternalToOptionNames[item.GetValue().ToString()]);
                    }
                }
                return dictDefault;
            }
        }

        /// <summary>
        /// The getter returns only options whose IsChanged reports a difference from the default,
        /// in the same string form as DefaultOptionValues. For example, turning MeterConnector on
        /// and picking O2 yields MeterConnector = True and Orientation = Orientation.Horizontal.
        /// The setter restores a whole state from such a dictionary.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues
        {
            get 
            {
                Dictionary<string, string> dict = new Dictionary<string, string>();
                foreach (var pair in dictDefaultValues)
                {
                    var item = pair.Value;
                    if (item.IsChanged())
                    {
                        var value = item.GetValue();
                        if (value is Boolean)
                        {
                            dict.Add(pair.Key, item.GetValue().ToString());
                        }
                        else
                        {
                            dict.Add(pair.Key, dictInternalToOptionNames[item.GetValue().ToString()]);
                        }
                    }
                }
                return dict;
            }
            set
            {
                // A null dictionary leaves every value untouched. A non-null one resets each
                // option it does not mention, so it replaces the state rather than merging into
                // it.
                if (value != null)
                {
                    ValueChanged item;
                    string _value;
                    bool hasValue;
                    foreach (var pair in dictDefaultValues)
                    {
                        item = pair.Value;
                        hasValue = false;
                        if (value.TryGetValue(pair.Key, out _value))
                        {
                            // A choice value must be a dotted option name. TryGetValue reuses
                            // _value as its output, so on success it holds the member name
                            // (Orientation.Horizontal becomes O2). An unknown name leaves hasValue
                            // false and falls through to Reset.
                            if (!item.IsBool)
                            {
                                if (dictOptionToInternalNames.TryGetValue(_value, out _value))
                                {
                                    hasValue = true;
                                }
                            }
                            else
                            {
                                // Flag strings go straight to bool.Parse, which accepts True or
                                // False in any letter case and throws FormatException on other
                                // text.
                                hasValue = true;
                            }
                        }

                        if (hasValue)
                        {
                            // Writes the field through the closure rather than the property
                            // setter, so no PropertyChanged event fires.
                            item.SetValue(_value);
                        }
                        else
                        {
                            item.Reset();
                        }

                    }
                    // Loaded choices may fail their rules, so they are corrected only after every
                    // option has been written.
                    RefreshData();
                }
            }
        }

        #region ICustomTypeDescriptor impl

        /// <summary>
        /// These members pass true for noCustomTypeDesc so TypeDescriptor reads the class's own
        /// metadata instead of calling back into this descriptor, which would recurse.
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
        /// Ignores the attributes filter and corrects choices first. It keeps a reflected property
        /// only if it is browsable and its rule holds. An enum property also needs at least one
        /// member whose rule holds, so a group with no selectable member disappears. Kept
        /// properties are wrapped so the grid shows the option name, such as Orientation for O3.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection collection = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, true);

            if (pdc != null)
            {
                RefreshData();
                foreach (PropertyDescriptor pd in pdc)
                {
                    // AttributeCollection's indexer returns the default BrowsableAttribute (true)
                    // when none is declared, so the result is not null. The Browsable(false)
                    // dictionary properties are skipped here, which matters because they have no
                    // entry in dictInternalToOptionNames.
                    BrowsableAttribute browsableAttrib = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];

                    if (browsableAttrib.Browsable && GetRule(pd.Name))
                    {
                        bool isValuePass = true;
                        if (pd.PropertyType.IsEnum)
                        {
                            isValuePass = false;
                            foreach (Enum v in Enum.GetValues(pd.PropertyType))
                            {
                                if (GetRule(v.ToString()))
                                {
                                    isValuePass = true;
                                    break;
                                }
                            }
                        }

                        if (isValuePass)
                        {
                            collection.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[(string)pd.Name]));
                        }
                    }
                }
            }

            return collection;
        }

        /// <summary>
        /// Same listing as GetProperties without any rule filtering, so options hidden by rules are
        /// still included. Choices are still corrected first.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties()
        {
            PropertyDescriptorCollection collection = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this, true);

            if (pdc != null)
            {
                RefreshData();
                foreach (PropertyDescriptor pd in pdc)
                {
                    BrowsableAttribute browsableAttrib = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];

                    if (browsableAttrib.Browsable)
                    {
                        collection.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[(string)pd.Name]));
                    }
                }
            }

            return collection;
        }

        /// <summary>
        /// The parameterless form returns the same rule-filtered list.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        /// <summary>
        /// Every descriptor handed out reads and writes this instance, so it is its own owner.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }
        #endregion

        /// <summary>
        /// Are all rules true for the given optionName?
        /// </summary>
        /// <param name="optionName">Name of the option.</param>
        internal bool GetRule(string optionName)
        {
            // A missing entry and a null rule both mean allowed, so only names with an explicit
            // rule can ever be hidden.
            Func<bool> ruleBody;
            if (dictRules.TryGetValue(optionName, out ruleBody))
            {
                if (ruleBody != null)
                    return ruleBody();
                else
                    return true;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Ids outside the table, or a null entry, count as true. The condition is evaluated
        /// against current field values on every call and is not cached.
        /// </summary>
        public bool GetCustomRuleValue(int id)
        {
            Func<bool> func;
            if (dictCustomRules.TryGetValue(id, out func))
            {
                if (func != null)
                {
                    return func();
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        ///  Check the rule for the given choice. If false,
        /// find the next choice whose rule holds, starting at the next position and wrapping around.
        /// If no choice satisfies its rule, return the original choice.
        /// </summary>
        private Enum CheckRuleOrFindNextChoice(Enum choice)
        {
            // Example with two members: if O2 (index 1) fails, the forward scan from index 2 finds
            // nothing and the wrapped scan tries O1. If O1 also fails, O2 is returned unchanged,
            // but choiceChanged stays true.
            if (GetRule(choice.ToString()))
                return choice;

            // rule false; start search with the next position
            choiceChanged = true;
            Array choiceArray = Enum.GetValues(choice.GetType());
            var count = choiceArray.Length;

            // find position of the current choice
            int start;
            for (start = 0; start < count; start++)
            {
                // Members are matched by integer value. If none matches, start ends at count, the
                // forward loop is skipped and the wrapped loop scans every member.
                if (System.Convert.ToInt32(choiceArray.GetValue(start)) == System.Convert.ToInt32(choice))
                    break;
            }

            for (int i = start + 1; i < count; i++)
            {
                Enum nextChoice = (Enum)choiceArray.GetValue(i);
                if (GetRule(nextChoice.ToString()))
                    return nextChoice;
            }

            for (int i = 0; i < start; i++)
            {
                Enum nextChoice = (Enum)choiceArray.GetValue(i);
                if (GetRule(nextChoice.ToString()))
                    return nextChoice;
            }

            return choice;
        }

        /// <summary>
        /// Number of enum choice groups, which bounds how many correction passes RefreshData may
        /// make.
        /// </summary>
        private int choiceGroupCount = 1;
    }


    /// <summary>
    /// Bundles delegates that let the option dictionaries read, write, compare and reset a private
    /// field by option name without reflection. SetValue receives the internal string form (a
    /// member name or bool text). IsBool tells OverriddenValues' setter whether a value must first
    /// be translated from its dotted option name.
    /// </summary>
    public class ValueChanged
    {
        public ValueChanged(Func<bool> isChanged, Func<object> getValue, Action<string> setValue, Action reset,bool isBool)
        {
            IsChanged = isChanged;
            GetValue = getValue;
            SetValue = setValue;
            Reset = reset;
            IsBool = isBool;
        }
        public Func<bool> IsChanged {get;set;}
        public Func<object> GetValue { get; set; }
        public Action<string> SetValue { get; set; }
        public Action Reset { get; set; }
        public bool IsBool { get; set; }
    }


    /// <summary>
    /// Wraps a reflected descriptor and changes only DisplayName. The base constructor copies name
    /// and attributes, and the overrides forward all value access to the wrapped descriptor.
    /// ChoiceGroupTypeConverter.ConvertFrom relies on this display name to build its lookup key.
    /// </summary>
    class DisplayNamePropertyDescriptor : PropertyDescriptor
    {
        string displayName;

        PropertyDescriptor parent;
        public DisplayNamePropertyDescriptor(PropertyDescriptor parent, string displayName)
            : base(parent)
        {
            this.displayName = displayName;
            this.parent = parent;
        }

        public override string DisplayName
        {
            get { return displayName; }
        }

        #region overrides

        public override Type PropertyType
        {
            get { return parent.PropertyType; }
        }

        public override bool IsReadOnly
        {
            get { return parent.IsReadOnly; }
        }

        public override Type ComponentType
        {
            get { return parent.ComponentType; }
        }


        public override bool ShouldSerializeValue(Object component)
        {
            return parent.ShouldSerializeValue(component);
        }

        public override Object GetValue(Object component)
        {
            return parent.GetValue(component);
        }

        public override void SetValue(Object component, Object value)
        {
            parent.SetValue(component, value);
        }

        public override void ResetValue(Object component)
        {
            parent.ResetValue(component);
        }

        public override bool CanResetValue(Object component)
        {
            return parent.CanResetValue(component);
        }
        #endregion

    }


    /// <summary>
    /// Enum converter for choice groups. It finds the owning OptionDynamicProperties either as the
    /// context instance or through a WizardOptionPropertiesObject property on a host object.
    /// Without an owner it falls back to plain EnumConverter conversion or an empty value list.
    /// </summary>
    class ChoiceGroupTypeConverter : EnumConverter
    {
        public ChoiceGroupTypeConverter(Type type)
            : base(type)
        {
        }
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Exclusive standard values make the grid offer a fixed drop-down, so only members from
        /// the rule-filtered list can be picked.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
        /// <summary>
        /// With no context or no owner found, the returned list is empty.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            List<object> standardValues = new List<object>();
            if (context != null)
            {
                OptionDynamicProperties options = context.Instance as OptionDynamicProperties;
                if (options == null)
                {
                    options = FindOptionProperties(context.Instance);
                }
                if (options != null)
                {
                    var _enums = Enum.GetValues(context.PropertyDescriptor.PropertyType);
                    if (_enums != null)
                    {
                        foreach (Enum v in _enums)
                        {
                            if (options.GetRule(v.ToString()))
                            {
                                standardValues.Add(v);
                            }
                        }
                    }
                }
            }

            StandardValuesCollection svc = 
                new StandardValuesCollection(standardValues);
            return svc;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Only string input with a context is translated through the option names; anything
            // else goes to EnumConverter.
            if (value != null && value.GetType() == typeof(string) && context != null)
            {
                OptionDynamicProperties options = context.Instance as OptionDynamicProperties;
                if (options == null)
                {
                    options = FindOptionProperties(context.Instance);
                }
                if (options != null)
                {
                    // Builds the dotted key from the display name and the typed text: Orientation,
                    // a dot and Horizontal give Orientation.Horizontal, which maps to O2 and
                    // parses to EnumO3.O2. Text with no entry makes the indexer throw
                    // KeyNotFoundException.
                    var _value = options.dictOptionToInternalNames[context.PropertyDescriptor.DisplayName + "." + (string)value];
                    return Enum.Parse(context.PropertyDescriptor.PropertyType, _value);
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(String) && context != null)
            {
                OptionDynamicProperties options = context.Instance as OptionDynamicProperties;
                if (options == null)
                {
                    options = FindOptionProperties(context.Instance);
                }
                if (options != null)
                {
                    // Inverse of ConvertFrom: EnumO3.O1 becomes O1, then Orientation.Vertical, and
                    // the text after the first dot, Vertical, is returned.
                    var _value = options.dictInternalToOptionNames[value.ToString()];
                    int index = _value.IndexOf(".");
                    if (index >= 0)
                    {
                        _value = _value.Substring(index + 1);
                    }
                    return _value;
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Returns null when the instance is null or has no property with that name. The cast
        /// throws InvalidCastException if the property holds another type.
        /// </summary>
        private OptionDynamicProperties FindOptionProperties(object instance)
        {
            OptionDynamicProperties options = null;
            if (instance != null)
            {
                Type type = instance.GetType();
                var pi = type.GetProperty("WizardOptionPropertiesObject");
                if (pi != null)
                {
                    options = (OptionDynamicProperties)pi.GetValue(instance, null);
                }
            }
            return options;
        }
    }




}
