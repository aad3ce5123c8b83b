/*
 * Holds a wizard's chart options as bindable properties and decides which of them a property grid
 * shows and which choices its dropdowns offer. Each option has a backing field and a default
 * field. The constructor wires these into closures keyed by option name, two maps between internal
 * names such as O3 and option names such as Orientation, and numbered composite rules, then
 * normalizes the choices with RefreshData. GetProperties and the type converter call GetRule per
 * name, so a disallowed option is hidden and a disallowed enum choice is left out of its dropdown.
 * DisplayNamePropertyDescriptor gives each grid row its option name, and ChoiceGroupTypeConverter
 * uses that name to rebuild map keys when text is converted back to an enum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace ElleLix.Visualization.WizardOptions {
    /// <summary>
    /// Implements ICustomTypeDescriptor so a property grid gets its property list from this object,
    /// which lets the rules filter that list each time it is read.
    /// </summary>
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor {
        #region Internal members

        #region internal properties
        /// <summary>
        /// Maps option names, including qualified choice names such as Orientation.Vertical, to
        /// internal names. ChoiceGroupTypeConverter.ConvertFrom and the OverriddenValues setter
        /// read it.
        /// </summary>
        internal Dictionary<string, string> dictOptionToInternalNames;
        /// <summary>
        /// Inverse of the map above. It supplies grid display names and the text reported for enum
        /// values; for example, O2 becomes Orientation.Vertical.
        /// </summary>
        internal Dictionary<string, string> dictInternalToOptionNames;

        /// <summary>
        /// Composite rules keyed by numeric id, evaluated only when GetCustomRuleValue asks for
        /// them.
        /// </summary>
        internal Dictionary<int, Func<bool>> dictCustomRules;
        #endregion

        #region internal methods and properties
        /// <summary>
        /// A name with no entry, or whose entry holds null, counts as allowed. Because the
        /// constructor leaves dictRules empty, GetRule("O9") returns true, for example.
        /// </summary>
        internal bool GetRule(string optionName) {
            Func<bool> func = null;
            if (dictRules.TryGetValue(optionName, out func)) {
                if (func != null) {
                    return func();
                }
            }
            return true;
        }
        #endregion

        #endregion

        #region Options' public members

        #region Option O11
        /// <summary>
        /// Current value of the option. The field ending in D holds its default, which IsChanged
        /// compares against and Reset restores through dictDefaultValues.
        /// </summary>
        private bool _O11 = true;
        private bool _O11D = true;
        /// <summary>
        /// The leading tab characters in the category name do not show, but they sort ahead of
        /// letters, so this category can come first wherever categories are ordered by name.
        /// </summary>
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Description("Display the chart title and short description.")]
        public bool O11 {
            get {
                return _O11;
            }
            set {
                _O11 = value;
                if (PropertyChanged != null) {
                    // An empty property name tells listeners that all properties may have changed,
                    // which suits options whose visibility depends on one another.
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        #endregion Option O11
        #region Option O10
        private bool _O10 = true;
        private bool _O10D = true;
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enable alarm indication when actual value is within the \"Bad\" range. ")]
        [Bindable(true)]
        public bool O10 {
            get {
                return _O10;
            }
            set {
                _O10 = value;
                if (PropertyChanged != null) {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        #endregion Option O10
        #region Option O9
        private bool _O9 = false;
        private bool _O9D = false;
        [Browsable(true)]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("If the range shown is not the full range then only a moving indicator is shown for current value. ")]
        public bool O9 {
            get {
                return _O9;
            }
            set {
                _O9 = value;
                if (PropertyChanged != null) {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        #endregion Option O9
        #region Option O8
        private bool _O8 = true;
        private bool _O8D = true;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Display the actual numeric value next to each bar.")]
        [Browsable(true)]
        [Bindable(true)]
        public bool O8 {
            get {
                return _O8;
            }
            set {
                _O8 = value;
                if (PropertyChanged != null) {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        #endregion Option O8
        #region Option O7
        private bool _O7 = true;
        private bool _O7D = true;
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Description("Display the numeric axis scale next to the bar.")]
        public bool O7 {
            get {
                return _O7;
            }
            set {
                _O7 = value;
                if (PropertyChanged != null) {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        #endregion Option O7
        #region Option O6
        /// <summary>
        /// The member names match the internal names O4 and O5, so item.ToString() gives the key
        /// for GetRule and for both name maps.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO6 
        {
            O4,
            O5,
        }
        private EnumO6 _O6 = EnumO6.O4;
        private EnumO6 _O6D = EnumO6.O4;
        [Browsable(true)]
        [Description("Select whether higher or lower values indicate good conditions.")]
        [Bindable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        public EnumO6 O6 {
            get {
                return _O6;
            }
            set {
                // The setter does not run RefreshData. The new choice is checked against the rules
                // the next time GetProperties runs.
                _O6 = value;
                if (PropertyChanged != null) {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        #endregion Option O6
        #region Option O3
        /// <summary>
        /// O1 and O2 map to Orientation.Horizontal and Orientation.Vertical;
        /// ChoiceGroupTypeConverter shows only the part after the dot.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO3 
        {
            O1,
            O2,
        }
        private EnumO3 _O3 = EnumO3.O1;
        private EnumO3 _O3D = EnumO3.O1;
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Select either a vertical or horizontal orientation.")]
        public EnumO3 O3 {
            get {
                return _O3;
            }
            set {
                _O3 = value;
                if (PropertyChanged != null) {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }
        #endregion Option O3
        #endregion

        // Data
        private int choiceGroupCount = 2; // number of choice groups in the rule chain
        /// <summary>
        /// Keyed by option name. Each entry bundles closures over one option's backing field and
        /// default field.
        /// </summary>
        private Dictionary<string, ValueChanged> dictDefaultValues;
        /// <summary>
        /// Rules keyed by internal name, as read by GetRule.
        /// </summary>
        private Dictionary<string, Func<bool>> dictRules;

        /// <summary>
        /// RefreshData runs last, because it calls GetRule, which reads dictRules.
        /// </summary>
        public OptionDynamicProperties() {
            // The final flag marks the entries that are parsed with bool.Parse. The two enum
            // entries parse internal member names such as O2 with Enum.Parse.
            dictDefaultValues =
                new Dictionary<string, ValueChanged>
                {
                    {"Orientation", new ValueChanged(()=> _O3 != _O3D, () => _O3, (x)=> _O3 = (EnumO3)Enum.Parse(typeof(EnumO3), x), ()=> _O3 = _O3D, false)}, 
                    {"ShowLabels", new ValueChanged(()=> _O7 != _O7D, () => _O7, (x)=> _O7 = bool.Parse(x), ()=> _O7 = _O7D, true)}, 
                    {"ShowActual", new ValueChanged(()=> _O8 != _O8D, () => _O8, (x)=> _O8 = bool.Parse(x), ()=> _O8 = _O8D, true)}, 
                    {"PartialRange", new ValueChanged(()=> _O9 != _O9D, () => _O9, (x)=> _O9 = bool.Parse(x), ()=> _O9 = _O9D, true)}, 
                    {"QualitativeIndicators", new ValueChanged(()=> _O6 != _O6D, () => _O6, (x)=> _O6 = (EnumO6)Enum.Parse(typeof(EnumO6), x), ()=> _O6 = _O6D, false)}, 
                    {"EnableAlarmIndication", new ValueChanged(()=> _O10 != _O10D, () => _O10, (x)=> _O10 = bool.Parse(x), ()=> _O10 = _O10D, true)}, 
                    {"ShowTitle", new ValueChanged(()=> _O11 != _O11D, () => _O11, (x)=> _O11 = bool.Parse(x), ()=> _O11 = _O11D, true)}, 
                };

            dictRules = new Dictionary<string, Func<bool>>();

            // Every browsable property name needs an entry here, because GetProperties and
            // GetAllProperties index this map directly.
            dictInternalToOptionNames =
                new Dictionary<string, string>
                {
                    {"O1", "Orientation.Horizontal"}, 
                    {"O2", "Orientation.Vertical"}, 
                    {"O3", "Orientation"}, 
                    {"O4", "QualitativeIndicators.HigherIsGood"}, 
                    {"O5", "QualitativeIndicators.LowerIsGood"}, 
                    {"O6", "QualitativeIndicators"}, 
                    {"O7", "ShowLabels"}, 
                    {"O8", "ShowActual"}, 
                    {"O9", "PartialRange"}, 
                    {"O10", "EnableAlarmIndication"}, 
                    {"O11", "ShowTitle"}, 
                };
            // Must stay the exact inverse of the map above, or enum options will not round-trip
            // between reading and writing.
            dictOptionToInternalNames =
                new Dictionary<string, string>
                {
                    {"Orientation.Horizontal", "O1"}, 
                    {"Orientation.Vertical", "O2"}, 
                    {"Orientation", "O3"}, 
                    {"QualitativeIndicators.HigherIsGood", "O4"}, 
                    {"QualitativeIndicators.LowerIsGood", "O5"}, 
                    {"QualitativeIndicators", "O6"}, 
                    {"ShowLabels", "O7"}, 
                    {"ShowActual", "O8"}, 
                    {"PartialRange", "O9"}, 
                    {"EnableAlarmIndication", "O10"}, 
                    {"ShowTitle", "O11"}, 
                }; 

            // Ids 0 through 18 map to C0 through C18. Any other id falls through to the default
            // result of GetCustomRuleValue.
            dictCustomRules =
                new Dictionary<int, Func<bool>>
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
                };

            RefreshData();
        }

        #region Options' custom rules

        /// <summary>
        /// Each custom rule requires a choice to be both selected and allowed. C0 is true only when
        /// orientation is O1 and the rules for both O3 and O1 allow it.
        /// </summary>
        private bool C0() {
            return _O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1");
        }
        private bool C1() {
            return _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2");
        }
        private bool C2() {
            return _O7 && GetRule("O7");
        }
        private bool C3() {
            return _O8 && GetRule("O8");
        }
        private bool C4() {
            // Combines C0 with C2: horizontal orientation and ShowLabels on, each also allowed by
            // its rule.
            return _O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1") && _O7 && GetRule("O7");
        }
        private bool C5() {
            return _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2") && _O7 && GetRule("O7");
        }
        private bool C6() {
            return _O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1") && _O8 && GetRule("O8");
        }
        private bool C7() {
            return _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2") && _O8 && GetRule("O8");
        }
        private bool C8() {
            return _O9 && GetRule("O9");
        }
        private bool C9() {
            return _O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1") && _O9 && GetRule("O9");
        }
        private bool C10() {
            return _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2") && _O9 && GetRule("O9");
        }
        private bool C11() {
            // Within the horizontal case this is the complement of C9. For example, when _O9 is
            // false, C11 returns true whatever the O9 rule says.
            return _O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1") && (!_O9 || !GetRule("O9"));
        }
        private bool C12() {
            return _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2") && (!_O9 || !GetRule("O9"));
        }
        private bool C13() {
            // True when higher values are good, that choice is selected, and the rules for O6 and
            // O4 allow it. C14 is the same for O5.
            return _O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4");
        }
        private bool C14() {
            return _O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5");
        }
        private bool C15() {
            return _O10 && GetRule("O10");
        }
        private bool C16() {
            // Same as C16's counterpart C0, but additionally needs alarm indication on and
            // allowed.
            return _O10 && GetRule("O10") && _O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1");
        }
        private bool C17() {
            return _O10 && GetRule("O10") && _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2");
        }
        private bool C18() {
            return _O11 && GetRule("O11");
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Moves each enum option off a disallowed choice. One change can affect the rules of
        /// another group, so it repeats for up to choiceGroupCount passes. With two passes, a move
        /// in the first pass triggers one more check.
        /// </summary>
        private void RefreshData() {
            for(int i = 0; i < choiceGroupCount; i++) {
                #region Bar Orientation
                // The flag is cleared before each group, so after both groups it shows only
                // whether O6 had to move. A pass in which O6 stays put ends the loop.
                choiceChanged = false;
                // The cast back is valid because CheckRuleOrFindNextChoice always returns a member
                // of the enum type it was given.
                _O3 = (EnumO3)CheckRuleOrFindNextChoice(_O3);

                #endregion // Bar Orientation

                #region Performance direction
                choiceChanged = false;
                _O6 = (EnumO6)CheckRuleOrFindNextChoice(_O6);

                #endregion // Performance direction

                if(!choiceChanged) {
                    break;
                }
            }
        }

        #region PropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region DefaultOptionValues
        /// <summary>
        /// Keeps this member out of the grid and out of GetProperties, whose display-name lookup
        /// has no entry for it.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues {
            get {
                // Reports the current value of every option, not only the changed ones. Bools
                // appear as True or False, and enums as qualified option names; for example,
                // EnumO6.O5 becomes QualitativeIndicators.LowerIsGood.
                Dictionary<string, string> returnValues = new Dictionary<string, string>();
                foreach(var change in dictDefaultValues) {
                    var valueChanged = change.Value;
                    object value = valueChanged.GetValue();
                    if(value is bool) {
                        returnValues.Add(change.Key, valueChanged.GetValue().ToString());
                    } else {
                        returnValues.Add(change.Key, dictInternalToOptionNames[valueChanged.GetValue().ToString()]);
                    }
                }
                return returnValues;
            }
        }

        #endregion

        #region OverriddenValues
        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues {
            get {
                Dictionary<string, string> returnValues = new Dictionary<string, string>();
                foreach(var change in dictDefaultValues) {
                    var valueChanged = change.Value;
                    // Only options whose value differs from the default are reported, so when
                    // every option is at its default the result is an empty dictionary.
                    if(change.Value.IsChanged()) {
                        object value = valueChanged.GetValue();
                        if(value is bool ) {
                            returnValues.Add(change.Key, valueChanged.GetValue().ToString());
                        } else {
                            returnValues.Add(change.Key, dictInternalToOptionNames[valueChanged.GetValue().ToString()]);
                        }
                    }
                }
                return returnValues;
            }
            // Applies a whole set at once. Any option missing from the dictionary, and any enum
            // text absent from the map, is reset to its default rather than kept. A null
            // dictionary changes nothing.
            set {
                if(value != null) {
                    foreach(var change in dictDefaultValues) {
                        var valueChanged = change.Value;
                        bool isSet = false;
                        string s;
                        if(value.TryGetValue(change.Key, out s)) {
                            if(!valueChanged.IsBool) {
                                // Reuses s: on success it becomes the internal name, so
                                // Orientation.Vertical becomes O2, ready for Enum.Parse. On
                                // failure isSet stays false, so the option is reset.
                                if(dictOptionToInternalNames.TryGetValue(s, out s)) {
                                    isSet = true;
                                }
                            } else {
                                // Bool text goes straight to bool.Parse, which accepts True or
                                // False in any letter case and throws FormatException on any other
                                // text.
                                isSet = true;
                            }
                        }
                        if(isSet) {
                            valueChanged.SetValue(s);
                        } else {
                            valueChanged.Reset();
                        }
                    }
                    // Runs after every value has been written, so the choices are checked against
                    // the rules as one set.
                    RefreshData();
                }
            }
        }
        #endregion

        #region CustomTypeDescriptor
        /// <summary>
        /// These members delegate to TypeDescriptor with noCustomTypeDesc set to true. That reads
        /// the class metadata without calling back into this descriptor, which avoids endless
        /// recursion.
        /// </summary>
        public AttributeCollection GetAttributes() {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName() {
            return TypeDescriptor.GetClassName(this, true);
        }

        public string GetComponentName() {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter() {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent() {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty() {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType) {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes) {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents() {
            return TypeDescriptor.GetEvents(this, true);
        }

        /// <summary>
        /// Lists the properties the grid shows. An option appears only when it is browsable and its
        /// rule allows it. Each result is wrapped so that it shows its option name.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes) {
            var collection = new PropertyDescriptorCollection(null);
            var originalCollection = TypeDescriptor.GetProperties(this, true);
            if(originalCollection != null) {
                // Normalizes the choices first, so the values shown belong to allowed members.
                RefreshData();
                foreach(PropertyDescriptor property in originalCollection) {
                    var browsableAttribute = (BrowsableAttribute)property.Attributes[typeof(BrowsableAttribute)];
                    if(browsableAttribute.Browsable && GetRule(property.Name)) {
                        bool addThisProperty = true;
                        // An enum property is hidden when none of its members is allowed, since
                        // its dropdown would otherwise be empty.
                        if(property.PropertyType.IsEnum) {
                            addThisProperty = false;
                            foreach(Enum item in Enum.GetValues(property.PropertyType)) {
                                if(GetRule(item.ToString())) {
                                    addThisProperty = true;
                                    break;
                                }
                            }
                        }
                        if(addThisProperty) {
                            // For example, O3 shows as Orientation. The converter later appends
                            // the chosen text to this display name to form a map key.
                            collection.Add(new DisplayNamePropertyDescriptor(property, dictInternalToOptionNames[property.Name]));
                        }
                    }
                }
            }
            return collection;
        }

        /// <summary>
        /// Same listing as GetProperties but without rule checks; only the Browsable filter
        /// applies.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties() {
            var collection = new PropertyDescriptorCollection(null);
            var originalCollection = TypeDescriptor.GetProperties(this, true);
            if(originalCollection != null) {
                RefreshData();
                foreach(PropertyDescriptor property in originalCollection) {
                    var browsableAttribute = (BrowsableAttribute)property.Attributes[typeof(BrowsableAttribute)];
                    if(browsableAttribute.Browsable) {
                        collection.Add(new DisplayNamePropertyDescriptor(property, dictInternalToOptionNames[property.Name]));
                    }
                }
            }
            return collection;
        }

        public PropertyDescriptorCollection GetProperties() {
            return GetProperties(null);
        }

        /// <summary>
        /// Every property belongs to this object, so the grid reads and writes values on it.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd) {
            return this;
        }

        /// <summary>
        /// Unknown ids and null entries return true; for example, id 19 returns true.
        /// </summary>
        public bool GetCustomRuleValue(int id) {
            Func<bool> func;
            if(dictCustomRules.TryGetValue(id, out func)) {
                if(func != null) {
                    return func();
                }
            }
            return true;
        }

        /// <summary>
        /// Set by CheckRuleOrFindNextChoice whenever the current choice is disallowed, even if no
        /// other choice turns out to be allowed. RefreshData reads it.
        /// </summary>
        private bool choiceChanged;
        /// <summary>
        /// Keeps an allowed choice. Otherwise it searches forward from the current member and wraps
        /// around. Example with EnumO3 {O1, O2}: if O1 is disallowed, the index is 0, so O2 is
        /// checked; if O2 is also disallowed, O1 comes back unchanged.
        /// </summary>
        private Enum CheckRuleOrFindNextChoice(Enum choice) {
            if(GetRule(choice.ToString())) {
                return choice;
            }
            choiceChanged = true;
            Array choices = Enum.GetValues(choice.GetType());
            int numberChoices = choices.Length;
            int index;
            // Finds the position by numeric value. If no member matches, index ends at
            // numberChoices, the forward loop is skipped, and the wrap loop scans every member.
            for(index = 0; index < numberChoices; index++) {
                if(Convert.ToInt32(choices.GetValue(index)) == Convert.ToInt32(choice)) {
                    break;
                }
            }
            for(int i = index + 1; i < numberChoices; i++) {
                Enum returnChoice = (Enum)choices.GetValue(i);
                if(GetRule(returnChoice.ToString())) {
                    return returnChoice;
                }
            }
            for(int i = 0; i < index; i++) {
                Enum returnChoice = (Enum)choices.GetValue(i);
                if(GetRule(returnChoice.ToString())) {
                    return returnChoice;
                }
            }
            // No allowed member exists, so the current choice stays.
            return choice;
        }
        #endregion CustomTypeDescriptor
        #endregion Private methods

    }

    /// <summary>
    /// Groups one option's accessors as delegates, so callers can read, parse, compare and reset an
    /// option by name without knowing its type.
    /// </summary>
    public class ValueChanged {
        public ValueChanged(Func<bool> isChanged, Func<object> getValue, Action<string> setValue, Action reset, bool isBool) {
            IsChanged = isChanged;
            GetValue = getValue;
            SetValue = setValue;
            Reset = reset;
            IsBool = isBool;
        }
        public Func<bool> IsChanged { get; set; }
        public Func<object> GetValue { get; set; }
        public Action<string> SetValue { get; set; }
        public Action Reset { get; set; }
        /// <summary>
        /// Decides whether the OverriddenValues setter passes text straight to SetValue or first
        /// translates it through dictOptionToInternalNames.
        /// </summary>
        public bool IsBool { get; set; }
    }

    /// <summary>
    /// Wraps a property descriptor and replaces only its display name. Value access, type,
    /// read-only state and reset all go to the wrapped descriptor.
    /// </summary>
    internal class DisplayNamePropertyDescriptor : PropertyDescriptor {
        string displayName;
        PropertyDescriptor parent;

        public DisplayNamePropertyDescriptor(PropertyDescriptor parent, string displayName)
            : base(parent) {
            this.displayName = displayName;
            this.parent = parent;
        }

        public override string DisplayName {
            get {
                return displayName;
            }
        }
        public override Type PropertyType {
            get {
                return parent.PropertyType;
            }
        }
        public override bool IsReadOnly {
            get {
                return parent.IsReadOnly;
            }
        }
        public override Type ComponentType {
            get {
                return parent.ComponentType;
            }
        }

		public override bool ShouldSerializeValue(object component) {
			return parent.ShouldSerializeValue(component);
		}

        public override object GetValue(object component) {
            return parent.GetValue(component);
        }

        public override void SetValue(object component, object value) {
            parent.SetValue(component, value);
        }

        public override void ResetValue(object component) {
            parent.ResetValue(component);
        }

        public override bool CanResetValue(object component) {
            return parent.CanResetValue(component);
        }
    }

    /// <summary>
    /// Shows enum options by the short part of their option name and offers only the choices the
    /// rules allow.
    /// </summary>
    internal class ChoiceGroupTypeConverter : EnumConverter {
        public ChoiceGroupTypeConverter(Type type) : base(type){}

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
			return true;
		    }
		    
		    public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) {
			return true;//always dropdown
		    }
		    
		    /// <summary>
		    /// With a null context, or with no options object found, the list is empty. Otherwise
		    /// it holds each enum member whose rule allows it.
		    /// </summary>
		    public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
			List<object> standardValues = new List<object>();
                if(context != null) {
                    OptionDynamicProperties optionProperties = context.Instance as OptionDynamicProperties;
                    if(optionProperties == null) {
                        // The grid may be editing a different object that exposes the options
                        // through a property, so reflection looks for one.
                        optionProperties = FindOptionProperties(context.Instance);
                    }
                    if(optionProperties != null) {
                        // Example: for O3 the member values are O1 and O2, and each is kept only
                        // if GetRule allows its name.
                        var choices = Enum.GetValues(context.PropertyDescriptor.PropertyType);
                        if(choices != null) {
                            foreach(Enum item in choices) {
                                if(optionProperties.GetRule(item.ToString())) {
                                    standardValues.Add(item);
                                }
                            }
                        }
                    }
                }
			return new StandardValuesCollection(standardValues);
		    }

            public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) {
                if(context != null && value != null && value.GetType() == typeof(string)) {
                    OptionDynamicProperties optionProperties = context.Instance as OptionDynamicProperties;
                    if(optionProperties == null) {
                        optionProperties = FindOptionProperties(context.Instance);
                    }
                    if(optionProperties != null) {
                        // Rebuilds the key from the display name. For example, Orientation plus
                        // .Vertical gives Orientation.Vertical, which maps to O2 and parses to
                        // EnumO3.O2. Text with no matching key throws KeyNotFoundException from
                        // the indexer.
                        string s = optionProperties.dictOptionToInternalNames[context.PropertyDescriptor.DisplayName + "." + value.ToString()];
                        Enum choice = (Enum)Enum.Parse(context.PropertyDescriptor.PropertyType, s);
                        return choice;
                    }
                }

                return base.ConvertFrom(context, culture, value);
            }

            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) {
                if(destinationType == typeof(string) && context != null) {
                    OptionDynamicProperties optionProperties = context.Instance as OptionDynamicProperties;
                    if(optionProperties == null) {
                        optionProperties = FindOptionProperties(context.Instance);
                    }
                    if(optionProperties != null) {
                        // Example: EnumO3.O2 gives O2, which maps to Orientation.Vertical; the
                        // text after the first dot, Vertical, is returned. A name without a dot is
                        // returned whole.
                        string s = optionProperties.dictInternalToOptionNames[value.ToString()];
                        int index = s.IndexOf('.');
                        if(index >= 0) {
                            s = s.Substring(index + 1);
                        }
                        return s;
                    }
                }
                return base.ConvertTo(context, culture, value, destinationType);
            }

            /// <summary>
            /// Returns null when the instance is null or has no public property named
            /// WizardOptionPropertiesObject.
            /// </summary>
            private OptionDynamicProperties FindOptionProperties(object instance) {
                var returnValue = (OptionDynamicProperties)null;

                if(instance != null) {
                    var type = instance.GetType();
                    var meth = type.GetProperty("WizardOptionPropertiesObject");
                    if(meth != null) {
                        // The direct cast throws InvalidCastException if that property holds some
                        // other type.
                        returnValue = (OptionDynamicProperties)meth.GetValue(instance, null);
                    }
                }

                return returnValue;
            }
    }
}
