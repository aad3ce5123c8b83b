/*
 * Holds one symbol's wizard options as enum and bool fields and exposes them to a property grid
 * through ICustomTypeDescriptor. Options and choices whose rules fail against the current field
 * values are hidden. Each option has a live field and a D twin holding its default, and
 * dictDefaultValues wraps each pair in ValueChanged lambdas, so OverriddenValues can export the
 * changed options as display-name text and import them back. RefreshData runs from the
 * constructor, both property listing methods and the OverriddenValues setter, and moves any enum
 * field holding a disallowed member to the next allowed one. The numbered C methods, reached by
 * integer id through GetCustomRuleValue, combine field values with the same rules into boolean
 * conditions.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ElleLix.Visualization.WizardOptions;
namespace ElleLix.Visualization.WizardOptions
{
    /// <summary>
    /// Property names and enum member names share one numbering in which no number is used twice,
    /// for example property O3 and members O1 and O2. That is why a single string key space serves
    /// dictRules, dictInternalToOptionNames and dictOptionToInternalNames for both whole options
    /// and single choices.
    /// </summary>
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
    {
        /// <summary>
        /// Member names act as lookup keys: ToString on a member, such as EnumO3.O2 giving "O2",
        /// goes to GetRule and dictInternalToOptionNames. Member order is the order
        /// CheckRuleOrFindNextChoice walks when it replaces a disallowed choice. The first member,
        /// with value 0, is the starting value of every unassigned field of the enum type.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO3
        {
            /// <summary>
            /// O1 has no rule, so it is always allowed, and O9_rule to O15_rule and O28_rule test
            /// for it.
            /// </summary>
            O1,
            /// <summary>
            /// With O2 selected, O13 is the only actuator member whose rule passes, and O52_rule to
            /// O55_rule can become true.
            /// </summary>
            O2
        }
        /// <summary>
        /// No member of this enum has a rule, so RefreshData never changes _O8. Many C methods come
        /// in sets that differ only in which of these members they require; for example C56, C57
        /// and C58 need O4, O6 and O7.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO8
        {
            O4,
            O5,
            O6,
            O7
        }
        /// <summary>
        /// Every member except O13 is allowed only while _O3 is O1. O13_rule passes for both EnumO3
        /// members, so for a defined _O3 at least one member is allowed and the actuator property
        /// stays listed.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO16
        {
            O9,
            O10,
            O11,
            O12,
            /// <summary>
            /// C141 to C144 require this member, while C136 to C139 exclude it.
            /// </summary>
            O13,
            /// <summary>
            /// Only this member satisfies O24_rule, so the fail safe property is listed only with
            /// it. It also disallows EnumO28.O27 through O27_rule.
            /// </summary>
            O14,
            /// <summary>
            /// O28_rule fails for this member, which hides the command type property, and C140
            /// requires it.
            /// </summary>
            O15
        }
        /// <summary>
        /// Neither this property nor its members have rules, so C0, C1 and C2 reduce to plain
        /// comparisons of _O20 with one member each.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO20
        {
            O17,
            O18,
            O19
        }
        /// <summary>
        /// The property has its own rule, O24_rule, so these choices are listed only while _O16 is
        /// O14. C10, C11 and C94 to C99 test these members.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO24
        {
            O21,
            O22,
            O23
        }
        /// <summary>
        /// Only O27 has a member rule. When _O16 is O14 and _O28 is O27, the forward search finds
        /// nothing after O27, wraps to index 0 and returns O25, which has no rule.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO28
        {
            O25,
            O26,
            O27
        }
        /// <summary>
        /// Selecting O30 is what makes choice O40 of EnumO42 allowed through O40_rule.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO31
        {
            O29,
            O30
        }
        /// <summary>
        /// The property is listed only while _O43 is true, through O35_rule; its members carry no
        /// rules.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO35
        {
            O32,
            O33,
            O34
        }
        /// <summary>
        /// O37 is the member most rules test: O42_rule and O47_rule to O56_rule all require it.
        /// With the starting value O36, those options are hidden.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO38
        {
            O36,
            O37
        }
        /// <summary>
        /// With _O31 at O29, O40_rule fails, and a field holding O40 is moved to O41, the next
        /// member after it.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO42
        {
            O39,
            O40,
            O41
        }
        /// <summary>
        /// Each option keeps two fields. The plain one is read and written by the property. The D
        /// twin is never assigned after its initializer and serves as the baseline for the
        /// IsChanged and Reset lambdas in dictDefaultValues.
        /// </summary>
        private EnumO3 _O3;
        private EnumO3 _O3D;
        private EnumO8 _O8;
        private EnumO8 _O8D;
        private EnumO16 _O16;
        private EnumO16 _O16D;
        private EnumO20 _O20;
        private EnumO20 _O20D;
        private EnumO24 _O24;
        private EnumO24 _O24D;
        private EnumO28 _O28;
        private EnumO28 _O28D;
        private EnumO31 _O31;
        private EnumO31 _O31D;
        /// <summary>
        /// O43, O46 and O47 start at true in both fields. Every other bool starts false, and every
        /// enum field starts at its first member.
        /// </summary>
        private bool _O43 = true;
        private bool _O43D = true;
        private EnumO35 _O35;
        private EnumO35 _O35D;
        private bool _O44;
        private bool _O44D;
        private bool _O45;
        private bool _O45D;
        private bool _O46 = true;
        private bool _O46D = true;
        private EnumO38 _O38;
        private EnumO38 _O38D;
        private EnumO42 _O42;
        private EnumO42 _O42D;
        private bool _O47 = true;
        private bool _O47D = true;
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
        private bool _O55;
        private bool _O55D;
        private bool _O56;
        private bool _O56D;
        /// <summary>
        /// Display-name lookup in the opposite direction from dictInternalToOptionNames. The
        /// OverriddenValues setter reads this table and the getter reads the other, so the two must
        /// stay exact mirrors or values will not round-trip.
        /// </summary>
        internal Dictionary<string, string> dictOptionToInternalNames = null;
        /// <summary>
        /// Read by DefaultOptionValues, OverriddenValues and both property listing methods. A name
        /// missing from it makes the indexer throw KeyNotFoundException.
        /// </summary>
        internal Dictionary<string, string> dictInternalToOptionNames = null;
        /// <summary>
        /// Ids 0 to 144, each mapped to the C method with the same number. GetCustomRuleValue
        /// treats any other id as true.
        /// </summary>
        internal Dictionary<int, Func<bool>> dictCustomRules = null;
        /// <summary>
        /// One ValueChanged per option, keyed by display name such as "ValveType" or "AlarmBorder".
        /// These are the same keys OverriddenValues reads and writes.
        /// </summary>
        Dictionary<string, ValueChanged> dictDefaultValues;
        /// <summary>
        /// Rules keyed by internal name. A name with no entry counts as allowed in GetRule.
        /// </summary>
        private Dictionary<string, Func<bool>> dictRules;
        /// <summary>
        /// Set by CheckRuleOrFindNextChoice whenever the current choice fails its rule. RefreshData
        /// clears it at the start of each pass and stops as soon as a pass leaves it false.
        /// </summary>
        private bool choiceChanged;
        /// <summary>
        /// Upper bound on RefreshData passes. Every member rule reads only _O3, _O16 or _O31, each
        /// corrected earlier in a pass than the fields that depend on it, so the loop ends on its
        /// first or second pass.
        /// </summary>
        private int choiceGroupCount = 10;

        /// <summary>
        /// Raised by every property setter with an empty property name, so handlers get no option name
        /// and cannot tell which option changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every browsable property here carries this same set of four attributes. Each property
        /// name must also be a key in dictInternalToOptionNames, because GetProperties and
        /// GetAllProperties look up a display name for every browsable property.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Selects the type of the valve main signal.")]
        public EnumO3 O3
        {
            get { return _O3; }
            // Stores the value without a rule check or RefreshData. A choice that is now
            // disallowed, or one that invalidates another enum field, is corrected only on the
            // next GetProperties, GetAllProperties or OverriddenValues set.
            set
            {
                _O3 = value;
                // By the INotifyPropertyChanged convention, an empty property name means that all
                // properties may have changed.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// No entry in dictRules reads _O8, so this value changes only C method results, never
        /// which options are listed.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Selects the symbol orientation.")]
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
        /// Changing the actuator can disallow other choices: with O14 selected, O27_rule fails and
        /// the next RefreshData moves _O28 off O27. Any value other than O13 also needs _O3 at O1
        /// to stay allowed.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Selects the type of valve actuator (head).")]
        public EnumO16 O16
        {
            get { return _O16; }
            set
            {
                _O16 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Always listed, since neither the property nor its members have a rule.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Selects the type of valve body.")]
        public EnumO20 O20
        {
            get { return _O20; }
            set
            {
                _O20 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Listed only while _O16 is O14. When hidden, the field keeps its value, and
        /// OverriddenValues still exports it if it differs from _O24D.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Selects the type of valve fail safe.")]
        public EnumO24 O24
        {
            get { return _O24; }
            set
            {
                _O24 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Listed only when _O3 is O1 and _O16 is not O15, through O28_rule, so changing either
        /// field can hide it.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Selects the device command type.")]
        public EnumO28 O28
        {
            get { return _O28; }
            set
            {
                _O28 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Choosing O30 allows choice O40 of O42 and satisfies the O30 tests in C19, C20, C36, C37
        /// and others.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Basic provides basic equipment states. Advanced provides additional equipment states.")]
        public EnumO31 O31
        {
            get { return _O31; }
            set
            {
                _O31 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Turning this off hides LabelType through O35_rule and makes C29 false; C30 to C32 and
        /// C124 to C132 then fail too, through GetRule("O35").
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Makes the descriptive Label available.")]
        public bool O43
        {
            get { return _O43; }
            set
            {
                _O43 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("These options determine how the symbol's label is specified.  StaticText, which is a static string set via the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname.")]
        public EnumO35 O35
        {
            get { return _O35; }
            set
            {
                _O35 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// No rule hides this option, so C12 equals its value.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the data quality status indicator. When Yes, set the QualityStatus custom property to a reference that indicates the status of data quality.")]
        public bool O44
        {
            get { return _O44; }
            set
            {
                _O44 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// No rule hides this option, so C40 equals its value.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the ports label for naming cross-reference in design time ONLY")]
        public bool O45
        {
            get { return _O45; }
            set
            {
                _O45 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// C136 to C144 all require this to be true. They split the true case by orientation and by
        /// whether _O16 is O13, O15 or another member.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Shows or hides connection points in ElleLix Graphic Editor during design time.  In case of undesired connectors that appear on top of an embedded symbol, use the Order option from the Arrange menu and select BringToFront of the symbol or SendToBack of the specific connector.")]
        public bool O46
        {
            get { return _O46; }
            set
            {
                _O46 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Switching to O37 makes O42, O47 to O51 and O56 listable at once, and O52 to O55 as well
        /// when _O3 is O2. Switching back hides them without changing their stored values.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Basic shows only those Wizard Options that define the default symbol configuration. Advanced shows a set of additional Wizard Options. ")]
        public EnumO38 O38
        {
            get { return _O38; }
            set
            {
                _O38 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// RefreshData still corrects this field while it is hidden, because correction checks only
        /// member rules such as O40_rule, never the property rule O42_rule.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Display textual format of current equipment status (None = disable, AutoGenerated=Calculate equipment status by symbol, CustomPropertyLabel=User provide alternate input source for the text and determined when to make it visible.")]
        public EnumO42 O42
        {
            get { return _O42; }
            set
            {
                _O42 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Read by C33 to C35, C47 to C52, C77 and C78. C35 is this value combined with O47_rule.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of an additional status indicators for equipment passive/active state and requested commands.")]
        public bool O47
        {
            get { return _O47; }
            set
            {
                _O47 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Read by C13 and C103 to C105, each of which also needs O48_rule, that is, _O38 at O37.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the equipment control mode indicator.")]
        public bool O48
        {
            get { return _O48; }
            set
            {
                _O48 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Read by C14 and C106 to C108, each gated by O49_rule.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the equipment field hand switch.")]
        public bool O49
        {
            get { return _O49; }
            set
            {
                _O49 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Read by C15 and C100 to C102, each gated by O50_rule.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the equipment computer mode indicator.")]
        public bool O50
        {
            get { return _O50; }
            set
            {
                _O50 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Read by C17 and C109 to C111, each gated by O51_rule.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the safety system indicator.")]
        public bool O51
        {
            get { return _O51; }
            set
            {
                _O51 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// This value feeds O53_rule, O54_rule and O55_rule. When _O38 is O37 and _O3 is O2, true
        /// lists O53 and hides O54 and O55, and false does the reverse.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the actual measured position in a numerical value format.")]
        public bool O52
        {
            get { return _O52; }
            set
            {
                _O52 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Listed only while O52 is true, besides the mode and valve type conditions. Read by C26
        /// and C91 to C93.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the measured position engineering units.")]
        public bool O53
        {
            get { return _O53; }
            set
            {
                _O53 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Listed only while O52 is false. Read by C27 and C79 to C81.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the setpoint on the control meter bar.")]
        public bool O54
        {
            get { return _O54; }
            set
            {
                _O54 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Listed only while O52 is false. Read by C28 and C85 to C87.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the commanded output on the control meter bar.")]
        public bool O55
        {
            get { return _O55; }
            set
            {
                _O55 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Read by C16 and C133 to C135 through O56_rule, which needs _O38 at O37.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Specifies if an Alarm Border is shown during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved and AlarmIndicatorVisible.")]
        public bool O56
        {
            get { return _O56; }
            set
            {
                _O56 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Builds the option wrappers, the rule table, both name maps and the custom rule table,
        /// then runs RefreshData. The tables must exist first, because RefreshData reaches
        /// dictRules through GetRule.
        /// </summary>
        public OptionDynamicProperties()
        {
            // Each ValueChanged gets four lambdas over one field pair: a changed test against the
            // D field, a getter of the live field, a parser that stores parsed text, and a reset
            // to the D field. Enum.Parse expects a member name such as "O2", so callers pass
            // internal names, not display names. The bool entries use Boolean.Parse, which accepts
            // true or false in any letter case and throws FormatException on other text. Only the
            // bool entries pass a trailing true.
            dictDefaultValues = new Dictionary<string, ValueChanged>()
            {
                { "ValveType", new ValueChanged(
                        () => { return Equals(_O3, _O3D) == false; },
                        () => { return _O3; },
                        (x) => { _O3 = (EnumO3)Enum.Parse(typeof(EnumO3), x); },
                        () => { _O3 = _O3D; }
                    )
                },
                { "Orientation", new ValueChanged(
                        () => { return Equals(_O8, _O8D) == false; },
                        () => { return _O8; },
                        (x) => { _O8 = (EnumO8)Enum.Parse(typeof(EnumO8), x); },
                        () => { _O8 = _O8D; }
                    )
                },
                { "ActuatorType", new ValueChanged(
                        () => { return Equals(_O16, _O16D) == false; },
                        () => { return _O16; },
                        (x) => { _O16 = (EnumO16)Enum.Parse(typeof(EnumO16), x); },
                        () => { _O16 = _O16D; }
                    )
                },
                { "BodyType", new ValueChanged(
                        () => { return Equals(_O20, _O20D) == false; },
                        () => { return _O20; },
                        (x) => { _O20 = (EnumO20)Enum.Parse(typeof(EnumO20), x); },
                        () => { _O20 = _O20D; }
                    )
                },
                { "FailSafeType", new ValueChanged(
                        () => { return Equals(_O24, _O24D) == false; },
                        () => { return _O24; },
                        (x) => { _O24 = (EnumO24)Enum.Parse(typeof(EnumO24), x); },
                        () => { _O24 = _O24D; }
                    )
                },
                { "DiscreteCmdType", new ValueChanged(
                        () => { return Equals(_O28, _O28D) == false; },
                        () => { return _O28; },
                        (x) => { _O28 = (EnumO28)Enum.Parse(typeof(EnumO28), x); },
                        () => { _O28 = _O28D; }
                    )
                },
                { "EquipmentStatusLevel", new ValueChanged(
                        () => { return Equals(_O31, _O31D) == false; },
                        () => { return _O31; },
                        (x) => { _O31 = (EnumO31)Enum.Parse(typeof(EnumO31), x); },
                        () => { _O31 = _O31D; }
                    )
                },
                { "Label", new ValueChanged(
                        () => { return Equals(_O43, _O43D) == false; },
                        () => { return _O43; },
                        (x) => { _O43 = Boolean.Parse(x); },
                        () => { _O43 = _O43D; },true
                    )
                },
                { "LabelType", new ValueChanged(
                        () => { return Equals(_O35, _O35D) == false; },
                        () => { return _O35; },
                        (x) => { _O35 = (EnumO35)Enum.Parse(typeof(EnumO35), x); },
                        () => { _O35 = _O35D; }
                    )
                },
                { "QualtyAndStatusIndicator", new ValueChanged(
                        () => { return Equals(_O44, _O44D) == false; },
                        () => { return _O44; },
                        (x) => { _O44 = Boolean.Parse(x); },
                        () => { _O44 = _O44D; },true
                    )
                },
                { "ValvePortsLabel", new ValueChanged(
                        () => { return Equals(_O45, _O45D) == false; },
                        () => { return _O45; },
                        (x) => { _O45 = Boolean.Parse(x); },
                        () => { _O45 = _O45D; },true
                    )
                },
                { "ConnectionPoints", new ValueChanged(
                        () => { return Equals(_O46, _O46D) == false; },
                        () => { return _O46; },
                        (x) => { _O46 = Boolean.Parse(x); },
                        () => { _O46 = _O46D; },true
                    )
                },
                { "SymbolMode", new ValueChanged(
                        () => { return Equals(_O38, _O38D) == false; },
                        () => { return _O38; },
                        (x) => { _O38 = (EnumO38)Enum.Parse(typeof(EnumO38), x); },
                        () => { _O38 = _O38D; }
                    )
                },
                { "EquipmentStatusLabelType", new ValueChanged(
                        () => { return Equals(_O42, _O42D) == false; },
                        () => { return _O42; },
                        (x) => { _O42 = (EnumO42)Enum.Parse(typeof(EnumO42), x); },
                        () => { _O42 = _O42D; }
                    )
                },
                { "AdvancedStatusIndicators", new ValueChanged(
                        () => { return Equals(_O47, _O47D) == false; },
                        () => { return _O47; },
                        (x) => { _O47 = Boolean.Parse(x); },
                        () => { _O47 = _O47D; },true
                    )
                },
                { "ControlModeIndicator", new ValueChanged(
                        () => { return Equals(_O48, _O48D) == false; },
                        () => { return _O48; },
                        (x) => { _O48 = Boolean.Parse(x); },
                        () => { _O48 = _O48D; },true
                    )
                },
                { "HandSwitchIndicator", new ValueChanged(
                        () => { return Equals(_O49, _O49D) == false; },
                        () => { return _O49; },
                        (x) => { _O49 = Boolean.Parse(x); },
                        () => { _O49 = _O49D; },true
                    )
                },
                { "ComputerModeIndicator", new ValueChanged(
                        () => { return Equals(_O50, _O50D) == false; },
                        () => { return _O50; },
                        (x) => { _O50 = Boolean.Parse(x); },
                        () => { _O50 = _O50D; },true
                    )
                },
                { "SafetySystemIndicator", new ValueChanged(
                        () => { return Equals(_O51, _O51D) == false; },
                        () => { return _O51; },
                        (x) => { _O51 = Boolean.Parse(x); },
                        () => { _O51 = _O51D; },true
                    )
                },
                { "ValvePositionNumericalDisplay", new ValueChanged(
                        () => { return Equals(_O52, _O52D) == false; },
                        () => { return _O52; },
                        (x) => { _O52 = Boolean.Parse(x); },
                        () => { _O52 = _O52D; },true
                    )
                },
                { "ValvePositionEngUnits", new ValueChanged(
                        () => { return Equals(_O53, _O53D) == false; },
                        () => { return _O53; },
                        (x) => { _O53 = Boolean.Parse(x); },
                        () => { _O53 = _O53D; },true
                    )
                },
                { "ValvePositionSetpoint", new ValueChanged(
                        () => { return Equals(_O54, _O54D) == false; },
                        () => { return _O54; },
                        (x) => { _O54 = Boolean.Parse(x); },
                        () => { _O54 = _O54D; },true
                    )
                },
                { "ValvePositionCommandedValue", new ValueChanged(
                        () => { return Equals(_O55, _O55D) == false; },
                        () => { return _O55; },
                        (x) => { _O55 = Boolean.Parse(x); },
                        () => { _O55 = _O55D; },true
                    )
                },
                { "AlarmBorder", new ValueChanged(
                        () => { return Equals(_O56, _O56D) == false; },
                        () => { return _O56; },
                        (x) => { _O56 = Boolean.Parse(x); },
                        () => { _O56 = _O56D; },true
                    )
                }
            };

            // Keys are either property names, which hide a whole option, or member names, which
            // disallow one choice. O24, O28, O35, O42 and O47 to O56 are property keys; O9 to O15,
            // O27 and O40 are member keys.
            dictRules = new Dictionary<string, Func<bool>>()
            {
                { "O9", O9_rule },
                { "O10", O10_rule },
                { "O11", O11_rule },
                { "O12", O12_rule },
                { "O13", O13_rule },
                { "O14", O14_rule },
                { "O15", O15_rule },
                { "O24", O24_rule },
                { "O27", O27_rule },
                { "O28", O28_rule },
                { "O35", O35_rule },
                { "O40", O40_rule },
                { "O42", O42_rule },
                { "O47", O47_rule },
                { "O48", O48_rule },
                { "O49", O49_rule },
                { "O50", O50_rule },
                { "O51", O51_rule },
                { "O52", O52_rule },
                { "O53", O53_rule },
                { "O54", O54_rule },
                { "O55", O55_rule },
                { "O56", O56_rule }
            };

            // Member names map to a "Group.Member" form and property names to the bare group name:
            // O2 becomes "ValveType.Analog" and O3 becomes "ValveType". Every internal name from
            // O1 to O56 has an entry.
            dictInternalToOptionNames = new Dictionary<string, string>()
            {
                { "O1", "ValveType.Discrete" },
                { "O2", "ValveType.Analog" },
                { "O3", "ValveType" },
                { "O4", "Orientation.TopLeft" },
                { "O5", "Orientation.TopRight" },
                { "O6", "Orientation.BottomLeft" },
                { "O7", "Orientation.BottomRight" },
                { "O8", "Orientation" },
                { "O9", "ActuatorType.Solenoid" },
                { "O10", "ActuatorType.Digital" },
                { "O11", "ActuatorType.Rotary" },
                { "O12", "ActuatorType.ElectricHydraulic" },
                { "O13", "ActuatorType.Diaphragm" },
                { "O14", "ActuatorType.Spring" },
                { "O15", "ActuatorType.Manual" },
                { "O16", "ActuatorType" },
                { "O17", "BodyType.General" },
                { "O18", "BodyType.Globe" },
                { "O19", "BodyType.Ball" },
                { "O20", "BodyType" },
                { "O21", "FailSafeType.None" },
                { "O22", "FailSafeType.FailClose" },
                { "O23", "FailSafeType.FailOpen" },
                { "O24", "FailSafeType" },
                { "O25", "DiscreteCmdType.None" },
                { "O26", "DiscreteCmdType.SingleCmd" },
                { "O27", "DiscreteCmdType.DualCmd" },
                { "O28", "DiscreteCmdType" },
                { "O29", "EquipmentStatusLevel.Basic" },
                { "O30", "EquipmentStatusLevel.Advanced" },
                { "O31", "EquipmentStatusLevel" },
                { "O32", "LabelType.StaticText" },
                { "O33", "LabelType.CustomPropertyLabel" },
                { "O34", "LabelType.ObjectTagname" },
                { "O35", "LabelType" },
                { "O36", "SymbolMode.Basic" },
                { "O37", "SymbolMode.Advanced" },
                { "O38", "SymbolMode" },
                { "O39", "EquipmentStatusLabelType.None" },
                { "O40", "EquipmentStatusLabelType.AutoGenerated" },
                { "O41", "EquipmentStatusLabelType.CustomPropertyLabel" },
                { "O42", "EquipmentStatusLabelType" },
                { "O43", "Label" },
                { "O44", "QualtyAndStatusIndicator" },
                { "O45", "ValvePortsLabel" },
                { "O46", "ConnectionPoints" },
                { "O47", "AdvancedStatusIndicators" },
                { "O48", "ControlModeIndicator" },
                { "O49", "HandSwitchIndicator" },
                { "O50", "ComputerModeIndicator" },
                { "O51", "SafetySystemIndicator" },
                { "O52", "ValvePositionNumericalDisplay" },
                { "O53", "ValvePositionEngUnits" },
                { "O54", "ValvePositionSetpoint" },
                { "O55", "ValvePositionCommandedValue" },
                { "O56", "AlarmBorder" }
            };

            // Exact inverse of the map above. The OverriddenValues setter uses it to turn
            // "ValveType.Analog" back into "O2" before Enum.Parse, so any edit to one map must be
            // mirrored in the other.
            dictOptionToInternalNames = new Dictionary<string, string>()
            {
                { "ValveType.Discrete", "O1" },
                { "ValveType.Analog", "O2" },
                { "ValveType", "O3" },
                { "Orientation.TopLeft", "O4" },
                { "Orientation.TopRight", "O5" },
                { "Orientation.BottomLeft", "O6" },
                { "Orientation.BottomRight", "O7" },
                { "Orientation", "O8" },
                { "ActuatorType.Solenoid", "O9" },
                { "ActuatorType.Digital", "O10" },
                { "ActuatorType.Rotary", "O11" },
                { "ActuatorType.ElectricHydraulic", "O12" },
                { "ActuatorType.Diaphragm", "O13" },
                { "ActuatorType.Spring", "O14" },
                { "ActuatorType.Manual", "O15" },
                { "ActuatorType", "O16" },
                { "BodyType.General", "O17" },
                { "BodyType.Globe", "O18" },
                { "BodyType.Ball", "O19" },
                { "BodyType", "O20" },
                { "FailSafeType.None", "O21" },
                { "FailSafeType.FailClose", "O22" },
                { "FailSafeType.FailOpen", "O23" },
                { "FailSafeType", "O24" },
                { "DiscreteCmdType.None", "O25" },
                { "DiscreteCmdType.SingleCmd", "O26" },
                { "DiscreteCmdType.DualCmd", "O27" },
                { "DiscreteCmdType", "O28" },
                { "EquipmentStatusLevel.Basic", "O29" },
                { "EquipmentStatusLevel.Advanced", "O30" },
                { "EquipmentStatusLevel", "O31" },
                { "LabelType.StaticText", "O32" },
                { "LabelType.CustomPropertyLabel", "O33" },
                { "LabelType.ObjectTagname", "O34" },
                { "LabelType", "O35" },
                { "SymbolMode.Basic", "O36" },
                { "SymbolMode.Advanced", "O37" },
                { "SymbolMode", "O38" },
                { "EquipmentStatusLabelType.None", "O39" },
                { "EquipmentStatusLabelType.AutoGenerated", "O40" },
                { "EquipmentStatusLabelType.CustomPropertyLabel", "O41" },
                { "EquipmentStatusLabelType", "O42" },
                { "Label", "O43" },
                { "QualtyAndStatusIndicator", "O44" },
                { "ValvePortsLabel", "O45" },
                { "ConnectionPoints", "O46" },
                { "AdvancedStatusIndicators", "O47" },
                { "ControlModeIndicator", "O48" },
                { "HandSwitchIndicator", "O49" },
                { "ComputerModeIndicator", "O50" },
                { "SafetySystemIndicator", "O51" },
                { "ValvePositionNumericalDisplay", "O52" },
                { "ValvePositionEngUnits", "O53" },
                { "ValvePositionSetpoint", "O54" },
                { "ValvePositionCommandedValue", "O55" },
                { "AlarmBorder", "O56" }
            };

            // Each id equals the number of the C method it holds, so GetCustomRuleValue(3) runs
            // C3.
            dictCustomRules = new Dictionary<int, Func<bool>>()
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
                { 70, C70 },
                { 71, C71 },
                { 72, C72 },
                { 73, C73 },
                { 74, C74 },
                { 75, C75 },
                { 76, C76 },
                { 77, C77 },
                { 78, C78 },
                { 79, C79 },
                { 80, C80 },
                { 81, C81 },
                { 82, C82 },
                { 83, C83 },
                { 84, C84 },
                { 85, C85 },
                { 86, C86 },
                { 87, C87 },
                { 88, C88 },
                { 89, C89 },
                { 90, C90 },
                { 91, C91 },
                { 92, C92 },
                { 93, C93 },
                { 94, C94 },
                { 95, C95 },
                { 96, C96 },
                { 97, C97 },
                { 98, C98 },
                { 99, C99 },
                { 100, C100 },
                { 101, C101 },
                { 102, C102 },
                { 103, C103 },
                { 104, C104 },
                { 105, C105 },
                { 106, C106 },
                { 107, C107 },
                { 108, C108 },
                { 109, C109 },
                { 110, C110 },
                { 111, C111 },
                { 112, C112 },
                { 113, C113 },
                { 114, C114 },
                { 115, C115 },
                { 116, C116 },
                { 117, C117 },
                { 118, C118 },
                { 119, C119 },
                { 120, C120 },
                { 121, C121 },
                { 122, C122 },
                { 123, C123 },
                { 124, C124 },
                { 125, C125 },
                { 126, C126 },
                { 127, C127 },
                { 128, C128 },
                { 129, C129 },
                { 130, C130 },
                { 131, C131 },
                { 132, C132 },
                { 133, C133 },
                { 134, C134 },
                { 135, C135 },
                { 136, C136 },
                { 137, C137 },
                { 138, C138 },
                { 139, C139 },
                { 140, C140 },
                { 141, C141 },
                { 142, C142 },
                { 143, C143 },
                { 144, C144 }
            };

            // Runs last so the rules it calls see complete tables. With the starting values every
            // current choice is already allowed, so nothing changes here; for example _O16 at O9
            // passes because _O3 starts at O1.
            RefreshData();
        }

        /// <summary>
        /// Member rules for actuator choices: O9 to O12, O14 and O15 are allowed only when _O3 is
        /// O1.
        /// </summary>
        private bool O9_rule() { return _O3 == EnumO3.O1; }
        private bool O10_rule() { return _O3 == EnumO3.O1; }
        private bool O11_rule() { return _O3 == EnumO3.O1; }
        private bool O12_rule() { return _O3 == EnumO3.O1; }
        /// <summary>
        /// Passes for both EnumO3 members, so when _O3 becomes O2 the search from O9 tries O10, O11
        /// and O12 and stops at O13.
        /// </summary>
        private bool O13_rule() { return _O3 == EnumO3.O2 || _O3 == EnumO3.O1; }
        private bool O14_rule() { return _O3 == EnumO3.O1; }
        private bool O15_rule() { return _O3 == EnumO3.O1; }
        /// <summary>
        /// Property rule: fail safe choices are listed only for actuator O14.
        /// </summary>
        private bool O24_rule() { return _O16 == EnumO16.O14; }
        /// <summary>
        /// Member rule: choice O27 of EnumO28 is disallowed while the actuator is O14.
        /// </summary>
        private bool O27_rule() { return _O16 != EnumO16.O14; }
        /// <summary>
        /// Property rule over two fields, so a change to either _O3 or _O16 can hide the command
        /// type.
        /// </summary>
        private bool O28_rule() { return _O3 == EnumO3.O1 && _O16 != EnumO16.O15; }
        /// <summary>
        /// LabelType is listed only while the bool option O43 is on.
        /// </summary>
        private bool O35_rule() { return _O43 == true; }
        /// <summary>
        /// Member rule on EnumO42: choice O40 needs _O31 at O30.
        /// </summary>
        private bool O40_rule() { return _O31 == EnumO31.O30; }
        /// <summary>
        /// EquipmentStatusLabelType is shown only in Advanced symbol mode.
        /// </summary>
        private bool O42_rule() { return _O38 == EnumO38.O37; }
        /// <summary>
        /// The same O37 test gates O47 to O51 and O56, so all six appear and disappear together.
        /// </summary>
        private bool O47_rule() { return _O38 == EnumO38.O37; }
        private bool O48_rule() { return _O38 == EnumO38.O37; }
        private bool O49_rule() { return _O38 == EnumO38.O37; }
        private bool O50_rule() { return _O38 == EnumO38.O37; }
        private bool O51_rule() { return _O38 == EnumO38.O37; }
        /// <summary>
        /// O52 also needs _O3 at O2.
        /// </summary>
        private bool O52_rule() { return _O38 == EnumO38.O37 && _O3 == EnumO3.O2; }
        /// <summary>
        /// O53 needs O52 on, while O54 and O55 below need it off, so those two sets are never
        /// listed together.
        /// </summary>
        private bool O53_rule() { return _O38 == EnumO38.O37 && _O3 == EnumO3.O2 && _O52 == true; }
        private bool O54_rule() { return _O38 == EnumO38.O37 && _O3 == EnumO3.O2 && _O52 == false; }
        private bool O55_rule() { return _O38 == EnumO38.O37 && _O3 == EnumO3.O2 && _O52 == false; }
        private bool O56_rule() { return _O38 == EnumO38.O37; }
        /// <summary>
        /// Each C method ANDs field comparisons with GetRule on the property and the member it
        /// tests, so a condition counts only while that option and choice are allowed. C0 needs
        /// _O20 at O17 plus GetRule("O20") and GetRule("O17"); both return true because neither
        /// name has a rule.
        /// </summary>
        private bool C0() { return _O20 == EnumO20.O17 && GetRule("O20") && GetRule("O17"); }
        private bool C1() { return _O20 == EnumO20.O18 && GetRule("O20") && GetRule("O18"); }
        private bool C2() { return _O20 == EnumO20.O19 && GetRule("O20") && GetRule("O19"); }
        /// <summary>
        /// C3 to C9 pair each actuator member with orientation O5. Tracing C3: _O16 must be O9;
        /// GetRule("O16") is true with no rule; GetRule("O9") is true only when _O3 is O1; _O8 must
        /// be O5, and GetRule on O8 and O5 is true. So C3 holds exactly when _O3 is O1, _O16 is O9
        /// and _O8 is O5.
        /// </summary>
        private bool C3() { return _O16 == EnumO16.O9 && GetRule("O16") && GetRule("O9") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        private bool C4() { return _O16 == EnumO16.O10 && GetRule("O16") && GetRule("O10") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        private bool C5() { return _O16 == EnumO16.O11 && GetRule("O16") && GetRule("O11") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        private bool C6() { return _O16 == EnumO16.O12 && GetRule("O16") && GetRule("O12") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        private bool C7() { return _O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        private bool C8() { return _O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        private bool C9() { return _O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        /// <summary>
        /// These also pass through GetRule("O24"), so C10 and C11 are false unless _O16 is O14,
        /// even while _O24 still holds O22 or O23.
        /// </summary>
        private bool C10() { return _O24 == EnumO24.O22 && GetRule("O24") && GetRule("O22") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        private bool C11() { return _O24 == EnumO24.O23 && GetRule("O24") && GetRule("O23") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        /// <summary>
        /// O44 has no rule, so C12 equals _O44.
        /// </summary>
        private bool C12() { return _O44 == true && GetRule("O44"); }
        /// <summary>
        /// C13 to C17 test the bool indicators O48, O49, O50, O56 and O51 at orientation O5. Each
        /// property rule requires _O38 at O37.
        /// </summary>
        private bool C13() { return _O48 == true && GetRule("O48") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        private bool C14() { return _O49 == true && GetRule("O49") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        private bool C15() { return _O50 == true && GetRule("O50") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        private bool C16() { return _O56 == true && GetRule("O56") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        private bool C17() { return _O51 == true && GetRule("O51") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        /// <summary>
        /// Pairs choice O40 with level O29, through GetRule on both names.
        /// </summary>
        private bool C18() { return _O31 == EnumO31.O29 && GetRule("O31") && GetRule("O29") && _O42 == EnumO42.O40 && GetRule("O42") && GetRule("O40"); }
        /// <summary>
        /// Level O30 and choice O40 at orientation O5. O40_rule is satisfied by the same _O31 test.
        /// </summary>
        private bool C19() { return _O31 == EnumO31.O30 && GetRule("O31") && GetRule("O30") && _O42 == EnumO42.O40 && GetRule("O42") && GetRule("O40") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        /// <summary>
        /// Level O30 at orientation O5; neither O31 nor O30 has a rule.
        /// </summary>
        private bool C20() { return _O31 == EnumO31.O30 && GetRule("O31") && GetRule("O30") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        /// <summary>
        /// C21 and C36 to C38 cover the four pairings of EnumO31 with EnumO3. None of these names
        /// has a rule, so for defined values exactly one of the four is true.
        /// </summary>
        private bool C21() { return _O31 == EnumO31.O29 && GetRule("O31") && GetRule("O29") && _O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1"); }
        /// <summary>
        /// Single command O26 counts only while O28_rule passes, meaning _O3 is O1 and the actuator
        /// is not O15.
        /// </summary>
        private bool C22() { return _O28 == EnumO28.O26 && GetRule("O28") && GetRule("O26") && !(_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")); }
        /// <summary>
        /// Dual command O27 also needs O27_rule, so the actuator can be neither O14 nor O15.
        /// </summary>
        private bool C23() { return _O28 == EnumO28.O27 && GetRule("O28") && GetRule("O27") && !(_O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14")) && !(_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")); }
        /// <summary>
        /// The negated part is true when _O52 is false or O52_rule fails. Since _O3 is O2 here,
        /// that rule fails only when _O38 is O36, so C24 holds at O5 when _O52 is off or the mode
        /// is O36.
        /// </summary>
        private bool C24() { return _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2") && !(_O52 == true && GetRule("O52")) && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        /// <summary>
        /// C25 to C28 test the position options O52 to O55 at O5, each gated by its own property
        /// rule.
        /// </summary>
        private bool C25() { return _O52 == true && GetRule("O52") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        private bool C26() { return _O53 == true && GetRule("O53") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        private bool C27() { return _O54 == true && GetRule("O54") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        private bool C28() { return _O55 == true && GetRule("O55") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        /// <summary>
        /// O43 has no rule, so C29 equals _O43.
        /// </summary>
        private bool C29() { return _O43 == true && GetRule("O43"); }
        /// <summary>
        /// C30 to C32 test the three label types at O5. GetRule("O35") makes each require _O43 to
        /// be true.
        /// </summary>
        private bool C30() { return _O35 == EnumO35.O32 && GetRule("O35") && GetRule("O32") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        private bool C31() { return _O35 == EnumO35.O33 && GetRule("O35") && GetRule("O33") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        private bool C32() { return _O35 == EnumO35.O34 && GetRule("O35") && GetRule("O34") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        /// <summary>
        /// At orientation O5, C33 needs: an actuator other than an allowed O15, a command other
        /// than an allowed O25, O47 on, _O3 at O1 and _O38 at O37. GetRule("O47") repeats the O37
        /// requirement.
        /// </summary>
        private bool C33() { return !(_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")) && !(_O28 == EnumO28.O25 && GetRule("O28") && GetRule("O25")) && _O47 == true && GetRule("O47") && _O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1") && _O38 == EnumO38.O37 && GetRule("O38") && GetRule("O37") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        /// <summary>
        /// Like C33 but requires dual command O27. Through O27_rule and O28_rule, that rules out
        /// actuators O14 and O15 and needs _O3 at O1.
        /// </summary>
        private bool C34() { return !(_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")) && _O28 == EnumO28.O27 && GetRule("O28") && GetRule("O27") && _O47 == true && GetRule("O47") && _O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1") && _O38 == EnumO38.O37 && GetRule("O38") && GetRule("O37") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        /// <summary>
        /// _O47 combined with O47_rule, so it is true only when O47 is on and _O38 is O37.
        /// </summary>
        private bool C35() { return _O47 == true && GetRule("O47"); }
        /// <summary>
        /// Plain field comparisons; see C21.
        /// </summary>
        private bool C36() { return _O31 == EnumO31.O30 && GetRule("O31") && GetRule("O30") && _O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1"); }
        private bool C37() { return _O31 == EnumO31.O30 && GetRule("O31") && GetRule("O30") && _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2"); }
        private bool C38() { return _O31 == EnumO31.O29 && GetRule("O31") && GetRule("O29") && _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2"); }
        /// <summary>
        /// Choice O41 at O5. GetRule("O42") adds the O37 mode requirement.
        /// </summary>
        private bool C39() { return _O42 == EnumO42.O41 && GetRule("O42") && GetRule("O41") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        /// <summary>
        /// O45 has no rule, so C40 equals _O45.
        /// </summary>
        private bool C40() { return _O45 == true && GetRule("O45"); }
        /// <summary>
        /// Level O30, choice O40 and valve type O2 at orientation O5.
        /// </summary>
        private bool C41() { return _O31 == EnumO31.O30 && GetRule("O31") && GetRule("O30") && _O42 == EnumO42.O40 && GetRule("O42") && GetRule("O40") && _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        private bool C42() { return _O31 == EnumO31.O29 && GetRule("O31") && GetRule("O29") && _O42 == EnumO42.O40 && GetRule("O42") && GetRule("O40") && _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        /// <summary>
        /// C43 to C46 test orientation alone, one method per member. No orientation name has a
        /// rule, so for any defined _O8 exactly one of the four is true.
        /// </summary>
        private bool C43() { return _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C44() { return _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C45() { return _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5"); }
        private bool C46() { return _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        /// <summary>
        /// C47 to C49 repeat C33 for orientations O4, O7 and O6.
        /// </summary>
        private bool C47() { return !(_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")) && !(_O28 == EnumO28.O25 && GetRule("O28") && GetRule("O25")) && _O47 == true && GetRule("O47") && _O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1") && _O38 == EnumO38.O37 && GetRule("O38") && GetRule("O37") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C48() { return !(_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")) && !(_O28 == EnumO28.O25 && GetRule("O28") && GetRule("O25")) && _O47 == true && GetRule("O47") && _O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1") && _O38 == EnumO38.O37 && GetRule("O38") && GetRule("O37") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C49() { return !(_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")) && !(_O28 == EnumO28.O25 && GetRule("O28") && GetRule("O25")) && _O47 == true && GetRule("O47") && _O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1") && _O38 == EnumO38.O37 && GetRule("O38") && GetRule("O37") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        /// <summary>
        /// C50 to C52 repeat C34 for orientations O7, O4 and O6.
        /// </summary>
        private bool C50() { return !(_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")) && _O28 == EnumO28.O27 && GetRule("O28") && GetRule("O27") && _O47 == true && GetRule("O47") && _O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1") && _O38 == EnumO38.O37 && GetRule("O38") && GetRule("O37") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C51() { return !(_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")) && _O28 == EnumO28.O27 && GetRule("O28") && GetRule("O27") && _O47 == true && GetRule("O47") && _O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1") && _O38 == EnumO38.O37 && GetRule("O38") && GetRule("O37") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C52() { return !(_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")) && _O28 == EnumO28.O27 && GetRule("O28") && GetRule("O27") && _O47 == true && GetRule("O47") && _O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1") && _O38 == EnumO38.O37 && GetRule("O38") && GetRule("O37") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        /// <summary>
        /// C53 to C55 repeat C20 for orientations O4, O7 and O6.
        /// </summary>
        private bool C53() { return _O31 == EnumO31.O30 && GetRule("O31") && GetRule("O30") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4")
    ; }
        private bool C54() { return _O31 == EnumO31.O30 && GetRule("O31") && GetRule("O30") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C55() { return _O31 == EnumO31.O30 && GetRule("O31") && GetRule("O30") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        /// <summary>
        /// C56 to C76 extend C3 to C9 to orientations O4, O6 and O7, three per actuator member.
        /// Every actuator member except O13 needs _O3 at O1, so only C56 to C58 can hold while _O3
        /// is O2.
        /// </summary>
        private bool C56() { return _O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C57() { return _O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C58() { return _O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C59() { return _O16 == EnumO16.O12 && GetRule("O16") && GetRule("O12") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C60() { return _O16 == EnumO16.O12 && GetRule("O16") && GetRule("O12") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C61() { return _O16 == EnumO16.O12 && GetRule("O16") && GetRule("O12") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C62() { return _O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C63() { return _O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C64() { return _O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C65() { return _O16 == EnumO16.O11 && GetRule("O16") && GetRule("O11") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C66() { return _O16 == EnumO16.O11 && GetRule("O16") && GetRule("O11") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C67() { return _O16 == EnumO16.O11 && GetRule("O16") && GetRule("O11") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C68() { return _O16 == EnumO16.O9 && GetRule("O16") && GetRule("O9") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C69() { return _O16 == EnumO16.O9 && GetRule("O16") && GetRule("O9") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C70() { return _O16 == EnumO16.O9 && GetRule("O16") && GetRule("O9") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C71() { return _O16 == EnumO16.O10 && GetRule("O16") && GetRule("O10") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C72() { return _O16 == EnumO16.O10 && GetRule("O16") && GetRule("O10") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C73() { return _O16 == EnumO16.O10 && GetRule("O16") && GetRule("O10") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C74() { return _O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        /// <summary>
        /// C74 to C76 are the manual-rule group: they need _O16 at O15, which GetRule("O15") allows
        /// only with _O3 at O1.
        /// </summary>
        private bool C75() { return _O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C76() { return _O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        /// <summary>
        /// Mode O37 with O47 on, regardless of orientation; C78 adds level O30.
        /// </summary>
        private bool C77() { return _O47 == true && GetRule("O47") && _O38 == EnumO38.O37 && GetRule("O38") && GetRule("O37"); }
        private bool C78() { return _O47 == true && GetRule("O47") && _O31 == EnumO31.O30 && GetRule("O31") && GetRule("O30") && _O38 == EnumO38.O37 && GetRule("O38") && GetRule("O37"); }
        /// <summary>
        /// C79 to C81 extend C27 to O6, O4 and O7. C85 to C87 do the same for C28, C88 to C90 for
        /// C25 and C91 to C93 for C26.
        /// </summary>
        private bool C79() { return _O54 == true && GetRule("O54") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C80() { return _O54 == true && GetRule("O54") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C81() { return _O54 == true && GetRule("O54") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        /// <summary>
        /// C82 to C84 extend C24 to orientations O6, O4 and O7, with the same negated O52 test.
        /// </summary>
        private bool C82() { return _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2") && !(_O52 == true && GetRule("O52")) && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C83() { return _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2") && !(_O52 == true && GetRule("O52")) && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C84() { return _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2") && !(_O52 == true && GetRule("O52")) && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C85() { return _O55 == true && GetRule("O55") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C86() { return _O55 == true && GetRule("O55") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C87() { return _O55 == true && GetRule("O55") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C88() { return _O52 == true && GetRule("O52") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C89() { return _O52 == true && GetRule("O52") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C90() { return _O52 == true && GetRule("O52") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C91() { return _O53 == true && GetRule("O53") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C92() { return _O53 == true && GetRule("O53") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C93() { return _O53 == true && GetRule("O53") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        /// <summary>
        /// C94 to C99 extend C10 and C11 to the other orientations. Like them, they need _O16 at
        /// O14 through GetRule("O24").
        /// </summary>
        private bool C94() { return _O24 == EnumO24.O23 && GetRule("O24") && GetRule("O23") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C95() { return _O24 == EnumO24.O23 && GetRule("O24") && GetRule("O23") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C96() { return _O24 == EnumO24.O23 && GetRule("O24") && GetRule("O23") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C97() { return _O24 == EnumO24.O22 && GetRule("O24") && GetRule("O22") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C98() { return _O24 == EnumO24.O22 && GetRule("O24") && GetRule("O22") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C99() { return _O24 == EnumO24.O22 && GetRule("O24") && GetRule("O22") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        /// <summary>
        /// C100 to C111 extend C15, C13, C14 and C17 to orientations O6, O4 and O7, in that group
        /// order.
        /// </summary>
        private bool C100() { return _O50 == true && GetRule("O50") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C101() { return _O50 == true && GetRule("O50") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C102() { return _O50 == true && GetRule("O50") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C103() { return _O48 == true && GetRule("O48") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C104() { return _O48 == true && GetRule("O48") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C105() { return _O48 == true && GetRule("O48") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C106() { return _O49 == true && GetRule("O49") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C107() { return _O49 == true && GetRule("O49") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C108() { return _O49 == true && GetRule("O49") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C109() { return _O51 == true && GetRule("O51") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C110() { return _O51 == true && GetRule("O51") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C111() { return _O51 == true && GetRule("O51") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        /// <summary>
        /// C112 to C114 extend C39 to orientations O6, O4 and O7.
        /// </summary>
        private bool C112() { return _O42 == EnumO42.O41 && GetRule("O42") && GetRule("O41") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C113() { return _O42 == EnumO42.O41 && GetRule("O42") && GetRule("O41") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C114() { return _O42 == EnumO42.O41 && GetRule("O42") && GetRule("O41") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        /// <summary>
        /// C115 to C117 extend C19 to O6, O4 and O7. C118 to C120 extend C42, and C121 to C123
        /// extend C41, in the orientation order each line shows.
        /// </summary>
        private bool C115() { return _O31 == EnumO31.O30 && GetRule("O31") && GetRule("O30") && _O42 == EnumO42.O40 && GetRule("O42") && GetRule("O40") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C116() { return _O31 == EnumO31.O30 && GetRule("O31") && GetRule("O30") && _O42 == EnumO42.O40 && GetRule("O42") && GetRule("O40") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C117() { return _O31 == EnumO31.O30 && GetRule("O31") && GetRule("O30") && _O42 == EnumO42.O40 && GetRule("O42") && GetRule("O40") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C118() { return _O31 == EnumO31.O29 && GetRule("O31") && GetRule("O29") && _O42 == EnumO42.O40 && GetRule("O42") && GetRule("O40") && _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C119() { return _O31 == EnumO31.O29 && GetRule("O31") && GetRule("O29") && _O42 == EnumO42.O40 && GetRule("O42") && GetRule("O40") && _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C120() { return _O31 == EnumO31.O29 && GetRule("O31") && GetRule("O29") && _O42 == EnumO42.O40 && GetRule("O42") && GetRule("O40") && _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C121() { return _O31 == EnumO31.O30 && GetRule("O31") && GetRule("O30") && _O42 == EnumO42.O40 && GetRule("O42") && GetRule("O40") && _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C122() { return _O31 == EnumO31.O30 && GetRule("O31") && GetRule("O30") && _O42 == EnumO42.O40 && GetRule("O42") && GetRule("O40") && _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C123() { return _O31 == EnumO31.O30 && GetRule("O31") && GetRule("O30") && _O42 == EnumO42.O40 && GetRule("O42") && GetRule("O40") && _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        /// <summary>
        /// C124 to C132 extend C30, C32 and C31 to orientations O7, O4 and O6.
        /// </summary>
        private bool C124() { return _O35 == EnumO35.O32 && GetRule("O35") && GetRule("O32") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C125() { return _O35 == EnumO35.O32 && GetRule("O35") && GetRule("O32") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C126() { return _O35 == EnumO35.O32 && GetRule("O35") && GetRule("O32") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C127() { return _O35 == EnumO35.O34 && GetRule("O35") && GetRule("O34") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C128() { return _O35 == EnumO35.O34 && GetRule("O35") && GetRule("O34") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C129() { return _O35 == EnumO35.O34 && GetRule("O35") && GetRule("O34") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C130() { return _O35 == EnumO35.O33 && GetRule("O35") && GetRule("O33") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C131() { return _O35 == EnumO35.O33 && GetRule("O35") && GetRule("O33") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        private bool C132() { return _O35 == EnumO35.O33 && GetRule("O35") && GetRule("O33") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        /// <summary>
        /// C133 to C135 extend C16 to orientations O6, O7 and O4.
        /// </summary>
        private bool C133() { return _O56 == true && GetRule("O56") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6"); }
        private bool C134() { return _O56 == true && GetRule("O56") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7"); }
        private bool C135() { return _O56 == true && GetRule("O56") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4"); }
        /// <summary>
        /// Connection point conditions: C136 to C139 cover actuators other than O13 and O15 per
        /// orientation, C140 covers O15 at any orientation, and C141 to C144 cover O13 per
        /// orientation. After RefreshData, with _O46 true and a defined _O8, exactly one of these
        /// nine is true.
        /// </summary>
        private bool C136() { return _O46 == true && GetRule("O46") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4") && !(_O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13")) && !(_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")); }
        private bool C137() { return _O46 == true && GetRule("O46") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5") && !(_O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13")) && !(_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")); }
        private bool C138() { return _O46 == true && GetRule("O46") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6") && !(_O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13")) && !(_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")); }
        private bool C139() { return _O46 == true && GetRule("O46") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7") && !(_O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13")) && !(_O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15")); }
        private bool C140() { return _O46 == true && GetRule("O46") && _O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15"); }
        private bool C141() { return _O46 == true && GetRule("O46") && _O8 == EnumO8.O4 && GetRule("O8") && GetRule("O4") && _O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13"); }
        private bool C142() { return _O46 == true && GetRule("O46") && _O8 == EnumO8.O5 && GetRule("O8") && GetRule("O5") && _O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13"); }
        private bool C143() { return _O46 == true && GetRule("O46") && _O8 == EnumO8.O7 && GetRule("O8") && GetRule("O7") && _O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13"); }
        private bool C144() { return _O46 == true && GetRule("O46") && _O8 == EnumO8.O6 && GetRule("O8") && GetRule("O6") && _O16 == EnumO16.O13 && GetRule("O16") && GetRule("O13"); }

        /// <summary>
        /// Brings every enum field to an allowed member by running CheckRuleOrFindNextChoice over
        /// all ten enum fields in a fixed order. Passes repeat until one changes nothing or
        /// choiceGroupCount passes have run.
        /// </summary>
        private void RefreshData()
        {
            for (int pass = 0; pass < choiceGroupCount; pass++)
            {
                choiceChanged = false;
                // _O3 goes first because the actuator member rules read it. _O16 comes before _O28
                // because O27_rule reads _O16, and _O31 comes before _O42 because of O40_rule, so
                // dependent fields are checked against values already corrected in the same pass.
                _O3 = (EnumO3)CheckRuleOrFindNextChoice(_O3);
                _O8 = (EnumO8)CheckRuleOrFindNextChoice(_O8);
                // Example: with _O3 at O2 and _O16 at O9, this returns O13 after O10, O11 and O12
                // fail.
                _O16 = (EnumO16)CheckRuleOrFindNextChoice(_O16);
                _O20 = (EnumO20)CheckRuleOrFindNextChoice(_O20);
                _O24 = (EnumO24)CheckRuleOrFindNextChoice(_O24);
                _O28 = (EnumO28)CheckRuleOrFindNextChoice(_O28);
                _O31 = (EnumO31)CheckRuleOrFindNextChoice(_O31);
                _O35 = (EnumO35)CheckRuleOrFindNextChoice(_O35);
                _O38 = (EnumO38)CheckRuleOrFindNextChoice(_O38);
                _O42 = (EnumO42)CheckRuleOrFindNextChoice(_O42);
                // A pass with no correction means every field is allowed, so the loop returns
                // early.
                if (!choiceChanged)
                    return;
            }
        }

        /// <summary>
        /// Reports the current value of every option, read through each ValueChanged getter, which
        /// returns the live field rather than its D twin. Hidden options are included.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues
        {
            get
            {
                // Built anew on every read, so edits to the returned dictionary do not reach the
                // fields.
                Dictionary<string, string> values = new Dictionary<string, string>();
                foreach (KeyValuePair<string, ValueChanged> pair in dictDefaultValues)
                {
                    ValueChanged option = pair.Value;
                    object value = option.GetValue();
                    // Bools become "True" or "False" through ToString. An enum such as _O16 at O9
                    // becomes "ActuatorType.Solenoid" through dictInternalToOptionNames["O9"].
                    if (value is bool)
                        values.Add(pair.Key, option.GetValue().ToString());
                    else
                        values.Add(pair.Key, dictInternalToOptionNames[option.GetValue().ToString()]);
                }
                return values;
            }
        }

        /// <summary>
        /// Moves options as display-name text. The getter exports only options that differ from
        /// their defaults, and the setter treats its input as the complete set of overrides.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues
        {
            get
            {
                Dictionary<string, string> values = new Dictionary<string, string>();
                foreach (KeyValuePair<string, ValueChanged> pair in dictDefaultValues)
                {
                    ValueChanged option = pair.Value;
                    // IsChanged compares the live field with its D field, hidden or not. A field
                    // moved by RefreshData is exported too: setting _O3 to O2 moves _O16 from O9
                    // to O13, so ActuatorType appears here.
                    if (option.IsChanged())
                    {
                        object value = option.GetValue();
                        if (value is bool)
                            values.Add(pair.Key, option.GetValue().ToString());
                        else
                            values.Add(pair.Key, dictInternalToOptionNames[option.GetValue().ToString()]);
                    }
                }
                return values;
            }
            // A null value is ignored entirely: no option is reset and RefreshData is not run. The
            // setter raises no PropertyChanged.
            set
            {
                if (value != null)
                {
                    // Iterates the known options rather than the input. Input keys that match no
                    // option are skipped, and every option missing from the input is reset to its
                    // default.
                    foreach (KeyValuePair<string, ValueChanged> pair in dictDefaultValues)
                    {
                        ValueChanged option = pair.Value;
                        bool found = false;
                        string text;
                        if (value.TryGetValue(pair.Key, out text))
                        {
                            // For entries without IsBool, the text must be a display name such as
                            // "ValveType.Analog". It is replaced with the internal name "O2" that
                            // the parser lambda expects. An unknown display name leaves found
                            // false, so the option is reset.
                            if (!option.IsBool)
                            {
                                if (dictOptionToInternalNames.TryGetValue(text, out text))
                                    found = true;
                            }
                            else
                            {
                                // Entries with IsBool set pass the raw text to SetValue unchanged,
                                // without a lookup.
                                found = true;
                            }
                        }
                        // For the bool-backed entries, SetValue runs Boolean.Parse, which throws
                        // FormatException on text other than true or false. When that happens,
                        // options handled earlier in the loop have already been applied.
                        if (found)
                            option.SetValue(text);
                        else
                            option.Reset();
                    }
                    // Runs once after all options are applied, so dependent choices are corrected
                    // against the complete new state.
                    RefreshData();
                }
            }
        }

        /// <summary>
        /// These ICustomTypeDescriptor members pass noCustomTypeDesc as true, so TypeDescriptor
        /// builds the default description instead of calling back into this object and recursing.
        /// Only the property methods and GetPropertyOwner add their own behaviour.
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

        /// <summary>
        /// Returns the converter for this class itself, not the ChoiceGroupTypeConverter placed on
        /// the enums.
        /// </summary>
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
        /// Builds the filtered list: the attributes argument is not used. A browsable property is
        /// kept when its own rule passes and, for an enum property, when at least one member also
        /// passes its rule.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection result = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this, true);
            if (properties != null)
            {
                // Refreshing first makes the enum fields hold allowed choices before rules that
                // read them, such as O28_rule reading _O16, decide what is listed.
                RefreshData();
                foreach (PropertyDescriptor property in properties)
                {
                    // The AttributeCollection indexer returns BrowsableAttribute's default, Yes,
                    // when the attribute is absent. Browsable(false) drops DefaultOptionValues and
                    // OverriddenValues, which have no display name in dictInternalToOptionNames.
                    BrowsableAttribute browsable = (BrowsableAttribute)property.Attributes[typeof(BrowsableAttribute)];
                    if (browsable.Browsable && GetRule(property.Name))
                    {
                        bool visible = true;
                        // An enum property is listed only if some member is allowed. With the
                        // rules in dictRules, each enum keeps at least one allowed member for
                        // defined values, so this search finds one.
                        if (property.PropertyType.IsEnum)
                        {
                            visible = false;
                            foreach (Enum choice in Enum.GetValues(property.PropertyType))
                            {
                                if (GetRule(choice.ToString()))
                                {
                                    visible = true;
                                    break;
                                }
                            }
                        }
                        if (visible)
                            result.Add(new DisplayNamePropertyDescriptor(property, dictInternalToOptionNames[property.Name]));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same listing without rule filtering. It still runs RefreshData, so reading the full list
        /// can change enum fields.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties()
        {
            PropertyDescriptorCollection result = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this, true);
            if (properties != null)
            {
                RefreshData();
                foreach (PropertyDescriptor property in properties)
                {
                    BrowsableAttribute browsable = (BrowsableAttribute)property.Attributes[typeof(BrowsableAttribute)];
                    if (browsable.Browsable)
                        result.Add(new DisplayNamePropertyDescriptor(property, dictInternalToOptionNames[property.Name]));
                }
            }
            return result;
        }

        public PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        /// <summary>
        /// Every descriptor returned targets this object, so reads and writes made through them go
        /// to the fields here.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        /// <summary>
        /// Evaluates the C method with the given id. An id with no entry, such as 145 or -1,
        /// returns true, as does a null delegate.
        /// </summary>
        public bool GetCustomRuleValue(int id)
        {
            Func<bool> rule = null;
            return !dictCustomRules.TryGetValue(id, out rule) || rule == null || rule();
        }

        /// <summary>
        /// Returns true when the name has no rule. For example, GetRule("O17") is always true,
        /// while GetRule("O9") returns the result of O9_rule.
        /// </summary>
        internal bool GetRule(string optionName)
        {
            Func<bool> rule = null;
            // The || chain short-circuits, so rule() runs only after a successful lookup and a
            // non-null check.
            return !dictRules.TryGetValue(optionName, out rule) || rule == null || rule();
        }

        /// <summary>
        /// Keeps a choice whose rule passes. Otherwise it returns the next allowed member in
        /// declaration order, wrapping from the last member to the first, and returns the original
        /// choice if no other member is allowed. choiceChanged is set as soon as the current choice
        /// fails, even if that choice is returned in the end.
        /// </summary>
        private Enum CheckRuleOrFindNextChoice(Enum choice)
        {
            if (GetRule(choice.ToString()))
                return choice;

            choiceChanged = true;
            // Enum.GetValues returns members sorted by underlying value, which for these enums is
            // declaration order.
            Array values = Enum.GetValues(choice.GetType());
            int count = values.Length;
            int index = 0;
            for (; index < count; index++)
            {
                // Locates the current choice by integer value; EnumO42.O40, for example, sits at
                // index 1.
                if (Convert.ToInt32(values.GetValue(index)) == Convert.ToInt32(choice))
                    break;
            }
            // Searches members after the current one first, so from O40 in EnumO42 it tries O41
            // before O39.
            for (int i = index + 1; i < count; i++)
            {
                Enum next = (Enum)values.GetValue(i);
                if (GetRule(next.ToString()))
                    return next;
            }
            // Wraps round to the members before the current one; the current member itself is not
            // tried again.
            for (int i = 0; i < index; i++)
            {
                Enum next = (Enum)values.GetValue(i);
                if (GetRule(next.ToString()))
                    return next;
            }
            // Reached only when no other member is allowed. The disallowed choice is kept and
            // choiceChanged stays set.
            return choice;
        }
    }
}
