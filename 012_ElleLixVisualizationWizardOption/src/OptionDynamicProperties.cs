/*
 * Holds the wizard options of a symbol as typed properties and decides which options and choices
 * are shown. Each setter stores a value and raises PropertyChanged. RefreshData then moves any
 * enum choice whose rule fails to the next allowed member; it runs from the constructor, from the
 * OverriddenValues setter and from both property-listing methods. GetProperties serves a property
 * grid through ICustomTypeDescriptor, hiding options whose rules fail and renaming the rest
 * through dictInternalToOptionNames. OverriddenValues and DefaultOptionValues turn the state into
 * name-value strings and back, and GetCustomRuleValue exposes numbered combined conditions built
 * on GetRule.
 */
namespace ElleLix.Visualization.WizardOptions {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    


    /// <summary>
    /// Implements ICustomTypeDescriptor so a host that reads properties through TypeDescriptor gets
    /// the filtered, renamed set from GetProperties instead of the raw reflected one. The other
    /// interface methods pass through to TypeDescriptor with the custom descriptor switched off.
    /// Every rule and custom rule reads the private backing fields directly, not the property
    /// getters.
    /// </summary>
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor {
        /// <summary>
        /// Member names double as internal option names. CheckRuleOrFindNextChoice and
        /// GetProperties call ToString on a member and look it up in dictRules and
        /// dictInternalToOptionNames, so renaming a member without changing both maps breaks those
        /// lookups. Member order also sets the search order for a replacement choice. None of O1 to
        /// O4 has an entry in dictRules, so RefreshData never moves this group.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO5 {
            O1,
            O2,
            O3,
            O4,
        }

        /// <summary>
        /// O6 to O9 pass only while _O5 is not O4, and O10 to O13 pass only while _O5 is O4, so the
        /// allowed set switches between the first four and the last four. A failing O6 moves
        /// forward to O10. A failing O10 searches O11 to O13, then wraps to O6.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO14 {
            O6,
            O7,
            O8,
            O9,
            O10,
            O11,
            O12,
            O13,
        }

        /// <summary>
        /// O15, O16 and O18 have no rule and always pass. O17 fails when _O5 is O2 or O4, O19
        /// passes only when _O5 is O1, and O20 fails when _O5 is O4. For example, with _O5 at O4 a
        /// stored O19 fails, O20 fails too, and the search wraps to O15.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO21 {
            O15,
            O16,
            O17,
            O18,
            O19,
            O20,
        }

        /// <summary>
        /// Each member passes for two of the orientations O6 to O9 in _O14. None passes while _O14
        /// is O10 to O13, and then CheckRuleOrFindNextChoice leaves _O26 as it is.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO26 {
            O22,
            O23,
            O24,
            O25,
        }

        /// <summary>
        /// No member of this group has a rule, so RefreshData never changes _O30. Whether the
        /// option is listed is decided by O30_rule, which is keyed on the property name.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO30 {
            O27,
            O28,
            O29,
        }

        /// <summary>
        /// The second field of each pair holds the default. The D fields of the enum options are
        /// not assigned anywhere in the class, so they keep the member with value 0, here O1. The
        /// constructor's change-test and reset lambdas compare against this field and copy from it.
        /// </summary>
        private EnumO5 _O5, _O5D;
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Description("")]
        public EnumO5 O5 {
            get {
                return _O5;
            }
            set {
                _O5 = value;
                if (PropertyChanged != null) {
                    // PropertyChanged is raised with an empty property name, which bound listeners read
                    // as all properties having changed. The setter stores the value without
                    // checking rules. Hidden choices are corrected only on the next RefreshData,
                    // such as a GetProperties call.
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        private EnumO14 _O14, _O14D;
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Description("")]
        public EnumO14 O14 {
            get {
                return _O14;
            }
            set {
                _O14 = value;
                if (PropertyChanged != null) {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        private EnumO21 _O21, _O21D;
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Description("Select the type of the valve body.")]
        public EnumO21 O21 {
            get {
                return _O21;
            }
            set {
                _O21 = value;
                if (PropertyChanged != null) {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        private EnumO26 _O26, _O26D;
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Description("")]
        public EnumO26 O26 {
            get {
                return _O26;
            }
            set {
                _O26 = value;
                if (PropertyChanged != null) {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        /// <summary>
        /// Starts true and defaults to true. It also drives O30_rule, so turning it off hides the
        /// O30 option and makes every custom rule that calls GetRule("O30") false.
        /// </summary>
        private bool _O31 = true, _O31D = true;
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Description("Makes the descriptive Label available.")]
        public bool O31 {
            get {
                return _O31;
            }
            set {
                _O31 = value;
                if (PropertyChanged != null) {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        private EnumO30 _O30, _O30D;
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Description("These options determine how the symbol's label is specified.  StaticText, which is a static string set via the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname.")]
        public EnumO30 O30 {
            get {
                return _O30;
            }
            set {
                _O30 = value;
                if (PropertyChanged != null) {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        /// <summary>
        /// Defaults to false, unlike the other two bool options; only C61 reads it.
        /// </summary>
        private bool _O32, _O32D;
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Description("Enables the display of the data quality status indicator. When Yes, set the QualityStatus custom property to a reference that indicates the status of data quality.")]
        public bool O32 {
            get {
                return _O32;
            }
            set {
                _O32 = value;
                if (PropertyChanged != null) {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        /// <summary>
        /// Defaults to true; every custom rule from C62 to C78 requires it.
        /// </summary>
        private bool _O33 = true, _O33D = true;
        [Browsable(true)]
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Description("Shows or hides connection points in ElleLix Graphic Editor during design time.  In case of undesired connectors that appear on top of an embedded symbol, use the Order option from the Arrange menu and select BringToFront of the symbol or SendToBack of the specific connector.")]
        public bool O33 {
            get {
                return _O33;
            }
            set {
                _O33 = value;
                if (PropertyChanged != null) {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }


        /// <summary>
        /// Upper bound on RefreshData passes, equal to the five enum groups it checks. A pass that
        /// changes nothing ends the loop early, so the bound only matters while some group keeps
        /// reporting a change.
        /// </summary>
        private int choiceGroupCount = 5;

        
        /// <summary>
        /// Maps external option names such as "ValveType.4Way" to internal names such as "O4". The
        /// OverriddenValues setter uses it to turn incoming enum values into member names that
        /// Enum.Parse accepts, so it must stay the exact inverse of dictInternalToOptionNames.
        /// </summary>
        internal Dictionary<string, string> dictOptionToInternalNames;

        /// <summary>
        /// Indexed directly, without TryGetValue, by GetProperties, GetAllProperties and both value
        /// getters. Every browsable property name and every enum member name therefore needs a key
        /// here, or those calls throw KeyNotFoundException.
        /// </summary>
        internal Dictionary<string, string> dictInternalToOptionNames;

        /// <summary>
        /// Numbered combined conditions read through GetCustomRuleValue; the keys 0 to 78 map to C0
        /// to C78 with the same number.
        /// </summary>
        internal Dictionary<int, Func<bool>> dictCustomRules;

        

        
        /// <summary>
        /// Keyed by external option name. Each entry wraps one backing field with a change test, a
        /// getter, a string setter and a reset, so the value properties can walk all options
        /// without naming fields.
        /// </summary>
        private Dictionary<string, ValueChanged> dictDefaultValues;

        
        /// <summary>
        /// Rules keyed by internal name, for enum members and for the two properties O26 and O30.
        /// GetRule treats any name missing here as always allowed.
        /// </summary>
        private Dictionary<string, Func<bool>> dictRules;

        /// <summary>
        /// O6 to O9 are allowed for every ValveType except O4; O10 to O13 below mirror this and are
        /// allowed only for O4.
        /// </summary>
        private bool O6_rule() {
            return _O5 != EnumO5.O4;
        }
        private bool O7_rule() {
            return _O5 != EnumO5.O4;
        }
        private bool O8_rule() {
            return _O5 != EnumO5.O4;
        }
        private bool O9_rule() {
            return _O5 != EnumO5.O4;
        }
        private bool O10_rule() {
            return _O5 == EnumO5.O4;
        }
        private bool O11_rule() {
            return _O5 == EnumO5.O4;
        }
        private bool O12_rule() {
            return _O5 == EnumO5.O4;
        }
        private bool O13_rule() {
            return _O5 == EnumO5.O4;
        }
        /// <summary>
        /// O17 is ruled out for both O2 and O4, while O19 needs O1 and O20 only excludes O4.
        /// </summary>
        private bool O17_rule() {
            return _O5 != EnumO5.O2 && _O5 != EnumO5.O4;
        }
        private bool O19_rule() {
            return _O5 == EnumO5.O1;
        }
        private bool O20_rule() {
            return _O5 != EnumO5.O4;
        }
        /// <summary>
        /// Each O26 member is allowed for two of the orientations O6 to O9. For example, _O14 at O8
        /// allows only O23 and O25.
        /// </summary>
        private bool O22_rule() {
            return _O14 == EnumO14.O6 || _O14 == EnumO14.O9;
        }
        private bool O23_rule() {
            return _O14 == EnumO14.O6 || _O14 == EnumO14.O8;
        }
        private bool O24_rule() {
            return _O14 == EnumO14.O7 || _O14 == EnumO14.O9;
        }
        private bool O25_rule() {
            return _O14 == EnumO14.O7 || _O14 == EnumO14.O8;
        }
        /// <summary>
        /// Keyed on a property rather than a member. GetProperties checks it through pd.Name, so
        /// the O26 option is listed only while _O5 is O2. It does not move _O26 itself.
        /// </summary>
        private bool O26_rule() {
            return _O5 == EnumO5.O2;
        }
        /// <summary>
        /// Also a property-level rule. The O30 option is listed only while _O31 is true, and custom
        /// rules that call GetRule("O30") fail while it is false.
        /// </summary>
        private bool O30_rule() {
            return _O31;
        }

        // Custom rules.
        private bool C0() {
            // Each custom rule tests current backing values and also calls GetRule on the group
            // name and the member name, so a value that would be hidden does not count. Names
            // without a dictRules entry return true. Here GetRule("O21") and GetRule("O15") are
            // both true, so C0 reduces to _O21 being O15.
            return _O21 == EnumO21.O15 && GetRule("O21") && GetRule("O15");
        }
        private bool C1() {
            return _O21 == EnumO21.O16 && GetRule("O21") && GetRule("O16");
        }
        /// <summary>
        /// Reduces to _O21 at O17, _O5 neither O2 nor O4 (from O17_rule) and _O14 at O6, whose rule
        /// also excludes O4. With _O5 at O1, _O21 at O17 and _O14 at O6 it returns true. With _O5
        /// at O2 it returns false even while the stored _O21 is still O17.
        /// </summary>
        private bool C2() {
            return _O21 == EnumO21.O17 && GetRule("O21") && GetRule("O17") &&
                   _O14 == EnumO14.O6 && GetRule("O14") && GetRule("O6");
        }
        private bool C3() {
            return _O21 == EnumO21.O20 && GetRule("O21") && GetRule("O20") &&
                   _O14 == EnumO14.O6 && GetRule("O14") && GetRule("O6");
        }
        /// <summary>
        /// GetRule("O19") requires _O5 to be O1, so this holds only for ValveType O1 with body O19
        /// and orientation O6 or O7.
        /// </summary>
        private bool C4() {
            return _O21 == EnumO21.O19 && GetRule("O21") && GetRule("O19") &&
                 ((_O14 == EnumO14.O6 && GetRule("O14") && GetRule("O6")) ||
                 (_O14 == EnumO14.O7 && GetRule("O14") && GetRule("O7")));
        }
        private bool C5() {
            return _O21 == EnumO21.O18 && GetRule("O21") && GetRule("O18");
        }
        private bool C6() {
            return _O31 && GetRule("O31");
        }
        /// <summary>
        /// Traced through GetRule: GetRule("O30") is _O31; GetRule("O28"), GetRule("O5") and
        /// GetRule("O4") are true; GetRule("O6") is _O5 not O4. So C7 is true when _O30 is O28,
        /// _O31 is true, _O5 is not O4 and _O14 is O6. Clearing _O31 alone makes it false.
        /// </summary>
        private bool C7() {
            return _O30 == EnumO30.O28 && GetRule("O30") && GetRule("O28") &&
                   !(_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4")) &&
                  (_O14 == EnumO14.O6 && GetRule("O14") && GetRule("O6"));
        }
        private bool C8() {
            return _O30 == EnumO30.O29 && GetRule("O30") && GetRule("O29") &&
                   !(_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4")) &&
                  (_O14 == EnumO14.O6 && GetRule("O14") && GetRule("O6"));
        }
        /// <summary>
        /// Same body test as C4 but for orientations O8 or O9, so C4 and C9 together cover the four
        /// orientations open to O19.
        /// </summary>
        private bool C9() {
            return _O21 == EnumO21.O19 && GetRule("O21") && GetRule("O19") &&
                 ((_O14 == EnumO14.O8 && GetRule("O14") && GetRule("O8")) ||
                 (_O14 == EnumO14.O9 && GetRule("O14") && GetRule("O9")));
        }
        private bool C10() {
            return _O21 == EnumO21.O20 && GetRule("O21") && GetRule("O20") &&
                   _O14 == EnumO14.O7 && GetRule("O14") && GetRule("O7");
        }
        private bool C11() {
            return _O21 == EnumO21.O20 && GetRule("O21") && GetRule("O20") &&
                   _O14 == EnumO14.O8 && GetRule("O14") && GetRule("O8");
        }
        private bool C12() {
            return _O21 == EnumO21.O20 && GetRule("O21") && GetRule("O20") &&
                   _O14 == EnumO14.O9 && GetRule("O14") && GetRule("O9");
        }
        private bool C13() {
            return _O21 == EnumO21.O17 && GetRule("O21") && GetRule("O17") &&
                   _O14 == EnumO14.O9 && GetRule("O14") && GetRule("O9");
        }
        private bool C14() {
            return _O21 == EnumO21.O17 && GetRule("O21") && GetRule("O17") &&
                   _O14 == EnumO14.O7 && GetRule("O14") && GetRule("O7");
        }
        private bool C15() {
            return _O21 == EnumO21.O17 && GetRule("O21") && GetRule("O17") &&
                   _O14 == EnumO14.O8 && GetRule("O14") && GetRule("O8");
        }
        /// <summary>
        /// C16 to C27 pair a ValveType of O1, O2 or O3 with one of the orientations O6 to O9. Those
        /// orientation members pass GetRule only while _O5 is not O4, which these ValveTypes
        /// already ensure.
        /// </summary>
        private bool C16() {
            return _O5 == EnumO5.O1 && GetRule("O5") && GetRule("O1") &&
                   _O14 == EnumO14.O6 && GetRule("O14") && GetRule("O6");
        }
        private bool C17() {
            return _O5 == EnumO5.O1 && GetRule("O5") && GetRule("O1") &&
                   _O14 == EnumO14.O8 && GetRule("O14") && GetRule("O8");
        }
        private bool C18() {
            return _O5 == EnumO5.O3 && GetRule("O5") && GetRule("O3") &&
                   _O14 == EnumO14.O6 && GetRule("O14") && GetRule("O6");
        }
        private bool C19() {
            return _O5 == EnumO5.O1 && GetRule("O5") && GetRule("O1") &&
                   _O14 == EnumO14.O9 && GetRule("O14") && GetRule("O9");
        }
        private bool C20() {
            return _O5 == EnumO5.O1 && GetRule("O5") && GetRule("O1") &&
                   _O14 == EnumO14.O7 && GetRule("O14") && GetRule("O7");
        }
        private bool C21() {
            return _O5 == EnumO5.O3 && GetRule("O5") && GetRule("O3") &&
                   _O14 == EnumO14.O7 && GetRule("O14") && GetRule("O7");
        }
        private bool C22() {
            return _O5 == EnumO5.O3 && GetRule("O5") && GetRule("O3") &&
                   _O14 == EnumO14.O8 && GetRule("O14") && GetRule("O8");
        }
        private bool C23() {
            return _O5 == EnumO5.O3 && GetRule("O5") && GetRule("O3") &&
                   _O14 == EnumO14.O9 && GetRule("O14") && GetRule("O9");
        }
        private bool C24() {
            return _O5 == EnumO5.O2 && GetRule("O5") && GetRule("O2") &&
                   _O14 == EnumO14.O8 && GetRule("O14") && GetRule("O8");
        }
        private bool C25() {
            return _O5 == EnumO5.O2 && GetRule("O5") && GetRule("O2") &&
                   _O14 == EnumO14.O9 && GetRule("O14") && GetRule("O9");
        }
        private bool C26() {
            return _O5 == EnumO5.O2 && GetRule("O5") && GetRule("O2") &&
                   _O14 == EnumO14.O7 && GetRule("O14") && GetRule("O7");
        }
        private bool C27() {
            return _O5 == EnumO5.O2 && GetRule("O5") && GetRule("O2") &&
                   _O14 == EnumO14.O6 && GetRule("O14") && GetRule("O6");
        }
        /// <summary>
        /// C28 to C31 cover ValveType O4 with each of the orientations O10 to O13, whose rules need
        /// O4 as well.
        /// </summary>
        private bool C28() {
            return _O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4") &&
                   _O14 == EnumO14.O12 && GetRule("O14") && GetRule("O12");
        }
        private bool C29() {
            return _O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4") &&
                   _O14 == EnumO14.O13 && GetRule("O14") && GetRule("O13");
        }
        private bool C30() {
            return _O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4") &&
                   _O14 == EnumO14.O10 && GetRule("O14") && GetRule("O10");
        }
        private bool C31() {
            return _O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4") &&
                   _O14 == EnumO14.O11 && GetRule("O14") && GetRule("O11");
        }
        /// <summary>
        /// GetRule("O26") repeats the test for _O5 at O2, and GetRule("O22") adds that _O14 is O6
        /// or O9. So C32 holds only for O2, body orientation O22 and orientation O6 or O9.
        /// </summary>
        private bool C32() {
            return _O5 == EnumO5.O2 && GetRule("O5") && GetRule("O2") &&
                   _O26 == EnumO26.O22 && GetRule("O26") && GetRule("O22");
        }
        private bool C33() {
            return _O5 == EnumO5.O2 && GetRule("O5") && GetRule("O2") &&
                   _O26 == EnumO26.O23 && GetRule("O26") && GetRule("O23");
        }
        private bool C34() {
            return _O5 == EnumO5.O2 && GetRule("O5") && GetRule("O2") &&
                   _O26 == EnumO26.O25 && GetRule("O26") && GetRule("O25");
        }
        private bool C35() {
            return _O5 == EnumO5.O2 && GetRule("O5") && GetRule("O2") &&
                   _O26 == EnumO26.O24 && GetRule("O26") && GetRule("O24");
        }
        /// <summary>
        /// Reduces to _O30 at O27, _O31 true, _O14 at O7 and _O5 other than O4. Both the negated
        /// group and GetRule("O7") express that last condition.
        /// </summary>
        private bool C36() {
            return _O30 == EnumO30.O27 && GetRule("O30") && GetRule("O27") &&
                   !(_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4")) &&
                  (_O14 == EnumO14.O7 && GetRule("O14") && GetRule("O7"));
        }
        /// <summary>
        /// The two branches pair orientations across the two ValveType ranges. O8 counts only while
        /// _O5 is not O4 and O10 only while it is O4, so for a given _O5 at most one branch can
        /// apply.
        /// </summary>
        private bool C37() {
            return _O30 == EnumO30.O27 && GetRule("O30") && GetRule("O27") &&
                 ((_O14 == EnumO14.O8 && GetRule("O14") && GetRule("O8")) ||
                 (_O14 == EnumO14.O10 && GetRule("O14") && GetRule("O10")));
        }
        private bool C38() {
            return _O30 == EnumO30.O27 && GetRule("O30") && GetRule("O27") &&
                 ((_O14 == EnumO14.O9 && GetRule("O14") && GetRule("O9")) ||
                 (_O14 == EnumO14.O11 && GetRule("O14") && GetRule("O11")));
        }
        private bool C39() {
            return _O30 == EnumO30.O29 && GetRule("O30") && GetRule("O29") &&
                   !(_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4")) &&
                   _O14 == EnumO14.O7 && GetRule("O14") && GetRule("O7");
        }
        private bool C40() {
            return _O30 == EnumO30.O29 && GetRule("O30") && GetRule("O29") &&
                 ((_O14 == EnumO14.O8 && GetRule("O14") && GetRule("O8")) ||
                 (_O14 == EnumO14.O10 && GetRule("O14") && GetRule("O10")));
        }
        private bool C41() {
            return _O30 == EnumO30.O29 && GetRule("O30") && GetRule("O29") &&
                 ((_O14 == EnumO14.O9 && GetRule("O14") && GetRule("O9")) ||
                 (_O14 == EnumO14.O11 && GetRule("O14") && GetRule("O11")));
        }
        private bool C42() {
            return _O30 == EnumO30.O28 && GetRule("O30") && GetRule("O28") &&
                   !(_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4")) &&
                   _O14 == EnumO14.O7 && GetRule("O14") && GetRule("O7");
        }
        private bool C43() {
            return _O30 == EnumO30.O28 && GetRule("O30") && GetRule("O28") &&
                 ((_O14 == EnumO14.O8 && GetRule("O14") && GetRule("O8")) ||
                 (_O14 == EnumO14.O10 && GetRule("O14") && GetRule("O10")));
        }
        private bool C44() {
            return _O30 == EnumO30.O28 && GetRule("O30") && GetRule("O28") &&
                 ((_O14 == EnumO14.O9 && GetRule("O14") && GetRule("O9")) ||
                 (_O14 == EnumO14.O11 && GetRule("O14") && GetRule("O11")));
        }
        private bool C45() {
            return _O30 == EnumO30.O27 && GetRule("O30") && GetRule("O27") &&
                   !(_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4")) &&
                 (_O14 == EnumO14.O6 && GetRule("O14") && GetRule("O6"));
        }
        /// <summary>
        /// C46 to C51 match one LabelType with O12 or O13. GetRule on those members needs _O5 at
        /// O4, and GetRule("O30") needs _O31.
        /// </summary>
        private bool C46() {
            return _O30 == EnumO30.O28 && GetRule("O30") && GetRule("O28") &&
                   _O14 == EnumO14.O12 && GetRule("O14") && GetRule("O12");
        }
        private bool C47() {
            return _O30 == EnumO30.O28 && GetRule("O30") && GetRule("O28") &&
                   _O14 == EnumO14.O13 && GetRule("O14") && GetRule("O13");
        }
        private bool C48() {
            return _O30 == EnumO30.O29 && GetRule("O30") && GetRule("O29") &&
                   _O14 == EnumO14.O13 && GetRule("O14") && GetRule("O13");
        }
        private bool C49() {
            return _O30 == EnumO30.O29 && GetRule("O30") && GetRule("O29") &&
                   _O14 == EnumO14.O12 && GetRule("O14") && GetRule("O12");
        }
        private bool C50() {
            return _O30 == EnumO30.O27 && GetRule("O30") && GetRule("O27") &&
                   _O14 == EnumO14.O12 && GetRule("O14") && GetRule("O12");
        }
        private bool C51() {
            return _O30 == EnumO30.O27 && GetRule("O30") && GetRule("O27") &&
                   _O14 == EnumO14.O13 && GetRule("O14") && GetRule("O13");
        }
        /// <summary>
        /// Needs only _O30 at O28 and _O31 true, whatever the orientation or ValveType.
        /// </summary>
        private bool C52() {
            return _O30 == EnumO30.O28 && GetRule("O30") && GetRule("O28");
        }
        /// <summary>
        /// C53 to C60 each test one orientation, so at most one of them is true at a time. The
        /// member rule stops an orientation that would be hidden for the current _O5 from counting.
        /// </summary>
        private bool C53() {
            return _O14 == EnumO14.O6 && GetRule("O14") && GetRule("O6");
        }
        private bool C54() {
            return _O14 == EnumO14.O7 && GetRule("O14") && GetRule("O7");
        }
        private bool C55() {
            return _O14 == EnumO14.O8 && GetRule("O14") && GetRule("O8");
        }
        private bool C56() {
            return _O14 == EnumO14.O9 && GetRule("O14") && GetRule("O9");
        }
        private bool C57() {
            return _O14 == EnumO14.O12 && GetRule("O14") && GetRule("O12");
        }
        private bool C58() {
            return _O14 == EnumO14.O13 && GetRule("O14") && GetRule("O13");
        }
        private bool C59() {
            return _O14 == EnumO14.O10 && GetRule("O14") && GetRule("O10");
        }
        private bool C60() {
            return _O14 == EnumO14.O11 && GetRule("O14") && GetRule("O11");
        }
        /// <summary>
        /// Reads _O32 alone; GetRule("O32") has no entry and returns true.
        /// </summary>
        private bool C61() {
            return _O32 && GetRule("O32");
        }
        /// <summary>
        /// C62 to C78 all require _O33 and then repeat ValveType and orientation tests. C62 to C65
        /// cover ValveType O1 with each of O6 to O9.
        /// </summary>
        private bool C62() {
            return _O33 && GetRule("O33") &&
                   _O5 == EnumO5.O1 && GetRule("O5") && GetRule("O1") &&
                   _O14 == EnumO14.O6 && GetRule("O14") && GetRule("O6");
        }
        private bool C63() {
            return _O33 && GetRule("O33") &&
                   _O5 == EnumO5.O1 && GetRule("O5") && GetRule("O1") &&
                   _O14 == EnumO14.O7 && GetRule("O14") && GetRule("O7");
        }
        private bool C64() {
            return _O33 && GetRule("O33") &&
                   _O5 == EnumO5.O1 && GetRule("O5") && GetRule("O1") &&
                   _O14 == EnumO14.O9 && GetRule("O14") && GetRule("O9");
        }
        private bool C65() {
            return _O33 && GetRule("O33") &&
                   _O5 == EnumO5.O1 && GetRule("O5") && GetRule("O1") &&
                   _O14 == EnumO14.O8 && GetRule("O14") && GetRule("O8");
        }
        /// <summary>
        /// C66 to C73 add a body orientation for ValveType O2. In each, the _O26 member is one its
        /// rule allows for the listed orientation, for example O23 with O6 here, since O23_rule
        /// accepts O6 or O8.
        /// </summary>
        private bool C66() {
            return _O33 && GetRule("O33") &&
                   _O5 == EnumO5.O2 && GetRule("O5") && GetRule("O2") &&
                   _O14 == EnumO14.O6 && GetRule("O14") && GetRule("O6") &&
                   _O26 == EnumO26.O23 && GetRule("O26") && GetRule("O23");
        }
        private bool C67() {
            return _O33 && GetRule("O33") &&
                   _O5 == EnumO5.O2 && GetRule("O5") && GetRule("O2") &&
                   _O14 == EnumO14.O7 && GetRule("O14") && GetRule("O7") &&
                   _O26 == EnumO26.O24 && GetRule("O26") && GetRule("O24");
        }
        private bool C68() {
            return _O33 && GetRule("O33") &&
                   _O5 == EnumO5.O2 && GetRule("O5") && GetRule("O2") &&
                   _O14 == EnumO14.O8 && GetRule("O14") && GetRule("O8") &&
                   _O26 == EnumO26.O25 && GetRule("O26") && GetRule("O25");
        }
        private bool C69() {
            return _O33 && GetRule("O33") &&
                   _O5 == EnumO5.O2 && GetRule("O5") && GetRule("O2") &&
                   _O14 == EnumO14.O9 && GetRule("O14") && GetRule("O9") &&
                   _O26 == EnumO26.O24 && GetRule("O26") && GetRule("O24");
        }
        private bool C70() {
            return _O33 && GetRule("O33") &&
                   _O5 == EnumO5.O2 && GetRule("O5") && GetRule("O2") &&
                   _O14 == EnumO14.O6 && GetRule("O14") && GetRule("O6") &&
                   _O26 == EnumO26.O22 && GetRule("O26") && GetRule("O22");
        }
        private bool C71() {
            return _O33 && GetRule("O33") &&
                   _O5 == EnumO5.O2 && GetRule("O5") && GetRule("O2") &&
                   _O14 == EnumO14.O9 && GetRule("O14") && GetRule("O9") &&
                   _O26 == EnumO26.O22 && GetRule("O26") && GetRule("O22");
        }
        private bool C72() {
            return _O33 && GetRule("O33") &&
                   _O5 == EnumO5.O2 && GetRule("O5") && GetRule("O2") &&
                   _O14 == EnumO14.O8 && GetRule("O14") && GetRule("O8") &&
                   _O26 == EnumO26.O23 && GetRule("O26") && GetRule("O23");
        }
        private bool C73() {
            return _O33 && GetRule("O33") &&
                   _O5 == EnumO5.O2 && GetRule("O5") && GetRule("O2") &&
                   _O14 == EnumO14.O7 && GetRule("O14") && GetRule("O7") &&
                   _O26 == EnumO26.O25 && GetRule("O26") && GetRule("O25");
        }
        private bool C74() {
            return _O33 && GetRule("O33") &&
                   _O5 == EnumO5.O3 && GetRule("O5") && GetRule("O3") &&
                   _O14 == EnumO14.O6 && GetRule("O14") && GetRule("O6");
        }
        private bool C75() {
            return _O33 && GetRule("O33") &&
                   _O5 == EnumO5.O3 && GetRule("O5") && GetRule("O3") &&
                   _O14 == EnumO14.O7 && GetRule("O14") && GetRule("O7");
        }
        private bool C76() {
            return _O33 && GetRule("O33") &&
                   _O5 == EnumO5.O3 && GetRule("O5") && GetRule("O3") &&
                   _O14 == EnumO14.O9 && GetRule("O14") && GetRule("O9");
        }
        private bool C77() {
            return _O33 && GetRule("O33") &&
                   _O5 == EnumO5.O3 && GetRule("O5") && GetRule("O3") &&
                   _O14 == EnumO14.O8 && GetRule("O14") && GetRule("O8");
        }
        /// <summary>
        /// Covers ValveType O4 for any orientation, where C74 to C77 covered O3 with O6 to O9.
        /// </summary>
        private bool C78() {
            return _O33 && GetRule("O33") &&
                   _O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4");
        }

        /// <summary>
        /// Builds all lookup tables before the final RefreshData, which reaches dictRules through
        /// GetRule. The initial values O1, O6, O15, O22 and O27 all pass their rules: O6 holds
        /// while _O5 is O1, and O22 holds while _O14 is O6. So that first refresh changes nothing.
        /// </summary>
        public OptionDynamicProperties() {
            // Keys are external option names, the same strings dictInternalToOptionNames gives for
            // O5, O14, O21, O26, O31, O30, O32 and O33. Enum entries parse an internal member name
            // such as "O4". Bool entries use bool.Parse, which throws FormatException for text
            // other than true or false in any letter case.
            this.dictDefaultValues = new Dictionary<string, ValueChanged> {
                { "ValveType", new ValueChanged(() => _O5 != _O5D,
                                            () => _O5,
                                            x => _O5 = (EnumO5)Enum.Parse(typeof(EnumO5), x),
                                            () => _O5 = _O5D,
                                            false) },
                { "Orientation", new ValueChanged(() => _O14 != _O14D,
                                            () => _O14,
                                            x => _O14 = (EnumO14)Enum.Parse(typeof(EnumO14), x),
                                            () => _O14 = _O14D,
                                            false) },
                { "BodyType", new ValueChanged(() => _O21 != _O21D,
                                            () => _O21,
                                            x => _O21 = (EnumO21)Enum.Parse(typeof(EnumO21), x),
                                            () => _O21 = _O21D,
                                            false) },
                { "BodyOrientation", new ValueChanged(() => _O26 != _O26D,
                                            () => _O26,
                                            x => _O26 = (EnumO26)Enum.Parse(typeof(EnumO26), x),
                                            () => _O26 = _O26D,
                                            false) },
                { "Label", new ValueChanged(() => _O31 != _O31D,
                                            () => _O31,
                                            x => _O31 = bool.Parse(x),
                                            () => _O31 = _O31D,
                                            true) },
                { "LabelType", new ValueChanged(() => _O30 != _O30D,
                                            () => _O30,
                                            x => _O30 = (EnumO30)Enum.Parse(typeof(EnumO30), x),
                                            () => _O30 = _O30D,
                                            false) },
                { "QualtyAndStatusIndicator", new ValueChanged(() => _O32 != _O32D,
                                            () => _O32,
                                            x => _O32 = bool.Parse(x),
                                            () => _O32 = _O32D,
                                            true) },
                { "ConnectionPoints", new ValueChanged(() => _O33 != _O33D,
                                            () => _O33,
                                            x => _O33 = bool.Parse(x),
                                            () => _O33 = _O33D,
                                            true) },
            };

            // Only names with a condition are listed. O1 to O5, O14, O15, O16, O18, O21, O27 to
            // O29 and O31 to O33 are absent, so they always pass GetRule.
            this.dictRules = new Dictionary<string, Func<bool>> {
                { "O6", O6_rule },
                { "O7", O7_rule },
                { "O8", O8_rule },
                { "O9", O9_rule },
                { "O10", O10_rule },
                { "O11", O11_rule },
                { "O12", O12_rule },
                { "O13", O13_rule },
                { "O17", O17_rule },
                { "O19", O19_rule },
                { "O20", O20_rule },
                { "O22", O22_rule },
                { "O23", O23_rule },
                { "O24", O24_rule },
                { "O25", O25_rule },
                { "O26", O26_rule },
                { "O30", O30_rule },
            };

            // The integer key is the id passed to GetCustomRuleValue, so changing a number changes
            // which condition that id returns.
            this.dictCustomRules = new Dictionary<int, Func<bool>> {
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
            };
            

            // Group names like "ValveType" cover the properties, and member names like
            // "ValveType.2Way" cover enum members. The two value getters use the member keys to
            // report enum values. GetProperties passes the property keys to
            // DisplayNamePropertyDescriptor.
            this.dictInternalToOptionNames = new Dictionary<string, string> {
                { "O1", "ValveType.2Way" },
                { "O2", "ValveType.2WayAngle" },
                { "O3", "ValveType.3Way" },
                { "O4", "ValveType.4Way" },
                { "O5", "ValveType" },
                { "O6", "Orientation.Up" },
                { "O7", "Orientation.Down" },
                { "O8", "Orientation.Left" },
                { "O9", "Orientation.Right" },
                { "O10", "Orientation.TopLeft" },
                { "O11", "Orientation.TopRight" },
                { "O12", "Orientation.BottomLeft" },
                { "O13", "Orientation.BottomRight" },
                { "O14", "Orientation" },
                { "O15", "BodyType.General" },
                { "O16", "BodyType.Globe" },
                { "O17", "BodyType.Diaphragm" },
                { "O18", "BodyType.Ball" },
                { "O19", "BodyType.Butterfly" },
                { "O20", "BodyType.Needle" },
                { "O21", "BodyType" },
                { "O22", "BodyOrientation.BottomLeft" },
                { "O23", "BodyOrientation.BottomRight" },
                { "O24", "BodyOrientation.TopLeft" },
                { "O25", "BodyOrientation.TopRight" },
                { "O26", "BodyOrientation" },
                { "O27", "LabelType.StaticText" },
                { "O28", "LabelType.CustomPropertyLabel" },
                { "O29", "LabelType.ObjectTagname" },
                { "O30", "LabelType" },
                { "O31", "Label" },
                { "O32", "QualtyAndStatusIndicator" },
                { "O33", "ConnectionPoints" },
            };
            
            // A value read out by the OverriddenValues getter round-trips through its setter only
            // if its external name maps back to the same member here.
            this.dictOptionToInternalNames = new Dictionary<string, string> {
                { "ValveType.2Way", "O1" },
                { "ValveType.2WayAngle", "O2" },
                { "ValveType.3Way", "O3" },
                { "ValveType.4Way", "O4" },
                { "ValveType", "O5" },
                { "Orientation.Up", "O6" },
                { "Orientation.Down", "O7" },
                { "Orientation.Left", "O8" },
                { "Orientation.Right", "O9" },
                { "Orientation.TopLeft", "O10" },
                { "Orientation.TopRight", "O11" },
                { "Orientation.BottomLeft", "O12" },
                { "Orientation.BottomRight", "O13" },
                { "Orientation", "O14" },
                { "BodyType.General", "O15" },
                { "BodyType.Globe", "O16" },
                { "BodyType.Diaphragm", "O17" },
                { "BodyType.Ball", "O18" },
                { "BodyType.Butterfly", "O19" },
                { "BodyType.Needle", "O20" },
                { "BodyType", "O21" },
                { "BodyOrientation.BottomLeft", "O22" },
                { "BodyOrientation.BottomRight", "O23" },
                { "BodyOrientation.TopLeft", "O24" },
                { "BodyOrientation.TopRight", "O25" },
                { "BodyOrientation", "O26" },
                { "LabelType.StaticText", "O27" },
                { "LabelType.CustomPropertyLabel", "O28" },
                { "LabelType.ObjectTagname", "O29" },
                { "LabelType", "O30" },
                { "Label", "O31" },
                { "QualtyAndStatusIndicator", "O32" },
                { "ConnectionPoints", "O33" },
            };

            // Must come after every table exists; with dictRules still null, GetRule would throw
            // NullReferenceException.
            RefreshData();
        }



        /// <summary>
        /// Raised only by the property setters, with an empty name. RefreshData and the
        /// OverriddenValues setter change fields directly and raise nothing.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        
        /// <summary>
        /// Returns a new dictionary holding the current value of every option in dictDefaultValues,
        /// changed or not. Bool options appear as "True" or "False", and enum options as their
        /// external member name.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues {
            get {
                Dictionary<string, string> dict = new Dictionary<string, string>();

                foreach (KeyValuePair<string, ValueChanged> kvp in this.dictDefaultValues) {
                    ValueChanged valueChanged = kvp.Value;
                    object someObj = valueChanged.GetValue();
                    // bool.ToString gives "True" or "False", which bool.Parse accepts again in the
                    // OverriddenValues setter.
                    if (someObj is bool) {
                        dict.Add(kvp.Key, valueChanged.GetValue().ToString());
                    } else {
                        // An enum value prints its member name, such as O10, which the table turns
                        // into "Orientation.TopLeft".
                        dict.Add(kvp.Key, dictInternalToOptionNames[valueChanged.GetValue().ToString()]);
                    }
                }

                return dict;
            }
        }

        /// <summary>
        /// The getter lists only options whose change test reports a difference from the default,
        /// so a fresh instance returns an empty dictionary. After O14 is set to O8, it returns
        /// "Orientation" mapped to "Orientation.Left".
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues {
            get {
                Dictionary<string, string> dict = new Dictionary<string, string>();

                foreach (KeyValuePair<string, ValueChanged> kvp in this.dictDefaultValues) {
                    ValueChanged valueChanged = kvp.Value;
                    if (valueChanged.IsChanged()) {
                        object someObj = valueChanged.GetValue();
                        if (someObj is bool) {
                            dict.Add(kvp.Key, valueChanged.GetValue().ToString());
                        } else {
                            dict.Add(kvp.Key, dictInternalToOptionNames[valueChanged.GetValue().ToString()]);
                        }
                    }
                }

                return dict;
            }
            set {
                // A null map is ignored and leaves every value as it was. Any non-null map, even
                // an empty one, resets every option it does not set.
                if (value != null) {
                    foreach (KeyValuePair<string, ValueChanged> kvp in this.dictDefaultValues) {
                        ValueChanged valueChanged = kvp.Value;
                        string s;
                        bool isSet = false;
                        // The loop walks dictDefaultValues, not the input, so incoming keys that
                        // are not option names are ignored.
                        if (value.TryGetValue(kvp.Key, out s)) {
                            if (!valueChanged.IsBool) {
                                // s is reused as the out argument, so on success it holds an
                                // internal member name like "O4" for the enum parse. An unknown
                                // external name sends the option to the reset branch instead.
                                if (dictOptionToInternalNames.TryGetValue(s, out s)) {
                                    isSet = true;
                                }
                            } else {
                                isSet = true;
                            }
                        }
                        if (isSet) {
                            valueChanged.SetValue(s);
                        } else {
                            valueChanged.Reset();
                        }
                    }
                    // Values are applied without any rule check, so this refresh moves hidden
                    // choices. For example, an input holding only "ValveType.4Way" sets _O5 to O4
                    // and resets _O14 to O6; the refresh then moves _O14 to O10.
                    RefreshData();
                }
            }
        }


        /// <summary>
        /// These interface members pass through to TypeDescriptor with noCustomTypeDesc set to
        /// true, so they return the reflected data for the type instead of calling back into this
        /// class.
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
        /// Each call runs RefreshData first, so listing the properties can change stored choices
        /// without raising PropertyChanged.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes) {
            PropertyDescriptorCollection propsToReturn = new PropertyDescriptorCollection(null);

            // Passing true returns the reflected properties. Without it, TypeDescriptor would call
            // this GetProperties again and recurse.
            PropertyDescriptorCollection originals = TypeDescriptor.GetProperties(this, true);
            if (originals != null) {
                RefreshData();

                foreach (PropertyDescriptor pd in originals) {
                    BrowsableAttribute ba = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                    if (ba.Browsable) {
                        // Property-level rule: only O26 and O30 have one, so the other options
                        // always pass here.
                        if (GetRule(pd.Name)) {
                            bool add = true;
                            // An enum option is also dropped when none of its members passes
                            // GetRule.
                            if (pd.PropertyType.IsEnum) {
                                add = false;
                                foreach (Enum e in Enum.GetValues(pd.PropertyType)) {
                                    if (GetRule(e.ToString())) {
                                        add = true;
                                        break;
                                    }
                                }
                            }
                            if (add) {
                                // Wraps the descriptor under its external name from
                                // dictInternalToOptionNames, such as "ValveType" for O5.
                                propsToReturn.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));
                            }
                        }
                    }
                }

            }
            return propsToReturn;
        }

        /// <summary>
        /// Same listing as GetProperties but without rule filtering, so hidden options appear too.
        /// It still runs RefreshData, so enum values are corrected before they are read.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties() {
            PropertyDescriptorCollection propsToReturn = new PropertyDescriptorCollection(null);

            PropertyDescriptorCollection originals = TypeDescriptor.GetProperties(this, true);
            if (originals != null) {
                RefreshData();

                foreach (PropertyDescriptor pd in originals) {
                    BrowsableAttribute ba = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                    if (ba.Browsable) {
                        propsToReturn.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));
                    }
                }

            }
            return propsToReturn;
        }

        /// <summary>
        /// The parameterless overload goes through the same rule filtering as
        /// GetProperties(Attribute[]).
        /// </summary>
        public PropertyDescriptorCollection GetProperties() {
            return GetProperties(null);
        }

        /// <summary>
        /// All properties are declared on this class, so this instance owns every descriptor.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd) {
            return this;
        }

        /// <summary>
        /// An id outside 0 to 78, or a null entry, returns true, so an unknown id counts as
        /// satisfied. The result is computed on each call from current fields, without a
        /// RefreshData.
        /// </summary>
        public bool GetCustomRuleValue(int id) {
            Func<bool> func;
            if (dictCustomRules.TryGetValue(id, out func)) {
                if (func != null) {
                    return func();
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true for names with no rule, so unknown names and names without a condition both
        /// count as allowed. A name with a rule is evaluated against the current backing fields.
        /// </summary>
        internal bool GetRule(string optionName) {
            Func<bool> func;
            if (dictRules.TryGetValue(optionName, out func)) {
                if (func != null) {
                    return func();
                }
            }
            return true;
        }


        /// <summary>
        /// Keeps a choice whose rule passes. Otherwise it searches the members after it in declared
        /// order, then wraps to those before it, and returns the first that passes. Example: _O14
        /// at O6 with _O5 at O4 fails, O7 to O9 fail too, and O10 is returned.
        /// </summary>
        private Enum CheckRuleOrFindNextChoice(Enum choice) {
            if (GetRule(choice.ToString())) {
                return choice;
            }
            // Set before the search, so it stays true even when the search returns the same choice
            // because no member passes.
            choiceChanged = true;
            Array arr = Enum.GetValues(choice.GetType());
            int len = arr.Length;
            int i;
            for (i = 0; i < len; i++) {
                // Finds the position of the current choice by integer value. If no member has that
                // value, i ends at len: the first search loop is skipped and the second checks
                // every member.
                if (Convert.ToInt32(arr.GetValue(i)) == Convert.ToInt32(choice)) {
                    break;
                }
            }
            for (int x = i + 1; x < len; x++) {
                Enum e = (Enum)arr.GetValue(x);
                if (GetRule(e.ToString())) {
                    return e;
                }
            }
            for (int x = 0; x < i; x++) {
                Enum e = (Enum)arr.GetValue(x);
                if (GetRule(e.ToString())) {
                    return e;
                }
            }
            // Reached when no member passes, and the stored value is kept, for example _O26 while
            // _O14 is one of O10 to O13.
            return choice;
        }

        /// <summary>
        /// Shared by RefreshData and CheckRuleOrFindNextChoice: cleared at the start of each pass
        /// and set by any group whose current choice fails its rule.
        /// </summary>
        private bool choiceChanged;
        
        /// <summary>
        /// Corrects the five enum groups in dependency order. Member rules read only _O5, which has
        /// no member rules, or _O14, which is settled earlier in the same pass. So a second pass
        /// normally finds nothing to change and ends the loop.
        /// </summary>
        private void RefreshData() {
            for (int i=0;i<choiceGroupCount;i++) {
                choiceChanged = false;
                // _O5 goes first because the O14 and O21 member rules read it. _O14 precedes _O26
                // because the rules of O22 to O25 read _O14; reversing that order would take extra
                // passes.
                _O5 = (EnumO5)CheckRuleOrFindNextChoice(_O5);
                _O14 = (EnumO14)CheckRuleOrFindNextChoice(_O14);
                _O21 = (EnumO21)CheckRuleOrFindNextChoice(_O21);
                _O26 = (EnumO26)CheckRuleOrFindNextChoice(_O26);
                _O30 = (EnumO30)CheckRuleOrFindNextChoice(_O30);
                // With _O14 at O10 to O13, _O26 has no passing member, so choiceChanged stays
                // true. The loop then runs all choiceGroupCount passes without moving anything
                // further.
                if (! choiceChanged) {
                    break;
                }
            }
        }

        
    }
}
