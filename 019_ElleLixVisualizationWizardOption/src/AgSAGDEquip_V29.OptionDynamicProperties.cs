/*
 * Holds the values of a symbol's Wizard Options, decides which of them are listed, and exposes
 * them to a property grid through ICustomTypeDescriptor. Each option is a private field paired
 * with a default field. The constructor wires these fields into lookup tables that map option
 * names to internal O names, pair each option with a visibility predicate over the other fields,
 * and pair each custom rule ordinal with a predicate. GetProperties first calls RefreshData to
 * move any enum choice whose rule fails to the next allowed member, then keeps only browsable
 * properties whose rules pass and relabels them with their option names. OverriddenValues reads
 * and writes options as option-name strings, and GetCustomRuleValue lets callers test composite
 * conditions built from values and visibility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ElleLix.Visualization.WizardOptions;

namespace ElleLix.Visualization.WizardOptions
{
    /// <summary>OptionDynamicProperties</summary>
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
    {
        /// <summary>
        /// Members are declared in the order the next-choice search walks them.
        /// CheckRuleOrFindNextChoice reads Enum.GetValues, which orders by underlying value, and
        /// the implicit values here are 0 for O17 and 1 for O18. Adding or reordering members
        /// changes which choice replaces a rejected one. Each member name must also be a key in
        /// dictInternalToOptionNames, or the value-to-text conversions throw.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        /// <summary>
        /// O17 = StaticText
        /// O18 = CustomPropertyLabel
        /// </summary>
        public enum EnumO19
        {
            O17, //StaticText
            O18, //CustomPropertyLabel
        }

        /// <summary>
        /// Current AmpsEngUnitsType choice. Its companion _O19D has no initializer and is never
        /// assigned in this class, so it stays at O17, the zero member. The change-test and reset
        /// lambdas in the constructor compare against it and copy from it. The same field-plus-D
        /// pattern repeats for every option below.
        /// </summary>
        private EnumO19  _O19;
        private EnumO19  _O19D;
        /// <summary>
        /// The leading tab characters are part of the category text, so every option must use this
        /// exact string to land in the same category.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Determines how amperage engineering units are specified. StaticText, which is a static string set from the symbol's Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ")]
        public EnumO19 O19 { 
            get { return _O19;  }
            // The setter stores the value without checking any rule or calling RefreshData. An
            // enum value whose rule fails therefore stays in place until the next GetProperties,
            // GetAllProperties or OverriddenValues assignment corrects it.
            set { _O19 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// Member O15 (Advanced) is the value tested by most rules in this class. O14 (Basic) is
        /// the zero member and therefore the default.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        /// <summary>
        /// O14 = Basic
        /// O15 = Advanced
        /// </summary>
        public enum EnumO16
        {
            O14, //Basic
            O15, //Advanced
        }

        /// <summary>
        /// _O16 and _O16D both start at O14, so a new instance is in Basic mode. Every option whose
        /// rule tests for O15 is hidden from GetProperties until this field is set to O15.
        /// SymbolMode has no entry in dictRules, so it is always listed.
        /// </summary>
        private EnumO16  _O16;
        private EnumO16  _O16D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Basic shows only those Wizard Options that define the default symbol configuration. Advanced shows a set of additional Wizard Options. ")]
        public EnumO16 O16 { 
            get { return _O16;  }
            // Switching modes leaves dependent values untouched. Going from Advanced to Basic
            // keeps, say, _O28 true, but C28 then returns false because GetRule("O28") fails.
            set { _O16 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// The next-choice search walks the three members as Basic, Advanced, All, wrapping from
        /// the end back to the start.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        /// <summary>
        /// O20 = Basic
        /// O21 = Advanced
        /// O22 = All
        /// </summary>
        public enum EnumO23
        {
            O20, //Basic
            O21, //Advanced
            O22, //All
        }

        /// <summary>
        /// Listed only in Advanced mode with _O36 set (O23_rule). C31, C32 and C33 each test for
        /// exactly one of its three members, so at most one of them is true at a time.
        /// </summary>
        private EnumO23  _O23;
        private EnumO23  _O23D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Determines the number of equipment operating states that can be shown by the Equipment Status indicator. Basic= 2 states, Advanced=4 states, All=6 states.")]
        public EnumO23 O23 { 
            get { return _O23;  }
            set { _O23 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// Agitator is the zero member and so the default for both _O3 and _O3D.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        /// <summary>
        /// O1 = Agitator
        /// O2 = Settler
        /// </summary>
        public enum EnumO3
        {
            O1, //Agitator
            O2, //Settler
        }

        /// <summary>
        /// Type has no rule in dictRules, so it is always listed. Together with _O6 it selects
        /// which one of C20, C21, C29 and C30 returns true. For example, O2 (Settler) with O5
        /// (Variable) makes only C29 true.
        /// </summary>
        private EnumO3  _O3;
        private EnumO3  _O3D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Determines the type of equipment represented by the symbol, which can be either an agitator or settler.")]
        public EnumO3 O3 { 
            get { return _O3;  }
            set { _O3 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// O7 is the zero member and therefore the default label source.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        /// <summary>
        /// O7 = StaticText
        /// O8 = CustomPropertyLabel
        /// O9 = ObjectTagname
        /// </summary>
        public enum EnumO10
        {
            O7, //StaticText
            O8, //CustomPropertyLabel
            O9, //ObjectTagname
        }

        /// <summary>
        /// Listed only while _O24 is true (O10_rule). C9, C10 and C11 each match one member, so
        /// with the label enabled exactly one of them is true. When _O24 is false all three are
        /// false because GetRule("O10") fails.
        /// </summary>
        private EnumO10  _O10;
        private EnumO10  _O10D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("These options determine how the symbol's label is specified. StaticText, which is a static string set from the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname.")]
        public EnumO10 O10 { 
            get { return _O10;  }
            set { _O10 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// O4 is the zero member, so motors default to Fixed.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        /// <summary>
        /// O4 = Fixed
        /// O5 = Variable
        /// </summary>
        public enum EnumO6
        {
            O4, //Fixed
            O5, //Variable
        }

        /// <summary>
        /// Always listed, since MotorType has no rule. The O5 member gates the whole speed
        /// controller and amperage group: O29_rule, O30_rule through O32_rule, O33_rule, O34_rule,
        /// O19_rule and O35_rule all require _O6 to equal O5.
        /// </summary>
        private EnumO6  _O6;
        private EnumO6  _O6D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Indicates if an agitator or settler motor runs at fixed or variable speeds. To use a variable speed motor, set MotorType to Variable, set the SpeedController Wizard Option to True, and set the related speed controller Wizard Options. The speed controller meter shows the commanded motor speed.")]
        public EnumO6 O6 { 
            get { return _O6;  }
            set { _O6 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// O11 is the zero member and therefore the default.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        /// <summary>
        /// O11 = StaticText
        /// O12 = CustomPropertyLabel
        /// </summary>
        public enum EnumO13
        {
            O11, //StaticText
            O12, //CustomPropertyLabel
        }

        /// <summary>
        /// Listed only when both _O26 and _O25 are true (O13_rule). C7 and C12 split on its two
        /// members, and each also requires the units label itself to be on and listed.
        /// </summary>
        private EnumO13  _O13;
        private EnumO13  _O13D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Determines how the engineering units label is specified. StaticText, which is a static string set from the Substitute Strings function. CustomPropertyLabel, defined by the Label custom property.")]
        public EnumO13 O13 { 
            get { return _O13;  }
            set { _O13 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// _O24 and _O24D both start true, so the label is on by default and the change-test lambda
        /// for Label returns false on a new instance. Label has no entry in dictRules and is always
        /// listed. It gates LabelType through O10_rule.
        /// </summary>
        private bool _O24 = true;
        private bool _O24D = true;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Makes the symbol's descriptive Label available. At run time, the label is shown or hidden using the LabelVisible custom property.")]
        public bool O24 { 
            get { return _O24;  }
            set { _O24 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// No rule, so always listed. It is the parent of EngUnits (O26_rule) and, together with
        /// EngUnits, of EngUnitsType (O13_rule). C4 reduces to this value alone, because
        /// GetRule("O25") finds no rule and returns true.
        /// </summary>
        private bool _O25;
        private bool _O25D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables a numeric display of the current  process value next to the meter symbol.")]
        public bool O25 { 
            get { return _O25;  }
            set { _O25 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// Listed only when _O25 is true. Clearing _O25 hides this option but keeps its stored
        /// value; C7 and C12 then both return false because GetRule("O26") fails.
        /// </summary>
        private bool _O26;
        private bool _O26D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the display of the engineering units label of the numeric process value.")]
        public bool O26 { 
            get { return _O26;  }
            set { _O26 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// Defaults to true, like _O24. No rule exists for O27, so it is always listed and C19
        /// equals its value.
        /// </summary>
        private bool _O27 = true;
        private bool _O27D = true;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the display of the data quality status indicator.")]
        public bool O27 { 
            get { return _O27;  }
            set { _O27 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// Listed only in Advanced mode (O28_rule). C28 is true only when the option is both set
        /// and listed.
        /// </summary>
        private bool _O28;
        private bool _O28D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the display of the Equipment Mode indicator. When True, the Equipment Mode indicator shows the control mode of a motor, which can be: M=Manual, A=Automatic, or C=Cascade.")]
        public bool O28 { 
            get { return _O28;  }
            set { _O28 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// Listed only in Advanced mode with a Variable motor (O29_rule). It is the common first
        /// term of C17, C26 and C34 through C39, which enumerate its combinations with the command
        /// value, numeric display and amperage options. It is also a term of C40 through C43.
        /// </summary>
        private bool _O29;
        private bool _O29D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the display of the variable speed motor controller.")]
        public bool O29 { 
            get { return _O29;  }
            set { _O29 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// O30_rule requires _O29 and a Variable motor. C18 and C27 split on whether amperage is
        /// also effective.
        /// </summary>
        private bool _O30;
        private bool _O30D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the display of the speed controller mode indicator, which appears to the right of the variable speed motor controller.")]
        public bool O30 { 
            get { return _O30;  }
            set { _O30 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// Has the same rule shape as O30. C26, C35, C38 and C39 require this option effective;
        /// C17, C34, C36 and C37 require it not effective.
        /// </summary>
        private bool _O31;
        private bool _O31D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the display of the commanded value indicator on a variable speed motor controller. When True, set the SpeedCtlPVCmd custom property to a percentage reference value.")]
        public bool O31 { 
            get { return _O31;  }
            set { _O31 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// Has the same rule as O30 and O31. Among C17, C26 and C34 to C39, the numeric display
        /// term is required true in C17, C35, C37 and C39 and false in C26, C34, C36 and C38.
        /// </summary>
        private bool _O32;
        private bool _O32D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the numeric display of the speed motor controller's output percentage.")]
        public bool O32 { 
            get { return _O32;  }
            set { _O32 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// Listed in Advanced mode with a Variable motor (O33_rule). It gates AmpsEngUnits,
        /// AmpsEngUnitsType and AmpsROCIndicator, and C22 equals its effective value.
        /// </summary>
        private bool _O33;
        private bool _O33D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the display of the amperage of a speed controller. Set the AmpsPV custom property to a reference value.")]
        public bool O33 { 
            get { return _O33;  }
            set { _O33 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// O34_rule adds _O33 to the Advanced and Variable checks. AmpsEngUnitsType additionally
        /// needs this field set.
        /// </summary>
        private bool _O34;
        private bool _O34D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the display of the engineering units associated with the amperage of a speed controller")]
        public bool O34 { 
            get { return _O34;  }
            set { _O34 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// Its rule matches O34's: Advanced, _O33 and Variable. C25 is true when it is set and
        /// listed.
        /// </summary>
        private bool _O35;
        private bool _O35D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the display of the amperage rate of change indicator arrow that appears next to the variable speed controller's numeric process value.")]
        public bool O35 { 
            get { return _O35;  }
            set { _O35 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// Listed only in Advanced mode. It gates EquipmentStatusLevel through O23_rule.
        /// </summary>
        private bool _O36;
        private bool _O36D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the display of the Equipment Status indicator, which indicates each equipment operating state. When True, set the symbol's EquipState* Boolean custom properties. ")]
        public bool O36 { 
            get { return _O36;  }
            set { _O36 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// Listed in Advanced mode. Each of the four limit line options needs this field and
        /// Advanced mode, so clearing it hides all four and makes C0 to C3 return false.
        /// </summary>
        private bool _O37;
        private bool _O37D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the display of alarm limit markers on the meter")]
        public bool O37 { 
            get { return _O37;  }
            set { _O37 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// The four limit line fields share one rule shape (_O37 and Advanced). C0 through C3
        /// correspond to HiHi, Hi, Lo and LoLo in that order.
        /// </summary>
        private bool _O38;
        private bool _O38D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the display of the HiHi alarm limit indicator line on a meter. When True, set the AlarmHiHiLimit custom property to a reference value.")]
        public bool O38 { 
            get { return _O38;  }
            set { _O38 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        private bool _O39;
        private bool _O39D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the display of the Hi alarm limit indicator line on a meter. When True, set the AlarmHiLimit custom property to a reference value")]
        public bool O39 { 
            get { return _O39;  }
            set { _O39 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        private bool _O40;
        private bool _O40D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the display of the Lo alarm limit indicator line on a meter. When True, set the AlarmLoLimit custom property to a reference value.")]
        public bool O40 { 
            get { return _O40;  }
            set { _O40 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        private bool _O41;
        private bool _O41D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the display of the LoLo alarm limit indicator line on a meter. When True, set the AlarmLoLoLimit custom property to a reference value.")]
        public bool O41 { 
            get { return _O41;  }
            set { _O41 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// Listed in Advanced mode; C15 equals its effective value.
        /// </summary>
        private bool _O42;
        private bool _O42D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the display of the connector between two meter symbols to show related process values. When True, set the group of PVHistorical custom properties to current and historical process value references, which include the following: PVHistorical1Received, PVHistorical1X, PVHistorical1Y, PVHistorical2Received, PVHistorical2X, PVHistorical2Y, PVHistorical3Received, PVHistorical3X, PVHistorical3Y, PVX, and PVY.")]
        public bool O42 { 
            get { return _O42;  }
            set { _O42 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// Listed in Advanced mode; C6 equals its effective value.
        /// </summary>
        private bool _O43;
        private bool _O43D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the display of a shaded area on the meter that represents the optimal range in which a motor should operate. When True, set the PVRangeOptimalMax and PVRangeOptimalMin custom properties to values that indicate the maximum and minimum limits of the optimal range.")]
        public bool O43 { 
            get { return _O43;  }
            set { _O43 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// Listed in Advanced mode; C5 equals its effective value.
        /// </summary>
        private bool _O44;
        private bool _O44D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the display of the Tracker indicator line on the meter. When True, set the Tracker custom property to a reference value.")]
        public bool O44 { 
            get { return _O44;  }
            set { _O44 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// C13, C14 and C16 combine this option with FullRangeIndicator. C14 means both are
        /// effective, C16 means setpoint only, and C13 means full range only. With neither
        /// effective, all three are false.
        /// </summary>
        private bool _O45;
        private bool _O45D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the display of a setpoint line on the meter. When True, set the SP custom property to a reference value.")]
        public bool O45 { 
            get { return _O45;  }
            set { _O45 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// Listed in Advanced mode; C8 equals its effective value.
        /// </summary>
        private bool _O46;
        private bool _O46D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the display of a rate of change arrow that points up or down to indicate if recent process values are increasing or decreasing. When True, set the ROCPercentMax custom property to an integer percent or a reference value.")]
        public bool O46 { 
            get { return _O46;  }
            set { _O46 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// C44 is true whenever this option is not effective, either because the field is false or
        /// because Basic mode hides it. It is the complement of the full range term used in C13 and
        /// C14.
        /// </summary>
        private bool _O47;
        private bool _O47D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the display of a meter's entire operating range when the current process value is outside of normal operating limits. Upper and lower flags appear on the meter when in full range mode. When True, set the PVRangeOperatingMin and PVRangeOperatingMax custom properties to references that indicate the minimum and maximum limits of the normal operating range. ")]
        public bool O47 { 
            get { return _O47;  }
            set { _O47 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        /// <summary>
        /// C40 to C43 each require this option effective and split on the four combinations of
        /// AmpsPV and SpeedController being effective.
        /// </summary>
        private bool _O48;
        private bool _O48D;
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Defines whether an Alarm Border is shown during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and AlarmIndicatorVisible.")]
        public bool O48 { 
            get { return _O48;  }
            set { _O48 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); } 
        }

        #region WizardOptionTypes
        /// <summary>
        /// Maps option names and "Group.Item" choice names to internal O names. The
        /// OverriddenValues setter uses it to turn incoming text such as "MotorType.Variable" into
        /// "O5" before parsing.
        /// </summary>
        internal Dictionary<string, string> dictOptionToInternalNames;
        /// <summary>
        /// The inverse of the table above. DefaultOptionValues and OverriddenValues use it to turn
        /// an enum member name into its "Group.Item" text, and GetProperties and GetAllProperties
        /// use it for display names. Every browsable property name and every enum member name
        /// therefore needs a key here.
        /// </summary>
        internal Dictionary<string, string> dictInternalToOptionNames;
        /// <summary>
        /// Keyed by custom rule ordinal and read only through GetCustomRuleValue.
        /// </summary>
        internal Dictionary<int, Func<bool>> dictCustomRules;
        /// <summary>
        /// One entry per option, keyed by option name such as "MotorType", holding accessors over
        /// the matching field pair.
        /// </summary>
        private Dictionary<string, ValueChanged> dictDefaultValues;
        /// <summary>
        /// Visibility predicate for each internal option name that has one. Names without an entry
        /// count as visible in GetRule.
        /// </summary>
        private Dictionary<string, Func<bool>> dictRules;

        /// <summary>Constructor for the technology option form</summary>
        public OptionDynamicProperties()
            : base()
        {
            // Each ValueChanged receives, in order: a test that the field differs from its D
            // default, a getter returning the field, a setter that parses a string into the field,
            // a reset that copies the default back, and a flag that is true for the bool-backed
            // options and false for the enum-backed ones. The setters parse with Enum.Parse or
            // Boolean.Parse, so the text must be an enum member name such as "O5" or bool text
            // such as "True"; other text throws.
            dictDefaultValues = new Dictionary<string, ValueChanged>
            {
                {"Type", new ValueChanged(
                    () => !(_O3 == _O3D), 
                    () => _O3, 
                    (x) => { _O3 = (EnumO3)Enum.Parse(typeof(EnumO3), x); }, 
                    () => { _O3 = _O3D; },
                    false) },
                {"MotorType", new ValueChanged(
                    () => !(_O6 == _O6D), 
                    () => _O6, 
                    (x) => { _O6 = (EnumO6)Enum.Parse(typeof(EnumO6), x); }, 
                    () => { _O6 = _O6D; },
                    false) },
                {"Label", new ValueChanged(
                    () => !(_O24 == _O24D), 
                    () => _O24, 
                    (x) => { _O24 = Boolean.Parse(x); }, 
                    () => { _O24 = _O24D; },
                    true) },
                {"LabelType", new ValueChanged(
                    () => !(_O10 == _O10D), 
                    () => _O10, 
                    (x) => { _O10 = (EnumO10)Enum.Parse(typeof(EnumO10), x); }, 
                    () => { _O10 = _O10D; },
                    false) },
                {"PVNumericDisplay", new ValueChanged(
                    () => !(_O25 == _O25D), 
                    () => _O25, 
                    (x) => { _O25 = Boolean.Parse(x); }, 
                    () => { _O25 = _O25D; },
                    true) },
                {"EngUnits", new ValueChanged(
                    () => !(_O26 == _O26D), 
                    () => _O26, 
                    (x) => { _O26 = Boolean.Parse(x); }, 
                    () => { _O26 = _O26D; },
                    true) },
                {"EngUnitsType", new ValueChanged(
                    () => !(_O13 == _O13D), 
                    () => _O13, 
                    (x) => { _O13 = (EnumO13)Enum.Parse(typeof(EnumO13), x); }, 
                    () => { _O13 = _O13D; },
                    false) },
                {"QualityStatusIndicator", new ValueChanged(
                    () => !(_O27 == _O27D), 
                    () => _O27, 
                    (x) => { _O27 = Boolean.Parse(x); }, 
                    () => { _O27 = _O27D; },
                    true) },
                {"SymbolMode", new ValueChanged(
                    () => !(_O16 == _O16D), 
                    () => _O16, 
                    (x) => { _O16 = (EnumO16)Enum.Parse(typeof(EnumO16), x); }, 
                    () => { _O16 = _O16D; },
                    false) },
                {"ControlModeIndicator", new ValueChanged(
                    () => !(_O28 == _O28D), 
                    () => _O28, 
                    (x) => { _O28 = Boolean.Parse(x); }, 
                    () => { _O28 = _O28D; },
                    true) },
                {"SpeedController", new ValueChanged(
                    () => !(_O29 == _O29D), 
                    () => _O29, 
                    (x) => { _O29 = Boolean.Parse(x); }, 
                    () => { _O29 = _O29D; },
                    true) },
                {"SpeedControllerMode", new ValueChanged(
                    () => !(_O30 == _O30D), 
                    () => _O30, 
                    (x) => { _O30 = Boolean.Parse(x); }, 
                    () => { _O30 = _O30D; },
                    true) },
                {"SpeedControllerCmdValue", new ValueChanged(
                    () => !(_O31 == _O31D), 
                    () => _O31, 
                    (x) => { _O31 = Boolean.Parse(x); }, 
                    () => { _O31 = _O31D; },
                    true) },
                {"SpeedControllerNumericalDisplay", new ValueChanged(
                    () => !(_O32 == _O32D), 
                    () => _O32, 
                    (x) => { _O32 = Boolean.Parse(x); }, 
                    () => { _O32 = _O32D; },
                    true) },
                {"AmpsPV", new ValueChanged(
                    () => !(_O33 == _O33D), 
                    () => _O33, 
                    (x) => { _O33 = Boolean.Parse(x); }, 
                    () => { _O33 = _O33D; },
                    true) },
                {"AmpsEngUnits", new ValueChanged(
                    () => !(_O34 == _O34D), 
                    () => _O34, 
                    (x) => { _O34 = Boolean.Parse(x); }, 
                    () => { _O34 = _O34D; },
                    true) },
                {"AmpsEngUnitsType", new ValueChanged(
                    () => !(_O19 == _O19D), 
                    () => _O19, 
                    (x) => { _O19 = (EnumO19)Enum.Parse(typeof(EnumO19), x); }, 
                    () => { _O19 = _O19D; },
                    false) },
                {"AmpsROCIndicator", new ValueChanged(
                    () => !(_O35 == _O35D), 
                    () => _O35, 
                    (x) => { _O35 = Boolean.Parse(x); }, 
                    () => { _O35 = _O35D; },
                    true) },
                {"EquipmentStatusIndicator", new ValueChanged(
                    () => !(_O36 == _O36D), 
                    () => _O36, 
                    (x) => { _O36 = Boolean.Parse(x); }, 
                    () => { _O36 = _O36D; },
                    true) },
                {"EquipmentStatusLevel", new ValueChanged(
                    () => !(_O23 == _O23D), 
                    () => _O23, 
                    (x) => { _O23 = (EnumO23)Enum.Parse(typeof(EnumO23), x); }, 
                    () => { _O23 = _O23D; },
                    false) },
                {"AlarmLimitIndicators", new ValueChanged(
                    () => !(_O37 == _O37D), 
                    () => _O37, 
                    (x) => { _O37 = Boolean.Parse(x); }, 
                    () => { _O37 = _O37D; },
                    true) },
                {"AlarmHiHiLimitIndicator", new ValueChanged(
                    () => !(_O38 == _O38D), 
                    () => _O38, 
                    (x) => { _O38 = Boolean.Parse(x); }, 
                    () => { _O38 = _O38D; },
                    true) },
                {"AlarmHiLimitIndicator", new ValueChanged(
                    () => !(_O39 == _O39D), 
                    () => _O39, 
                    (x) => { _O39 = Boolean.Parse(x); }, 
                    () => { _O39 = _O39D; },
                    true) },
                {"AlarmLoLimitIndicator", new ValueChanged(
                    () => !(_O40 == _O40D), 
                    () => _O40, 
                    (x) => { _O40 = Boolean.Parse(x); }, 
                    () => { _O40 = _O40D; },
                    true) },
                {"AlarmLoLoLimitIndicator", new ValueChanged(
                    () => !(_O41 == _O41D), 
                    () => _O41, 
                    (x) => { _O41 = Boolean.Parse(x); }, 
                    () => { _O41 = _O41D; },
                    true) },
                {"MeterConnector", new ValueChanged(
                    () => !(_O42 == _O42D), 
                    () => _O42, 
                    (x) => { _O42 = Boolean.Parse(x); }, 
                    () => { _O42 = _O42D; },
                    true) },
                {"OptimalRange", new ValueChanged(
                    () => !(_O43 == _O43D), 
                    () => _O43, 
                    (x) => { _O43 = Boolean.Parse(x); }, 
                    () => { _O43 = _O43D; },
                    true) },
                {"Tracker", new ValueChanged(
                    () => !(_O44 == _O44D), 
                    () => _O44, 
                    (x) => { _O44 = Boolean.Parse(x); }, 
                    () => { _O44 = _O44D; },
                    true) },
                {"SetPoint", new ValueChanged(
                    () => !(_O45 == _O45D), 
                    () => _O45, 
                    (x) => { _O45 = Boolean.Parse(x); }, 
                    () => { _O45 = _O45D; },
                    true) },
                {"ROCIndicator", new ValueChanged(
                    () => !(_O46 == _O46D), 
                    () => _O46, 
                    (x) => { _O46 = Boolean.Parse(x); }, 
                    () => { _O46 = _O46D; },
                    true) },
                {"FullRangeIndicator", new ValueChanged(
                    () => !(_O47 == _O47D), 
                    () => _O47, 
                    (x) => { _O47 = Boolean.Parse(x); }, 
                    () => { _O47 = _O47D; },
                    true) },
                {"AlarmBorder", new ValueChanged(
                    () => !(_O48 == _O48D), 
                    () => _O48, 
                    (x) => { _O48 = Boolean.Parse(x); }, 
                    () => { _O48 = _O48D; },
                    true) },
            };

            // Keys are internal O names. Six options (O3, O6, O16, O24, O25 and O27) and every
            // enum member name have no entry, so GetRule returns true for them.
            dictRules = new Dictionary<string, Func<bool>>
            {
                {"O10", O10_rule},
                {"O26", O26_rule},
                {"O13", O13_rule},
                {"O28", O28_rule},
                {"O29", O29_rule},
                {"O30", O30_rule},
                {"O31", O31_rule},
                {"O32", O32_rule},
                {"O33", O33_rule},
                {"O34", O34_rule},
                {"O19", O19_rule},
                {"O35", O35_rule},
                {"O36", O36_rule},
                {"O23", O23_rule},
                {"O37", O37_rule},
                {"O38", O38_rule},
                {"O39", O39_rule},
                {"O40", O40_rule},
                {"O41", O41_rule},
                {"O42", O42_rule},
                {"O43", O43_rule},
                {"O44", O44_rule},
                {"O45", O45_rule},
                {"O46", O46_rule},
                {"O47", O47_rule},
                {"O48", O48_rule},
            };

            // Group names map to the enum property name and "Group.Item" names to member names,
            // for example "EquipmentStatusLevel.All" to "O22". Bool options map straight to their
            // property name.
            dictOptionToInternalNames = new Dictionary<string, string>
            {
                {"Type.Agitator", "O1"},
                {"Type.Settler", "O2"},
                {"Type", "O3"},
                {"MotorType.Fixed", "O4"},
                {"MotorType.Variable", "O5"},
                {"MotorType", "O6"},
                {"LabelType.StaticText", "O7"},
                {"LabelType.CustomPropertyLabel", "O8"},
                {"LabelType.ObjectTagname", "O9"},
                {"LabelType", "O10"},
                {"EngUnitsType.StaticText", "O11"},
                {"EngUnitsType.CustomPropertyLabel", "O12"},
                {"EngUnitsType", "O13"},
                {"SymbolMode.Basic", "O14"},
                {"SymbolMode.Advanced", "O15"},
                {"SymbolMode", "O16"},
                {"AmpsEngUnitsType.StaticText", "O17"},
                {"AmpsEngUnitsType.CustomPropertyLabel", "O18"},
                {"AmpsEngUnitsType", "O19"},
                {"EquipmentStatusLevel.Basic", "O20"},
                {"EquipmentStatusLevel.Advanced", "O21"},
                {"EquipmentStatusLevel.All", "O22"},
                {"EquipmentStatusLevel", "O23"},
                {"Label", "O24"},
                {"PVNumericDisplay", "O25"},
                {"EngUnits", "O26"},
                {"QualityStatusIndicator", "O27"},
                {"ControlModeIndicator", "O28"},
                {"SpeedController", "O29"},
                {"SpeedControllerMode", "O30"},
                {"SpeedControllerCmdValue", "O31"},
                {"SpeedControllerNumericalDisplay", "O32"},
                {"AmpsPV", "O33"},
                {"AmpsEngUnits", "O34"},
                {"AmpsROCIndicator", "O35"},
                {"EquipmentStatusIndicator", "O36"},
                {"AlarmLimitIndicators", "O37"},
                {"AlarmHiHiLimitIndicator", "O38"},
                {"AlarmHiLimitIndicator", "O39"},
                {"AlarmLoLimitIndicator", "O40"},
                {"AlarmLoLoLimitIndicator", "O41"},
                {"MeterConnector", "O42"},
                {"OptimalRange", "O43"},
                {"Tracker", "O44"},
                {"SetPoint", "O45"},
                {"ROCIndicator", "O46"},
                {"FullRangeIndicator", "O47"},
                {"AlarmBorder", "O48"},
            };

            // Must stay the exact inverse of dictOptionToInternalNames. Text read out through this
            // table is fed back through that one when OverriddenValues is assigned, for example O5
            // to "MotorType.Variable" and back to O5.
            dictInternalToOptionNames = new Dictionary<string, string>
            {
                {"O1", "Type.Agitator"},
                {"O2", "Type.Settler"},
                {"O3", "Type"},
                {"O4", "MotorType.Fixed"},
                {"O5", "MotorType.Variable"},
                {"O6", "MotorType"},
                {"O7", "LabelType.StaticText"},
                {"O8", "LabelType.CustomPropertyLabel"},
                {"O9", "LabelType.ObjectTagname"},
                {"O10", "LabelType"},
                {"O11", "EngUnitsType.StaticText"},
                {"O12", "EngUnitsType.CustomPropertyLabel"},
                {"O13", "EngUnitsType"},
                {"O14", "SymbolMode.Basic"},
                {"O15", "SymbolMode.Advanced"},
                {"O16", "SymbolMode"},
                {"O17", "AmpsEngUnitsType.StaticText"},
                {"O18", "AmpsEngUnitsType.CustomPropertyLabel"},
                {"O19", "AmpsEngUnitsType"},
                {"O20", "EquipmentStatusLevel.Basic"},
                {"O21", "EquipmentStatusLevel.Advanced"},
                {"O22", "EquipmentStatusLevel.All"},
                {"O23", "EquipmentStatusLevel"},
                {"O24", "Label"},
                {"O25", "PVNumericDisplay"},
                {"O26", "EngUnits"},
                {"O27", "QualityStatusIndicator"},
                {"O28", "ControlModeIndicator"},
                {"O29", "SpeedController"},
                {"O30", "SpeedControllerMode"},
                {"O31", "SpeedControllerCmdValue"},
                {"O32", "SpeedControllerNumericalDisplay"},
                {"O33", "AmpsPV"},
                {"O34", "AmpsEngUnits"},
                {"O35", "AmpsROCIndicator"},
                {"O36", "EquipmentStatusIndicator"},
                {"O37", "AlarmLimitIndicators"},
                {"O38", "AlarmHiHiLimitIndicator"},
                {"O39", "AlarmHiLimitIndicator"},
                {"O40", "AlarmLoLimitIndicator"},
                {"O41", "AlarmLoLoLimitIndicator"},
                {"O42", "MeterConnector"},
                {"O43", "OptimalRange"},
                {"O44", "Tracker"},
                {"O45", "SetPoint"},
                {"O46", "ROCIndicator"},
                {"O47", "FullRangeIndicator"},
                {"O48", "AlarmBorder"},
            };

            // Ordinals 0 through 44 map one-to-one to C0 through C44. An ordinal outside that
            // range makes GetCustomRuleValue return true.
            dictCustomRules = new Dictionary<int, Func<bool>>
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
                {36, C36},
                {37, C37},
                {38, C38},
                {39, C39},
                {40, C40},
                {41, C41},
                {42, C42},
                {43, C43},
                {44, C44},
            };
            // Runs last because CheckRuleOrFindNextChoice calls GetRule, which reads dictRules.
            // choiceGroupCount is already 7 here, since field initializers run before the
            // constructor body.
            RefreshData();
        }

        //rules
        private bool O10_rule() { 
            // Each rule below returns whether its option is listed. The rules read raw field
            // values, not whether a parent option is itself listed.
            return _O24; 
        }
        private bool O26_rule() { 
            return (_O25); 
        }
        private bool O13_rule() { 
            // Needs both parents set. For example, _O25 true with _O26 false hides EngUnitsType.
            return ((_O26) && (_O25)); 
        }
        private bool O28_rule() { 
            // Advanced-only options compare _O16 with O15 through Equals on the enum value.
            return (_O16.Equals(EnumO16.O15)); 
        }
        private bool O29_rule() { 
            // Both conditions are needed, so Advanced mode with a Fixed motor hides the speed
            // controller.
            return ((_O16.Equals(EnumO16.O15)) && (_O6.Equals(EnumO6.O5))); 
        }
        private bool O30_rule() { 
            return ((_O29) && (_O6.Equals(EnumO6.O5))); 
        }
        private bool O31_rule() { 
            return ((_O29) && (_O6.Equals(EnumO6.O5))); 
        }
        private bool O32_rule() { 
            return ((_O29) && (_O6.Equals(EnumO6.O5))); 
        }
        private bool O33_rule() { 
            // Amperage needs Advanced mode and a Variable motor but not SpeedController, so it can
            // be listed with the speed controller turned off. C41 covers that case.
            return ((_O16.Equals(EnumO16.O15)) && (_O6.Equals(EnumO6.O5))); 
        }
        private bool O34_rule() { 
            // Forms the amperage chain: O34 needs O33's conditions plus _O33, and O19_rule adds
            // _O34 on top of that.
            return (((_O16.Equals(EnumO16.O15)) && (_O33)) && (_O6.Equals(EnumO6.O5))); 
        }
        private bool O19_rule() { 
            return ((((_O16.Equals(EnumO16.O15)) && (_O33)) && (_O34)) && (_O6.Equals(EnumO6.O5))); 
        }
        private bool O35_rule() { 
            return (((_O16.Equals(EnumO16.O15)) && (_O33)) && (_O6.Equals(EnumO6.O5))); 
        }
        private bool O36_rule() { 
            return (_O16.Equals(EnumO16.O15)); 
        }
        private bool O23_rule() { 
            return ((_O16.Equals(EnumO16.O15)) && (_O36)); 
        }
        private bool O37_rule() { 
            return (_O16.Equals(EnumO16.O15)); 
        }
        private bool O38_rule() { 
            // The limit lines need both the parent indicator field and Advanced mode. Because _O37
            // is only listed in Advanced mode, the mode check keeps a stored _O37 from showing
            // them in Basic mode.
            return ((_O37) && (_O16.Equals(EnumO16.O15))); 
        }
        private bool O39_rule() { 
            return ((_O37) && (_O16.Equals(EnumO16.O15))); 
        }
        private bool O40_rule() { 
            return ((_O37) && (_O16.Equals(EnumO16.O15))); 
        }
        private bool O41_rule() { 
            return ((_O37) && (_O16.Equals(EnumO16.O15))); 
        }
        private bool O42_rule() { 
            // The remaining meter options depend only on Advanced mode. In Basic mode, C5, C6, C8,
            // C13 to C16 and C40 to C43 are therefore false, and C44 is true.
            return (_O16.Equals(EnumO16.O15)); 
        }
        private bool O43_rule() { 
            return (_O16.Equals(EnumO16.O15)); 
        }
        private bool O44_rule() { 
            return (_O16.Equals(EnumO16.O15)); 
        }
        private bool O45_rule() { 
            return (_O16.Equals(EnumO16.O15)); 
        }
        private bool O46_rule() { 
            return (_O16.Equals(EnumO16.O15)); 
        }
        private bool O47_rule() { 
            return (_O16.Equals(EnumO16.O15)); 
        }
        private bool O48_rule() { 
            return (_O16.Equals(EnumO16.O15)); 
        }

        //custom rules
        private bool C0() { 
            // Each custom rule tests options as effective, meaning the value is true (or equals a
            // given member) and GetRule passes for it. The form (!x || !GetRule(...)) is the De
            // Morgan negation of (x && GetRule(...)), meaning not effective.
            return ((_O38) && GetRule("O38")); 
        }
        private bool C1() { 
            return ((_O39) && GetRule("O39")); 
        }
        private bool C2() { 
            return ((_O40) && GetRule("O40")); 
        }
        private bool C3() { 
            return ((_O41) && GetRule("O41")); 
        }
        private bool C4() { 
            return ((_O25) && GetRule("O25")); 
        }
        private bool C5() { 
            return ((_O44) && GetRule("O44")); 
        }
        private bool C6() { 
            return ((_O43) && GetRule("O43")); 
        }
        private bool C7() { 
            // EngUnits effective with EngUnitsType on CustomPropertyLabel (O12); C12 is the same
            // with StaticText (O11). GetRule("O12") finds no rule, so that term is always true.
            return (((_O26) && GetRule("O26")) && (_O13.Equals(EnumO13.O12) && GetRule("O13") && GetRule("O12"))); 
        }
        private bool C8() { 
            return ((_O46) && GetRule("O46")); 
        }
        private bool C9() { 
            // True when the label source is ObjectTagname. It is false whenever LabelType is
            // hidden because _O24 is false.
            return ((_O10.Equals(EnumO10.O9) && GetRule("O10") && GetRule("O9"))); 
        }
        private bool C10() { 
            return ((_O10.Equals(EnumO10.O8) && GetRule("O10") && GetRule("O8"))); 
        }
        private bool C11() { 
            return ((_O10.Equals(EnumO10.O7) && GetRule("O10") && GetRule("O7"))); 
        }
        private bool C12() { 
            return (((_O26) && GetRule("O26")) && (_O13.Equals(EnumO13.O11) && GetRule("O13") && GetRule("O11"))); 
        }
        private bool C13() { 
            // Example: in Advanced mode with _O45 false and _O47 true, the setpoint part is true
            // because _O45 is false and the full range part is true, so C13 returns true.
            return (((!(_O45)) || !GetRule("O45")) && ((_O47) && GetRule("O47"))); 
        }
        private bool C14() { 
            return (((_O45) && GetRule("O45")) && ((_O47) && GetRule("O47"))); 
        }
        private bool C15() { 
            return ((_O42) && GetRule("O42")); 
        }
        private bool C16() { 
            return (((_O45) && GetRule("O45")) && ((!(_O47)) || !GetRule("O47"))); 
        }
        private bool C17() { 
            // C17, C26 and C34 to C39 cover all eight true/false combinations of O31, O32 and O33
            // under an effective O29. C35 is all three, C26 is O31 and O33, C17 is O32 and O33,
            // C34 is O33 only, C39 is O31 and O32, C38 is O31 only, C37 is O32 only, and C36 is
            // none.
            return (((((_O29) && GetRule("O29")) && ((!(_O31)) || !GetRule("O31"))) && ((_O32) && GetRule("O32"))) && ((_O33) && GetRule("O33"))); 
        }
        private bool C18() { 
            return (((_O30) && GetRule("O30")) && ((_O33) && GetRule("O33"))); 
        }
        private bool C19() { 
            return ((_O27) && GetRule("O27")); 
        }
        private bool C20() { 
            // Fixed Agitator. C21 is Variable Agitator, C29 is Variable Settler and C30 is Fixed
            // Settler. Since neither group nor any member has a rule, exactly one of the four is
            // true for any pair of values.
            return ((_O6.Equals(EnumO6.O4) && GetRule("O6") && GetRule("O4")) && (_O3.Equals(EnumO3.O1) && GetRule("O3") && GetRule("O1"))); 
        }
        private bool C21() { 
            return ((_O6.Equals(EnumO6.O5) && GetRule("O6") && GetRule("O5")) && (_O3.Equals(EnumO3.O1) && GetRule("O3") && GetRule("O1"))); 
        }
        private bool C22() { 
            return ((_O33) && GetRule("O33")); 
        }
        private bool C23() { 
            // C23 and C24 split AmpsEngUnitsType into StaticText and CustomPropertyLabel. Both are
            // false while the type is hidden.
            return ((_O19.Equals(EnumO19.O17) && GetRule("O19") && GetRule("O17"))); 
        }
        private bool C24() { 
            return ((_O19.Equals(EnumO19.O18) && GetRule("O19") && GetRule("O18"))); 
        }
        private bool C25() { 
            return ((_O35) && GetRule("O35")); 
        }
        private bool C26() { 
            return (((((_O29) && GetRule("O29")) && ((_O31) && GetRule("O31"))) && ((!(_O32)) || !GetRule("O32"))) && ((_O33) && GetRule("O33"))); 
        }
        private bool C27() { 
            return (((_O30) && GetRule("O30")) && ((!(_O33)) || !GetRule("O33"))); 
        }
        private bool C28() { 
            return ((_O28) && GetRule("O28")); 
        }
        private bool C29() { 
            return ((_O6.Equals(EnumO6.O5) && GetRule("O6") && GetRule("O5")) && (_O3.Equals(EnumO3.O2) && GetRule("O3") && GetRule("O2"))); 
        }
        private bool C30() { 
            return ((_O6.Equals(EnumO6.O4) && GetRule("O6") && GetRule("O4")) && (_O3.Equals(EnumO3.O2) && GetRule("O3") && GetRule("O2"))); 
        }
        /// <summary>
        /// C31 to C33 each match one EquipmentStatusLevel member, and all are false while the level
        /// is hidden.
        /// </summary>
        private bool C31() { 
            return ((_O23.Equals(EnumO23.O20) && GetRule("O23") && GetRule("O20"))); 
        }
        private bool C32() { 
            return ((_O23.Equals(EnumO23.O21) && GetRule("O23") && GetRule("O21"))); 
        }
        private bool C33() { 
            return ((_O23.Equals(EnumO23.O22) && GetRule("O23") && GetRule("O22"))); 
        }
        private bool C34() { 
            return (((((_O29) && GetRule("O29")) && ((!(_O31)) || !GetRule("O31"))) && ((!(_O32)) || !GetRule("O32"))) && ((_O33) && GetRule("O33"))); 
        }
        private bool C35() { 
            return (((((_O29) && GetRule("O29")) && ((_O31) && GetRule("O31"))) && ((_O32) && GetRule("O32"))) && ((_O33) && GetRule("O33"))); 
        }
        private bool C36() { 
            return (((((_O29) && GetRule("O29")) && ((!(_O31)) || !GetRule("O31"))) && ((!(_O32)) || !GetRule("O32"))) && ((!(_O33)) || !GetRule("O33"))); 
        }
        private bool C37() { 
            return (((((_O29) && GetRule("O29")) && ((!(_O31)) || !GetRule("O31"))) && ((_O32) && GetRule("O32"))) && ((!(_O33)) || !GetRule("O33"))); 
        }
        private bool C38() { 
            return (((((_O29) && GetRule("O29")) && ((_O31) && GetRule("O31"))) && ((!(_O32)) || !GetRule("O32"))) && ((!(_O33)) || !GetRule("O33"))); 
        }
        private bool C39() { 
            return (((((_O29) && GetRule("O29")) && ((_O31) && GetRule("O31"))) && ((_O32) && GetRule("O32"))) && ((!(_O33)) || !GetRule("O33"))); 
        }
        private bool C40() { 
            // Amperage and speed controller both effective, with an effective alarm border. C41 is
            // amperage only, C42 is speed controller only, and C43 is neither.
            return ((((_O33) && GetRule("O33")) && ((_O29) && GetRule("O29"))) && ((_O48) && GetRule("O48"))); 
        }
        private bool C41() { 
            return ((((_O33) && GetRule("O33")) && ((!(_O29)) || !GetRule("O29"))) && ((_O48) && GetRule("O48"))); 
        }
        private bool C42() { 
            return ((((!(_O33)) || !GetRule("O33")) && ((_O29) && GetRule("O29"))) && ((_O48) && GetRule("O48"))); 
        }
        private bool C43() { 
            return ((((!(_O33)) || !GetRule("O33")) && ((!(_O29)) || !GetRule("O29"))) && ((_O48) && GetRule("O48"))); 
        }
        private bool C44() { 
            // True whenever FullRangeIndicator is not effective. With the defaults (_O47 false,
            // Basic mode) it returns true.
            return ((!_O47) || !GetRule("O47")); 
        }

        #region interface
        /// <summary>
        /// Every setter raises this with an empty property name, even when the value is unchanged.
        /// Handlers should treat every event as "anything may have
        /// changed".
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// <para>Get the dictionary containing default option values. This method cannot be called during the constructor.</para>
        /// Each key is an Option's InternalName (Group.Item), as specified in the settings file. To determine the value of Option,
        /// call dictInternalToOptionNames to map internal name to Option name.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues
        {
            // Builds one entry for every option, not only changed ones, from each entry's GetValue
            // result. Bool values become "True" or "False" through ToString. Enum values go from
            // member name through dictInternalToOptionNames, so O5 becomes "MotorType.Variable".
            // Each key is the option name used in dictDefaultValues.
            get
            {
                Dictionary<string, string> dictReturn = new Dictionary<string, string>();
                foreach (KeyValuePair<string, ValueChanged> item in dictDefaultValues)
                {
                    ValueChanged valChanged = item.Value;
                    object value = valChanged.GetValue();
                    // The bool check decides the conversion. Any other value is treated as an enum
                    // whose member name must be a key in dictInternalToOptionNames, otherwise the
                    // lookup throws KeyNotFoundException.
                    if (value is bool)
                        dictReturn.Add(item.Key, valChanged.GetValue().ToString());
                    else
                        dictReturn.Add(item.Key, dictInternalToOptionNames[valChanged.GetValue().ToString()]);
                }
                return (dictReturn);
            }
        }

        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues
        {
            // Uses the same conversion as DefaultOptionValues, but only for entries whose
            // IsChanged() is true.
            get
            {
                Dictionary<string, string> dictReturn = new Dictionary<string, string>();
                foreach (KeyValuePair<string, ValueChanged> item in dictDefaultValues)
                {
                    ValueChanged valChanged = item.Value;
                    if (valChanged.IsChanged())
                    {
                        object value = valChanged.GetValue();
                        if (value is bool)
                            dictReturn.Add(item.Key, valChanged.GetValue().ToString());
                        else
                            dictReturn.Add(item.Key, dictInternalToOptionNames[valChanged.GetValue().ToString()]);
                    }
                }
                return (dictReturn);
            }
            // An assignment replaces the whole configuration. Every option named in the input is
            // set, Reset() is called for every other option, and then RefreshData corrects enum
            // choices whose rules fail. The setter lambdas assign the private fields, not the
            // public properties.
            set
            {
                // A null assignment is ignored: nothing is reset and RefreshData does not run.
                if (value != null)
                {
                    string strOption;
                    foreach (KeyValuePair<string, ValueChanged> item in dictDefaultValues)
                    {
                        ValueChanged valChanged = item.Value;
                        bool valueHasBeenSet = false;
                        // Keys in the input that are not option names are never looked at, since
                        // the loop walks dictDefaultValues.
                        if (value.TryGetValue(item.Key, out strOption))
                        {
                            if (!valChanged.IsBool)
                            {
                                // Enum options expect "Group.Item" text, which is translated to
                                // the member name in the same variable, for example "Type.Settler"
                                // to "O2". Text with no mapping leaves valueHasBeenSet false, so
                                // the option is reset instead. A mapping to a name outside the
                                // option's enum, such as the bare group "Type" giving "O3",
                                // reaches Enum.Parse and throws.
                                if (dictOptionToInternalNames.TryGetValue(strOption, out strOption))
                                    valueHasBeenSet = true;
                            }
                            else
                            {
                                // Bool text is passed unchanged to Boolean.Parse, which accepts
                                // "True" or "False" in any letter case and throws FormatException
                                // for anything else.
                                valueHasBeenSet = true;
                            }
                        }
                        if (valueHasBeenSet)
                        {
                            valChanged.SetValue(strOption);
                        }
                        else
                        {
                            // Reached both for keys absent from the input and for enum text that
                            // did not map.
                            valChanged.Reset();
                        }
                    }
                    //refresh all
                    RefreshData();
                }
            }
        }

        public AttributeCollection GetAttributes()
        {
            // Passing true for noCustomTypeDesc makes TypeDescriptor describe the object from its
            // type's metadata instead of calling back into this ICustomTypeDescriptor, which would
            // recurse. The other pass-through members below follow the same pattern.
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
        /// The attributes filter from the caller is not applied. Filtering is done by
        /// BrowsableAttribute and the rule tables instead.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection propertyCollection = new PropertyDescriptorCollection(null);
            // Passing true again bypasses this class's own GetProperties, giving the reflected
            // properties.
            PropertyDescriptorCollection originalcollection = TypeDescriptor.GetProperties(this, true);
            if (originalcollection != null)
            {
                //refresh all items
                RefreshData();
                // By this point RefreshData has corrected the enum choices, so the rule checks
                // below see settled values.
                foreach (PropertyDescriptor pd in originalcollection)
                {
                    // The AttributeCollection indexer returns BrowsableAttribute's default
                    // (browsable) when a property has none, so ba is not null. DefaultOptionValues
                    // and OverriddenValues are excluded only by their Browsable(false); without
                    // it, the display-name lookup below would throw for them.
                    BrowsableAttribute ba = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                    //only copy elements that we can see
                    if (ba.Browsable && GetRule(pd.Name))
                    {
                        bool addIt = true;
                        // An enum property is kept only if at least one member passes GetRule, so
                        // a group with no allowed choice disappears even when its own rule passes.
                        if (pd.PropertyType.IsEnum)
                        {
                            addIt = false;
                            Array arrayEnum = Enum.GetValues(pd.PropertyType);
                            foreach (Enum e in arrayEnum)
                            {
                                if (GetRule(e.ToString()))
                                {
                                    addIt = true;
                                    break;
                                }
                            }
                        }

                        // Wraps each descriptor together with its option name, for example O10
                        // with "LabelType".
                        if (addIt)
                            propertyCollection.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));
                    }
                }
            }
            return (propertyCollection);
        }

        /// <summary>
        /// Like GetProperties but applies no rules, returning every browsable option whether or not
        /// it is allowed. It still runs RefreshData, so it can change enum fields as a side effect.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties()
        {
            PropertyDescriptorCollection propertyCollection = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection originalcollection = TypeDescriptor.GetProperties(this, true);
            if (originalcollection != null)
            {
                //refresh all items
                RefreshData();
                foreach (PropertyDescriptor pd in originalcollection)
                {
                    BrowsableAttribute ba = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                    //only copy elements that we can see
                    if (ba.Browsable)
                        propertyCollection.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));
                }
            }
            return (propertyCollection);
        }

        public PropertyDescriptorCollection GetProperties()
        {
            // The parameterless form goes through the same filtered path.
            return GetProperties(null);
        }
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // Every descriptor produced here is built from this instance's own properties, so the
            // owner is this object.
            return this;
        }

        /// <summary>
        /// <para>Call GetCustomRuleValue to query the value of a custom rule defined in the Settings file.</para>
        /// </summary>
        /// <param name="id">ordinal of custom rule. Ordinal value matches the order of definition in the Settings file, beginning with the value of 0.</param>
        /// <returns>True or false</returns>
        /// <example>if (GetCustomRuleValue(0)) ...for the first custom rule, etc</example>
        public bool GetCustomRuleValue(int id)
        {
            // Missing ordinals and null entries both yield true, so a caller cannot tell an
            // unknown id from a rule that passed. For example, GetCustomRuleValue(45) returns
            // true.
            Func<bool> rule;
            if (dictCustomRules.TryGetValue(id, out rule))
            {
                if (rule != null)
                    return rule();
            }
            return true;
        }
        #endregion

        #region rule evaluation
        /// <summary>
        /// Accessible within the assembly. A name without a rule entry counts as allowed, which is
        /// what lets enum member names and always-listed options pass every check.
        /// </summary>
        internal bool GetRule(string optionName)
        {
            Func<bool> rule;
            if (dictRules.TryGetValue(optionName, out rule))
            {
                if (rule != null)
                    return rule();
            }
            return true;
        }
        #endregion

        /// <summary>
        ///<para>Checks the rule for a choice.</para>
        ///     <para>If the rule is satisfied, the choice is returned.</para>
        ///     <para>If the rule is not satisfied, the next valid choice is found and returned (or the original choice if one cannot be found).</para>
        ///     <para>Notes:</para>
        ///     <para>1) We assume the .NET enumeration values are in the same order they are shown in the Wizard Option form.</para>
        ///     <para>2) Always call with the enumeration or current value.  Returns a valid option.</para>
        /// </summary>
        private Enum CheckRuleOrFindNextChoice(Enum choice)
        {
            // A choice whose rule passes is returned untouched and choiceChanged is left alone.
            // Only a failing choice sets the shared flag that RefreshData checks.
            if (GetRule(choice.ToString()))
                return choice;
            choiceChanged = true;

            //we are in a bad state of the underlying configuration
            //find the next one
            //  since we are 0 based, going through the array should be in the right order
            Array arrayEnum = Enum.GetValues(choice.GetType());
            // Enum.GetValues orders members by value, which for these enums is declaration order
            // starting at 0.
            int count = arrayEnum.Length;

            //find the one that is current
            int index = 0;
            // Locates the current choice by its integer value. If none matches, index ends at
            // count and only the wrap-around loop below runs, testing every member.
            for (; index < count; index++)
            {
                //find the index of our choice
                if (Convert.ToInt32(arrayEnum.GetValue(index)) == Convert.ToInt32(choice))
                    break;
            }

            // Searches forward from the member after the current one, then wraps to the start. For
            // example, for EnumO23 with a failing O21 (index 1), the order tried is O22, then O20.
            for (int i = index + 1; i < count; i++)
            {
                Enum e = (Enum)arrayEnum.GetValue(i);
                if (GetRule(e.ToString()))
                {
                    return e;
                }
            }
            for (int i = 0; i < index; i++)
            {
                Enum e = (Enum)arrayEnum.GetValue(i);
                if (GetRule(e.ToString()))
                {
                    return e;
                }
            }
            // If no member passes, the failing choice is kept, yet choiceChanged stays true, so
            // RefreshData makes another pass.
            return choice;
        }

        /// <summary>
        /// Brings all seven enum fields to choices their rules allow, in a fixed order. A
        /// correction in one group can change GetRule results for groups checked earlier in the
        /// same pass. Passes therefore repeat until one changes nothing, capped at choiceGroupCount
        /// passes.
        /// </summary>
        private void RefreshData()
        {
            //we should never need to do this more than 7 times
            for (int i = 0; i < choiceGroupCount; i++)
            {
                // Cleared at the start of each pass so the flag reflects only this pass's
                // corrections.
                choiceChanged = false;
                // Each field is written back directly, bypassing the property setters, so these
                // corrections raise no PropertyChanged event.
                _O3 = (EnumO3)CheckRuleOrFindNextChoice(_O3);
                _O6 = (EnumO6)CheckRuleOrFindNextChoice(_O6);
                _O10 = (EnumO10)CheckRuleOrFindNextChoice(_O10);
                _O13 = (EnumO13)CheckRuleOrFindNextChoice(_O13);
                _O16 = (EnumO16)CheckRuleOrFindNextChoice(_O16);
                _O19 = (EnumO19)CheckRuleOrFindNextChoice(_O19);
                _O23 = (EnumO23)CheckRuleOrFindNextChoice(_O23);
                // A pass with no correction means every group is stable, and further passes would
                // repeat the same result.
                if (!choiceChanged)
                    return;
            }
        }
        /// <summary>
        /// Shared between RefreshData and CheckRuleOrFindNextChoice, and meaningful only during a
        /// RefreshData pass.
        /// </summary>
        private bool choiceChanged;
        /// <summary>
        /// Equals the number of enum option groups corrected in each pass.
        /// </summary>
        private int choiceGroupCount = 7;
        #endregion

    } //end of OptionDynamicProperties class
}
