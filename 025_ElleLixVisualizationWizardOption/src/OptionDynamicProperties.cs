/*
 * Holds a symbol's wizard option values, seven enum choice groups and eleven booleans, and exposes
 * them to TypeDescriptor-based consumers through ICustomTypeDescriptor. Each option is stored
 * under an internal name such as O15. Two mirror dictionaries translate these to and from option
 * names such as EquipmentStatusLevel or EquipmentStatusLevel.Basic. Visibility rules in dictRules
 * decide which options GetProperties lists. The numbered custom rules combine option values with
 * that visibility for callers of GetCustomRuleValue. Values are saved and loaded as option-name
 * strings through OverriddenValues, and RefreshData revalidates the enum choices after a load and
 * before each property listing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;


namespace ElleLix.Visualization.WizardOptions
{
    /// <summary>
    /// DynamicTypeDescriptor class providing property values for the optional value part of the primary reference properties
    /// This class will be created and maintained in the Wizard so no need to make changes to this class manually.
    /// </summary>
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
    {
        #region Choice Groups{{GenericsChoiceGroups}}

        #region ChoiceGroup EnumO5

        /// <summary>
        /// The choice enum associated with a ChoiceGroup
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO5
        {

            /// <summary>
            /// Members are internal names: dictInternalToOptionNames maps O1 to O4 to
            /// Type.ConveyorBelt, Type.Screen, Type.Screw and Type.VibratingScreen. The declared
            /// order matters, because CheckRuleOrFindNextChoice searches forward from the current
            /// member and then wraps around to the start.
            /// </summary>
            O1,

            O2,

            O3,

            O4,
        }

        #endregion

        #region ChoiceGroup EnumO8

        /// <summary>
        /// The choice enum associated with a ChoiceGroup
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO8
        {

            /// <summary>
            /// O6 and O7 map to Orientation.Left and Orientation.Right. Only the custom rules for
            /// Screen and VibratingScreen (C58, C59, C61, C62, C64, C65, C67, C68) test them.
            /// </summary>
            O6,

            O7,
        }

        #endregion

        #region ChoiceGroup EnumO11

        /// <summary>
        /// The choice enum associated with a ChoiceGroup
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO11
        {

            /// <summary>
            /// O9 and O10 map to MotorType.Fixed and MotorType.Variable. O10 is the member that
            /// O34_rule through O37_rule require.
            /// </summary>
            O9,

            O10,
        }

        #endregion

        #region ChoiceGroup EnumO15

        /// <summary>
        /// The choice enum associated with a ChoiceGroup
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO15
        {

            /// <summary>
            /// O12, O13 and O14 map to the Basic, Advanced and All status levels. C13 to C27 pair
            /// each of these three members with each of the five EnumO21 members, giving 3 × 5 = 15
            /// rules.
            /// </summary>
            O12,

            O13,

            O14,
        }

        #endregion

        #region ChoiceGroup EnumO21

        /// <summary>
        /// The choice enum associated with a ChoiceGroup
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO21
        {

            /// <summary>
            /// Five members for the equipment count, One to Five. C3 to C7 pair them with O38, C8
            /// to C12 with O33, and C13 to C27 with the EnumO15 levels.
            /// </summary>
            O16,

            O17,

            O18,

            O19,

            O20,
        }

        #endregion

        #region ChoiceGroup EnumO25

        /// <summary>
        /// The choice enum associated with a ChoiceGroup
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO25
        {

            /// <summary>
            /// O22, O23 and O24 map to StaticText, CustomPropertyLabel and ObjectTagname. C0, C2
            /// and C1 respectively test for each one.
            /// </summary>
            O22,

            O23,

            O24,
        }

        #endregion

        #region ChoiceGroup EnumO28

        /// <summary>
        /// The choice enum associated with a ChoiceGroup
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO28
        {

            /// <summary>
            /// O27 (SymbolMode.Advanced) is required by the rules for O33 through O39. While O26 is
            /// selected, all seven of those options fail GetRule and are left out of GetProperties.
            /// </summary>
            O26,

            O27,
        }

        #endregion

        #endregion

        /// <summary>
        /// Fired when a property is changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region Properties {{GenericsProperties}}

        #region Property EnumO5

        /// <summary>
        /// Current value, read directly by the rule functions, the custom rules and the
        /// ValueChanged lambdas registered in InitializeDefaults.
        /// </summary>
        private EnumO5 _O5 = EnumO5.O1;

        /// <summary>
        /// Default value. Nothing in the class assigns it after this initializer. The changed-test
        /// lambda compares _O5 against it and the reset lambda copies it back, so OverriddenValues
        /// reports Type only while _O5 is not O1.
        /// </summary>
        private EnumO5 _O5D = EnumO5.O1;

        /// <summary>
        /// ConveyorBelt, Screen, Screw, or VibratingScreen
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Description("Determines the type of equipment represented by the symbol.")]
        [Bindable(true)]
        public EnumO5 O5
        {
            get 
            {

                // No dictRules entry exists for O5 or for its members, so GetRule passes and
                // GetProperties always lists this option.
                return _O5;  

            }
            // Raises PropertyChanged with an empty property name, so listeners get no option name.
            // The setter neither calls RefreshData nor skips assignments that do not change the
            // value.
            set 
            {
                _O5 = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        #endregion

        #region Property EnumO8

        /// <summary>
        /// Current orientation. It keeps its stored value even while O8_rule hides the option.
        /// </summary>
        private EnumO8 _O8 = EnumO8.O6;

        /// <summary>
        /// Fixed default, used by the changed-test and reset lambdas for "Orientation".
        /// </summary>
        private EnumO8 _O8D = EnumO8.O6;

        /// <summary>
        /// Left or Right
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Description("Indicates the left or right orientation of the equipment represented by the symbol")]
        [Bindable(true)]
        public EnumO8 O8
        {
            get 
            {

                // O8_rule shows this option only for Screen or VibratingScreen. Custom rules also
                // check GetRule("O8"), so a hidden orientation never satisfies C58 or its
                // siblings, whatever the field holds.
                return _O8;  

            }
            set 
            {
                // No rule is evaluated here. An orientation set while the option is hidden is
                // stored but ignored by every custom rule until O5 makes it visible again.
                _O8 = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        #endregion

        #region Property EnumO11

        /// <summary>
        /// Current motor type. O34_rule through O37_rule compare it with O10.
        /// </summary>
        private EnumO11 _O11 = EnumO11.O9;

        /// <summary>
        /// Fixed default, used by the "MotorType" changed-test and reset lambdas.
        /// </summary>
        private EnumO11 _O11D = EnumO11.O9;

        /// <summary>
        /// Fixed or Variable
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Description("Indicates if a motor runs at fixed or variable speeds. To use a variable speed motor, set MotorType to Variable, set the ControllerOP Wizard Option to True, and set the related speed controller Wizard Options . The symbol shows a variable speed controller. ")]
        [Bindable(true)]
        public EnumO11 O11
        {
            get 
            {

                return _O11;  

            }
            set 
            {
                // Switching to O10 while _O28 is O27 makes O34_rule pass, so ControllerOP appears
                // at the next GetProperties call.
                _O11 = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        #endregion

        #region Property O29

        /// <summary>
        /// Defaults to false. The default field below is also false, so EquipmentStatusIndicator
        /// counts as overridden only when true.
        /// </summary>
        private bool _O29;

        /// <summary>
        /// Fixed default, used by the changed-test and reset lambdas for
        /// "EquipmentStatusIndicator".
        /// </summary>
        private bool _O29D;

        ///<summary>
        /// true or false
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Description("Enables the display of one or more Equipment Status indicator graphic elements, which change appearance to indicate each equipment operating state. When True, set the symbol's set of EquipxState* Boolean custom properties. ")]
        [Bindable(true)]
        public bool O29
        {
            get 
            {

                return _O29;  

            }
            set 
            {
                // _O29 alone decides O15_rule and O21_rule, and it is also part of O33_rule.
                // Flipping it shows or hides EquipmentStatusLevel, NumberOfEquipments and
                // ControlModeIndicator at the next listing.
                _O29 = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }


        #endregion

        #region Property EnumO15

        /// <summary>
        /// Current status level. It is visible only while _O29 is true.
        /// </summary>
        private EnumO15 _O15 = EnumO15.O12;

        /// <summary>
        /// Fixed default, used by the "EquipmentStatusLevel" changed-test and reset lambdas.
        /// </summary>
        private EnumO15 _O15D = EnumO15.O12;

        /// <summary>
        /// Basic (2 state), Advanced (4 state), or All (6 state)
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Description("Specifies the number of equipment operating states that can be shown by an Equipment Status indicator. Basic=2 states, Advanced=4 states, All=6 states.")]
        [Bindable(true)]
        public EnumO15 O15
        {
            get 
            {

                return _O15;  

            }
            set 
            {
                // Because C13 to C27 require GetRule("O15"), the stored level only affects custom
                // rules while _O29 is true.
                _O15 = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        #endregion

        #region Property EnumO21

        /// <summary>
        /// Current equipment count. It is visible only while _O29 is true.
        /// </summary>
        private EnumO21 _O21 = EnumO21.O16;

        /// <summary>
        /// Fixed default, used by the "NumberOfEquipments" changed-test and reset lambdas.
        /// </summary>
        private EnumO21 _O21D = EnumO21.O16;

        /// <summary>
        /// One, Two, Three, Four, or Five
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Description("Indicates the number of pieces of similar equipment shown in the symbol.")]
        [Bindable(true)]
        public EnumO21 O21
        {
            get 
            {

                return _O21;  

            }
            set 
            {
                // C3 to C27 all require GetRule("O21"), so with _O29 false every one of them
                // returns false regardless of this value.
                _O21 = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        #endregion

        #region Property O30

        /// <summary>
        /// Starts true, matching _O30D. Label therefore counts as overridden only when false.
        /// </summary>
        private bool _O30 = true;

        /// <summary>
        /// Fixed default, used by the "Label" changed-test and reset lambdas.
        /// </summary>
        private bool _O30D = true;

        ///<summary>
        /// true or false
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Description("Makes the descriptive Label available.")]
        [Bindable(true)]
        public bool O30
        {
            get 
            {

                return _O30;  

            }
            set 
            {
                // O25_rule returns _O30, so turning Label off hides LabelType and makes C0 to C2
                // all false.
                _O30 = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        #endregion

        #region Property EnumO25

        /// <summary>
        /// Current label source. It is visible only while _O30 is true.
        /// </summary>
        private EnumO25 _O25 = EnumO25.O22;

        /// <summary>
        /// Fixed default, used by the "LabelType" changed-test and reset lambdas.
        /// </summary>
        private EnumO25 _O25D = EnumO25.O22;

        /// <summary>
        /// StaticText, CustomPropertyLabel, or ObjectTagname
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Description("These options determine how the symbol's label is specified.  StaticText, which is a static string set via the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname.")]
        [Bindable(true)]
        public EnumO25 O25
        {
            get 
            {

                return _O25;  

            }
            set 
            {
                // Setting a member here takes effect in C0 to C2 only while Label is on, because
                // each of them also checks GetRule("O25").
                _O25 = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        #endregion

        #region Property O31

        /// <summary>
        /// Current AmpsPV flag. It has no dictRules entry, so it is always visible.
        /// </summary>
        private bool _O31;

        /// <summary>
        /// Fixed default, used by the "AmpsPV" changed-test and reset lambdas.
        /// </summary>
        private bool _O31D;

        ///<summary>
        /// true or false
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Description("Enables the display of a meter that shows the amperage used by the motor. When True, set the AmpsPV, AmpsPVMax, and AmpsPVMin custom properties to references.")]
        [Bindable(true)]
        public bool O31
        {
            get 
            {

                return _O31;  

            }
            set 
            {
                // C29 mirrors this value directly, and C48 to C51 use it in the alarm-border
                // combinations.
                _O31 = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        #endregion

        #region Property O32

        /// <summary>
        /// Starts true, matching _O32D. QualityStatusIndicator counts as overridden only when
        /// false.
        /// </summary>
        private bool _O32 = true;

        /// <summary>
        /// Fixed default, used by the "QualityStatusIndicator" changed-test and reset lambdas.
        /// </summary>
        private bool _O32D = true;

        ///<summary>
        /// true or false
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Description("Enables the display of the data quality status indicator. ")]
        [Bindable(true)]
        public bool O32
        {
            get 
            {

                return _O32;  

            }
            set 
            {
                // With no rule for O32, C28 always equals this field.
                _O32 = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        #endregion

        #region Property EnumO28

        /// <summary>
        /// Current symbol mode. It has no rule, so it is always listed.
        /// </summary>
        private EnumO28 _O28 = EnumO28.O26;

        /// <summary>
        /// Fixed default, used by the "SymbolMode" changed-test and reset lambdas.
        /// </summary>
        private EnumO28 _O28D = EnumO28.O26;

        /// <summary>
        /// Basic or Advanced
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Description("Basic shows only those Wizard Options that define the default symbol configuration. Advanced shows a set of additional Wizard Options.")]
        [Bindable(true)]
        public EnumO28 O28
        {
            get 
            {

                return _O28;  

            }
            set 
            {
                // This one value gates seven rules. Setting O26 hides O33 to O39 at once, and
                // custom rules then treat those options as off even if their fields are true.
                _O28 = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        #endregion

        #region Property O33

        /// <summary>
        /// Current control-mode flag. It is visible only in Advanced mode with _O29 true.
        /// </summary>
        private bool _O33;

        /// <summary>
        /// Fixed default, used by the "ControlModeIndicator" changed-test and reset lambdas.
        /// </summary>
        private bool _O33D;

        ///<summary>
        /// true or false
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Description("Enables the display of the Equipment Mode indicator icon, which indicates the control mode of equipment. When True, set the EquipxMode* custom properties to reference values.")]
        [Bindable(true)]
        public bool O33
        {
            get 
            {

                return _O33;  

            }
            set 
            {
                // C31 to C47 split on whether this option is both on and visible. Being off and
                // being hidden land in the same branch.
                _O33 = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        #endregion

        #region Property O34

        /// <summary>
        /// Current controller-output flag. It is visible only in Advanced mode with a Variable
        /// motor.
        /// </summary>
        private bool _O34;

        /// <summary>
        /// Fixed default, used by the "ControllerOP" changed-test and reset lambdas.
        /// </summary>
        private bool _O34D;

        ///<summary>
        /// true or false
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Description("Enables the display of a variable speed motor controller output meter represented by a horizontal bar with percentage fill animation.")]
        [Bindable(true)]
        public bool O34
        {
            get 
            {

                return _O34;  

            }
            set 
            {
                // O35_rule to O37_rule read this raw field, so turning it off hides
                // ControllerOPMode, ControllerOPCmdValue and ControllerOPNumericalDisplay.
                _O34 = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }


        #endregion

        #region Property O35

        /// <summary>
        /// Current controller-mode flag. Its rule needs Advanced, Variable and _O34.
        /// </summary>
        private bool _O35;

        /// <summary>
        /// Fixed default, used by the "ControllerOPMode" changed-test and reset lambdas.
        /// </summary>
        private bool _O35D;

        ///<summary>
        /// true or false
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Description("Enables the display of the speed controller mode indicator, which appears to the right of the variable speed controller output meter")]
        [Bindable(true)]
        public bool O35
        {
            get 
            {

                return _O35;  

            }
            set 
            {
                // C39, C40 and C45 are the custom rules that read this value.
                _O35 = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }


        #endregion

        #region Property O36

        /// <summary>
        /// Current command-value flag. It shares O35's visibility conditions.
        /// </summary>
        private bool _O36;

        /// <summary>
        /// Fixed default, used by the "ControllerOPCmdValue" changed-test and reset lambdas.
        /// </summary>
        private bool _O36D;

        ///<summary>
        /// true or false
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Description("Enables the display of a small triangular icon beneath the variable speed controller output meter that represents the current commanded value.")]
        [Bindable(true)]
        public bool O36
        {
            get 
            {

                return _O36;  

            }
            set 
            {
                // C31 to C38 and C41 to C44 branch on this value together with O37, giving four
                // on/off combinations each.
                _O36 = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        #endregion

        #region Property O37

        /// <summary>
        /// Current numeric-display flag. It shares O35's visibility conditions.
        /// </summary>
        private bool _O37;

        /// <summary>
        /// Fixed default, used by the "ControllerOPNumericalDisplay" changed-test and reset
        /// lambdas.
        /// </summary>
        private bool _O37D;

        ///<summary>
        /// true or false
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Description("Enables the display of a numeric percentage beneath the variable speed controller output meter.")]
        [Bindable(true)]
        public bool O37
        {
            get 
            {

                return _O37;  

            }
            set 
            {
                // This value pairs with O36 in the same custom-rule combinations.
                _O37 = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        #endregion

        #region Property O38

        /// <summary>
        /// Current safety-system flag. It is visible only in Advanced mode.
        /// </summary>
        private bool _O38;

        /// <summary>
        /// Fixed default, used by the "SafetySystemIndicator" changed-test and reset lambdas.
        /// </summary>
        private bool _O38D;

        ///<summary>
        /// true or false
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Description("Enables the display of the Safety System icon that indicates the type of safety system. When True, set the Safety* custom properties to reference values.")]
        [Bindable(true)]
        public bool O38
        {
            get 
            {

                return _O38;  

            }
            set 
            {
                // C3 to C7 combine this flag with the equipment count, and C52 requires it on
                // while EquipmentStatusIndicator is off or hidden.
                _O38 = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }


        #endregion

        #region Property O39

        /// <summary>
        /// Current alarm-border flag. It is visible only in Advanced mode.
        /// </summary>
        private bool _O39;

        /// <summary>
        /// Fixed default, used by the "AlarmBorder" changed-test and reset lambdas.
        /// </summary>
        private bool _O39D;

        ///<summary>
        /// true or false
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Description("Defines whether an Alarm Border is shown during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm,  AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and AlarmIndicatorVisible.")]
        [Bindable(true)]
        public bool O39
        {
            get 
            {

                return _O39;  

            }
            set 
            {
                // Every rule from C46 to C56 except C52 requires this flag on and visible.
                _O39 = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        #endregion

        #endregion

        #region Dictionaries{{GenericsDictionaries}}
        /// <summary>
        /// Option name to internal name, for example "Orientation.Right" to "O7". The constructor
        /// replaces this initial empty instance. The OverriddenValues setter uses it to turn
        /// incoming enum option values into member names.
        /// </summary>
        internal Dictionary<string, string> dictOptionToInternalNames = new Dictionary<string, string>();

        /// <summary>
        /// Internal name to option name, the inverse of the map above. GetProperties,
        /// GetAllProperties and both value getters index it directly, so a missing key throws
        /// KeyNotFoundException.
        /// </summary>
        internal Dictionary<string, string> dictInternalToOptionNames = new Dictionary<string, string>();

        /// <summary>
        /// Custom rules by numeric id, replaced in the constructor with entries 0 to 68. It is read
        /// only through GetCustomRuleValue.
        /// </summary>
        internal Dictionary<int, Func<bool>> dictCustomRules = new Dictionary<int, Func<bool>>();

        /// <summary>
        /// One entry per option, keyed by option name such as "Type". Each entry bundles accessors
        /// that operate on the matching current and default fields.
        /// </summary>
        private Dictionary<string, ValueChanged> dictDefaultValues = new Dictionary<string, ValueChanged>();
        #endregion

        #region dictDefaultValues configuration {{GenericsDictDefaults}}
        /// <summary>
        /// Registers all eighteen options. Each entry's arguments are, in order: a test for
        /// differing from the default, a getter for the current field, a parser that writes the
        /// field from a string, a reset that copies the default back, and a flag that is true only
        /// for the boolean options. Dictionary.Add throws on a duplicate key, so this must run once
        /// per instance.
        /// </summary>
        private void InitializeDefaults()
        {

            // Enum parsers take internal member names such as "O3", not option names. Enum.Parse
            // throws ArgumentException for a name that is not a member.
            dictDefaultValues.Add("Type", new ValueChanged(() => { return _O5 != _O5D; }, () => { return _O5; }, (string x) => { _O5 = (EnumO5)Enum.Parse(typeof(EnumO5), x); }, () => { _O5 = _O5D; }, false));

            dictDefaultValues.Add("Orientation", new ValueChanged(() => { return _O8 != _O8D; }, () => { return _O8; }, (string x) => { _O8 = (EnumO8)Enum.Parse(typeof(EnumO8), x); }, () => { _O8 = _O8D; }, false));

            dictDefaultValues.Add("MotorType", new ValueChanged(() => { return _O11 != _O11D; }, () => { return _O11; }, (string x) => { _O11 = (EnumO11)Enum.Parse(typeof(EnumO11), x); }, () => { _O11 = _O11D; }, false));

            // Boolean parsers use Boolean.Parse, which accepts "True" or "false" in any case and
            // throws FormatException on other text.
            dictDefaultValues.Add("EquipmentStatusIndicator", new ValueChanged(() => { return _O29 != _O29D; }, () => { return _O29; }, (string x) => { _O29 = Boolean.Parse(x); }, () => { _O29 = _O29D; }, true));

            dictDefaultValues.Add("EquipmentStatusLevel", new ValueChanged(() => { return _O15 != _O15D; }, () => { return _O15; }, (string x) => { _O15 = (EnumO15)Enum.Parse(typeof(EnumO15), x); }, () => { _O15 = _O15D; }, false));

            dictDefaultValues.Add("NumberOfEquipments", new ValueChanged(() => { return _O21 != _O21D; }, () => { return _O21; }, (string x) => { _O21 = (EnumO21)Enum.Parse(typeof(EnumO21), x); }, () => { _O21 = _O21D; }, false));

            // Label's default is true, so its changed-test is true only after the field becomes
            // false.
            dictDefaultValues.Add("Label", new ValueChanged(() => { return _O30 != _O30D; }, () => { return _O30; }, (string x) => { _O30 = Boolean.Parse(x); }, () => { _O30 = _O30D; }, true));

            dictDefaultValues.Add("LabelType", new ValueChanged(() => { return _O25 != _O25D; }, () => { return _O25; }, (string x) => { _O25 = (EnumO25)Enum.Parse(typeof(EnumO25), x); }, () => { _O25 = _O25D; }, false));

            dictDefaultValues.Add("AmpsPV", new ValueChanged(() => { return _O31 != _O31D; }, () => { return _O31; }, (string x) => { _O31 = Boolean.Parse(x); }, () => { _O31 = _O31D; }, true));

            dictDefaultValues.Add("QualityStatusIndicator", new ValueChanged(() => { return _O32 != _O32D; }, () => { return _O32; }, (string x) => { _O32 = Boolean.Parse(x); }, () => { _O32 = _O32D; }, true));

            dictDefaultValues.Add("SymbolMode", new ValueChanged(() => { return _O28 != _O28D; }, () => { return _O28; }, (string x) => { _O28 = (EnumO28)Enum.Parse(typeof(EnumO28), x); }, () => { _O28 = _O28D; }, false));

            dictDefaultValues.Add("ControlModeIndicator", new ValueChanged(() => { return _O33 != _O33D; }, () => { return _O33; }, (string x) => { _O33 = Boolean.Parse(x); }, () => { _O33 = _O33D; }, true));

            dictDefaultValues.Add("ControllerOP", new ValueChanged(() => { return _O34 != _O34D; }, () => { return _O34; }, (string x) => { _O34 = Boolean.Parse(x); }, () => { _O34 = _O34D; }, true));

            dictDefaultValues.Add("ControllerOPMode", new ValueChanged(() => { return _O35 != _O35D; }, () => { return _O35; }, (string x) => { _O35 = Boolean.Parse(x); }, () => { _O35 = _O35D; }, true));

            dictDefaultValues.Add("ControllerOPCmdValue", new ValueChanged(() => { return _O36 != _O36D; }, () => { return _O36; }, (string x) => { _O36 = Boolean.Parse(x); }, () => { _O36 = _O36D; }, true));

            dictDefaultValues.Add("ControllerOPNumericalDisplay", new ValueChanged(() => { return _O37 != _O37D; }, () => { return _O37; }, (string x) => { _O37 = Boolean.Parse(x); }, () => { _O37 = _O37D; }, true));

            dictDefaultValues.Add("SafetySystemIndicator", new ValueChanged(() => { return _O38 != _O38D; }, () => { return _O38; }, (string x) => { _O38 = Boolean.Parse(x); }, () => { _O38 = _O38D; }, true));

            dictDefaultValues.Add("AlarmBorder", new ValueChanged(() => { return _O39 != _O39D; }, () => { return _O39; }, (string x) => { _O39 = Boolean.Parse(x); }, () => { _O39 = _O39D; }, true));
        }
        #endregion

        #region Dictionary dictRules configuration {{GenericsDictRules}}
        /// <summary>
        /// Visibility rules keyed by internal property name. It has no initializer and stays null
        /// until the constructor assigns it, and GetRule dereferences it.
        /// </summary>
        private Dictionary<string, Func<bool>> dictRules;
        #endregion

        #region Dictionary dictDictInternalToOptionNames configuration {{GenericsInternalToOptions}}
        /// <summary>
        /// Order matters here. RefreshData reaches GetRule, which reads dictRules, so it must run
        /// after the dictionaries are assigned or it throws NullReferenceException.
        /// </summary>
        public OptionDynamicProperties ()
        {

            // The lambdas only capture this instance, so they can be registered before the rule
            // and name dictionaries exist.
            InitializeDefaults();

            // Only eleven of the eighteen options have a rule. GetRule treats every other option
            // name, and every enum member name, as allowed.
            dictRules = new Dictionary<string, Func<bool>>
            {
            {"O8", new Func<bool>(O8_rule)},
            {"O15", new Func<bool>(O15_rule)},
            {"O21", new Func<bool>(O21_rule)},
            {"O25", new Func<bool>(O25_rule)},
            {"O33", new Func<bool>(O33_rule)},
            {"O34", new Func<bool>(O34_rule)},
            {"O35", new Func<bool>(O35_rule)},
            {"O36", new Func<bool>(O36_rule)},
            {"O37", new Func<bool>(O37_rule)},
            {"O38", new Func<bool>(O38_rule)},
            {"O39", new Func<bool>(O39_rule)},
            };

            // Enum members map to "Group.Member" and the properties themselves map to the group
            // name. Every browsable property needs a key here for the GetProperties lookup.
            dictInternalToOptionNames = new Dictionary<string, string>
            {
            {"O1", "Type.ConveyorBelt"},
            {"O2", "Type.Screen"},
            {"O3", "Type.Screw"},
            {"O4", "Type.VibratingScreen"},
            {"O5", "Type"},
            {"O6", "Orientation.Left"},
            {"O7", "Orientation.Right"},
            {"O8", "Orientation"},
            {"O9", "MotorType.Fixed"},
            {"O10", "MotorType.Variable"},
            {"O11", "MotorType"},
            {"O12", "EquipmentStatusLevel.Basic"},
            {"O13", "EquipmentStatusLevel.Advanced"},
            {"O14", "EquipmentStatusLevel.All"},
            {"O15", "EquipmentStatusLevel"},
            {"O16", "NumberOfEquipments.One"},
            {"O17", "NumberOfEquipments.Two"},
            {"O18", "NumberOfEquipments.Three"},
            {"O19", "NumberOfEquipments.Four"},
            {"O20", "NumberOfEquipments.Five"},
            {"O21", "NumberOfEquipments"},
            {"O22", "LabelType.StaticText"},
            {"O23", "LabelType.CustomPropertyLabel"},
            {"O24", "LabelType.ObjectTagname"},
            {"O25", "LabelType"},
            {"O26", "SymbolMode.Basic"},
            {"O27", "SymbolMode.Advanced"},
            {"O28", "SymbolMode"},
            {"O29", "EquipmentStatusIndicator"},
            {"O30", "Label"},
            {"O31", "AmpsPV"},
            {"O32", "QualityStatusIndicator"},
            {"O33", "ControlModeIndicator"},
            {"O34", "ControllerOP"},
            {"O35", "ControllerOPMode"},
            {"O36", "ControllerOPCmdValue"},
            {"O37", "ControllerOPNumericalDisplay"},
            {"O38", "SafetySystemIndicator"},
            {"O39", "AlarmBorder"},
            };

            // Must stay the exact inverse of dictInternalToOptionNames. Values are saved through
            // that map and loaded back through this one, so any mismatch breaks the round trip.
            dictOptionToInternalNames = new Dictionary<string, string>
            {
            {"Type.ConveyorBelt", "O1"},
            {"Type.Screen", "O2"},
            {"Type.Screw", "O3"},
            {"Type.VibratingScreen", "O4"},
            {"Type", "O5"},
            {"Orientation.Left", "O6"},
            {"Orientation.Right", "O7"},
            {"Orientation", "O8"},
            {"MotorType.Fixed", "O9"},
            {"MotorType.Variable", "O10"},
            {"MotorType", "O11"},
            {"EquipmentStatusLevel.Basic", "O12"},
            {"EquipmentStatusLevel.Advanced", "O13"},
            {"EquipmentStatusLevel.All", "O14"},
            {"EquipmentStatusLevel", "O15"},
            {"NumberOfEquipments.One", "O16"},
            {"NumberOfEquipments.Two", "O17"},
            {"NumberOfEquipments.Three", "O18"},
            {"NumberOfEquipments.Four", "O19"},
            {"NumberOfEquipments.Five", "O20"},
            {"NumberOfEquipments", "O21"},
            {"LabelType.StaticText", "O22"},
            {"LabelType.CustomPropertyLabel", "O23"},
            {"LabelType.ObjectTagname", "O24"},
            {"LabelType", "O25"},
            {"SymbolMode.Basic", "O26"},
            {"SymbolMode.Advanced", "O27"},
            {"SymbolMode", "O28"},
            {"EquipmentStatusIndicator", "O29"},
            {"Label", "O30"},
            {"AmpsPV", "O31"},
            {"QualityStatusIndicator", "O32"},
            {"ControlModeIndicator", "O33"},
            {"ControllerOP", "O34"},
            {"ControllerOPMode", "O35"},
            {"ControllerOPCmdValue", "O36"},
            {"ControllerOPNumericalDisplay", "O37"},
            {"SafetySystemIndicator", "O38"},
            {"AlarmBorder", "O39"},
            };

            // Ids run contiguously from 0 to 68. GetCustomRuleValue answers true for any id
            // outside this range.
            dictCustomRules = new Dictionary<int, Func<bool>>
            {
            {0, new Func<bool>(C0)},
            {1, new Func<bool>(C1)},
            {2, new Func<bool>(C2)},
            {3, new Func<bool>(C3)},
            {4, new Func<bool>(C4)},
            {5, new Func<bool>(C5)},
            {6, new Func<bool>(C6)},
            {7, new Func<bool>(C7)},
            {8, new Func<bool>(C8)},
            {9, new Func<bool>(C9)},
            {10, new Func<bool>(C10)},
            {11, new Func<bool>(C11)},
            {12, new Func<bool>(C12)},
            {13, new Func<bool>(C13)},
            {14, new Func<bool>(C14)},
            {15, new Func<bool>(C15)},
            {16, new Func<bool>(C16)},
            {17, new Func<bool>(C17)},
            {18, new Func<bool>(C18)},
            {19, new Func<bool>(C19)},
            {20, new Func<bool>(C20)},
            {21, new Func<bool>(C21)},
            {22, new Func<bool>(C22)},
            {23, new Func<bool>(C23)},
            {24, new Func<bool>(C24)},
            {25, new Func<bool>(C25)},
            {26, new Func<bool>(C26)},
            {27, new Func<bool>(C27)},
            {28, new Func<bool>(C28)},
            {29, new Func<bool>(C29)},
            {30, new Func<bool>(C30)},
            {31, new Func<bool>(C31)},
            {32, new Func<bool>(C32)},
            {33, new Func<bool>(C33)},
            {34, new Func<bool>(C34)},
            {35, new Func<bool>(C35)},
            {36, new Func<bool>(C36)},
            {37, new Func<bool>(C37)},
            {38, new Func<bool>(C38)},
            {39, new Func<bool>(C39)},
            {40, new Func<bool>(C40)},
            {41, new Func<bool>(C41)},
            {42, new Func<bool>(C42)},
            {43, new Func<bool>(C43)},
            {44, new Func<bool>(C44)},
            {45, new Func<bool>(C45)},
            {46, new Func<bool>(C46)},
            {47, new Func<bool>(C47)},
            {48, new Func<bool>(C48)},
            {49, new Func<bool>(C49)},
            {50, new Func<bool>(C50)},
            {51, new Func<bool>(C51)},
            {52, new Func<bool>(C52)},
            {53, new Func<bool>(C53)},
            {54, new Func<bool>(C54)},
            {55, new Func<bool>(C55)},
            {56, new Func<bool>(C56)},
            {57, new Func<bool>(C57)},
            {58, new Func<bool>(C58)},
            {59, new Func<bool>(C59)},
            {60, new Func<bool>(C60)},
            {61, new Func<bool>(C61)},
            {62, new Func<bool>(C62)},
            {63, new Func<bool>(C63)},
            {64, new Func<bool>(C64)},
            {65, new Func<bool>(C65)},
            {66, new Func<bool>(C66)},
            {67, new Func<bool>(C67)},
            {68, new Func<bool>(C68)},
            };

            // Aligns the enum choices with the rules before the instance is used. With the default
            // values, no member name has a rule, so nothing changes here.
            RefreshData();
        }
        #endregion

        #region Rules Functions {{GenericsRules}}

        /// <summary>
        /// Orientation applies only to Screen (O2) or VibratingScreen (O4). For ConveyorBelt or
        /// Screw it is hidden.
        /// </summary>
        private bool O8_rule()
        {
            return (_O5 == EnumO5.O4
                        || _O5 == EnumO5.O2);
        }

        /// <summary>
        /// EquipmentStatusLevel is shown only while EquipmentStatusIndicator is on.
        /// </summary>
        private bool O15_rule()
        {
            return _O29;
        }

        /// <summary>
        /// NumberOfEquipments follows the same condition as O15.
        /// </summary>
        private bool O21_rule()
        {
            return _O29;
        }

        /// <summary>
        /// LabelType is shown only while Label is on.
        /// </summary>
        private bool O25_rule()
        {
            return _O30;
        }

        /// <summary>
        /// ControlModeIndicator needs Advanced mode (O27) and EquipmentStatusIndicator on.
        /// </summary>
        private bool O33_rule()
        {
            return _O28 == EnumO28.O27
                        && _O29;
        }

        /// <summary>
        /// ControllerOP needs Advanced mode and a Variable motor (O10). For example, O28 = O27 with
        /// O11 = O9 gives false.
        /// </summary>
        private bool O34_rule()
        {
            return _O28 == EnumO28.O27
                        && _O11 == EnumO11.O10;
        }

        /// <summary>
        /// This repeats O34_rule's conditions and adds the raw _O34, so it equals "ControllerOP on
        /// and visible". With O28 = O27 and O11 = O10 and _O34 true it returns true. Switching O11
        /// to O9 returns false even though _O34 stays true.
        /// </summary>
        private bool O35_rule()
        {
            return _O28 == EnumO28.O27
                        && _O11 == EnumO11.O10
                        && _O34;
        }

        /// <summary>
        /// Same condition as O35_rule.
        /// </summary>
        private bool O36_rule()
        {
            return _O28 == EnumO28.O27
                        && _O11 == EnumO11.O10
                        && _O34;
        }

        /// <summary>
        /// Same condition as O35_rule.
        /// </summary>
        private bool O37_rule()
        {
            return _O28 == EnumO28.O27
                        && _O11 == EnumO11.O10
                        && _O34;
        }

        /// <summary>
        /// SafetySystemIndicator depends only on Advanced mode.
        /// </summary>
        private bool O38_rule()
        {
            return _O28 == EnumO28.O27;
        }

        /// <summary>
        /// AlarmBorder depends only on Advanced mode.
        /// </summary>
        private bool O39_rule()
        {
            return _O28 == EnumO28.O27;
        }

        /// <summary>
        /// Despite its name, this returns the current value of all eighteen options, not their
        /// defaults. Browsable(false) keeps it out of both property listings and their name lookup,
        /// which has no entry for it.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues
        {
            get
            {
                // A new dictionary is built on every read, so changing it does not affect this
                // instance.
                Dictionary<string, string> defaultValues = new Dictionary<string, string>();

                foreach (KeyValuePair<string, ValueChanged> d in dictDefaultValues)
                {
                    ValueChanged val = d.Value;
                    // The boxed value is used only to tell a bool from an enum. The value is
                    // fetched again for conversion.
                    object o = val.GetValue();

                    if (o is bool)
                    {
                        // bool.ToString gives "True" or "False", which Boolean.Parse accepts when
                        // the dictionary is fed back into OverriddenValues.
                        defaultValues.Add(d.Key, val.GetValue().ToString());
                    }
                    else
                    {
                        // An enum's ToString yields the member name. For example, EnumO15.O12
                        // gives "O12", which is stored as "EquipmentStatusLevel.Basic".
                        defaultValues.Add(d.Key, dictInternalToOptionNames[val.GetValue().ToString()]);                        

                    }

                }
                return defaultValues;
            }
        }

        /// <summary>
        /// Saves and loads option values as option-name strings. It is hidden from listings for the
        /// same reason as DefaultOptionValues.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues
        {
            get
            {
                Dictionary<string, string> values = new Dictionary<string, string>();

                foreach (KeyValuePair<string, ValueChanged> d in dictDefaultValues)
                {
                    ValueChanged val = d.Value;

                    // Only options whose field differs from its default field are included. On a
                    // new instance every field matches its default and RefreshData changes
                    // nothing, so the result is empty.
                    if (val.IsChanged())
                    {
                        object o = val.GetValue();

                        if (o is bool)
                        {
                            values.Add(d.Key, val.GetValue().ToString());
                        }
                        else
                        {
                            values.Add(d.Key, dictInternalToOptionNames[val.GetValue().ToString()]);
                        }
                    }
                }
                return values;
            }
            // This replaces all values rather than merging. Every option absent from the input, or
            // with an unknown enum value, is reset to its default. Input keys that are not option
            // names are ignored.
            set
            {
                // A null input is ignored completely: no option is reset and RefreshData does not
                // run.
                if (value != null)
                {
                    foreach (KeyValuePair<string, ValueChanged> d in dictDefaultValues)
                    {
                        ValueChanged val = d.Value;
                        bool isConfigured = false;
                        string optionValue;

                        // Keys are option names such as "Orientation", matching the keys the
                        // getter produces.
                        if (value.TryGetValue(d.Key, out optionValue))
                        {
                            if (val.IsBool == false)
                            {
                                // The incoming value, such as "Orientation.Right", is translated
                                // in place to "O7". On failure the out parameter overwrites
                                // optionValue, but isConfigured stays false, so the reset branch
                                // runs instead.
                                if (dictOptionToInternalNames.TryGetValue(optionValue, out optionValue))
                                {
                                    isConfigured = true;
                                }
                            }
                            else
                            {
                                // Boolean text is passed on without checking. The parser
                                // registered for booleans in InitializeDefaults is Boolean.Parse.
                                isConfigured = true;
                            }
                        }

                        if (isConfigured)
                        {
                            val.SetValue(optionValue);
                        }
                        else
                        {
                            // Restores the fixed default for options the input does not configure,
                            // so saving and reloading reproduces the same state.
                            val.Reset();
                        }
                    }
                    // The fields were written through the lambdas, not the properties, so no
                    // PropertyChanged is raised. Only the enum choices are revalidated.
                    RefreshData();
                }
            }
        }

        /// <summary>
        /// Custom rule functions defined from main vle file.
        /// </summary>
        /// <returns>Bool indicates custom rule value.</returns>
        public bool GetCustomRuleValue(int id)
        {
            // A missing id or a null entry yields true, so an unknown custom rule counts as
            // satisfied.
            Func<bool> c;

            if (dictCustomRules.TryGetValue(id, out c))
            {
                if (c != null)
                {
                    return c();
                }
            }
            return true;
        }

        /// <summary>
        /// Takes either a property name such as "O15" or a member name such as "O12". A missing or
        /// null rule means allowed.
        /// </summary>
        internal bool GetRule(string optionName)
        {
            Func<bool> r;

            if (dictRules.TryGetValue(optionName, out r))
            {
                if (r != null)
                {
                    return r();
                }
            }
            return true;
        }

        /// <summary>
        /// Shared between RefreshData and CheckRuleOrFindNextChoice. RefreshData clears it at the
        /// start of each pass, and any replacement sets it.
        /// </summary>
        private bool choiceChanged;

        /// <summary>
        /// Caps the number of passes RefreshData makes. It equals the number of enum groups checked
        /// in each pass.
        /// </summary>
        private int choiceGroupCount = 7;

        /// <summary>
        /// Keeps a member whose rule passes. Otherwise it returns the next allowed member after it,
        /// wrapping to the start. For example, if EnumO21.O18 (index 2) fails, it tries O19, O20,
        /// O16 and O17 in that order.
        /// </summary>
        private Enum CheckRuleOrFindNextChoice(Enum choice)
        {
            if (GetRule(choice.ToString()))
            {
                return choice;
            }
            // Set before the search, so it stays true even when no allowed member exists and the
            // original choice is returned.
            choiceChanged = true;

            // Enum.GetValues returns the members sorted by value, which for these enums is their
            // declared order.
            Array enumValues = Enum.GetValues(choice.GetType());
            int eLength = enumValues.Length;
            int currentIndex;
            for (currentIndex = 0; currentIndex < eLength; currentIndex++)
            {
                // Positions are matched on integer values because the boxed enum values from the
                // array and the argument are separate objects.
                if (Convert.ToInt32(enumValues.GetValue(currentIndex)) == Convert.ToInt32(choice))
                {
                    break;
                }
            }

            // The first pass covers the members after the current one.
            for (int nextIndex = currentIndex + 1; nextIndex < eLength; nextIndex++)
            {
                Enum newValue = (Enum)enumValues.GetValue(nextIndex);
                if (GetRule(newValue.ToString()))
                {
                    return newValue;
                }
            }

            // The wrap-around covers the members before the current one. The current member itself
            // is never retried.
            for (int nextIndex = 0; nextIndex < currentIndex; nextIndex++)
            {
                Enum newValue = (Enum)enumValues.GetValue(nextIndex);
                if (GetRule(newValue.ToString()))
                {
                    return newValue;
                }
            }

            // Reached only when no member is allowed. The disallowed choice is kept.
            return choice;
        }
        #endregion

        #region Custom Rules {{GenericsCustomRules}}
        /// <summary>
        /// Every option test pairs the field with GetRule, so a hidden option counts as not set. C0
        /// to C2 each match one LabelType member, and all of them are false while Label is off.
        /// </summary>
        private bool C0()
        {return ((_O25 == EnumO25.O22) && GetRule("O25") && GetRule("O22"));}
        private bool C1()
        {return ((_O25 == EnumO25.O24) && GetRule("O25") && GetRule("O24"));}
        private bool C2()
        {return ((_O25 == EnumO25.O23) && GetRule("O25") && GetRule("O23"));}
        /// <summary>
        /// C3 to C7 require SafetySystemIndicator on and visible with the count One through Five.
        /// C8 to C12 repeat this with ControlModeIndicator.
        /// </summary>
        private bool C3()
        {return ((_O38 && GetRule("O38")) && ((_O21 == EnumO21.O16) && GetRule("O21") && GetRule("O16")));}
        private bool C4()
        {return ((_O38 && GetRule("O38")) && ((_O21 == EnumO21.O17) && GetRule("O21") && GetRule("O17")));}
        private bool C5()
        {return ((_O38 && GetRule("O38")) && ((_O21 == EnumO21.O18) && GetRule("O21") && GetRule("O18")));}
        private bool C6()
        {return ((_O38 && GetRule("O38")) && ((_O21 == EnumO21.O19) && GetRule("O21") && GetRule("O19")));}
        private bool C7()
        {return ((_O38 && GetRule("O38")) && ((_O21 == EnumO21.O20) && GetRule("O21") && GetRule("O20")));}
        private bool C8()
        {return ((_O33 && GetRule("O33")) && ((_O21 == EnumO21.O16) && GetRule("O21") && GetRule("O16")));}
        private bool C9()
        {return ((_O33 && GetRule("O33")) && ((_O21 == EnumO21.O17) && GetRule("O21") && GetRule("O17")));}
        private bool C10()
        {return ((_O33 && GetRule("O33")) && ((_O21 == EnumO21.O18) && GetRule("O21") && GetRule("O18")));}
        private bool C11()
        {return ((_O33 && GetRule("O33")) && ((_O21 == EnumO21.O19) && GetRule("O21") && GetRule("O19")));}
        private bool C12()
        {return ((_O33 && GetRule("O33")) && ((_O21 == EnumO21.O20) && GetRule("O21") && GetRule("O20")));}
        /// <summary>
        /// This is a grid of status level by count: the id equals 13 + 5 × level + count, with
        /// Basic, Advanced and All as levels 0 to 2 and One to Five as counts 0 to 4. For example,
        /// Advanced with One gives 13 + 5 + 0 = 18.
        /// </summary>
        private bool C13()
        {return (((_O15 == EnumO15.O12) && GetRule("O15") && GetRule("O12")) && ((_O21 == EnumO21.O16) && GetRule("O21") && GetRule("O16")));}
        private bool C14()
        {return (((_O15 == EnumO15.O12) && GetRule("O15") && GetRule("O12")) && ((_O21 == EnumO21.O17) && GetRule("O21") && GetRule("O17")));}
        private bool C15()
        {return (((_O15 == EnumO15.O12) && GetRule("O15") && GetRule("O12")) && ((_O21 == EnumO21.O18) && GetRule("O21") && GetRule("O18")));}
        private bool C16()
        {return (((_O15 == EnumO15.O12) && GetRule("O15") && GetRule("O12")) && ((_O21 == EnumO21.O19) && GetRule("O21") && GetRule("O19")));}
        private bool C17()
        {return (((_O15 == EnumO15.O12) && GetRule("O15") && GetRule("O12")) && ((_O21 == EnumO21.O20) && GetRule("O21") && GetRule("O20")));}
        private bool C18()
        {return (((_O15 == EnumO15.O13) && GetRule("O15") && GetRule("O13")) && ((_O21 == EnumO21.O16) && GetRule("O21") && GetRule("O16")));}
        private bool C19()
        {return (((_O15 == EnumO15.O13) && GetRule("O15") && GetRule("O13")) && ((_O21 == EnumO21.O17) && GetRule("O21") && GetRule("O17")));}
        private bool C20()
        {return (((_O15 == EnumO15.O13) && GetRule("O15") && GetRule("O13")) && ((_O21 == EnumO21.O18) && GetRule("O21") && GetRule("O18")));}
        private bool C21()
        {return (((_O15 == EnumO15.O13) && GetRule("O15") && GetRule("O13")) && ((_O21 == EnumO21.O19) && GetRule("O21") && GetRule("O19")));}
        private bool C22()
        {return (((_O15 == EnumO15.O13) && GetRule("O15") && GetRule("O13")) && ((_O21 == EnumO21.O20) && GetRule("O21") && GetRule("O20")));}
        private bool C23()
        {return (((_O15 == EnumO15.O14) && GetRule("O15") && GetRule("O14")) && ((_O21 == EnumO21.O16) && GetRule("O21") && GetRule("O16")));}
        private bool C24()
        {return (((_O15 == EnumO15.O14) && GetRule("O15") && GetRule("O14")) && ((_O21 == EnumO21.O17) && GetRule("O21") && GetRule("O17")));}
        private bool C25()
        {return (((_O15 == EnumO15.O14) && GetRule("O15") && GetRule("O14")) && ((_O21 == EnumO21.O18) && GetRule("O21") && GetRule("O18")));}
        private bool C26()
        {return (((_O15 == EnumO15.O14) && GetRule("O15") && GetRule("O14")) && ((_O21 == EnumO21.O19) && GetRule("O21") && GetRule("O19")));}
        private bool C27()
        {return (((_O15 == EnumO15.O14) && GetRule("O15") && GetRule("O14")) && ((_O21 == EnumO21.O20) && GetRule("O21") && GetRule("O20")));}
        /// <summary>
        /// C28 to C30 each test one flag. None of O32, O31 or O29 has a dictRules entry, so each
        /// rule equals its field.
        /// </summary>
        private bool C28()
        {return (_O32 && GetRule("O32"));}
        private bool C29()
        {return (_O31 && GetRule("O31"));}
        private bool C30()
        {return (_O29 && GetRule("O29"));}
        /// <summary>
        /// C31 to C38 all need ControllerOP and EquipmentStatusIndicator on and visible. C31 to C34
        /// have ControlModeIndicator on and C35 to C38 have it off or hidden. Within each group the
        /// cases run O36/O37 on-on, on-off, off-on, off-off.
        /// </summary>
        private bool C31()
        {return ((_O33 && GetRule("O33")) && (_O34 && GetRule("O34")) && (_O36 && GetRule("O36")) && (_O37 && GetRule("O37")) && (_O29 && GetRule("O29")));}
        private bool C32()
        {return ((_O33 && GetRule("O33")) && (_O34 && GetRule("O34")) && (_O36 && GetRule("O36")) && ((!_O37 || !GetRule("O37"))) && (_O29 && GetRule("O29")));}
        private bool C33()
        {return ((_O33 && GetRule("O33")) && (_O34 && GetRule("O34")) && (!_O36 || !GetRule("O36")) && (_O37 && GetRule("O37")) && (_O29 && GetRule("O29")));}
        private bool C34()
        {return ((_O33 && GetRule("O33")) && (_O34 && GetRule("O34")) && (!_O36 || !GetRule("O36")) && ((!_O37 || !GetRule("O37"))) && (_O29 && GetRule("O29")));}
        private bool C35()
        {return ((!_O33 || !GetRule("O33")) && (_O34 && GetRule("O34")) && (_O36 && GetRule("O36")) && (_O37 && GetRule("O37")) && (_O29 && GetRule("O29")));}
        private bool C36()
        {return ((!_O33 || !GetRule("O33")) && (_O34 && GetRule("O34")) && (_O36 && GetRule("O36")) && ((!_O37 || !GetRule("O37"))) && (_O29 && GetRule("O29")));}
        private bool C37()
        {return ((!_O33 || !GetRule("O33")) && (_O34 && GetRule("O34")) && (!_O36 || !GetRule("O36")) && (_O37 && GetRule("O37")) && (_O29 && GetRule("O29")));}
        private bool C38()
        {return ((!_O33 || !GetRule("O33")) && (_O34 && GetRule("O34")) && (!_O36 || !GetRule("O36")) && ((!_O37 || !GetRule("O37"))) && (_O29 && GetRule("O29")));}
        /// <summary>
        /// C39 and C40 cover ControllerOPMode with EquipmentStatusIndicator on, split on whether
        /// ControlModeIndicator is off or on.
        /// </summary>
        private bool C39()
        {return ((!_O33 || !GetRule("O33")) && (_O35 && GetRule("O35")) && (_O29 && GetRule("O29")));}
        private bool C40()
        {return ((_O33 && GetRule("O33")) && (_O35 && GetRule("O35")) && (_O29 && GetRule("O29")));}
        /// <summary>
        /// C41 to C44 repeat C35 to C38 with EquipmentStatusIndicator off or hidden, and C45 does
        /// the same for C39.
        /// </summary>
        private bool C41()
        {return ((!_O33 || !GetRule("O33")) && (_O34 && GetRule("O34")) && (_O36 && GetRule("O36")) && (_O37 && GetRule("O37")) && ((!_O29 || !GetRule("O29"))));}
        private bool C42()
        {return ((!_O33 || !GetRule("O33")) && (_O34 && GetRule("O34")) && (_O36 && GetRule("O36")) && ((!_O37 || !GetRule("O37"))) && ((!_O29 || !GetRule("O29"))));}
        private bool C43()
        {return ((!_O33 || !GetRule("O33")) && (_O34 && GetRule("O34")) && (!_O36 || !GetRule("O36")) && (_O37 && GetRule("O37")) && ((!_O29 || !GetRule("O29"))));}
        private bool C44()
        {return ((!_O33 || !GetRule("O33")) && (_O34 && GetRule("O34")) && (!_O36 || !GetRule("O36")) && ((!_O37 || !GetRule("O37"))) && ((!_O29 || !GetRule("O29"))));}
        private bool C45()
        {return ((!_O33 || !GetRule("O33")) && (_O35 && GetRule("O35")) && ((!_O29 || !GetRule("O29"))));}
        /// <summary>
        /// C46 and C47 need AlarmBorder, ControllerOP and EquipmentStatusIndicator on, split on
        /// ControlModeIndicator.
        /// </summary>
        private bool C46()
        {return ((_O39 && GetRule("O39")) && (_O33 && GetRule("O33")) && (_O34 && GetRule("O34")) && (_O29 && GetRule("O29")));}
        private bool C47()
        {return ((_O39 && GetRule("O39")) && ((!_O33 || !GetRule("O33"))) && (_O34 && GetRule("O34")) && (_O29 && GetRule("O29")));}
        /// <summary>
        /// C48 to C51 need AlarmBorder on with EquipmentStatusIndicator, SafetySystemIndicator and
        /// ControllerOP all off or hidden. They run through the four on/off combinations of AmpsPV
        /// and Label.
        /// </summary>
        private bool C48()
        {return ((_O39 && GetRule("O39")) && (_O31 && GetRule("O31")) && (_O30 && GetRule("O30")) && ((!_O29 || !GetRule("O29"))) && ((!_O38 || !GetRule("O38"))) && ((!_O34 || !GetRule("O34"))));}
        private bool C49()
        {return ((_O39 && GetRule("O39")) && ((!_O31 || !GetRule("O31"))) && (_O30 && GetRule("O30")) && ((!_O29 || !GetRule("O29"))) && ((!_O38 || !GetRule("O38"))) && ((!_O34 || !GetRule("O34"))));}
        private bool C50()
        {return ((_O39 && GetRule("O39")) && (_O31 && GetRule("O31")) && ((!_O30 || !GetRule("O30"))) && ((!_O29 || !GetRule("O29"))) && ((!_O38 || !GetRule("O38"))) && ((!_O34 || !GetRule("O34"))));}
        private bool C51()
        {return ((_O39 && GetRule("O39")) && ((!_O31 || !GetRule("O31"))) && ((!_O30 || !GetRule("O30"))) && ((!_O29 || !GetRule("O29"))) && ((!_O34 || !GetRule("O34"))) && ((!_O38 || !GetRule("O38"))));}
        /// <summary>
        /// True when SafetySystemIndicator is shown while EquipmentStatusIndicator is off.
        /// </summary>
        private bool C52()
        {return ((_O38 && GetRule("O38")) && ((!_O29 || !GetRule("O29"))));}
        /// <summary>
        /// C53 and C54 cover AlarmBorder with EquipmentStatusIndicator and ControlModeIndicator
        /// off. C55 and C56 cover it with EquipmentStatusIndicator on and ControllerOP off, split
        /// on SafetySystemIndicator.
        /// </summary>
        private bool C53()
        {return ((_O39 && GetRule("O39")) && ((!_O33 || !GetRule("O33"))) && (_O34 && GetRule("O34")) && ((!_O29 || !GetRule("O29"))));}
        private bool C54()
        {return ((_O39 && GetRule("O39")) && ((!_O33 || !GetRule("O33"))) && ((!_O34 || !GetRule("O34"))) && ((!_O29 || !GetRule("O29"))) && (_O38 && GetRule("O38")));}
        private bool C55()
        {return ((_O39 && GetRule("O39")) && ((!_O34 || !GetRule("O34"))) && (_O29 && GetRule("O29")) && (_O38 && GetRule("O38")));}
        private bool C56()
        {return ((_O39 && GetRule("O39")) && ((!_O34 || !GetRule("O34"))) && (_O29 && GetRule("O29")) && ((!_O38 || !GetRule("O38"))));}
        /// <summary>
        /// C57 to C62 use a Fixed motor (O9) and C63 to C68 a Variable one (O10), each in the order
        /// ConveyorBelt, Screen-Left, Screen-Right, Screw, VibratingScreen-Left,
        /// VibratingScreen-Right. For example, O5 = O4, O8 = O7 and O11 = O10 make only C68 true in
        /// this range.
        /// </summary>
        private bool C57()
        {return (((_O5 == EnumO5.O1) && GetRule("O5") && GetRule("O1")) && ((_O11 == EnumO11.O9) && GetRule("O11") && GetRule("O9")));}
        private bool C58()
        {return ((_O5 == EnumO5.O2) && GetRule("O5") && GetRule("O2")) && ((_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6")) && ((_O11 == EnumO11.O9) && GetRule("O11") && GetRule("O9"));}
        private bool C59()
        {return ((_O5 == EnumO5.O2) && GetRule("O5") && GetRule("O2")) && ((_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7")) && ((_O11 == EnumO11.O9) && GetRule("O11") && GetRule("O9"));}
        private bool C60()
        {return ((_O5 == EnumO5.O3) && GetRule("O5") && GetRule("O3")) && ((_O11 == EnumO11.O9) && GetRule("O11") && GetRule("O9"));}
        private bool C61()
        {return ((_O5 == EnumO5.O4) && GetRule("O5") && GetRule("O4")) && ((_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6")) && ((_O11 == EnumO11.O9) && GetRule("O11") && GetRule("O9"));}
        private bool C62()
        {return ((_O5 == EnumO5.O4) && GetRule("O5") && GetRule("O4")) && ((_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7")) && ((_O11 == EnumO11.O9) && GetRule("O11") && GetRule("O9"));}
        private bool C63()
        {return (((_O5 == EnumO5.O1) && GetRule("O5") && GetRule("O1")) && ((_O11 == EnumO11.O10) && GetRule("O11") && GetRule("O10")));}
        private bool C64()
        {return ((_O5 == EnumO5.O2) && GetRule("O5") && GetRule("O2")) && ((_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6")) && ((_O11 == EnumO11.O10) && GetRule("O11") && GetRule("O10"));}
        private bool C65()
        {return ((_O5 == EnumO5.O2) && GetRule("O5") && GetRule("O2")) && ((_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7")) && ((_O11 == EnumO11.O10) && GetRule("O11") && GetRule("O10"));}
        private bool C66()
        {return ((_O5 == EnumO5.O3) && GetRule("O5") && GetRule("O3")) && ((_O11 == EnumO11.O10) && GetRule("O11") && GetRule("O10"));}
        private bool C67()
        {return ((_O5 == EnumO5.O4) && GetRule("O5") && GetRule("O4")) && ((_O8 == EnumO8.O6) && GetRule("O8") && GetRule("O6")) && ((_O11 == EnumO11.O10) && GetRule("O11") && GetRule("O10"));}
        private bool C68()
        {return ((_O5 == EnumO5.O4) && GetRule("O5") && GetRule("O4")) && ((_O8 == EnumO8.O7) && GetRule("O8") && GetRule("O7")) && ((_O11 == EnumO11.O10) && GetRule("O11") && GetRule("O10"));}
        #endregion


        /// <summary>
        /// Repeats passes over all seven enum groups until a pass replaces nothing, with at most
        /// choiceGroupCount passes. A replacement can change which rules pass, so another pass
        /// follows after any change.
        /// </summary>
        private void RefreshData()
        {

            for (int i = 0; i < choiceGroupCount; i++)
            {
                // Cleared per pass so that only this pass's replacements keep the loop going.
                choiceChanged = false;
                _O5 = (EnumO5)this.CheckRuleOrFindNextChoice(_O5);
                _O8 = (EnumO8)this.CheckRuleOrFindNextChoice(_O8);
                _O11 = (EnumO11)this.CheckRuleOrFindNextChoice(_O11);
                _O15 = (EnumO15)this.CheckRuleOrFindNextChoice(_O15);
                _O21 = (EnumO21)this.CheckRuleOrFindNextChoice(_O21);
                _O25 = (EnumO25)this.CheckRuleOrFindNextChoice(_O25);
                _O28 = (EnumO28)this.CheckRuleOrFindNextChoice(_O28);
                // Stops early once a full pass leaves every choice unchanged.
                if (!choiceChanged)
                {
                    break;
                }
            }
        }

        #region ICustomTypeDescriptor Members

        /// <summary>
        /// Each member passes noCustomTypeDesc = true so TypeDescriptor uses the reflected type
        /// information instead of calling back into this descriptor.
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
        /// The attributes filter is not applied. Listing is decided by Browsable and GetRule
        /// instead.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);
            // Reflected properties only, which avoids recursing into this method.
            PropertyDescriptorCollection originalProperties = TypeDescriptor.GetProperties(this, true);

            if (originalProperties != null)
            {
                // Runs before filtering so enum choices match the current rules when the listing
                // is built.
                RefreshData();
                foreach (PropertyDescriptor item in originalProperties)
                {
                    // The attribute collection supplies BrowsableAttribute's default when none is
                    // declared, so ba is not null here.
                    BrowsableAttribute ba = item.Attributes[typeof(BrowsableAttribute)] as BrowsableAttribute;
                    if (ba.Browsable == true && GetRule(item.Name))
                    {
                        bool add = true;
                        // An enum property is listed only if at least one of its members passes
                        // GetRule.
                        if (item.PropertyType.IsEnum)
                        {
                            add = false;
                            foreach (Enum i in Enum.GetValues(item.PropertyType))
                            {
                                if (GetRule(i.ToString()))
                                {
                                    add = true;
                                    break;
                                }
                            }
                        }
                        if (add)
                        {
                            // Each descriptor is wrapped together with its option name, for
                            // example "O15" becomes "EquipmentStatusLevel".
                            pdc.Add(new DisplayNamePropertyDescriptor(item, dictInternalToOptionNames[item.Name]));
                        }
                    }
                }
            }
            return pdc;
        }

        /// <summary>
        /// Lists every browsable property without applying any rule. It still calls RefreshData, so
        /// it can adjust enum choices.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties()
        {
            PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection originalProperties = TypeDescriptor.GetProperties(this, true);

            if (originalProperties != null)
            {
                RefreshData();
                foreach (PropertyDescriptor item in originalProperties)
                {
                    BrowsableAttribute ba = item.Attributes[typeof(BrowsableAttribute)] as BrowsableAttribute;
                    if (ba.Browsable == true)
                    {
                        pdc.Add(new DisplayNamePropertyDescriptor(item, dictInternalToOptionNames[item.Name]));
                    }
                }
            }
            return pdc;
        }

        /// <summary>
        /// Same filtered listing, with no attribute argument.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            return this.GetProperties(null);
        }

        /// <summary>
        /// Every descriptor reads and writes values on this instance.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        #endregion

    }
}
