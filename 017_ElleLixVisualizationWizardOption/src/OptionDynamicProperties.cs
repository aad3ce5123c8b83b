/*
 * Holds a set of option values, decides which options and enum choices are currently allowed, and
 * presents the allowed ones to a property grid under external names. Each option is a public
 * property over a pair of fields: a current value and a value it is compared with. Closures in
 * dictDefaultValues wrap each pair, so DefaultOptionValues and OverriddenValues can export and
 * import the options as name-to-string dictionaries. Rules in dictRules, keyed by internal names,
 * gate options and choices; RefreshData moves every enum option off a refused choice, and
 * GetProperties runs RefreshData before it filters. GetCustomRuleValue evaluates numbered
 * combination rules that test stored values together with those same per-name rules.
 */
namespace ElleLix.Visualization.WizardOptions
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Linq;

    #region OPTIONDYNAMICPROPERITES
    /// <summary>
    /// Implements INotifyPropertyChanged through a hand-written event whose delegate lives in
    /// _handler. Implements ICustomTypeDescriptor so that a designer asking for properties gets a
    /// filtered, renamed list instead of the plain reflection view. Every rule method is an
    /// instance method that reads the private fields directly, so a rule always sees the values
    /// stored when it runs; no result is cached between calls.
    /// </summary>
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
    {
        #region 1 DEFINITIONS
        #region 1.1 ENUMERATIONS

        /// <summary>
        /// Each choice group enum carries ChoiceGroupTypeConverter. Member names matter:
        /// CheckRuleOrFindNextChoice and GetProperties pass member.ToString() to GetRule, so a name
        /// like O9 is looked up in dictRules, and the export properties map the same string through
        /// dictInternalToOptionNames. Renaming a member without updating both tables makes its rule
        /// default to true and its export throw KeyNotFoundException.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO3
        {
            /// <summary>
            /// The first member has value 0, which is also the starting value of _O3 and _O3D.
            /// Later members take consecutive values, and CheckRuleOrFindNextChoice walks them in
            /// this declaration order.
            /// </summary>
            O1, O2
        }

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO8
        {
            O4, O5, O6, O7
        }

        /// <summary>
        /// The declared order decides where a refused actuator choice lands. With _O3 at O2, only
        /// O13 passes its rule, so RefreshData moves _O16 from O9 forward through O10, O11 and O12
        /// to O13. From O14 it tries O15, which fails, then wraps to O9 and moves on, and it also
        /// ends at O13.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO16
        {
            O9, O10, O11, O12, O13, O14, O15
        }

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO21
        {
            O17, O18, O19, O20
        }

        /// <summary>
        /// Each member's rule reads _O8, and the rules are arranged so that every value of _O8
        /// leaves exactly two of these four members allowed. The rule methods O22_rule to O25_rule
        /// list which two.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO26
        {
            O22, O23, O24, O25
        }

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO30
        {
            O27, O28, O29
        }

        /// <summary>
        /// Only O33 has a rule in this group. It is refused while _O16 is O14, and RefreshData then
        /// finds no allowed member after it, so the search wraps and lands on O31, which has no
        /// rule.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO34
        {
            O31, O32, O33
        }

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO37
        {
            O35, O36
        }

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO41
        {
            O38, O39, O40
        }

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO44
        {
            O42, O43
        }

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO48
        {
            O45, O46, O47
        }
        #endregion 1.1

        #region 1.2 FIELDS

        /// <summary>
        /// Options are stored in pairs: the plain field holds the current value, and the field
        /// ending in D holds the value it is compared with. No code here assigns a D field after
        /// its initializer. The comparison closures in dictDefaultValues therefore always test
        /// against the starting value, which is the first enum member, or false unless set
        /// otherwise.
        /// </summary>
        private EnumO3 _O3;
        private EnumO3 _O3D;
        private EnumO8 _O8;
        private EnumO8 _O8D;
        private EnumO16 _O16;
        private EnumO16 _O16D;
        private EnumO21 _O21;
        private EnumO21 _O21D;
        private EnumO26 _O26;
        private EnumO26 _O26D;
        private EnumO30 _O30;
        private EnumO30 _O30D;
        private EnumO34 _O34;
        private EnumO34 _O34D;
        private EnumO37 _O37;
        private EnumO37 _O37D;
        private EnumO41 _O41;
        private EnumO41 _O41D;
        private bool _O50;
        private bool _O50D;
        private bool _O51;
        private bool _O51D;
        private EnumO44 _O44;
        private EnumO44 _O44D;
        private EnumO48 _O48;
        private EnumO48 _O48D;
        private bool _O54;
        private bool _O54D;
        private bool _O55;
        private bool _O55D;
        private bool _O56;
        private bool _O56D;
        private bool _O57;
        private bool _O57D;
        private bool _O58;
        private bool _O58D;
        private bool _O59;
        private bool _O59D;
        private bool _O60;
        private bool _O60D;
        private bool _O61;
        private bool _O61D;
        private bool _O62;
        private bool _O62D;
        /// <summary>
        /// These three pairs start at true. In a fresh instance O49, O52 and O53 report no change
        /// while true, and count as overridden once set to false.
        /// </summary>
        private bool _O49 = true;
        private bool _O49D = true;
        private bool _O52 = true;
        private bool _O52D = true;
        private bool _O53 = true;
        private bool _O53D = true;

        /// <summary>
        /// Maps external names to internal names. An external name is either a group name like
        /// "ValveType" or a qualified choice like "ValveType.Discrete". The OverriddenValues setter
        /// uses it to turn an incoming qualified choice into the member name, such as O1, that the
        /// enum parse closures expect.
        /// </summary>
        internal Dictionary<string, string> dictOptionToInternalNames;
        /// <summary>
        /// Reverse of dictOptionToInternalNames, from internal name to external name. GetProperties
        /// and GetAllProperties index it by property name to get display names, and the export
        /// properties index it by enum member name. Every public browsable property and every enum
        /// member therefore needs an entry here, or those paths throw KeyNotFoundException.
        /// </summary>
        internal Dictionary<string, string> dictInternalToOptionNames;
        /// <summary>
        /// Numbered combination rules read by GetCustomRuleValue; each key is the public identifier
        /// and each value one of C0 to C178. The table is internal, so code elsewhere in the
        /// assembly can reach it. Lookups return true for a missing key or a null delegate.
        /// </summary>
        internal Dictionary<int, Func<bool>> dictCustomRules;
        /// <summary>
        /// Keyed by external option name, with one entry per public option, each holding closures
        /// over the fields of one pair. The export properties and the OverriddenValues setter
        /// iterate this table, so an option absent here is neither exported nor imported.
        /// </summary>
        private Dictionary<string, ValueChanged> dictDefaultValues;
        /// <summary>
        /// Per-name rules keyed by internal name. A key can be a property name such as O30, which
        /// hides the whole option, or an enum member name such as O9, which refuses that one
        /// choice. Property names and member names never overlap, so a single table serves both.
        /// GetRule treats any name without an entry as allowed.
        /// </summary>
        private Dictionary<string, Func<bool>> dictRules;

        /// <summary>
        /// Delegate list behind the PropertyChanged event. The custom add and remove accessors
        /// replace it, and every option setter reads it to raise the event.
        /// </summary>
        private PropertyChangedEventHandler _handler;
        /// <summary>
        /// CheckRuleOrFindNextChoice sets this whenever it finds the current choice refused, and
        /// RefreshData clears it at the start of each pass. It is the only signal RefreshData has
        /// that another pass is needed.
        /// </summary>
        private bool choiceChanged = false;
        /// <summary>
        /// Upper bound on RefreshData passes. It equals the number of enum groups checked in each
        /// pass. A group whose every choice is refused keeps choiceChanged set, and this bound is
        /// what stops the loop in that case.
        /// </summary>
        private int choiceGroupCount = 11;
        #endregion 1.2

        #region 1.3 OPTIONS PROPERTIES

        /// <summary>
        /// The component model reads Category, Description, Browsable and Bindable, and
        /// Browsable(true) is what lets GetProperties and GetAllProperties include the option.
        /// Neither O3 nor its members have a dictRules entry, so O3 is always listed. Its value
        /// feeds O9_rule to O15_rule, O34_rule and O58_rule to O61_rule.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Selects the type of the valve main signal.")]
        [Browsable(true)]
        [Bindable(true)]
        public EnumO3 O3
        {
            // Every option setter below raises the event with an empty property name, so subscribers
            // cannot tell which option changed. The setters also never call RefreshData: a value made
            // invalid by this change stays stored until GetProperties, GetAllProperties or the
            // OverriddenValues setter runs.
            get { return _O3; }
            set
            {
                // Example: assigning O2 here refuses O9, O10, O11, O12, O14 and O15 for O16. A
                // stored O16 of O9 is only moved, to O13, the next time RefreshData runs.
                _O3 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        /// <summary>
        /// Read by O22_rule to O25_rule and by most C rules. Those C rules come in sets that differ
        /// only in which of O4 to O7 they require. A change here can shift the stored O26 choice at
        /// the next RefreshData.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Selects the symbol orientation.")]
        [Browsable(true)]
        [Bindable(true)]
        public EnumO8 O8
        {
            get { return _O8; }
            set
            {
                _O8 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        /// <summary>
        /// Listed whenever at least one actuator member passes its rule. O13 passes for both
        /// members of EnumO3, so under the current rules this group is always listed. Its value
        /// feeds O30_rule, O33_rule and O34_rule.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Selects the type of valve actuator (head).")]
        [Browsable(true)]
        [Bindable(true)]
        public EnumO16 O16
        {
            get { return _O16; }
            set
            {
                _O16 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Selects the type of valve body.")]
        [Browsable(true)]
        [Bindable(true)]
        public EnumO21 O21
        {
            get { return _O21; }
            set
            {
                _O21 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Selects the body inlet outlet orientation.")]
        [Browsable(true)]
        [Bindable(true)]
        public EnumO26 O26
        {
            get { return _O26; }
            set
            {
                _O26 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        /// <summary>
        /// Listed only while _O16 is O14, through O30_rule, which is keyed on the property name.
        /// Its own members have no rules, so RefreshData never moves this value, and an O28 or O29
        /// choice stays stored after the actuator changes.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Selects the type of valve fail safe.")]
        [Browsable(true)]
        [Bindable(true)]
        public EnumO30 O30
        {
            get { return _O30; }
            set
            {
                _O30 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        /// <summary>
        /// Listed only while _O3 is O1 and _O16 is not O15. Within the group only O33 can be
        /// refused, which happens while _O16 is O14.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Selects the device command type.")]
        [Browsable(true)]
        [Bindable(true)]
        public EnumO34 O34
        {
            get { return _O34; }
            set
            {
                _O34 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Basic provides basic equipment states. Advanced provides additional equipment states.")]
        [Browsable(true)]
        [Bindable(true)]
        public EnumO37 O37
        {
            get { return _O37; }
            set
            {
                _O37 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        /// <summary>
        /// Not gated itself, but O41_rule returns this flag. Setting it to false hides the O41
        /// option and makes false every C rule that tests GetRule("O41").
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Makes the descriptive Label available.")]
        [Browsable(true)]
        [Bindable(true)]
        public bool O49
        {
            get { return _O49; }
            set
            {
                _O49 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        /// <summary>
        /// Its three members carry no rules, so whichever one is stored stays in place while the
        /// option is hidden. C30 to C32 and C110 to C118 still report false in that state, through
        /// their GetRule("O41") term.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("These options determine how the symbol's label is specified.  StaticText, which is a static string set via the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname.")]
        [Browsable(true)]
        [Bindable(true)]
        public EnumO41 O41
        {
            get { return _O41; }
            set
            {
                _O41 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the data quality status indicator. When Yes, set the QualityStatus custom property to a reference that indicates the status of data quality.")]
        [Browsable(true)]
        [Bindable(true)]
        public bool O50
        {
            get { return _O50; }
            set
            {
                _O50 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the ports label for naming cross-reference in design time ONLY")]
        [Browsable(true)]
        [Bindable(true)]
        public bool O51
        {
            get { return _O51; }
            set
            {
                _O51 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Shows or hides connection points in ElleLix Graphic Editor during design time.  In case of undesired connectors that appear on top of an embedded symbol, use the Order option from the Arrange menu and select BringToFront of the symbol or SendToBack of the specific connector.")]
        [Browsable(true)]
        [Bindable(true)]
        public bool O52
        {
            get { return _O52; }
            set
            {
                _O52 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        /// <summary>
        /// Selecting O43 here reveals O48, O53 to O57 and O62, and with _O3 at O2 it also reveals
        /// O58 to O61. Under the starting value O42 all of these are hidden, and every C rule that
        /// tests one of them as set evaluates false.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Basic shows only those Wizard Options that define the default symbol configuration. Advanced shows a set of additional Wizard Options. ")]
        [Browsable(true)]
        [Bindable(true)]
        public EnumO44 O44
        {
            get { return _O44; }
            set
            {
                _O44 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Display textual format of current equipment status (None = disable, AutoGenerated=Calculate equipment status by symbol, CustomPropertyLabel=User provide alternate input source for the text and determined when to make it visible.")]
        [Browsable(true)]
        [Bindable(true)]
        public EnumO48 O48
        {
            get { return _O48; }
            set
            {
                _O48 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of an additional status indicators for equipment passive/active state and requested commands.")]
        [Browsable(true)]
        [Bindable(true)]
        public bool O53
        {
            get { return _O53; }
            set
            {
                _O53 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the equipment control mode indicator.")]
        [Browsable(true)]
        [Bindable(true)]
        public bool O54
        {
            get { return _O54; }
            set
            {
                _O54 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the equipment field hand switch.")]
        [Browsable(true)]
        [Bindable(true)]
        public bool O55
        {
            get { return _O55; }
            set
            {
                _O55 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the equipment computer mode indicator.")]
        [Browsable(true)]
        [Bindable(true)]
        public bool O56
        {
            get { return _O56; }
            set
            {
                _O56 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the safety system indicator.")]
        [Browsable(true)]
        [Bindable(true)]
        public bool O57
        {
            get { return _O57; }
            set
            {
                _O57 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        /// <summary>
        /// Besides its own gate, this flag steers O59_rule, which needs it true, and O60_rule and
        /// O61_rule, which need it false. So at most one side is listed at a time: O59, or the pair
        /// O60 and O61.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the actual measured position in a numerical value format.")]
        [Browsable(true)]
        [Bindable(true)]
        public bool O58
        {
            get { return _O58; }
            set
            {
                _O58 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the measured position engineering units.")]
        [Browsable(true)]
        [Bindable(true)]
        public bool O59
        {
            get { return _O59; }
            set
            {
                _O59 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the setpoint on the control meter bar.")]
        [Browsable(true)]
        [Bindable(true)]
        public bool O60
        {
            get { return _O60; }
            set
            {
                _O60 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the commanded output on the control meter bar.")]
        [Browsable(true)]
        [Bindable(true)]
        public bool O61
        {
            get { return _O61; }
            set
            {
                _O61 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }

        /// <summary>
        /// Like the other advanced flags, this one keeps its stored value when the mode goes back
        /// to O42. C17 and C146 to C148 read GetRule("O62") as well as the flag, so they report
        /// false until O43 is selected again.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description("Specifies if an Alarm Border is shown during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved and AlarmIndicatorVisible.")]
        [Browsable(true)]
        [Bindable(true)]
        public bool O62
        {
            get { return _O62; }
            set
            {
                _O62 = value;
                if (_handler != null)
                    _handler(this, new PropertyChangedEventArgs(string.Empty)); // We pass an empty name because we don't need to specify which property.
            }
        }
        #endregion 1.3
        #endregion 1

        /// <summary>
        /// Builds the five lookup tables and then normalizes the starting values. The order
        /// matters: RefreshData calls GetRule, which reads dictRules, so running it before
        /// dictRules is assigned would dereference a null table. With the starting values every
        /// choice passes; for example, _O16 at O9 needs _O3 at O1, which is its starting value. The
        /// first pass therefore changes nothing and the loop exits at once.
        /// </summary>
        public OptionDynamicProperties()
        {
            // Each entry holds, in order: a closure comparing the current field with its D field,
            // one returning the current value, one parsing a string into the field, and one
            // copying the D field back. A final flag is true for the boolean options. The enum
            // parsers expect internal names such as O1, not "ValveType.Discrete". bool.Parse
            // accepts only the words true and false, ignoring case and surrounding white space,
            // and throws FormatException on anything else.
            dictDefaultValues = new Dictionary<string, ValueChanged>() {
                {
                   "ValveType",
                   new ValueChanged(
                       () => { return !_O3.Equals(_O3D); },
                       () => { return _O3; }, 
                       (x) => { _O3 = (EnumO3)Enum.Parse(typeof(EnumO3), x); },
                       () => { _O3 = _O3D; }, false)
                   },
                {
                   "Orientation",
                   new ValueChanged(
                       () => { return !_O8.Equals(_O8D); },
                       () => { return _O8; }, 
                       (x) => { _O8 = (EnumO8)Enum.Parse(typeof(EnumO8), x); },
                       () => { _O8 = _O8D; }, false)
                   },
                {
                   "ActuatorType",
                   new ValueChanged(
                       () => { return !_O16.Equals(_O16D); },
                       () => { return _O16; }, 
                       (x) => { _O16 = (EnumO16)Enum.Parse(typeof(EnumO16), x); },
                       () => { _O16 = _O16D; }, false)
                   },
                {
                   "BodyType",
                   new ValueChanged(
                       () => { return !_O21.Equals(_O21D); },
                       () => { return _O21; }, 
                       (x) => { _O21 = (EnumO21)Enum.Parse(typeof(EnumO21), x); },
                       () => { _O21 = _O21D; }, false)
                   },
                {
                   "BodyOrientation",
                   new ValueChanged(
                       () => { return !_O26.Equals(_O26D); },
                       () => { return _O26; }, 
                       (x) => { _O26 = (EnumO26)Enum.Parse(typeof(EnumO26), x); },
                       () => { _O26 = _O26D; }, false)
                   },
                {
                   "FailSafeType",
                   new ValueChanged(
                       () => { return !_O30.Equals(_O30D); },
                       () => { return _O30; }, 
                       (x) => { _O30 = (EnumO30)Enum.Parse(typeof(EnumO30), x); },
                       () => { _O30 = _O30D; }, false)
                   },
                {
                   "DiscreteCmdType",
                   new ValueChanged(
                       () => { return !_O34.Equals(_O34D); },
                       () => { return _O34; }, 
                       (x) => { _O34 = (EnumO34)Enum.Parse(typeof(EnumO34), x); },
                       () => { _O34 = _O34D; }, false)
                   },
                {
                   "EquipmentStatusLevel",
                   new ValueChanged(
                       () => { return !_O37.Equals(_O37D); },
                       () => { return _O37; }, 
                       (x) => { _O37 = (EnumO37)Enum.Parse(typeof(EnumO37), x); },
                       () => { _O37 = _O37D; }, false)
                   },
                {
                   "Label",
                   new ValueChanged(
                       () => { return !_O49.Equals(_O49D); },
                       () => { return _O49; }, 
                       (x) => { _O49 = bool.Parse(x); },
                       () => { _O49 = _O49D; }, true)
                   },
                {
                   "LabelType",
                   new ValueChanged(
                       () => { return !_O41.Equals(_O41D); },
                       () => { return _O41; }, 
                       (x) => { _O41 = (EnumO41)Enum.Parse(typeof(EnumO41), x); },
                       () => { _O41 = _O41D; }, false)
                   },
                {
                   "QualtyAndStatusIndicator",
                   new ValueChanged(
                       () => { return !_O50.Equals(_O50D); },
                       () => { return _O50; }, 
                       (x) => { _O50 = bool.Parse(x); },
                       () => { _O50 = _O50D; }, true)
                   },
                {
                   "ValvePortsLabel",
                   new ValueChanged(
                       () => { return !_O51.Equals(_O51D); },
                       () => { return _O51; }, 
                       (x) => { _O51 = bool.Parse(x); },
                       () => { _O51 = _O51D; }, true)
                   },
                {
                   "ConnectionPoints",
                   new ValueChanged(
                       () => { return !_O52.Equals(_O52D); },
                       () => { return _O52; }, 
                       (x) => { _O52 = bool.Parse(x); },
                       () => { _O52 = _O52D; }, true)
                   },
                {
                   "SymbolMode",
                   new ValueChanged(
                       () => { return !_O44.Equals(_O44D); },
                       () => { return _O44; }, 
                       (x) => { _O44 = (EnumO44)Enum.Parse(typeof(EnumO44), x); },
                       () => { _O44 = _O44D; }, false)
                   },
                {
                   "EquipmentStatusLabelType",
                   new ValueChanged(
                       () => { return !_O48.Equals(_O48D); },
                       () => { return _O48; }, 
                       (x) => { _O48 = (EnumO48)Enum.Parse(typeof(EnumO48), x); },
                       () => { _O48 = _O48D; }, false)
                   },
                {
                   "AdvancedStatusIndicators",
                   new ValueChanged(
                       () => { return !_O53.Equals(_O53D); },
                       () => { return _O53; }, 
                       (x) => { _O53 = bool.Parse(x); },
                       () => { _O53 = _O53D; }, true)
                   },
                {
                   "ControlModeIndicator",
                   new ValueChanged(
                       () => { return !_O54.Equals(_O54D); },
                       () => { return _O54; }, 
                       (x) => { _O54 = bool.Parse(x); },
                       () => { _O54 = _O54D; }, true)
                   },
                {
                   "HandSwitchIndicator",
                   new ValueChanged(
                       () => { return !_O55.Equals(_O55D); },
                       () => { return _O55; }, 
                       (x) => { _O55 = bool.Parse(x); },
                       () => { _O55 = _O55D; }, true)
                   },
                {
                   "ComputerModeIndicator",
                   new ValueChanged(
                       () => { return !_O56.Equals(_O56D); },
                       () => { return _O56; }, 
                       (x) => { _O56 = bool.Parse(x); },
                       () => { _O56 = _O56D; }, true)
                   },
                {
                   "SafetySystemIndicator",
                   new ValueChanged(
                       () => { return !_O57.Equals(_O57D); },
                       () => { return _O57; }, 
                       (x) => { _O57 = bool.Parse(x); },
                       () => { _O57 = _O57D; }, true)
                   },
                {
                   "ValvePositionNumericalDisplay",
                   new ValueChanged(
                       () => { return !_O58.Equals(_O58D); },
                       () => { return _O58; }, 
                       (x) => { _O58 = bool.Parse(x); },
                       () => { _O58 = _O58D; }, true)
                   },
                {
                   "ValvePositionEngUnits",
                   new ValueChanged(
                       () => { return !_O59.Equals(_O59D); },
                       () => { return _O59; }, 
                       (x) => { _O59 = bool.Parse(x); },
                       () => { _O59 = _O59D; }, true)
                   },
                {
                   "ValvePositionSetpoint",
                   new ValueChanged(
                       () => { return !_O60.Equals(_O60D); },
                       () => { return _O60; }, 
                       (x) => { _O60 = bool.Parse(x); },
                       () => { _O60 = _O60D; }, true)
                   },
                {
                   "ValvePositionCommandedValue",
                   new ValueChanged(
                       () => { return !_O61.Equals(_O61D); },
                       () => { return _O61; }, 
                       (x) => { _O61 = bool.Parse(x); },
                       () => { _O61 = _O61D; }, true)
                   },
                {
                   "AlarmBorder",
                   new ValueChanged(
                       () => { return !_O62.Equals(_O62D); },
                       () => { return _O62; }, 
                       (x) => { _O62 = bool.Parse(x); },
                       () => { _O62 = _O62D; }, true)
                }
            };

            // Only names listed here can ever be refused. Entries for member names (O9 to O15, O22
            // to O25, O33) drive RefreshData. Entries for property names (O30, O34, O41, O48, O53
            // to O62) decide which options GetProperties lists.
            dictRules = new Dictionary<string, Func<bool>>() {
                { "O9", O9_rule },
                { "O10", O10_rule },
                { "O11", O11_rule },
                { "O12", O12_rule },
                { "O13", O13_rule },
                { "O14", O14_rule },
                { "O15", O15_rule },
                { "O22", O22_rule },
                { "O23", O23_rule },
                { "O24", O24_rule },
                { "O25", O25_rule },
                { "O30", O30_rule },
                { "O33", O33_rule },
                { "O34", O34_rule },
                { "O41", O41_rule },
                { "O48", O48_rule },
                { "O53", O53_rule },
                { "O54", O54_rule },
                { "O55", O55_rule },
                { "O56", O56_rule },
                { "O57", O57_rule },
                { "O58", O58_rule },
                { "O59", O59_rule },
                { "O60", O60_rule },
                { "O61", O61_rule },
                { "O62", O62_rule }
            };

            // Covers every property and every enum member. An external choice name is the group
            // name, a dot and the choice name. This table must stay the exact mirror of
            // dictOptionToInternalNames, since export goes through this one and import through the
            // other.
            dictInternalToOptionNames = new Dictionary<string,string>() {
                { "O1", "ValveType.Discrete"},
                { "O2", "ValveType.Analog"},
                { "O3", "ValveType"},
                { "O4", "Orientation.Up"},
                { "O5", "Orientation.Down"},
                { "O6", "Orientation.Left"},
                { "O7", "Orientation.Right"},
                { "O8", "Orientation"},
                { "O9", "ActuatorType.Solenoid"},
                { "O10", "ActuatorType.Digital"},
                { "O11", "ActuatorType.Rotary"},
                { "O12", "ActuatorType.ElectricHydraulic"},
                { "O13", "ActuatorType.Diaphragm"},
                { "O14", "ActuatorType.Spring"},
                { "O15", "ActuatorType.Manual"},
                { "O16", "ActuatorType"},
                { "O17", "BodyType.General"},
                { "O18", "BodyType.Globe"},
                { "O19", "BodyType.Ball"},
                { "O20", "BodyType.Needle"},
                { "O21", "BodyType"},
                { "O22", "BodyOrientation.BottomLeft"},
                { "O23", "BodyOrientation.BottomRight"},
                { "O24", "BodyOrientation.TopLeft"},
                { "O25", "BodyOrientation.TopRight"},
                { "O26", "BodyOrientation"},
                { "O27", "FailSafeType.None"},
                { "O28", "FailSafeType.FailClose"},
                { "O29", "FailSafeType.FailOpen"},
                { "O30", "FailSafeType"},
                { "O31", "DiscreteCmdType.None"},
                { "O32", "DiscreteCmdType.SingleCmd"},
                { "O33", "DiscreteCmdType.DualCmd"},
                { "O34", "DiscreteCmdType"},
                { "O35", "EquipmentStatusLevel.Basic"},
                { "O36", "EquipmentStatusLevel.Advanced"},
                { "O37", "EquipmentStatusLevel"},
                { "O38", "LabelType.StaticText"},
                { "O39", "LabelType.CustomPropertyLabel"},
                { "O40", "LabelType.ObjectTagname"},
                { "O41", "LabelType"},
                { "O42", "SymbolMode.Basic"},
                { "O43", "SymbolMode.Advanced"},
                { "O44", "SymbolMode"},
                { "O45", "EquipmentStatusLabelType.None"},
                { "O46", "EquipmentStatusLabelType.AutoGenerated"},
                { "O47", "EquipmentStatusLabelType.CustomPropertyLabel"},
                { "O48", "EquipmentStatusLabelType"},
                { "O49", "Label"},
                { "O50", "QualtyAndStatusIndicator"},
                { "O51", "ValvePortsLabel"},
                { "O52", "ConnectionPoints"},
                { "O53", "AdvancedStatusIndicators"},
                { "O54", "ControlModeIndicator"},
                { "O55", "HandSwitchIndicator"},
                { "O56", "ComputerModeIndicator"},
                { "O57", "SafetySystemIndicator"},
                { "O58", "ValvePositionNumericalDisplay"},
                { "O59", "ValvePositionEngUnits"},
                { "O60", "ValvePositionSetpoint"},
                { "O61", "ValvePositionCommandedValue"},
                { "O62", "AlarmBorder"}
            };

            // The OverriddenValues setter reads this table. An incoming value with no entry here
            // resets its option instead of setting it.
            dictOptionToInternalNames = new Dictionary<string, string>() {
                { "ValveType.Discrete", "O1"},
                { "ValveType.Analog", "O2"},
                { "ValveType", "O3"},
                { "Orientation.Up", "O4"},
                { "Orientation.Down", "O5"},
                { "Orientation.Left", "O6"},
                { "Orientation.Right", "O7"},
                { "Orientation", "O8"},
                { "ActuatorType.Solenoid", "O9"},
                { "ActuatorType.Digital", "O10"},
                { "ActuatorType.Rotary", "O11"},
                { "ActuatorType.ElectricHydraulic", "O12"},
                { "ActuatorType.Diaphragm", "O13"},
                { "ActuatorType.Spring", "O14"},
                { "ActuatorType.Manual", "O15"},
                { "ActuatorType", "O16"},
                { "BodyType.General", "O17"},
                { "BodyType.Globe", "O18"},
                { "BodyType.Ball", "O19"},
                { "BodyType.Needle", "O20"},
                { "BodyType", "O21"},
                { "BodyOrientation.BottomLeft", "O22"},
                { "BodyOrientation.BottomRight", "O23"},
                { "BodyOrientation.TopLeft", "O24"},
                { "BodyOrientation.TopRight", "O25"},
                { "BodyOrientation", "O26"},
                { "FailSafeType.None", "O27"},
                { "FailSafeType.FailClose", "O28"},
                { "FailSafeType.FailOpen", "O29"},
                { "FailSafeType", "O30"},
                { "DiscreteCmdType.None", "O31"},
                { "DiscreteCmdType.SingleCmd", "O32"},
                { "DiscreteCmdType.DualCmd", "O33"},
                { "DiscreteCmdType", "O34"},
                { "EquipmentStatusLevel.Basic", "O35"},
                { "EquipmentStatusLevel.Advanced", "O36"},
                { "EquipmentStatusLevel", "O37"},
                { "LabelType.StaticText", "O38"},
                { "LabelType.CustomPropertyLabel", "O39"},
                { "LabelType.ObjectTagname", "O40"},
                { "LabelType", "O41"},
                { "SymbolMode.Basic", "O42"},
                { "SymbolMode.Advanced", "O43"},
                { "SymbolMode", "O44"},
                { "EquipmentStatusLabelType.None", "O45"},
                { "EquipmentStatusLabelType.AutoGenerated", "O46"},
                { "EquipmentStatusLabelType.CustomPropertyLabel", "O47"},
                { "EquipmentStatusLabelType", "O48"},
                { "Label", "O49"},
                { "QualtyAndStatusIndicator", "O50"},
                { "ValvePortsLabel", "O51"},
                { "ConnectionPoints", "O52"},
                { "AdvancedStatusIndicators", "O53"},
                { "ControlModeIndicator", "O54"},
                { "HandSwitchIndicator", "O55"},
                { "ComputerModeIndicator", "O56"},
                { "SafetySystemIndicator", "O57"},
                { "ValvePositionNumericalDisplay", "O58"},
                { "ValvePositionEngUnits", "O59"},
                { "ValvePositionSetpoint", "O60"},
                { "ValvePositionCommandedValue", "O61"},
                { "AlarmBorder", "O62"}
            };

            // Identifiers run without gaps from 0 to 178, each mapped to the method with the same
            // number, so GetCustomRuleValue(25) evaluates C25. The delegates are bound to this
            // instance and read its fields at call time.
            dictCustomRules = new Dictionary<int, Func<bool>>() {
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
                { 125, C125}, 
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
                { 144, C144 }, 
                { 145, C145 }, 
                { 146, C146 }, 
                { 147, C147 }, 
                { 148, C148 }, 
                { 149, C149 }, 
                { 150, C150 }, 
                { 151, C151 }, 
                { 152, C152 }, 
                { 153, C153 }, 
                { 154, C154 }, 
                { 155, C155 }, 
                { 156, C156 }, 
                { 157, C157 }, 
                { 158, C158 }, 
                { 159, C159 }, 
                { 160, C160 }, 
                { 161, C161 }, 
                { 162, C162 }, 
                { 163, C163 }, 
                { 164, C164 }, 
                { 165, C165 }, 
                { 166, C166 }, 
                { 167, C167 }, 
                { 168, C168 }, 
                { 169, C169 }, 
                { 170, C170 }, 
                { 171, C171 }, 
                { 172, C172 }, 
                { 173, C173 }, 
                { 174, C174 }, 
                { 175, C175 }, 
                { 176, C176 }, 
                { 177, C177 }, 
                { 178, C178 }
            };

            // initialize defaults
            RefreshData();
        }

        #region TAG RULES
        /// <summary>
        /// Choices O9, O10, O11, O12, O14 and O15 of the O16 group are allowed only while _O3 is
        /// O1. Switching _O3 to O2 leaves O13 as the only allowed actuator choice.
        /// </summary>
        private bool O9_rule()
        {
            return _O3 == EnumO3.O1;
        }

        private bool O10_rule()
        {
            return _O3 == EnumO3.O1;
        }

        private bool O11_rule()
        {
            return _O3 == EnumO3.O1;
        }

        private bool O12_rule()
        {
            return _O3 == EnumO3.O1;
        }

        /// <summary>
        /// The one actuator choice allowed under both members of EnumO3. It is where RefreshData
        /// lands when _O3 is O2, and it keeps the O16 group from ever having no allowed choice.
        /// </summary>
        private bool O13_rule()
        {
            return (_O3 == EnumO3.O2) || (_O3 == EnumO3.O1);
        }

        private bool O14_rule()
        {
            return _O3 == EnumO3.O1;
        }

        private bool O15_rule()
        {
            return _O3 == EnumO3.O1;
        }

        /// <summary>
        /// Read together with O23_rule to O25_rule. O22 is refused under O5 and O6, O23 under O5
        /// and O7, O24 under O4 and O6, and O25 under O4 and O7. From a refused O22 under O5,
        /// RefreshData tries O23, also refused, and settles on O24.
        /// </summary>
        private bool O22_rule()
        {
            return (_O8 != EnumO8.O5) && (_O8 != EnumO8.O6);
        }

        private bool O23_rule()
        {
            return (_O8 != EnumO8.O5) && (_O8 != EnumO8.O7);
        }

        private bool O24_rule()
        {
            return (_O8 != EnumO8.O4) && (_O8 != EnumO8.O6);
        }

        private bool O25_rule()
        {
            return (_O8 != EnumO8.O4) && (_O8 != EnumO8.O7);
        }

        /// <summary>
        /// Keyed by the property name, so it hides the O30 option as a whole rather than refusing
        /// one of its choices.
        /// </summary>
        private bool O30_rule()
        {
            return _O16 == EnumO16.O14;
        }

        /// <summary>
        /// Refuses the O33 choice under the O14 actuator. C24, C35 and C83 to C85 all need O33, so
        /// they turn false along with it.
        /// </summary>
        private bool O33_rule()
        {
            return _O16 != EnumO16.O14;
        }

        /// <summary>
        /// With _O3 at O2 the O34 option disappears whatever the actuator is. It also disappears
        /// while O15 is selected.
        /// </summary>
        private bool O34_rule()
        {
            return (_O3 == EnumO3.O1) && (_O16 != EnumO16.O15);
        }

        /// <summary>
        /// Returns the O49 flag directly, which makes O41 depend on O49.
        /// </summary>
        private bool O41_rule()
        {
            return _O49;
        }

        /// <summary>
        /// Needs _O44 at O43.
        /// </summary>
        private bool O48_rule()
        {
            return _O44 == EnumO44.O43;
        }

        /// <summary>
        /// O53_rule to O57_rule and O62_rule use the same test on _O44 as O48_rule, so one
        /// assignment of O43 reveals all seven options.
        /// </summary>
        private bool O53_rule()
        {
            return _O44 == EnumO44.O43;
        }

        private bool O54_rule()
        {
            return _O44 == EnumO44.O43;
        }

        private bool O55_rule()
        {
            return _O44 == EnumO44.O43;
        }

        private bool O56_rule()
        {
            return _O44 == EnumO44.O43;
        }

        private bool O57_rule()
        {
            return _O44 == EnumO44.O43;
        }

        /// <summary>
        /// Needs both the advanced mode and _O3 at O2, so the O58 option never appears while _O3 is
        /// O1, even in advanced mode.
        /// </summary>
        private bool O58_rule()
        {
            return (_O44 == EnumO44.O43) && (_O3 == EnumO3.O2);
        }

        /// <summary>
        /// Its last two terms are exactly O58_rule. O59 is therefore allowed only while O58 is
        /// itself allowed and set.
        /// </summary>
        private bool O59_rule()
        {
            return _O58 && (_O44 == EnumO44.O43) && (_O3 == EnumO3.O2);
        }

        /// <summary>
        /// Mirror of O59_rule: allowed while O58 is allowed but unset. O61_rule uses the identical
        /// expression, so O60 and O61 always appear and disappear together.
        /// </summary>
        private bool O60_rule()
        {
            return (_O44 == EnumO44.O43) && (_O3 == EnumO3.O2) && !_O58;
        }

        private bool O61_rule()
        {
            return (_O44 == EnumO44.O43) && (_O3 == EnumO3.O2) && !_O58;
        }

        private bool O62_rule()
        {
            return _O44 == EnumO44.O43;
        }
        #endregion

        #region CUSTOM OPTION
        /// <summary>
        /// Every C rule follows one pattern: for each option it tests, the stored value must match,
        /// and GetRule must pass for both the option name and the member name. A value only counts
        /// while it is selectable. Here GetRule("O21") and GetRule("O17") find no entries and
        /// return true, so with the current rule table C0 reduces to _O21 being O17.
        /// </summary>
        private bool C0()
        {
            return (_O21 == EnumO21.O17) && GetRule("O21") && GetRule("O17");
        }

        private bool C1()
        {
            return (_O21 == EnumO21.O18) && GetRule("O21") && GetRule("O18");
        }

        /// <summary>
        /// Unlike C0, C1 and C3, this rule pairs the O20 choice with the O4 orientation. C74, C75
        /// and C76 cover O20 under O5, O7 and O6.
        /// </summary>
        private bool C2()
        {
            return (_O21 == EnumO21.O20) && GetRule("O21") && GetRule("O20") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C3()
        {
            return (_O21 == EnumO21.O19) && GetRule("O21") && GetRule("O19");
        }


        /// <summary>
        /// First of the set C4 to C10, one rule per O16 member, each also requiring _O8 at O4; C53
        /// to C73 supply the other orientations. Trace with _O3 at O2 and a stale _O16 of O9:
        /// O9_rule fails, so C4 is false even before RefreshData repairs _O16.
        /// </summary>
        private bool C4()
        {
            return (_O16 == EnumO16.O9) && GetRule("O16") && GetRule("O9") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C5()
        {
            return (_O16 == EnumO16.O10) && GetRule("O16") && GetRule("O10") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C6()
        {
            return (_O16 == EnumO16.O11) && GetRule("O16") && GetRule("O11") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C7()
        {
            return (_O16 == EnumO16.O12) && GetRule("O16") && GetRule("O12") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C8()
        {
            return (_O16 == EnumO16.O13) && GetRule("O16") && GetRule("O13") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C9()
        {
            return (_O16 == EnumO16.O14) && GetRule("O16") && GetRule("O14") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C10()
        {
            return (_O16 == EnumO16.O15) && GetRule("O16") && GetRule("O15") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        /// <summary>
        /// Both fail-safe rules go through GetRule("O30"), which is O30_rule. They hold only while
        /// _O16 is O14, even if _O30 still stores O28 or O29.
        /// </summary>
        private bool C11()
        {
            return (_O30 == EnumO30.O28) && GetRule("O30") && GetRule("O28") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C12()
        {
            return (_O30 == EnumO30.O29) && GetRule("O30") && GetRule("O29") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        /// <summary>
        /// O50 has no rule entry, so this reduces to the stored flag. Unlike the flag rules C14 to
        /// C18 that follow, it does not depend on orientation.
        /// </summary>
        private bool C13()
        {
            return _O50 && GetRule("O50");
        }

        /// <summary>
        /// RefreshData repairs only enum groups and never clears a boolean option. The
        /// GetRule("O54") term is what makes a true _O54 count as off while _O44 is O42.
        /// </summary>
        private bool C14()
        {
            return _O54 && GetRule("O54") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C15()
        {
            return _O55 && GetRule("O55") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C16()
        {
            return _O56 && GetRule("O56") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C17()
        {
            return _O62 && GetRule("O62") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C18()
        {
            return _O57 && GetRule("O57") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        /// <summary>
        /// With the current table this evaluates as: _O37 at O35, _O48 at O46, _O44 at O43 and _O8
        /// at O4. The O43 condition enters only through GetRule("O48").
        /// </summary>
        private bool C19()
        {
            return (_O37 == EnumO37.O35) && GetRule("O37") && GetRule("O35") && (_O48 == EnumO48.O46) && GetRule("O48") && GetRule("O46") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C20()
        {
            return (_O37 == EnumO37.O36) && GetRule("O37") && GetRule("O36") && (_O48 == EnumO48.O46) && GetRule("O48") && GetRule("O46") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C21()
        {
            return (_O37 == EnumO37.O36) && GetRule("O37") && GetRule("O36") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C22()
        {
            return (_O37 == EnumO37.O35) && GetRule("O37") && GetRule("O35") && (_O3 == EnumO3.O1) && GetRule("O3") && GetRule("O1");
        }

        /// <summary>
        /// Negated tests use the form (value differs, or group refused, or member refused), meaning
        /// the choice is not effectively selected. For example, a stored O15 whose O15_rule fails
        /// because _O3 is O2 counts as not O15.
        /// </summary>
        private bool C23()
        {
            return (_O34 == EnumO34.O32) && GetRule("O34") && GetRule("O32") && ((_O16 != EnumO16.O15) || !GetRule("O16") || !GetRule("O15"));
        }

        /// <summary>
        /// Excludes actuators that are effectively O14 or O15, where C23 excludes only O15.
        /// </summary>
        private bool C24()
        {
            return (_O34 == EnumO34.O33) && GetRule("O34") && GetRule("O33") && ((_O16 != EnumO16.O14) || !GetRule("O16") || !GetRule("O14")) && ((_O16 != EnumO16.O15) || !GetRule("O16") || !GetRule("O15"));
        }

        /// <summary>
        /// Worked case: _O3 at O2, _O8 at O4, _O44 at O42 and a stored _O58 of true. O58_rule
        /// fails, so !GetRule("O58") is true and C25 holds, treating the hidden display flag as
        /// off. C26 is false in the same state.
        /// </summary>
        private bool C25()
        {
            return (_O3 == EnumO3.O2) && GetRule("O3") && GetRule("O2") && (!_O58 || !GetRule("O58")) && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        /// <summary>
        /// C26 to C29 are the O4 forms of the position display flags. Each flag's GetRule term
        /// brings in its full rule, so C27 needs _O58 true as well as _O59.
        /// </summary>
        private bool C26()
        {
            return _O58 && GetRule("O58") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C27()
        {
            return _O59 && GetRule("O59") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C28()
        {
            return _O60 && GetRule("O60") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C29()
        {
            return _O61 && GetRule("O61") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C30()
        {
            return (_O41 == EnumO41.O38) && GetRule("O41") && GetRule("O38") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C31()
        {
            return (_O41 == EnumO41.O39) && GetRule("O41") && GetRule("O39") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C32()
        {
            return (_O41 == EnumO41.O40) && GetRule("O41") && GetRule("O40") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        /// <summary>
        /// Pairs body orientation O24 with the advanced mode and the O53 flag. C92 to C94 cover
        /// O22, O23 and O25. C158 and C89 to C91 add _O37 at O36 to the same four orientations.
        /// </summary>
        private bool C33()
        {
            return (_O44 == EnumO44.O43) && GetRule("O44") && GetRule("O43") && (_O53) && GetRule("O53") && (_O26 == EnumO26.O24) && GetRule("O26") && GetRule("O24");
        }

        /// <summary>
        /// Requires any effective discrete command other than O31, while C35 requires exactly O33.
        /// C86 to C88 and C83 to C85 repeat these two for the orientations O5, O6 and O7.
        /// </summary>
        private bool C34()
        {
            return ((_O16 != EnumO16.O15) || !GetRule("O16") || !GetRule("O15")) && (_O44 == EnumO44.O43) && GetRule("O44") && GetRule("O43") && ((_O34 != EnumO34.O31) || !GetRule("O34") || !GetRule("O31")) && (_O53) && GetRule("O53") && (_O3 == EnumO3.O1) && GetRule("O3") && GetRule("O1") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        /// <summary>
        /// GetRule("O33") here is O33_rule, so this rule is also false whenever _O16 is O14.
        /// </summary>
        private bool C35()
        {
            return ((_O16 != EnumO16.O15) || !GetRule("O16") || !GetRule("O15")) && (_O44 == EnumO44.O43) && GetRule("O44") && GetRule("O43") && (_O34 == EnumO34.O33) && GetRule("O34") && GetRule("O33") && (_O53) && GetRule("O53") && (_O3 == EnumO3.O1) && GetRule("O3") && GetRule("O1") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        /// <summary>
        /// Unlike C33 and the other users of _O53, this ignores orientation. It still needs _O44 at
        /// O43, because GetRule("O53") is O53_rule.
        /// </summary>
        private bool C36()
        {
            return _O53 && GetRule("O53");
        }

        /// <summary>
        /// C22 and C37 to C39 cover the four pairings of EnumO37 with EnumO3, and none of them
        /// depends on orientation.
        /// </summary>
        private bool C37()
        {
            return (_O37 == EnumO37.O36) && GetRule("O37") && GetRule("O36") && (_O3 == EnumO3.O1) && GetRule("O3") && GetRule("O1");
        }

        private bool C38()
        {
            return (_O37 == EnumO37.O36) && GetRule("O37") && GetRule("O36") && (_O3 == EnumO3.O2) && GetRule("O3") && GetRule("O2");
        }

        private bool C39()
        {
            return (_O37 == EnumO37.O35) && GetRule("O37") && GetRule("O35") && (_O3 == EnumO3.O2) && GetRule("O3") && GetRule("O2");
        }

        /// <summary>
        /// Tests O47 under O4; C120, C124 and C125 cover O5, O6 and O7. GetRule("O48") makes all
        /// four depend on _O44 being O43.
        /// </summary>
        private bool C40()
        {
            return (_O48 == EnumO48.O47) && GetRule("O48") && GetRule("O47") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        /// <summary>
        /// Tests body orientation instead of _O8; C153 to C155 cover the other three body members.
        /// O51 has no rule, so only the flag and the body choice decide.
        /// </summary>
        private bool C41()
        {
            return _O51 && GetRule("O51") && (_O26 == EnumO26.O22) && GetRule("O26") && GetRule("O22");
        }

        private bool C42()
        {
            return (_O48 == EnumO48.O46) && GetRule("O48") && GetRule("O46") && (_O3 == EnumO3.O2) && GetRule("O3") && GetRule("O2") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        /// <summary>
        /// C43 to C46 select on _O8 alone, one member each. C49 to C52 contain exactly the same
        /// expressions, so identifiers 43 and 49, 44 and 50, 45 and 51, and 46 and 52 always agree.
        /// Neither O8 nor O4 to O7 has a rule entry, so each reduces to a plain comparison.
        /// </summary>
        private bool C43()
        {
            return (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C44()
        {
            return (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C45()
        {
            return (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C46()
        {
            return (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        /// <summary>
        /// C47 and C48 match C150 and C151 term for term, and C149 with C156 and C152 with C157 are
        /// two more identical pairs. A body choice stays stored only while _O8 permits it, so these
        /// rules follow _O8 indirectly.
        /// </summary>
        private bool C47()
        {
            return (_O26 == EnumO26.O23) && GetRule("O26") && GetRule("O23");
        }

        private bool C48()
        {
            return (_O26 == EnumO26.O24) && GetRule("O26") && GetRule("O24");
        }

        private bool C49()
        {
            return (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4");
        }

        private bool C50()
        {
            return (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C51()
        {
            return (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C52()
        {
            return (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C53()
        {
            return (_O16 == EnumO16.O9) && GetRule("O16") && GetRule("O9") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C54()
        {
            return (_O16 == EnumO16.O9) && GetRule("O16") && GetRule("O9") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C55()
        {
            return (_O16 == EnumO16.O9) && GetRule("O16") && GetRule("O9") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C56()
        {
            return (_O16 == EnumO16.O11) && GetRule("O16") && GetRule("O11") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C57()
        {
            return (_O16 == EnumO16.O11) && GetRule("O16") && GetRule("O11") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C58()
        {
            return (_O16 == EnumO16.O11) && GetRule("O16") && GetRule("O11") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C59()
        {
            return (_O16 == EnumO16.O10) && GetRule("O16") && GetRule("O10") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C60()
        {
            return (_O16 == EnumO16.O10) && GetRule("O16") && GetRule("O10") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C61()
        {
            return (_O16 == EnumO16.O10) && GetRule("O16") && GetRule("O10") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C62()
        {
            return (_O16 == EnumO16.O12) && GetRule("O16") && GetRule("O12") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C63()
        {
            return (_O16 == EnumO16.O12) && GetRule("O16") && GetRule("O12") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C64()
        {
            return (_O16 == EnumO16.O12) && GetRule("O16") && GetRule("O12") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C65()
        {
            return (_O16 == EnumO16.O13) && GetRule("O16") && GetRule("O13") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C66()
        {
            return (_O16 == EnumO16.O13) && GetRule("O16") && GetRule("O13") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C67()
        {
            return (_O16 == EnumO16.O13) && GetRule("O16") && GetRule("O13") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C68()
        {
            return (_O16 == EnumO16.O14) && GetRule("O16") && GetRule("O14") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C69()
        {
            return (_O16 == EnumO16.O14) && GetRule("O16") && GetRule("O14") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C70()
        {
            return (_O16 == EnumO16.O14) && GetRule("O16") && GetRule("O14") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        /// <summary>
        /// In the O15 set the orientations come in the order O6, O5, O7, unlike the O5, O6, O7
        /// order of C53 to C55. Identifiers are tied to methods by number only, so read the body
        /// before relying on a position.
        /// </summary>
        private bool C71()
        {
            return (_O16 == EnumO16.O15) && GetRule("O16") && GetRule("O15") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C72()
        {
            return (_O16 == EnumO16.O15) && GetRule("O16") && GetRule("O15") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C73()
        {
            return (_O16 == EnumO16.O15) && GetRule("O16") && GetRule("O15") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C74()
        {
            return (_O21 == EnumO21.O20) && GetRule("O21") && GetRule("O20") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C75()
        {
            return (_O21 == EnumO21.O20) && GetRule("O21") && GetRule("O20") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C76()
        {
            return (_O21 == EnumO21.O20) && GetRule("O21") && GetRule("O20") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C77()
        {
            return (_O30 == EnumO30.O29) && GetRule("O30") && GetRule("O29") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C78()
        {
            return (_O30 == EnumO30.O29) && GetRule("O30") && GetRule("O29") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C79()
        {
            return (_O30 == EnumO30.O29) && GetRule("O30") && GetRule("O29") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C80()
        {
            return (_O30 == EnumO30.O28) && GetRule("O30") && GetRule("O28") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C81()
        {
            return (_O30 == EnumO30.O28) && GetRule("O30") && GetRule("O28") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C82()
        {
            return (_O30 == EnumO30.O28) && GetRule("O30") && GetRule("O28") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C83()
        {
            return ((_O16 != EnumO16.O15) || !GetRule("O16") || !GetRule("O15")) && (_O44 == EnumO44.O43) && GetRule("O44") && GetRule("O43") && (_O34 == EnumO34.O33) && GetRule("O34") && GetRule("O33") && (_O53) && GetRule("O53") && (_O3 == EnumO3.O1) && GetRule("O3") && GetRule("O1") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C84()
        {
            return ((_O16 != EnumO16.O15) || !GetRule("O16") || !GetRule("O15")) && (_O44 == EnumO44.O43) && GetRule("O44") && GetRule("O43") && (_O34 == EnumO34.O33) && GetRule("O34") && GetRule("O33") && (_O53) && GetRule("O53") && (_O3 == EnumO3.O1) && GetRule("O3") && GetRule("O1") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C85()
        {
            return ((_O16 != EnumO16.O15) || !GetRule("O16") || !GetRule("O15")) && (_O44 == EnumO44.O43) && GetRule("O44") && GetRule("O43") && (_O34 == EnumO34.O33) && GetRule("O34") && GetRule("O33") && (_O53) && GetRule("O53") && (_O3 == EnumO3.O1) && GetRule("O3") && GetRule("O1") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C86()
        {
            return ((_O16 != EnumO16.O15) || !GetRule("O16") || !GetRule("O15")) && (_O44 == EnumO44.O43) && GetRule("O44") && GetRule("O43") && ((_O34 != EnumO34.O31) || !GetRule("O34") || !GetRule("O31")) && (_O53) && GetRule("O53") && (_O3 == EnumO3.O1) && GetRule("O3") && GetRule("O1") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C87()
        {
            return ((_O16 != EnumO16.O15) || !GetRule("O16") || !GetRule("O15")) && (_O44 == EnumO44.O43) && GetRule("O44") && GetRule("O43") && ((_O34 != EnumO34.O31) || !GetRule("O34") || !GetRule("O31")) && (_O53) && GetRule("O53") && (_O3 == EnumO3.O1) && GetRule("O3") && GetRule("O1") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C88()
        {
            return ((_O16 != EnumO16.O15) || !GetRule("O16") || !GetRule("O15")) && (_O44 == EnumO44.O43) && GetRule("O44") && GetRule("O43") && ((_O34 != EnumO34.O31) || !GetRule("O34") || !GetRule("O31")) && (_O53) && GetRule("O53") && (_O3 == EnumO3.O1) && GetRule("O3") && GetRule("O1") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        /// <summary>
        /// Adds _O37 at O36 to C92, just as C90, C91 and C158 add it to C94, C93 and C33.
        /// </summary>
        private bool C89()
        {
            return (_O44 == EnumO44.O43) && GetRule("O44") && GetRule("O43") && (_O37 == EnumO37.O36) && GetRule("O37") && GetRule("O36") && (_O53) && GetRule("O53") && (_O26 == EnumO26.O22) && GetRule("O26") && GetRule("O22");
        }

        private bool C90()
        {
            return (_O44 == EnumO44.O43) && GetRule("O44") && GetRule("O43") && (_O37 == EnumO37.O36) && GetRule("O37") && GetRule("O36") && (_O53) && GetRule("O53") && (_O26 == EnumO26.O25) && GetRule("O26") && GetRule("O25");
        }

        private bool C91()
        {
            return (_O44 == EnumO44.O43) && GetRule("O44") && GetRule("O43") && (_O37 == EnumO37.O36) && GetRule("O37") && GetRule("O36") && (_O53) && GetRule("O53") && (_O26 == EnumO26.O23) && GetRule("O26") && GetRule("O23");
        }

        private bool C92()
        {
            return (_O44 == EnumO44.O43) && GetRule("O44") && GetRule("O43") && (_O53) && GetRule("O53") && (_O26 == EnumO26.O22) && GetRule("O26") && GetRule("O22");
        }

        private bool C93()
        {
            return (_O44 == EnumO44.O43) && GetRule("O44") && GetRule("O43") && (_O53) && GetRule("O53") && (_O26 == EnumO26.O23) && GetRule("O26") && GetRule("O23");
        }

        private bool C94()
        {
            return (_O44 == EnumO44.O43) && GetRule("O44") && GetRule("O43") && (_O53) && GetRule("O53") && (_O26 == EnumO26.O25) && GetRule("O26") && GetRule("O25");
        }

        private bool C95()
        {
            return (_O37 == EnumO37.O36) && GetRule("O37") && GetRule("O36") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C96()
        {
            return (_O37 == EnumO37.O36) && GetRule("O37") && GetRule("O36") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C97()
        {
            return (_O37 == EnumO37.O36) && GetRule("O37") && GetRule("O36") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        /// <summary>
        /// Orientation variants of the flag rules: C98 to C100 for O56, C101 to C103 for O54, C104
        /// to C106 for O57, C107 to C109 for O55, and C146 to C148 for O62. The orientation order
        /// inside each trio is not the same everywhere.
        /// </summary>
        private bool C98()
        {
            return _O56 && GetRule("O56") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C99()
        {
            return _O56 && GetRule("O56") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C100()
        {
            return _O56 && GetRule("O56") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C101()
        {
            return _O54 && GetRule("O54") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C102()
        {
            return _O54 && GetRule("O54") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C103()
        {
            return _O54 && GetRule("O54") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C104()
        {
            return _O57 && GetRule("O57") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C105()
        {
            return _O57 && GetRule("O57") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C106()
        {
            return _O57 && GetRule("O57") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C107()
        {
            return _O55 && GetRule("O55") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C108()
        {
            return _O55 && GetRule("O55") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C109()
        {
            return _O55 && GetRule("O55") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        /// <summary>
        /// C110 to C118 extend C30 to C32 to O5, O7 and O6, three identifiers per label choice. All
        /// of them need _O49 true, through GetRule("O41").
        /// </summary>
        private bool C110()
        {
            return (_O41 == EnumO41.O38) && GetRule("O41") && GetRule("O38") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C111()
        {
            return (_O41 == EnumO41.O38) && GetRule("O41") && GetRule("O38") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C112()
        {
            return (_O41 == EnumO41.O38) && GetRule("O41") && GetRule("O38") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C113()
        {
            return (_O41 == EnumO41.O40) && GetRule("O41") && GetRule("O40") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C114()
        {
            return (_O41 == EnumO41.O40) && GetRule("O41") && GetRule("O40") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C115()
        {
            return (_O41 == EnumO41.O40) && GetRule("O41") && GetRule("O40") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C116()
        {
            return (_O41 == EnumO41.O39) && GetRule("O41") && GetRule("O39") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C117()
        {
            return (_O41 == EnumO41.O39) && GetRule("O41") && GetRule("O39") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C118()
        {
            return (_O41 == EnumO41.O39) && GetRule("O41") && GetRule("O39") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        /// <summary>
        /// With orientations other than O4, the O46 status label rules split by EnumO37: C119, C122
        /// and C123 for O36, and C121, C126 and C127 for O35. C128 to C130 split it by _O3 at O2.
        /// </summary>
        private bool C119()
        {
            return (_O37 == EnumO37.O36) && GetRule("O37") && GetRule("O36") && (_O48 == EnumO48.O46) && GetRule("O48") && GetRule("O46") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C120()
        {
            return (_O48 == EnumO48.O47) && GetRule("O48") && GetRule("O47") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C121()
        {
            return (_O37 == EnumO37.O35) && GetRule("O37") && GetRule("O35") && (_O48 == EnumO48.O46) && GetRule("O48") && GetRule("O46") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C122()
        {
            return (_O37 == EnumO37.O36) && GetRule("O37") && GetRule("O36") && (_O48 == EnumO48.O46) && GetRule("O48") && GetRule("O46") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C123()
        {
            return (_O37 == EnumO37.O36) && GetRule("O37") && GetRule("O36") && (_O48 == EnumO48.O46) && GetRule("O48") && GetRule("O46") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C124()
        {
            return (_O48 == EnumO48.O47) && GetRule("O48") && GetRule("O47") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C125()
        {
            return (_O48 == EnumO48.O47) && GetRule("O48") && GetRule("O47") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C126()
        {
            return (_O37 == EnumO37.O35) && GetRule("O37") && GetRule("O35") && (_O48 == EnumO48.O46) && GetRule("O48") && GetRule("O46") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C127()
        {
            return (_O37 == EnumO37.O35) && GetRule("O37") && GetRule("O35") && (_O48 == EnumO48.O46) && GetRule("O48") && GetRule("O46") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C128()
        {
            return (_O48 == EnumO48.O46) && GetRule("O48") && GetRule("O46") && (_O3 == EnumO3.O2) && GetRule("O3") && GetRule("O2") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C129()
        {
            return (_O48 == EnumO48.O46) && GetRule("O48") && GetRule("O46") && (_O3 == EnumO3.O2) && GetRule("O3") && GetRule("O2") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C130()
        {
            return (_O48 == EnumO48.O46) && GetRule("O48") && GetRule("O46") && (_O3 == EnumO3.O2) && GetRule("O3") && GetRule("O2") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        /// <summary>
        /// C131 to C145 repeat C25 to C29 for the orientations O5, O6 and O7, in blocks of three:
        /// O60, O58, O59, the C25 form, then O61.
        /// </summary>
        private bool C131()
        {
            return _O60 && GetRule("O60") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C132()
        {
            return _O60 && GetRule("O60") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C133()
        {
            return _O60 && GetRule("O60") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C134()
        {
            return _O58 && GetRule("O58") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C135()
        {
            return _O58 && GetRule("O58") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C136()
        {
            return _O58 && GetRule("O58") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C137()
        {
            return _O59 && GetRule("O59") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C138()
        {
            return _O59 && GetRule("O59") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C139()
        {
            return _O59 && GetRule("O59") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C140()
        {
            return (_O3 == EnumO3.O2) && GetRule("O3") && GetRule("O2") && (!_O58 || !GetRule("O58")) && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C141()
        {
            return (_O3 == EnumO3.O2) && GetRule("O3") && GetRule("O2") && (!_O58 || !GetRule("O58")) && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C142()
        {
            return (_O3 == EnumO3.O2) && GetRule("O3") && GetRule("O2") && (!_O58 || !GetRule("O58")) && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C143()
        {
            return _O61 && GetRule("O61") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C144()
        {
            return _O61 && GetRule("O61") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C145()
        {
            return _O61 && GetRule("O61") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C146()
        {
            return _O62 && GetRule("O62") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5");
        }

        private bool C147()
        {
            return _O62 && GetRule("O62") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6");
        }

        private bool C148()
        {
            return _O62 && GetRule("O62") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7");
        }

        private bool C149()
        {
            return (_O26 == EnumO26.O22) && GetRule("O26") && GetRule("O22");
        }

        private bool C150()
        {
            return (_O26 == EnumO26.O23) && GetRule("O26") && GetRule("O23");
        }

        private bool C151()
        {
            return (_O26 == EnumO26.O24) && GetRule("O26") && GetRule("O24");
        }

        private bool C152()
        {
            return (_O26 == EnumO26.O25) && GetRule("O26") && GetRule("O25");
        }

        private bool C153()
        {
            return _O51 && GetRule("O51") && (_O26 == EnumO26.O23) && GetRule("O26") && GetRule("O23");
        }

        private bool C154()
        {
            return _O51 && GetRule("O51") && (_O26 == EnumO26.O24) && GetRule("O26") && GetRule("O24");
        }

        private bool C155()
        {
            return _O51 && GetRule("O51") && (_O26 == EnumO26.O25) && GetRule("O26") && GetRule("O25");
        }


        private bool C156()
        {
            return (_O26 == EnumO26.O22) && GetRule("O26") && GetRule("O22");
        }

        private bool C157()
        {
            return (_O26 == EnumO26.O25) && GetRule("O26") && GetRule("O25");
        }

        private bool C158()
        {
            return (_O44 == EnumO44.O43) && GetRule("O44") && GetRule("O43") && (_O37 == EnumO37.O36) && GetRule("O37") && GetRule("O36") && (_O53) && GetRule("O53") && (_O26 == EnumO26.O24) && GetRule("O26") && GetRule("O24");
        }

        /// <summary>
        /// C159 to C166 pair the O52 flag with an orientation and a body orientation for actuators
        /// other than an effective O13 or O15. C167 to C174 cover O13, and C175 to C178 cover O15.
        /// GetRule on the body member applies O22_rule to O25_rule, so a pair can only hold when
        /// those rules allow it; C159 needs O4 with O22, which O22_rule permits.
        /// </summary>
        private bool C159()
        {
            return _O52 && GetRule("O52") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4") && (_O26 == EnumO26.O22) && GetRule("O26") && GetRule("O22") && ((_O16 != EnumO16.O15) || !GetRule("O16") || !GetRule("O15")) && ((_O16 != EnumO16.O13) || !GetRule("O16") || !GetRule("O13"));
        }

        private bool C160()
        {
            return _O52 && GetRule("O52") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4") && (_O26 == EnumO26.O23) && GetRule("O26") && GetRule("O23") && ((_O16 != EnumO16.O15) || !GetRule("O16") || !GetRule("O15")) && ((_O16 != EnumO16.O13) || !GetRule("O16") || !GetRule("O13"));
        }

        private bool C161()
        {
            return _O52 && GetRule("O52") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5") && (_O26 == EnumO26.O24) && GetRule("O26") && GetRule("O24") && ((_O16 != EnumO16.O15) || !GetRule("O16") || !GetRule("O15")) && ((_O16 != EnumO16.O13) || !GetRule("O16") || !GetRule("O13"));
        }

        private bool C162()
        {
            return _O52 && GetRule("O52") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5") && (_O26 == EnumO26.O25) && GetRule("O26") && GetRule("O25") && ((_O16 != EnumO16.O15) || !GetRule("O16") || !GetRule("O15")) && ((_O16 != EnumO16.O13) || !GetRule("O16") || !GetRule("O13"));
        }

        private bool C163()
        {
            return _O52 && GetRule("O52") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6") && (_O26 == EnumO26.O25) && GetRule("O26") && GetRule("O25") && ((_O16 != EnumO16.O15) || !GetRule("O16") || !GetRule("O15")) && ((_O16 != EnumO16.O13) || !GetRule("O16") || !GetRule("O13"));
        }

        private bool C164()
        {
            return _O52 && GetRule("O52") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6") && (_O26 == EnumO26.O23) && GetRule("O26") && GetRule("O23") && ((_O16 != EnumO16.O15) || !GetRule("O16") || !GetRule("O15")) && ((_O16 != EnumO16.O13) || !GetRule("O16") || !GetRule("O13"));
        }

        private bool C165()
        {
            return _O52 && GetRule("O52") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7") && (_O26 == EnumO26.O22) && GetRule("O26") && GetRule("O22") && ((_O16 != EnumO16.O15) || !GetRule("O16") || !GetRule("O15")) && ((_O16 != EnumO16.O13) || !GetRule("O16") || !GetRule("O13"));
        }

        private bool C166()
        {
            return _O52 && GetRule("O52") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7") && (_O26 == EnumO26.O24) && GetRule("O26") && GetRule("O24") && ((_O16 != EnumO16.O15) || !GetRule("O16") || !GetRule("O15")) && ((_O16 != EnumO16.O13) || !GetRule("O16") || !GetRule("O13"));
        }

        /// <summary>
        /// Same kind of pairing but requiring an effective O13 actuator. GetRule("O13") is
        /// O13_rule, which holds for either member of EnumO3.
        /// </summary>
        private bool C167()
        {
            return _O52 && GetRule("O52") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5") && (_O26 == EnumO26.O24) && GetRule("O26") && GetRule("O24") && (_O16 == EnumO16.O13) && GetRule("O16") && GetRule("O13");
        }

        private bool C168()
        {
            return _O52 && GetRule("O52") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4") && (_O26 == EnumO26.O22) && GetRule("O26") && GetRule("O22") && (_O16 == EnumO16.O13) && GetRule("O16") && GetRule("O13");
        }

        private bool C169()
        {
            return _O52 && GetRule("O52") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7") && (_O26 == EnumO26.O24) && GetRule("O26") && GetRule("O24") && (_O16 == EnumO16.O13) && GetRule("O16") && GetRule("O13");
        }

        private bool C170()
        {
            return _O52 && GetRule("O52") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6") && (_O26 == EnumO26.O23) && GetRule("O26") && GetRule("O23") && (_O16 == EnumO16.O13) && GetRule("O16") && GetRule("O13");
        }

        private bool C171()
        {
            return _O52 && GetRule("O52") && (_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5") && (_O26 == EnumO26.O25) && GetRule("O26") && GetRule("O25") && (_O16 == EnumO16.O13) && GetRule("O16") && GetRule("O13");
        }

        private bool C172()
        {
            return _O52 && GetRule("O52") && (_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4") && (_O26 == EnumO26.O23) && GetRule("O26") && GetRule("O23") && (_O16 == EnumO16.O13) && GetRule("O16") && GetRule("O13");
        }

        private bool C173()
        {
            return _O52 && GetRule("O52") && (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6") && (_O26 == EnumO26.O25) && GetRule("O26") && GetRule("O25") && (_O16 == EnumO16.O13) && GetRule("O16") && GetRule("O13");
        }

        private bool C174()
        {
            return _O52 && GetRule("O52") && (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7") && (_O26 == EnumO26.O22) && GetRule("O26") && GetRule("O22") && (_O16 == EnumO16.O13) && GetRule("O16") && GetRule("O13");
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so the inner parentheses read as (O5 selected and
        /// allowed) or (O7 selected and allowed). O24 is permitted under both O5 and O7, so either
        /// branch can meet the body test. GetRule("O15") adds the condition that _O3 be O1.
        /// </summary>
        private bool C175()
        {
            return _O52 && GetRule("O52") && ((_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5") || (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7")) && (_O26 == EnumO26.O24) && GetRule("O26") && GetRule("O24") && (_O16 == EnumO16.O15) && GetRule("O16") && GetRule("O15");
        }

        private bool C176()
        {
            return _O52 && GetRule("O52") && ((_O8 == EnumO8.O5) && GetRule("O8") && GetRule("O5") || (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6")) && (_O26 == EnumO26.O25) && GetRule("O26") && GetRule("O25") && (_O16 == EnumO16.O15) && GetRule("O16") && GetRule("O15");
        }

        private bool C177()
        {
            return _O52 && GetRule("O52") && ((_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4") || (_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6")) && (_O26 == EnumO26.O23) && GetRule("O26") && GetRule("O23") && (_O16 == EnumO16.O15) && GetRule("O16") && GetRule("O15");
        }

        private bool C178()
        {
            return _O52 && GetRule("O52") && ((_O8 == EnumO8.O4) && GetRule("O8") && GetRule("O4") || (_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7")) && (_O26 == EnumO26.O22) && GetRule("O26") && GetRule("O22") && (_O16 == EnumO16.O15) && GetRule("O16") && GetRule("O15");
        }

        #endregion

        /// <summary>
        /// Moves each enum group off a refused choice, one pass per loop iteration. It repeats so
        /// that a choice refused after a change later in the same pass gets another check. Boolean
        /// options are not touched, so a stored true flag whose rule fails stays true; the C rules
        /// and GetProperties account for that through GetRule.
        /// </summary>
        private void RefreshData()
        {
            // Example: after _O3 is set to O2 with _O16 at O9, the first pass moves _O16 to O13
            // and sets choiceChanged. The second pass finds every choice allowed and breaks, so
            // two of the eleven permitted passes run.
            for (int i = 0; i < choiceGroupCount; i++)
            {
                // Cleared at the start of each pass, so the check at the bottom reflects only this
                // pass.
                choiceChanged = false;

                // Order matters with the current rules: each refused member depends only on a
                // group checked earlier in the pass (_O3 before _O16, _O8 before _O26, _O16 before
                // _O34). Each field is passed as Enum, and the cast converts the result back.
                _O3 = (EnumO3)CheckRuleOrFindNextChoice(_O3);
                _O8 = (EnumO8)CheckRuleOrFindNextChoice(_O8);
                _O16 = (EnumO16)CheckRuleOrFindNextChoice(_O16);
                _O21 = (EnumO21)CheckRuleOrFindNextChoice(_O21);
                _O26 = (EnumO26)CheckRuleOrFindNextChoice(_O26);
                _O30 = (EnumO30)CheckRuleOrFindNextChoice(_O30);
                _O34 = (EnumO34)CheckRuleOrFindNextChoice(_O34);
                _O37 = (EnumO37)CheckRuleOrFindNextChoice(_O37);
                _O41 = (EnumO41)CheckRuleOrFindNextChoice(_O41);
                _O44 = (EnumO44)CheckRuleOrFindNextChoice(_O44);
                _O48 = (EnumO48)CheckRuleOrFindNextChoice(_O48);

                // No choice moved in this pass, so the values are stable; another pass would only
                // repeat the same checks.
                if (!choiceChanged)
                {
                    break;
                }
            }
        }

        #region INotifyPropertyChanged Members
        /// <summary>
        /// The explicit accessors keep subscribers in _handler and update it with a
        /// compare-and-swap loop, so concurrent subscribe and unsubscribe calls do not overwrite
        /// each other's changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Snapshot of the current list. Delegates are immutable, so the loop builds a new
                // combined delegate from this snapshot rather than changing the shared one.
                PropertyChangedEventHandler handler = _handler;
                PropertyChangedEventHandler prev;
                do
                {
                    prev = handler;
                    // Delegate.Combine appends to the invocation list, so subscribing the same
                    // handler twice makes it run twice per change.
                    PropertyChangedEventHandler updated = (PropertyChangedEventHandler)System.Delegate.Combine(prev, value);
                    // CompareExchange stores updated only if _handler still equals prev, and
                    // returns what it found. A different result means another thread changed the
                    // list in between, so the loop retries with that newer list.
                    handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref _handler, updated, prev);
                } while (handler != prev);
            }
            remove
            {
                PropertyChangedEventHandler handler = _handler;
                PropertyChangedEventHandler prev;
                do
                {
                    prev = handler;
                    // Removal follows the same retry loop. Delegate.Remove returns null once the
                    // last subscriber is gone, which is what the option setters test before
                    // raising the event.
                    PropertyChangedEventHandler updated = (PropertyChangedEventHandler)System.Delegate.Remove(prev, value);
                    handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref _handler, updated, prev);
                } while (handler != prev);
            }
        }
        #endregion

        #region DEFAULT OVERRIDE SECTION
        /// <summary>
        /// Browsable(false) keeps this property and OverriddenValues out of GetProperties and
        /// GetAllProperties. Those methods would otherwise look up these names in
        /// dictInternalToOptionNames and throw.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues
        {
            // Returns the current value of every option, not only the changed ones, keyed by
            // external name. Booleans become "True" or "False" through bool.ToString. Enums go
            // through their member name, so a current _O3 of O1 is exported as "ValveType" with
            // the value "ValveType.Discrete".
            get
            {
                Dictionary<string, string> result = new Dictionary<string, string>() ;

                foreach (KeyValuePair<string, ValueChanged> kvp in dictDefaultValues)
                {
                    ValueChanged action = kvp.Value;
                    object o = action.GetValue();

                    // Tests the returned value rather than the entry's boolean flag; both pick out
                    // the same options.
                    if(o is bool)
                    {
                        result.Add(kvp.Key, action.GetValue().ToString());
                    }
                    else
                    {
                        result.Add(kvp.Key, dictInternalToOptionNames[action.GetValue().ToString()]);
                    }
                }

                return result;
            }
        }

        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues
        {
            // Exports only options whose entry reports a difference from its D field, in the same
            // string forms as DefaultOptionValues. In a fresh instance the result is empty;
            // setting O49 to false adds "Label" with the value "False".
            get
            {
                Dictionary<string, string> result = new Dictionary<string, string>();

                foreach (KeyValuePair<string, ValueChanged> kvp in dictDefaultValues)
                {
                    ValueChanged action = kvp.Value;
                    if (action.IsChanged())
                    {
                        object o = action.GetValue();

                        if (o is bool)
                        {
                            result.Add(kvp.Key, action.GetValue().ToString());
                        }
                        else
                        {
                            result.Add(kvp.Key, dictInternalToOptionNames[action.GetValue().ToString()]);
                        }
                    }
                }

                return result;
            }
            // Each known option takes its value from the incoming dictionary when it is present
            // and can be translated, and is reset to its D field otherwise. A partial dictionary
            // therefore resets every option it leaves out. Keys this instance does not know are
            // ignored, and no PropertyChanged event is raised.
            set
            {
                // A null dictionary leaves every value unchanged and skips RefreshData, whereas an
                // empty one resets all options.
                if (value != null)
                {
                    foreach (KeyValuePair<string, ValueChanged> kvp in dictDefaultValues)
                    {
                        ValueChanged action = kvp.Value;
                        bool doing = false;
                        string outVal;
                        // outVal first receives the external value. For enum options it is then
                        // overwritten with the internal name from dictOptionToInternalNames, so
                        // "ValveType.Analog" becomes "O2". If that lookup fails, TryGetValue sets
                        // it to null, but doing stays false so the null is never used.
                        if (value.TryGetValue(kvp.Key, out outVal))
							{
								if (!action.IsBool)
								{
									// The translation does not check that the choice belongs to
									// this group. A value such as "Orientation.Up" under the
									// ValveType key becomes O4, which Enum.Parse cannot find in
									// EnumO3, so the parse throws ArgumentException.
									if (dictOptionToInternalNames.TryGetValue(outVal, out outVal))
										doing = true;
								}
								else
									doing = true;
						}

                       // Boolean strings are passed on untranslated, so they must be text
                       // bool.Parse accepts, such as the "True" and "False" the getters produce.
                       // Anything else makes the parse throw partway through the loop: options
                       // handled earlier are already updated, and RefreshData does not run.
                       if (doing)
                            action.SetValue(outVal);
						else
                             action.Reset();
                    }

                    // Runs once, after all values are set. An imported combination that refuses
                    // some choice, such as ActuatorType.Solenoid with ValveType.Analog, ends with
                    // _O16 moved to O13.
                    RefreshData();
                }
            }
        }
        #endregion

        #region ICustomTypeDescriptor Members
        /// <summary>
        /// Passing true as noCustomTypeDesc makes TypeDescriptor use the reflected type information
        /// instead of calling back into this ICustomTypeDescriptor implementation, which would
        /// recurse. The same holds for every delegating method below.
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

        #region GetProperties() Methods
        /// <summary>
        /// The attributes filter is ignored; the result depends only on the current values and
        /// rules. RefreshData runs first, so the choice stored in each enum group is an allowed one
        /// when the grid reads it.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // Starts empty; the descriptors added below are the only ones the caller receives.
            PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);
            // Reflection view of this type, taken with noCustomTypeDesc set so it does not
            // re-enter this method.
            PropertyDescriptorCollection pdcOrig = TypeDescriptor.GetProperties(this, true);

            if (pdcOrig != null)
            {
                RefreshData();

                foreach (PropertyDescriptor pd in pdcOrig)
                {
                    BrowsableAttribute browsableAttribute =
                        (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];

                    // Non-browsable members such as DefaultOptionValues and OverriddenValues are
                    // skipped here, before any name lookup.
                    if (browsableAttribute.Browsable)
                    {
                        // Property-level gate: a name like O53 runs O53_rule, while a name without
                        // an entry, like O3, passes.
                        if (GetRule(pd.Name))
                        {
                            bool add = true;
                            // An enum option is also dropped when none of its members passes its
                            // rule, since there would be no valid choice to show. With the current
                            // rules each group keeps at least one, for example O13 for O16 and O31
                            // for O34.
                            if (pd.PropertyType.IsEnum)
                            {
                                add = false;
                                foreach (Enum e in Enum.GetValues(pd.PropertyType))
                                {
                                    if (GetRule(e.ToString()))
                                    {
                                        add = true;
                                        break;
                                    }
                                }
                            }

                            if (add)
                            {
                                // Wraps the descriptor with the external name from
                                // dictInternalToOptionNames, so O3 is paired with "ValveType".
                                pdc.Add(new DisplayNamePropertyDescriptor(pd, this.dictInternalToOptionNames[pd.Name]));
                            }
                        }
                    }
                }
            }

            return pdc;
        }

        /// <summary>
        /// Unfiltered variant: after the same RefreshData it lists every browsable option
        /// regardless of rules, under the same external names. It is not an ICustomTypeDescriptor
        /// member, so TypeDescriptor never calls it.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties()
        {
            PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection pdcOrig = TypeDescriptor.GetProperties(this, true);

            if (pdcOrig != null)
            {
                RefreshData();

                foreach (PropertyDescriptor pd in pdcOrig)
                {
                    BrowsableAttribute browsableAttribute =
                        (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];

                    if (browsableAttribute.Browsable)
                    {
                        pdc.Add(new DisplayNamePropertyDescriptor(pd, this.dictInternalToOptionNames[pd.Name]));
                    }
                }
            }

            return pdc;
        }

        /// <summary>
        /// Parameterless form that gives the same filtered list as a call with a null filter.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }
        #endregion

        /// <summary>
        /// Every descriptor returned by this type belongs to this instance, so the owner is always
        /// this object.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }
        #endregion

        #region RULE ENGINE SECTION
        /// <summary>
        /// Public entry to the numbered combination rules. The rule runs against the values stored
        /// at call time, without RefreshData. After a setter change a refused enum choice may still
        /// be stored, but the GetRule terms inside the C rules keep it from counting.
        /// </summary>
        public bool GetCustomRuleValue(int id)
        {
            Func<bool> function;

            if (dictCustomRules.TryGetValue(id, out function))
            {
                if (function != null)
                {
                    return function();
                }
            }

            // An unknown identifier, such as 179 or -1, or a null delegate returns true, the same
            // default GetRule uses for names without a rule.
            return true;
        }

        /// <summary>
        /// Looks a name up in dictRules and runs its rule. The table uses the default string
        /// comparer, which is case-sensitive, so "o9" finds nothing and passes.
        /// </summary>
        internal bool GetRule(string optionName)
        {
            Func<bool> function;

            if (dictRules.TryGetValue(optionName, out function))
            {
                if (function != null)
                {
                    return function();
                }
            }

            // Missing names and null rules count as allowed. This is how ungated options such as
            // O3 and members such as O1 always pass.
            return true;
        }

        /// <summary>
        /// Returns the choice itself when it is allowed. Otherwise it searches the declared members
        /// in a cycle, starting just after the current one, for the first allowed member. It
        /// reports through choiceChanged rather than its return value, since a group with every
        /// choice refused returns the same value it was given.
        /// </summary>
        private Enum CheckRuleOrFindNextChoice(Enum choice)
        {
            if (GetRule(choice.ToString()))
            {
                return choice;
            }

            // Set even when the search below ends up returning the original choice, so a group
            // with no allowed member keeps RefreshData looping up to choiceGroupCount passes.
            choiceChanged = true;

            // Enum.GetValues returns members sorted by their underlying values, which for these
            // enums matches declaration order.
            Array choices = Enum.GetValues(choice.GetType());

            int n = choices.Length;
            int i = 0;

            // Finds the current member's index by comparing integer values. An undefined value
            // such as (EnumO3)5 matches nothing: i is left at n, the forward search is skipped,
            // and the wrap-around search covers every member from the first.
            for (; i < n; i++)
            {
                if (Convert.ToInt32(choices.GetValue(i)) == Convert.ToInt32(choice))
                {
                    break;
                }
            }

            // Forward part of the search: from O14 in EnumO16, at index 5, it tries only O15
            // before wrapping.
            for (int x = i + 1; x < n; x++)
            {
                Enum l = (Enum)choices.GetValue(x);
                if (GetRule(l.ToString()))
                {
                    return l;
                }
            }

            // Wrap-around part, from the first member up to but not including the current one,
            // which was already refused at the top.
            for (int x = 0; x < i; x++)
            {
                Enum l = (Enum)choices.GetValue(x);
                if (GetRule(l.ToString()))
                {
                    return l;
                }
            }

            // No member is allowed, so the refused value is kept rather than replaced by an
            // arbitrary member.
            return choice;
        }
        #endregion
    }
    #endregion
}
