/*
 * Holds the option values of a bar-chart wizard and presents them through ICustomTypeDescriptor,
 * hiding options that the bar-count choice _O11 rules out. Each option is a field paired with a D
 * twin that holds its default. The constructor builds several tables: one maps external option
 * names such as "ShowBar2SP" to accessor delegates, one maps internal names such as "O57" to
 * visibility rules, two translate between the naming schemes, and one holds numbered composite
 * rules. GetProperties runs RefreshData, keeps only the browsable properties whose rules pass, and
 * renames them to their external names. OverriddenValues reads and writes the non-default options
 * as strings, resets every option it is not given, and then revalidates the enum choices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ElleLix.Visualization.WizardOptions
{
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
    {
        /// <summary>
        /// The bar-count choice. Members O1 to O10 have underlying values 0 to 9, so ordering by
        /// value follows the bar count, and the name tables call them NumberofBars.One to
        /// NumberofBars.Ten. The attribute routes conversions of this enum type through
        /// ChoiceGroupTypeConverter.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO11
        {
            /// <summary>
            /// 1 bar
            /// </summary>
            O1,
            /// <summary>
            /// 2 bars
            /// </summary>
            O2,
            /// <summary>
            /// 3 bars
            /// </summary>
            O3,
            /// <summary>
            /// 4 bars
            /// </summary>
            O4,
            /// <summary>
            /// 5 bars
            /// </summary>
            O5,
            /// <summary>
            /// 6 bars
            /// </summary>
            O6,
            /// <summary>
            /// 7 bars
            /// </summary>
            O7,
            /// <summary>
            /// 8 bars
            /// </summary>
            O8,
            /// <summary>
            /// 9 bars
            /// </summary>
            O9,
            /// <summary>
            /// 10 bars
            /// </summary>
            O10
        }

        /// <summary>
        /// Bar 1 value format, with members valued 0 to 2. This enum and the nine after it offer
        /// the same three choices under distinct member names. GetRule, CheckRuleOrFindNextChoice
        /// and both name tables key on the bare member name, such as "O13", so a member name reused
        /// across two enums would collide in those lookups.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO15
        {
            /// <summary>
            /// No decimal places
            /// </summary>
            O12,
            /// <summary>
            /// One decimal place
            /// </summary>
            O13,
            /// <summary>
            /// Two decimal places
            /// </summary>
            O14
        }

        /// <summary>
        /// Bar 2 format; the name tables map O16, O17 and O18 to Bar2ValueFormat.NoDecimal,
        /// OneDecimal and TwoDecimals.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO19
        {
            /// <summary>
            /// No decimal places
            /// </summary>
            O16,
            /// <summary>
            /// One decimal place
            /// </summary>
            O17,
            /// <summary>
            /// Two decimal places
            /// </summary>
            O18
        }

        /// <summary>
        /// Bar 3 format, with members O20 to O22 and the same three-way split as the other format
        /// enums.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO23
        {
            /// <summary>
            /// No decimal places
            /// </summary>
            O20,
            /// <summary>
            /// One decimal place
            /// </summary>
            O21,
            /// <summary>
            /// Two decimal places
            /// </summary>
            O22
        }

        /// <summary>
        /// Bar 4 format, with members O24 to O26.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO27
        {
            /// <summary>
            /// No decimal places
            /// </summary>
            O24,
            /// <summary>
            /// One decimal place
            /// </summary>
            O25,
            /// <summary>
            /// Two decimal places
            /// </summary>
            O26
        }

        /// <summary>
        /// Bar 5 format, with members O28 to O30.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO31
        {
            /// <summary>
            /// No decimal places
            /// </summary>
            O28,
            /// <summary>
            /// One decimal place
            /// </summary>
            O29,
            /// <summary>
            /// Two decimal places
            /// </summary>
            O30
        }

        /// <summary>
        /// Bar 6 format, with members O32 to O34.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO35
        {
            /// <summary>
            /// No decimal places
            /// </summary>
            O32,
            /// <summary>
            /// One decimal place
            /// </summary>
            O33,
            /// <summary>
            /// Two decimal places
            /// </summary>
            O34
        }

        /// <summary>
        /// Bar 7 format, with members O36 to O38.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO39
        {
            /// <summary>
            /// No decimal places
            /// </summary>
            O36,
            /// <summary>
            /// One decimal place
            /// </summary>
            O37,
            /// <summary>
            /// Two decimal places
            /// </summary>
            O38
        }

        /// <summary>
        /// Bar 8 format, with members O40 to O42.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO43
        {
            /// <summary>
            /// No decimal places
            /// </summary>
            O40,
            /// <summary>
            /// One decimal place
            /// </summary>
            O41,
            /// <summary>
            /// Two decimal places
            /// </summary>
            O42
        }

        /// <summary>
        /// Bar 9 format, with members O44 to O46.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO47
        {
            /// <summary>
            /// No decimal places
            /// </summary>
            O44,
            /// <summary>
            /// One decimal place
            /// </summary>
            O45,
            /// <summary>
            /// Two decimal places
            /// </summary>
            O46
        }

        /// <summary>
        /// Bar 10 format, with members O48 to O50.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO51
        {
            /// <summary>
            /// No decimal places
            /// </summary>
            O48,
            /// <summary>
            /// One decimal place
            /// </summary>
            O49,
            /// <summary>
            /// Two decimal places
            /// </summary>
            O50
        }

        /// <summary>
        /// Current bar count. It starts at O10, so a new instance enables all ten bar blocks and
        /// every *_rule method below returns true.
        /// </summary>
        private EnumO11 _O11 = OptionDynamicProperties.EnumO11.O10;
        /// <summary>
        /// Default for _O11. Nothing in this class assigns a D field after initialization; the
        /// delegates in dictDefaultValues only compare against it or copy it back. OverriddenValues
        /// therefore reports NumberofBars only while _O11 differs from O10.
        /// </summary>
        private EnumO11 _O11D = OptionDynamicProperties.EnumO11.O10;

        /// <summary>
        /// Bar 1 format, left at default(EnumO15), which is O12 (value 0). Every other format field
        /// below likewise starts at the first member of its enum.
        /// </summary>
        private EnumO15 _O15;
        /// <summary>
        /// Matching default. Because both start at O12, the format is not reported as overridden
        /// until it is set to O13 or O14.
        /// </summary>
        private EnumO15 _O15D;

        /// <summary>
        /// Show-values flag, true by default. C8, C10, C11 and all thirty format rules C44 to C73
        /// read the current value.
        /// </summary>
        private bool _O52 = true;
        private bool _O52D = true;

        /// <summary>
        /// Title flag pair, both true; C9, C10 and C11 read it.
        /// </summary>
        private bool _O53 = true;
        private bool _O53D = true;

        /// <summary>
        /// Bar 1 setpoint pair. Every setpoint flag (O54, O57 and so on in steps of three up to
        /// O81) starts true, while every recent and optimal flag starts false through the bool
        /// default.
        /// </summary>
        private bool _O54 = true;
        private bool _O54D = true;

        /// <summary>
        /// Bar 1 recent-value pair, false by default and read by C24.
        /// </summary>
        private bool _O55;
        private bool _O55D;

        /// <summary>
        /// Bar 1 optimal-value pair, false by default and read by C25.
        /// </summary>
        private bool _O56;
        private bool _O56D;

        /// <summary>
        /// From here the fields repeat one four-part block per bar for bars 2 to 10: format enum,
        /// setpoint, recent and optimal, each with its D twin.
        /// </summary>
        private EnumO19 _O19;
        private EnumO19 _O19D;

        /// <summary>
        /// Bar 2 setpoint, true by default like every other setpoint flag.
        /// </summary>
        private bool _O57 = true;
        private bool _O57D = true;

        /// <summary>
        /// Bar 2 recent and optimal flags follow and start false.
        /// </summary>
        private bool _O58;
        private bool _O58D;

        private bool _O59;
        private bool _O59D;

        /// <summary>
        /// Bar 3 block: _O23 is the format and _O60 to _O62 are its three flags.
        /// </summary>
        private EnumO23 _O23;
        private EnumO23 _O23D;

        private bool _O60 = true;
        private bool _O60D = true;

        private bool _O61;
        private bool _O61D;

        private bool _O62;
        private bool _O62D;

        /// <summary>
        /// Bar 4 block: _O27 is the format and _O63 to _O65 are its flags.
        /// </summary>
        private EnumO27 _O27;
        private EnumO27 _O27D;

        private bool _O63 = true;
        private bool _O63D = true;

        private bool _O64;
        private bool _O64D;

        private bool _O65;
        private bool _O65D;

        /// <summary>
        /// Bar 5 block: _O31 is the format and _O66 to _O68 are its flags.
        /// </summary>
        private EnumO31 _O31;
        private EnumO31 _O31D;

        private bool _O66 = true;
        private bool _O66D = true;

        private bool _O67;
        private bool _O67D;

        private bool _O68;
        private bool _O68D;

        /// <summary>
        /// Bar 6 block: _O35 is the format and _O69 to _O71 are its flags.
        /// </summary>
        private EnumO35 _O35;
        private EnumO35 _O35D;

        private bool _O69 = true;
        private bool _O69D = true;

        private bool _O70;
        private bool _O70D;

        private bool _O71;
        private bool _O71D;

        /// <summary>
        /// Bar 7 block: _O39 is the format and _O72 to _O74 are its flags.
        /// </summary>
        private EnumO39 _O39;
        private EnumO39 _O39D;

        private bool _O72 = true;
        private bool _O72D = true;

        private bool _O73;
        private bool _O73D;

        private bool _O74;
        private bool _O74D;

        /// <summary>
        /// Bar 8 block: _O43 is the format and _O75 to _O77 are its flags.
        /// </summary>
        private EnumO43 _O43;
        private EnumO43 _O43D;

        private bool _O75 = true;
        private bool _O75D = true;

        private bool _O76;
        private bool _O76D;

        private bool _O77;
        private bool _O77D;

        /// <summary>
        /// Bar 9 block: _O47 is the format and _O78 to _O80 are its flags.
        /// </summary>
        private EnumO47 _O47;
        private EnumO47 _O47D;

        private bool _O78 = true;
        private bool _O78D = true;

        private bool _O79;
        private bool _O79D;

        private bool _O80;
        private bool _O80D;

        /// <summary>
        /// Bar 10 block: _O51 is the format and _O81 to _O83 are its flags. All four are visible
        /// only while _O11 is O10.
        /// </summary>
        private EnumO51 _O51;
        private EnumO51 _O51D;

        /// <summary>
        /// Bar 10 setpoint pair, true by default.
        /// </summary>
        private bool _O81 = true;
        private bool _O81D = true;

        private bool _O82;
        private bool _O82D;

        private bool _O83;
        private bool _O83D;

        /// <summary>
        /// Upper bound on RefreshData passes. It equals the eleven enum choice fields RefreshData
        /// revisits on each pass (_O11 plus ten formats), and the loop stops earlier as soon as a
        /// pass changes nothing.
        /// </summary>
        private int choiceGroupCount = 11;

        /// <summary>
        /// Bar-count property, keyed "NumberofBars" in the option tables. "O11" has no dictRules
        /// entry, so GetRule passes and the property is always listed. Every *_rule method reads
        /// its field, so a new value changes which other properties GetProperties returns. The
        /// leading tabs in the category name make it sort ahead of names that begin with printable
        /// characters.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Select the number of bars (1 - 10) the chart will display.")]
        public EnumO11 O11
        {
          get
          {
            return this._O11;
          }

          // Like every setter here, it writes the field and notifies without an equality check, so
          // assigning the current value still raises PropertyChanged. It does not call
          // RefreshData; the enum choices are revalidated only when GetProperties,
          // GetAllProperties or the OverriddenValues setter runs.
          set
          {
            this._O11 = value;
            if (this.PropertyChanged != null)
            {
              // Passes an empty property name, so listeners cannot tell which property changed and must
              // re-read everything.
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Keyed "ShowBarValues". "O52" has no visibility rule, so the property is always listed.
        /// C8, C10, C11 and every format rule from C44 to C73 read it, so switching it off makes
        /// all of those custom rules false.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Display the numeric value next to each bar.")]
        public bool O52
        {
          get
          {
            return this._O52;
          }

          set
          {
            this._O52 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Keyed "ShowTitle" and always listed, since "O53" has no rule. C9, C10 and C11 read it:
        /// C10 is the title-without-values case and C11 the title-with-values case.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Display the chart title and short description.")]
        public bool O53
        {
          get
          {
            return this._O53;
          }

          set
          {
            this._O53 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 1 format, keyed "Bar1ValueFormat". O15_rule passes for every named bar count, so the
        /// property is listed whenever _O11 holds a defined EnumO11 value. C44, C45 and C46 each
        /// test one of its three members.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Select the number of decimal places (0 - 2) to display for the Bar 1 value. ")]
        public EnumO15 O15
        {
          get
          {
            return this._O15;
          }

          set
          {
            this._O15 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 1 setpoint flag, keyed "ShowBar1SP". It is listed under O54_rule, which passes for
        /// one to ten bars, and C12 reads it.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the setpoint for Bar 1.")]
        public bool O54
        {
          get
          {
            return this._O54;
          }

          set
          {
            this._O54 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 1 recent-value flag, keyed "ShowBar1Recent". "O55" has no dictRules entry, so
        /// GetRule returns true and the property is always listed; C24 reads it.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the recent value indicator for Bar 1.")]
        public bool O55
        {
          get
          {
            return this._O55;
          }

          set
          {
            this._O55 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 1 optimal-value flag, keyed "ShowBar1Optimal". With no dictRules entry it is always
        /// listed; C25 reads it.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the optimal value indicator for Bar 1.")]
        public bool O56
        {
          get
          {
            return this._O56;
          }

          set
          {
            this._O56 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 2 format, keyed "Bar2ValueFormat". O19_rule hides it when the bar count is O1. C47,
        /// C56 and C65 test its three members, and each of them also needs O52 to be on.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Select the number of decimal places (0 - 2) to display for the Bar 2 value. ")]
        public EnumO19 O19
        {
          get
          {
            return this._O19;
          }

          set
          {
            this._O19 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 2 setpoint flag, keyed "ShowBar2SP". It is listed while O57_rule holds (two or more
        /// bars) and is read by C13.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the setpoint for Bar 2.")]
        public bool O57
        {
          get
          {
            return this._O57;
          }

          set
          {
            this._O57 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 2 recent flag, keyed "ShowBar2Recent". It is listed under O58_rule from two bars up
        /// and is read by C26.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the recent value indicator for Bar 2.")]
        public bool O58
        {
          get
          {
            return this._O58;
          }

          set
          {
            this._O58 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 2 optimal flag, keyed "ShowBar2Optimal". It is listed under O59_rule from two bars
        /// up and is read by C35.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the optimal value indicator for Bar 2.")]
        public bool O59
        {
          get
          {
            return this._O59;
          }

          set
          {
            this._O59 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 3 format, keyed "Bar3ValueFormat". It is listed from three bars up under O23_rule
        /// and tested by C48, C57 and C66.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Select the number of decimal places (0 - 2) to display for the Bar 3 value. ")]
        public EnumO23 O23
        {
          get
          {
            return this._O23;
          }

          set
          {
            this._O23 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 3 setpoint flag, keyed "ShowBar3SP". It is listed from three bars up and read by
        /// C14.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the setpoint for Bar 3.")]
        public bool O60
        {
          get
          {
            return this._O60;
          }

          set
          {
            this._O60 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 3 recent flag, keyed "ShowBar3Recent". It is listed from three bars up and read by
        /// C27.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the recent value indicator for Bar 3.")]
        public bool O61
        {
          get
          {
            return this._O61;
          }

          set
          {
            this._O61 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 3 optimal flag, keyed "ShowBar3Optimal". It is listed from three bars up and read by
        /// C36.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the optimal value indicator for Bar 3.")]
        public bool O62
        {
          get
          {
            return this._O62;
          }

          set
          {
            this._O62 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 4 format, keyed "Bar4ValueFormat". It is listed from four bars up and tested by C49,
        /// C58 and C67.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Select the number of decimal places (0 - 2) to display for the Bar 4 value. ")]
        public EnumO27 O27
        {
          get
          {
            return this._O27;
          }

          set
          {
            this._O27 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 4 setpoint flag, keyed "ShowBar4SP". It is listed from four bars up and read by C15.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the setpoint for Bar 4.")]
        public bool O63
        {
          get
          {
            return this._O63;
          }

          set
          {
            this._O63 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 4 recent flag, keyed "ShowBar4Recent". It is listed from four bars up and read by
        /// C28.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the recent value indicator for Bar 4.")]
        public bool O64
        {
          get
          {
            return this._O64;
          }

          set
          {
            this._O64 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 4 optimal flag, keyed "ShowBar4Optimal". It is listed from four bars up and read by
        /// C37.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the optimal value indicator for Bar 4.")]
        public bool O65
        {
          get
          {
            return this._O65;
          }

          set
          {
            this._O65 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 5 format, keyed "Bar5ValueFormat". It is listed from five bars up and tested by C50,
        /// C59 and C68.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Select the number of decimal places (0 - 2) to display for the Bar 5 value. ")]
        public EnumO31 O31
        {
          get
          {
            return this._O31;
          }

          set
          {
            this._O31 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 5 setpoint flag, keyed "ShowBar5SP". It is listed from five bars up and read by C16.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the setpoint for Bar 5.")]
        public bool O66
        {
          get
          {
            return this._O66;
          }

          set
          {
            this._O66 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 5 recent flag, keyed "ShowBar5Recent". It is listed from five bars up and read by
        /// C29.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the recent value indicator for Bar 5.")]
        public bool O67
        {
          get
          {
            return this._O67;
          }

          set
          {
            this._O67 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 5 optimal flag, keyed "ShowBar5Optimal". It is listed from five bars up and read by
        /// C38.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the optimal value indicator for Bar 5.")]
        public bool O68
        {
          get
          {
            return this._O68;
          }

          set
          {
            this._O68 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 6 format, keyed "Bar6ValueFormat". It is listed from six bars up and tested by C51,
        /// C60 and C69.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Select the number of decimal places (0 - 2) to display for the Bar 6 value. ")]
        public EnumO35 O35
        {
          get
          {
            return this._O35;
          }

          set
          {
            this._O35 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 6 setpoint flag, keyed "ShowBar6SP". It is listed from six bars up and read by C17.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the setpoint for Bar 6.")]
        public bool O69
        {
          get
          {
            return this._O69;
          }

          set
          {
            this._O69 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 6 recent flag, keyed "ShowBar6Recent". It is listed from six bars up and read by
        /// C30.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the recent value indicator for Bar 6.")]
        public bool O70
        {
          get
          {
            return this._O70;
          }

          set
          {
            this._O70 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 6 optimal flag, keyed "ShowBar6Optimal". It is listed from six bars up and read by
        /// C39.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the optimal value indicator for Bar 6.")]
        public bool O71
        {
          get
          {
            return this._O71;
          }

          set
          {
            this._O71 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 7 format, keyed "Bar7ValueFormat". It is listed from seven bars up and tested by
        /// C52, C61 and C70.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Select the number of decimal places (0 - 2) to display for the Bar 7 value. ")]
        public EnumO39 O39
        {
          get
          {
            return this._O39;
          }

          set
          {
            this._O39 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 7 setpoint flag, keyed "ShowBar7SP". It is listed from seven bars up and read by
        /// C18.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the setpoint for Bar 7.")]
        public bool O72
        {
          get
          {
            return this._O72;
          }

          set
          {
            this._O72 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 7 recent flag, keyed "ShowBar7Recent". It is listed from seven bars up and read by
        /// C31.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the recent value indicator for Bar 7.")]
        public bool O73
        {
          get
          {
            return this._O73;
          }

          set
          {
            this._O73 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 7 optimal flag, keyed "ShowBar7Optimal". It is listed from seven bars up and read by
        /// C40.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the optimal value indicator for Bar 7.")]
        public bool O74
        {
          get
          {
            return this._O74;
          }

          set
          {
            this._O74 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 8 format, keyed "Bar8ValueFormat". It is listed from eight bars up and tested by
        /// C53, C62 and C71.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Select the number of decimal places (0 - 2) to display for the Bar 8 value. ")]
        public EnumO43 O43
        {
          get
          {
            return this._O43;
          }

          set
          {
            this._O43 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 8 setpoint flag, keyed "ShowBar8SP". It is listed from eight bars up and read by
        /// C19.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the setpoint for Bar 8.")]
        public bool O75
        {
          get
          {
            return this._O75;
          }

          set
          {
            this._O75 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 8 recent flag, keyed "ShowBar8Recent". It is listed from eight bars up and read by
        /// C32.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the recent value indicator for Bar 8.")]
        public bool O76
        {
          get
          {
            return this._O76;
          }

          set
          {
            this._O76 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 8 optimal flag, keyed "ShowBar8Optimal". It is listed from eight bars up and read by
        /// C41.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the optimal value indicator for Bar 8.")]
        public bool O77
        {
          get
          {
            return this._O77;
          }

          set
          {
            this._O77 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 9 format, keyed "Bar9ValueFormat". It is listed for nine or ten bars and tested by
        /// C54, C63 and C72.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Select the number of decimal places (0 - 2) to display for the Bar 9 value. ")]
        public EnumO47 O47
        {
          get
          {
            return this._O47;
          }

          set
          {
            this._O47 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 9 setpoint flag, keyed "ShowBar9SP". It is listed for nine or ten bars and read by
        /// C22.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the setpoint for Bar 9.")]
        public bool O78
        {
          get
          {
            return this._O78;
          }

          set
          {
            this._O78 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 9 recent flag, keyed "ShowBar9Recent". It is listed for nine or ten bars and read by
        /// C33.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the recent value indicator for Bar 9.")]
        public bool O79
        {
          get
          {
            return this._O79;
          }

          set
          {
            this._O79 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 9 optimal flag, keyed "ShowBar9Optimal". It is listed for nine or ten bars and read
        /// by C42.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the optimal value indicator for Bar 9.")]
        public bool O80
        {
          get
          {
            return this._O80;
          }

          set
          {
            this._O80 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 10 format, keyed "Bar10ValueFormat". It is listed only when _O11 is O10 and tested
        /// by C55, C64 and C73.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Select the number of decimal places (0 - 2) to display for the Bar 10 value. ")]
        public EnumO51 O51
        {
          get
          {
            return this._O51;
          }

          set
          {
            this._O51 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 10 setpoint flag, keyed "ShowBar10SP". It is listed only for ten bars and read by
        /// C23.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the setpoint for Bar 10.")]
        public bool O81
        {
          get
          {
            return this._O81;
          }

          set
          {
            this._O81 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 10 recent flag, keyed "ShowBar10Recent". It is listed only for ten bars and read by
        /// C34.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the recent value indicator for Bar 10.")]
        public bool O82
        {
          get
          {
            return this._O82;
          }

          set
          {
            this._O82 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Bar 10 optimal flag, keyed "ShowBar10Optimal". It is listed only for ten bars and read
        /// by C43.
        /// </summary>
        [System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options"),
        System.ComponentModel.Bindable(true),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.Description("Show the optimal value indicator for Bar 10.")]
        public bool O83
        {
          get
          {
            return this._O83;
          }

          set
          {
            this._O83 = value;
            if (this.PropertyChanged != null)
            {
              this.PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
          }
        }

        /// <summary>
        /// Builds the lookup tables and then runs RefreshData. The order matters: RefreshData calls
        /// GetRule, which reads dictRules, so moving that call ahead of the table setup would throw
        /// NullReferenceException. Field initializers have already set every current and D value by
        /// the time this body runs.
        /// </summary>
        public OptionDynamicProperties()
        {
            // Holds one entry per option, 43 in all, keyed by external name. Each ValueChanged
            // receives, in order: a test comparing the field with its D twin, a getter, a parser
            // that writes the field from a string, a reset that copies the D twin back, and a flag
            // that is true for boolean options and false for enum ones. The lambdas write fields
            // directly, so none of these paths raises PropertyChanged.
            this.dictDefaultValues = new Dictionary<string, ValueChanged>
            {
                {
                    "NumberofBars",
                    new ValueChanged(() => this._O11 != this._O11D,
                    () => this._O11,
                    (x) => this._O11 = (EnumO11)Enum.Parse(typeof(EnumO11), x),
                    () => this._O11 = this._O11D,
                    false)
                },
                {
                    "ShowBarValues",
                    new ValueChanged(() => this._O52 != this._O52D,
                    () => this._O52,
                    (x) => this._O52 = Boolean.Parse(x),
                    () => this._O52 = this._O52D,
                    true)
                },
                {
                    "ShowTitle",
                    new ValueChanged(() => this._O53 != this._O53D,
                    () => this._O53,
                    (x) => this._O53 = Boolean.Parse(x),
                    () => this._O53 = this._O53D,
                    true)
                },
                {
                    "Bar1ValueFormat",
                    new ValueChanged(() => this._O15 != this._O15D,
                    () => this._O15,
                    (x) => this._O15 = (EnumO15)Enum.Parse(typeof(EnumO15), x),
                    () => this._O15 = this._O15D,
                    false)
                },
                {
                    "ShowBar1SP",
                    new ValueChanged(() => this._O54 != this._O54D,
                    () => this._O54,
                    (x) => this._O54 = Boolean.Parse(x),
                    () => this._O54 = this._O54D,
                    true)
                },
                {
                    "ShowBar1Recent",
                    new ValueChanged(() => this._O55 != this._O55D,
                    () => this._O55,
                    (x) => this._O55 = Boolean.Parse(x),
                    () => this._O55 = this._O55D,
                    true)
                },
                {
                    "ShowBar1Optimal",
                    new ValueChanged(() => this._O56 != this._O56D,
                    () => this._O56,
                    (x) => this._O56 = Boolean.Parse(x),
                    () => this._O56 = this._O56D,
                    true)
                },
                {
                    "Bar2ValueFormat",
                    new ValueChanged(() => this._O19 != this._O19D,
                    () => this._O19,
                    (x) => this._O19 = (EnumO19)Enum.Parse(typeof(EnumO19), x),
                    () => this._O19 = this._O19D,
                    false)
                },
                {
                    "ShowBar2SP",
                    new ValueChanged(() => this._O57 != this._O57D,
                    () => this._O57,
                    (x) => this._O57 = Boolean.Parse(x),
                    () => this._O57 = this._O57D,
                    true)
                },
                {
                    "ShowBar2Recent",
                    new ValueChanged(() => this._O58 != this._O58D,
                    () => this._O58,
                    (x) => this._O58 = Boolean.Parse(x),
                    () => this._O58 = this._O58D,
                    true)
                },
                {
                    "ShowBar2Optimal",
                    new ValueChanged(() => this._O59 != this._O59D,
                    () => this._O59,
                    (x) => this._O59 = Boolean.Parse(x),
                    () => this._O59 = this._O59D,
                    true)
                },
                {
                    "Bar3ValueFormat",
                    new ValueChanged(() => this._O23 != this._O23D,
                    () => this._O23,
                    (x) => this._O23 = (EnumO23)Enum.Parse(typeof(EnumO23), x),
                    () => this._O23 = this._O23D,
                    false)
                },
                {
                    "ShowBar3SP",
                    new ValueChanged(() => this._O60 != this._O60D,
                    () => this._O60,
                    (x) => this._O60 = Boolean.Parse(x),
                    () => this._O60 = this._O60D,
                    true)
                },
                {
                    "ShowBar3Recent",
                    new ValueChanged(() => this._O61 != this._O61D,
                    () => this._O61,
                    (x) => this._O61 = Boolean.Parse(x),
                    () => this._O61 = this._O61D,
                    true)
                },
                {
                    "ShowBar3Optimal",
                    new ValueChanged(() => this._O62 != this._O62D,
                    () => this._O62,
                    (x) => this._O62 = Boolean.Parse(x),
                    () => this._O62 = this._O62D,
                    true)
                },
                {
                    "Bar4ValueFormat",
                    new ValueChanged(() => this._O27 != this._O27D,
                    () => this._O27,
                    (x) => this._O27 = (EnumO27)Enum.Parse(typeof(EnumO27), x),
                    () => this._O27 = this._O27D,
                    false)
                },
                {
                    "ShowBar4SP",
                    new ValueChanged(() => this._O63 != this._O63D,
                    () => this._O63,
                    (x) => this._O63 = Boolean.Parse(x),
                    () => this._O63 = this._O63D,
                    true)
                },
                {
                    "ShowBar4Recent",
                    new ValueChanged(() => this._O64 != this._O64D,
                    () => this._O64,
                    (x) => this._O64 = Boolean.Parse(x),
                    () => this._O64 = this._O64D,
                    true)
                },
                {
                    "ShowBar4Optimal",
                    new ValueChanged(() => this._O65 != this._O65D,
                    () => this._O65,
                    (x) => this._O65 = Boolean.Parse(x),
                    () => this._O65 = this._O65D,
                    true)
                },
                {
                    "Bar5ValueFormat",
                    new ValueChanged(() => this._O31 != this._O31D,
                    () => this._O31,
                    (x) => this._O31 = (EnumO31)Enum.Parse(typeof(EnumO31), x),
                    () => this._O31 = this._O31D,
                    false)
                },
                {
                    "ShowBar5SP",
                    new ValueChanged(() => this._O66 != this._O66D,
                    () => this._O66,
                    (x) => this._O66 = Boolean.Parse(x),
                    () => this._O66 = this._O66D,
                    true)
                },
                {
                    "ShowBar5Recent",
                    new ValueChanged(() => this._O67 != this._O67D,
                    () => this._O67,
                    (x) => this._O67 = Boolean.Parse(x),
                    () => this._O67 = this._O67D,
                    true)
                },
                {
                    "ShowBar5Optimal",
                    new ValueChanged(() => this._O68 != this._O68D,
                    () => this._O68,
                    (x) => this._O68 = Boolean.Parse(x),
                    () => this._O68 = this._O68D,
                    true)
                },
                {
                    "Bar6ValueFormat",
                    new ValueChanged(() => this._O35 != this._O35D,
                    () => this._O35,
                    (x) => this._O35 = (EnumO35)Enum.Parse(typeof(EnumO35), x),
                    () => this._O35 = this._O35D,
                    false)
                },
                {
                    "ShowBar6SP",
                    new ValueChanged(() => this._O69 != this._O69D,
                    () => this._O69,
                    (x) => this._O69 = Boolean.Parse(x),
                    () => this._O69 = this._O69D,
                    true)
                },
                {
                    "ShowBar6Recent",
                    new ValueChanged(() => this._O70 != this._O70D,
                    () => this._O70,
                    (x) => this._O70 = Boolean.Parse(x),
                    () => this._O70 = this._O70D,
                    true)
                },
                {
                    "ShowBar6Optimal",
                    new ValueChanged(() => this._O71 != this._O71D,
                    () => this._O71,
                    (x) => this._O71 = Boolean.Parse(x),
                    () => this._O71 = this._O71D,
                    true)
                },
                {
                    "Bar7ValueFormat",
                    new ValueChanged(() => this._O39 != this._O39D,
                    () => this._O39,
                    (x) => this._O39 = (EnumO39)Enum.Parse(typeof(EnumO39), x),
                    () => this._O39 = this._O39D,
                    false)
                },
                {
                    "ShowBar7SP",
                    new ValueChanged(() => this._O72 != this._O72D,
                    () => this._O72,
                    (x) => this._O72 = Boolean.Parse(x),
                    () => this._O72 = this._O72D,
                    true)
                },
                {
                    "ShowBar7Recent",
                    new ValueChanged(() => this._O73 != this._O73D,
                    () => this._O73,
                    (x) => this._O73 = Boolean.Parse(x),
                    () => this._O73 = this._O73D,
                    true)
                },
                {
                    "ShowBar7Optimal",
                    new ValueChanged(() => this._O74 != this._O74D,
                    () => this._O74,
                    (x) => this._O74 = Boolean.Parse(x),
                    () => this._O74 = this._O74D,
                    true)
                },
                {
                    "Bar8ValueFormat",
                    new ValueChanged(() => this._O43 != this._O43D,
                    () => this._O43,
                    (x) => this._O43 = (EnumO43)Enum.Parse(typeof(EnumO43), x),
                    () => this._O43 = this._O43D,
                    false)
                },
                {
                    "ShowBar8SP",
                    new ValueChanged(() => this._O75 != this._O75D,
                    () => this._O75,
                    (x) => this._O75 = Boolean.Parse(x),
                    () => this._O75 = this._O75D,
                    true)
                },
                {
                    "ShowBar8Recent",
                    new ValueChanged(() => this._O76 != this._O76D,
                    () => this._O76,
                    (x) => this._O76 = Boolean.Parse(x),
                    () => this._O76 = this._O76D,
                    true)
                },
                {
                    "ShowBar8Optimal",
                    new ValueChanged(() => this._O77 != this._O77D,
                    () => this._O77,
                    (x) => this._O77 = Boolean.Parse(x),
                    () => this._O77 = this._O77D,
                    true)
                },
                {
                    "Bar9ValueFormat",
                    new ValueChanged(() => this._O47 != this._O47D,
                    () => this._O47,
                    (x) => this._O47 = (EnumO47)Enum.Parse(typeof(EnumO47), x),
                    () => this._O47 = this._O47D,
                    false)
                },
                {
                    "ShowBar9SP",
                    new ValueChanged(() => this._O78 != this._O78D,
                    () => this._O78,
                    (x) => this._O78 = Boolean.Parse(x),
                    () => this._O78 = this._O78D,
                    true)
                },
                {
                    "ShowBar9Recent",
                    new ValueChanged(() => this._O79 != this._O79D,
                    () => this._O79,
                    (x) => this._O79 = Boolean.Parse(x),
                    () => this._O79 = this._O79D,
                    true)
                },
                {
                    "ShowBar9Optimal",
                    new ValueChanged(() => this._O80 != this._O80D,
                    () => this._O80,
                    (x) => this._O80 = Boolean.Parse(x),
                    () => this._O80 = this._O80D,
                    true)
                },
                {
                    "Bar10ValueFormat",
                    new ValueChanged(() => this._O51 != this._O51D,
                    () => this._O51,
                    (x) => this._O51 = (EnumO51)Enum.Parse(typeof(EnumO51), x),
                    () => this._O51 = this._O51D,
                    false)
                },
                {
                    "ShowBar10SP",
                    new ValueChanged(() => this._O81 != this._O81D,
                    () => this._O81,
                    (x) => this._O81 = Boolean.Parse(x),
                    () => this._O81 = this._O81D,
                    true)
                },
                {
                    "ShowBar10Recent",
                    new ValueChanged(() => this._O82 != this._O82D,
                    () => this._O82,
                    (x) => this._O82 = Boolean.Parse(x),
                    () => this._O82 = this._O82D,
                    true)
                },
                {
                    "ShowBar10Optimal",
                    new ValueChanged(() => this._O83 != this._O83D,
                    () => this._O83,
                    (x) => this._O83 = Boolean.Parse(x),
                    () => this._O83 = this._O83D,
                    true)
                }
            };

            // Visibility rules keyed by internal property name, 38 entries: the bar 1 format and
            // setpoint plus all four options of bars 2 to 10. Any name absent here, including O11,
            // O52, O53, O55, O56 and every enum member name, falls through GetRule to true.
            this.dictRules = new Dictionary<string, Func<bool>>
            {
                { "O15", O15_rule },
                { "O54", O54_rule },
                { "O19", O19_rule },
                { "O57", O57_rule },
                { "O58", O58_rule },
                { "O59", O59_rule },
                { "O23", O23_rule },
                { "O60", O60_rule },
                { "O61", O61_rule },
                { "O62", O62_rule },
                { "O27", O27_rule },
                { "O63", O63_rule },
                { "O64", O64_rule },
                { "O65", O65_rule },
                { "O31", O31_rule },
                { "O66", O66_rule },
                { "O67", O67_rule },
                { "O68", O68_rule },
                { "O35", O35_rule },
                { "O69", O69_rule },
                { "O70", O70_rule },
                { "O71", O71_rule },
                { "O39", O39_rule },
                { "O72", O72_rule },
                { "O73", O73_rule },
                { "O74", O74_rule },
                { "O43", O43_rule },
                { "O75", O75_rule },
                { "O76", O76_rule },
                { "O77", O77_rule },
                { "O47", O47_rule },
                { "O78", O78_rule },
                { "O79", O79_rule },
                { "O80", O80_rule },
                { "O51", O51_rule },
                { "O81", O81_rule },
                { "O82", O82_rule },
                { "O83", O83_rule }
            };

            // Maps external names to internal ones for all 83 names. Enum members use Group.Member
            // keys, so "Bar2ValueFormat.OneDecimal" maps to "O17", while each property uses its
            // bare key. The OverriddenValues setter uses this table to turn incoming enum strings
            // into member names for Enum.Parse.
            this.dictOptionToInternalNames = new Dictionary<string, string>
            {
                { "NumberofBars.One", "O1" },
                { "NumberofBars.Two", "O2" },
                { "NumberofBars.Three", "O3" },
                { "NumberofBars.Four", "O4" },
                { "NumberofBars.Five", "O5" },
                { "NumberofBars.Six", "O6" },
                { "NumberofBars.Seven", "O7" },
                { "NumberofBars.Eight", "O8" },
                { "NumberofBars.Nine", "O9" },
                { "NumberofBars.Ten", "O10" },
                { "NumberofBars", "O11" },
                { "Bar1ValueFormat.NoDecimal", "O12" },
                { "Bar1ValueFormat.OneDecimal", "O13" },
                { "Bar1ValueFormat.TwoDecimals", "O14" },
                { "Bar1ValueFormat", "O15" },
                { "Bar2ValueFormat.NoDecimal", "O16" },
                { "Bar2ValueFormat.OneDecimal", "O17" },
                { "Bar2ValueFormat.TwoDecimals", "O18" },
                { "Bar2ValueFormat", "O19" },
                { "Bar3ValueFormat.NoDecimal", "O20" },
                { "Bar3ValueFormat.OneDecimal", "O21" },
                { "Bar3ValueFormat.TwoDecimals", "O22" },
                { "Bar3ValueFormat", "O23" },
                { "Bar4ValueFormat.NoDecimal", "O24" },
                { "Bar4ValueFormat.OneDecimal", "O25" },
                { "Bar4ValueFormat.TwoDecimals", "O26" },
                { "Bar4ValueFormat", "O27" },
                { "Bar5ValueFormat.NoDecimal", "O28" },
                { "Bar5ValueFormat.OneDecimal", "O29" },
                { "Bar5ValueFormat.TwoDecimals", "O30" },
                { "Bar5ValueFormat", "O31" },
                { "Bar6ValueFormat.NoDecimal", "O32" },
                { "Bar6ValueFormat.OneDecimal", "O33" },
                { "Bar6ValueFormat.TwoDecimals", "O34" },
                { "Bar6ValueFormat", "O35" },
                { "Bar7ValueFormat.NoDecimal", "O36" },
                { "Bar7ValueFormat.OneDecimal", "O37" },
                { "Bar7ValueFormat.TwoDecimals", "O38" },
                { "Bar7ValueFormat", "O39" },
                { "Bar8ValueFormat.NoDecimal", "O40" },
                { "Bar8ValueFormat.OneDecimal", "O41" },
                { "Bar8ValueFormat.TwoDecimals", "O42" },
                { "Bar8ValueFormat", "O43" },
                { "Bar9ValueFormat.NoDecimal", "O44" },
                { "Bar9ValueFormat.OneDecimal", "O45" },
                { "Bar9ValueFormat.TwoDecimals", "O46" },
                { "Bar9ValueFormat", "O47" },
                { "Bar10ValueFormat.NoDecimal", "O48" },
                { "Bar10ValueFormat.OneDecimal", "O49" },
                { "Bar10ValueFormat.TwoDecimals", "O50" },
                { "Bar10ValueFormat", "O51" },
                { "ShowBarValues", "O52" },
                { "ShowTitle", "O53" },
                { "ShowBar1SP", "O54" },
                { "ShowBar1Recent", "O55" },
                { "ShowBar1Optimal", "O56" },
                { "ShowBar2SP", "O57" },
                { "ShowBar2Recent", "O58" },
                { "ShowBar2Optimal", "O59" },
                { "ShowBar3SP", "O60" },
                { "ShowBar3Recent", "O61" },
                { "ShowBar3Optimal", "O62" },
                { "ShowBar4SP", "O63" },
                { "ShowBar4Recent", "O64" },
                { "ShowBar4Optimal", "O65" },
                { "ShowBar5SP", "O66" },
                { "ShowBar5Recent", "O67" },
                { "ShowBar5Optimal", "O68" },
                { "ShowBar6SP", "O69" },
                { "ShowBar6Recent", "O70" },
                { "ShowBar6Optimal", "O71" },
                { "ShowBar7SP", "O72" },
                { "ShowBar7Recent", "O73" },
                { "ShowBar7Optimal", "O74" },
                { "ShowBar8SP", "O75" },
                { "ShowBar8Recent", "O76" },
                { "ShowBar8Optimal", "O77" },
                { "ShowBar9SP", "O78" },
                { "ShowBar9Recent", "O79" },
                { "ShowBar9Optimal", "O80" },
                { "ShowBar10SP", "O81" },
                { "ShowBar10Recent", "O82" },
                { "ShowBar10Optimal", "O83" }
            };

            // The inverse of the table above. DefaultOptionValues and OverriddenValues use it to
            // turn member names back into external strings, and GetProperties and GetAllProperties
            // use it to turn property names into display names. A name missing here makes those
            // lookups throw KeyNotFoundException, so both tables have to change together.
            this.dictInternalToOptionNames = new Dictionary<string, string>
            {
                { "O1", "NumberofBars.One" },
                { "O2", "NumberofBars.Two" },
                { "O3", "NumberofBars.Three" },
                { "O4", "NumberofBars.Four" },
                { "O5", "NumberofBars.Five" },
                { "O6", "NumberofBars.Six" },
                { "O7", "NumberofBars.Seven" },
                { "O8", "NumberofBars.Eight" },
                { "O9", "NumberofBars.Nine" },
                { "O10", "NumberofBars.Ten" },
                { "O11", "NumberofBars" },
                { "O12", "Bar1ValueFormat.NoDecimal" },
                { "O13", "Bar1ValueFormat.OneDecimal" },
                { "O14", "Bar1ValueFormat.TwoDecimals" },
                { "O15", "Bar1ValueFormat" },
                { "O16", "Bar2ValueFormat.NoDecimal" },
                { "O17", "Bar2ValueFormat.OneDecimal" },
                { "O18", "Bar2ValueFormat.TwoDecimals" },
                { "O19", "Bar2ValueFormat" },
                { "O20", "Bar3ValueFormat.NoDecimal" },
                { "O21", "Bar3ValueFormat.OneDecimal" },
                { "O22", "Bar3ValueFormat.TwoDecimals" },
                { "O23", "Bar3ValueFormat" },
                { "O24", "Bar4ValueFormat.NoDecimal" },
                { "O25", "Bar4ValueFormat.OneDecimal" },
                { "O26", "Bar4ValueFormat.TwoDecimals" },
                { "O27", "Bar4ValueFormat" },
                { "O28", "Bar5ValueFormat.NoDecimal" },
                { "O29", "Bar5ValueFormat.OneDecimal" },
                { "O30", "Bar5ValueFormat.TwoDecimals" },
                { "O31", "Bar5ValueFormat" },
                { "O32", "Bar6ValueFormat.NoDecimal" },
                { "O33", "Bar6ValueFormat.OneDecimal" },
                { "O34", "Bar6ValueFormat.TwoDecimals" },
                { "O35", "Bar6ValueFormat" },
                { "O36", "Bar7ValueFormat.NoDecimal" },
                { "O37", "Bar7ValueFormat.OneDecimal" },
                { "O38", "Bar7ValueFormat.TwoDecimals" },
                { "O39", "Bar7ValueFormat" },
                { "O40", "Bar8ValueFormat.NoDecimal" },
                { "O41", "Bar8ValueFormat.OneDecimal" },
                { "O42", "Bar8ValueFormat.TwoDecimals" },
                { "O43", "Bar8ValueFormat" },
                { "O44", "Bar9ValueFormat.NoDecimal" },
                { "O45", "Bar9ValueFormat.OneDecimal" },
                { "O46", "Bar9ValueFormat.TwoDecimals" },
                { "O47", "Bar9ValueFormat" },
                { "O48", "Bar10ValueFormat.NoDecimal" },
                { "O49", "Bar10ValueFormat.OneDecimal" },
                { "O50", "Bar10ValueFormat.TwoDecimals" },
                { "O51", "Bar10ValueFormat" },
                { "O52", "ShowBarValues" },
                { "O53", "ShowTitle" },
                { "O54", "ShowBar1SP" },
                { "O55", "ShowBar1Recent" },
                { "O56", "ShowBar1Optimal" },
                { "O57", "ShowBar2SP" },
                { "O58", "ShowBar2Recent" },
                { "O59", "ShowBar2Optimal" },
                { "O60", "ShowBar3SP" },
                { "O61", "ShowBar3Recent" },
                { "O62", "ShowBar3Optimal" },
                { "O63", "ShowBar4SP" },
                { "O64", "ShowBar4Recent" },
                { "O65", "ShowBar4Optimal" },
                { "O66", "ShowBar5SP" },
                { "O67", "ShowBar5Recent" },
                { "O68", "ShowBar5Optimal" },
                { "O69", "ShowBar6SP" },
                { "O70", "ShowBar6Recent" },
                { "O71", "ShowBar6Optimal" },
                { "O72", "ShowBar7SP" },
                { "O73", "ShowBar7Recent" },
                { "O74", "ShowBar7Optimal" },
                { "O75", "ShowBar8SP" },
                { "O76", "ShowBar8Recent" },
                { "O77", "ShowBar8Optimal" },
                { "O78", "ShowBar9SP" },
                { "O79", "ShowBar9Recent" },
                { "O80", "ShowBar9Optimal" },
                { "O81", "ShowBar10SP" },
                { "O82", "ShowBar10Recent" },
                { "O83", "ShowBar10Optimal" }
            };

            // Numbered composite rules read through GetCustomRuleValue, with ids 0 to 73. The ids
            // are positions, not values derived from option numbers: 20 and 21 are the nine- and
            // ten-bar tests, placed after the bar 8 setpoint rule at 19.
            this.dictCustomRules = new Dictionary<int, Func<bool>>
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
                { 73, C73 }
            };

            // Normalizes the enum choices once, before any caller reads them.
            this.RefreshData();
        }

        /// <summary>
        /// Visibility of the bar 1 format. The chain lists every EnumO11 member, so it is false
        /// only if _O11 holds an undefined value. The | operator evaluates every comparison instead
        /// of stopping at the first match; the result is the same as with ||. A new EnumO11 member
        /// would have to be added to each rule list in which it should pass.
        /// </summary>
        private bool O15_rule()
        {
            return (
                this._O11 == EnumO11.O1 |
                this._O11 == EnumO11.O2 |
                this._O11 == EnumO11.O3 |
                this._O11 == EnumO11.O4 |
                this._O11 == EnumO11.O5 |
                this._O11 == EnumO11.O6 |
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Same test as O15_rule, applied to the bar 1 setpoint flag; C12 depends on it.
        /// </summary>
        private bool O54_rule()
        {
            return (
                this._O11 == EnumO11.O1 |
                this._O11 == EnumO11.O2 |
                this._O11 == EnumO11.O3 |
                this._O11 == EnumO11.O4 |
                this._O11 == EnumO11.O5 |
                this._O11 == EnumO11.O6 |
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Bar 2 rule, true from two bars up. With _O11 = O1 every comparison fails, so
        /// GetProperties drops O19, and C47, C56 and C65 all return false. With the default O10 it
        /// is true.
        /// </summary>
        private bool O19_rule()
        {
            return (
                this._O11 == EnumO11.O2 |
                this._O11 == EnumO11.O3 |
                this._O11 == EnumO11.O4 |
                this._O11 == EnumO11.O5 |
                this._O11 == EnumO11.O6 |
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Two-bar threshold for the bar 2 setpoint flag, also read by C13.
        /// </summary>
        private bool O57_rule()
        {
            return (
                this._O11 == EnumO11.O2 |
                this._O11 == EnumO11.O3 |
                this._O11 == EnumO11.O4 |
                this._O11 == EnumO11.O5 |
                this._O11 == EnumO11.O6 |
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Two-bar threshold for the bar 2 recent flag, read by C26.
        /// </summary>
        private bool O58_rule()
        {
            return (
                this._O11 == EnumO11.O2 |
                this._O11 == EnumO11.O3 |
                this._O11 == EnumO11.O4 |
                this._O11 == EnumO11.O5 |
                this._O11 == EnumO11.O6 |
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Two-bar threshold for the bar 2 optimal flag, read by C35.
        /// </summary>
        private bool O59_rule()
        {
            return (
                this._O11 == EnumO11.O2 |
                this._O11 == EnumO11.O3 |
                this._O11 == EnumO11.O4 |
                this._O11 == EnumO11.O5 |
                this._O11 == EnumO11.O6 |
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Bar 3 rule. The rule for bar k lists members Ok through O10, so it passes for k or more
        /// bars. Here, choosing O1 or O2 hides the whole bar 3 block.
        /// </summary>
        private bool O23_rule()
        {
            return (
                this._O11 == EnumO11.O3 |
                this._O11 == EnumO11.O4 |
                this._O11 == EnumO11.O5 |
                this._O11 == EnumO11.O6 |
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Three-bar threshold for the bar 3 setpoint flag, read by C14.
        /// </summary>
        private bool O60_rule()
        {
            return (
                this._O11 == EnumO11.O3 |
                this._O11 == EnumO11.O4 |
                this._O11 == EnumO11.O5 |
                this._O11 == EnumO11.O6 |
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Three-bar threshold for the bar 3 recent flag, read by C27.
        /// </summary>
        private bool O61_rule()
        {
            return (
                this._O11 == EnumO11.O3 |
                this._O11 == EnumO11.O4 |
                this._O11 == EnumO11.O5 |
                this._O11 == EnumO11.O6 |
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Three-bar threshold for the bar 3 optimal flag, read by C36.
        /// </summary>
        private bool O62_rule()
        {
            return (
                this._O11 == EnumO11.O3 |
                this._O11 == EnumO11.O4 |
                this._O11 == EnumO11.O5 |
                this._O11 == EnumO11.O6 |
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Bar 4 rule, true for four or more bars: seven comparisons, O4 to O10.
        /// </summary>
        private bool O27_rule()
        {
            return (
                this._O11 == EnumO11.O4 |
                this._O11 == EnumO11.O5 |
                this._O11 == EnumO11.O6 |
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Four-bar threshold for the bar 4 setpoint flag, read by C15.
        /// </summary>
        private bool O63_rule()
        {
            return (
                this._O11 == EnumO11.O4 |
                this._O11 == EnumO11.O5 |
                this._O11 == EnumO11.O6 |
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Four-bar threshold for the bar 4 recent flag, read by C28.
        /// </summary>
        private bool O64_rule()
        {
            return (
                this._O11 == EnumO11.O4 |
                this._O11 == EnumO11.O5 |
                this._O11 == EnumO11.O6 |
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Four-bar threshold for the bar 4 optimal flag, read by C37.
        /// </summary>
        private bool O65_rule()
        {
            return (
                this._O11 == EnumO11.O4 |
                this._O11 == EnumO11.O5 |
                this._O11 == EnumO11.O6 |
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Bar 5 rule, true for five or more bars.
        /// </summary>
        private bool O31_rule()
        {
            return (
                this._O11 == EnumO11.O5 |
                this._O11 == EnumO11.O6 |
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Five-bar threshold for the bar 5 setpoint flag, read by C16.
        /// </summary>
        private bool O66_rule()
        {
            return (
                this._O11 == EnumO11.O5 |
                this._O11 == EnumO11.O6 |
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Five-bar threshold for the bar 5 recent flag, read by C29.
        /// </summary>
        private bool O67_rule()
        {
            return (
                this._O11 == EnumO11.O5 |
                this._O11 == EnumO11.O6 |
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Five-bar threshold for the bar 5 optimal flag, read by C38.
        /// </summary>
        private bool O68_rule()
        {
            return (
                this._O11 == EnumO11.O5 |
                this._O11 == EnumO11.O6 |
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Bar 6 rule, true for six or more bars.
        /// </summary>
        private bool O35_rule()
        {
            return (
                this._O11 == EnumO11.O6 |
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Six-bar threshold for the bar 6 setpoint flag, read by C17.
        /// </summary>
        private bool O69_rule()
        {
            return (
                this._O11 == EnumO11.O6 |
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Six-bar threshold for the bar 6 recent flag, read by C30.
        /// </summary>
        private bool O70_rule()
        {
            return (
                this._O11 == EnumO11.O6 |
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Six-bar threshold for the bar 6 optimal flag, read by C39.
        /// </summary>
        private bool O71_rule()
        {
            return (
                this._O11 == EnumO11.O6 |
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Bar 7 rule, true for seven or more bars.
        /// </summary>
        private bool O39_rule()
        {
            return (
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Seven-bar threshold for the bar 7 setpoint flag, read by C18.
        /// </summary>
        private bool O72_rule()
        {
            return (
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Seven-bar threshold for the bar 7 recent flag, read by C31.
        /// </summary>
        private bool O73_rule()
        {
            return (
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Seven-bar threshold for the bar 7 optimal flag, read by C40.
        /// </summary>
        private bool O74_rule()
        {
            return (
                this._O11 == EnumO11.O7 |
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Bar 8 rule, true for eight, nine or ten bars.
        /// </summary>
        private bool O43_rule()
        {
            return (
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Eight-bar threshold for the bar 8 setpoint flag, read by C19.
        /// </summary>
        private bool O75_rule()
        {
            return (
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Eight-bar threshold for the bar 8 recent flag, read by C32.
        /// </summary>
        private bool O76_rule()
        {
            return (
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Eight-bar threshold for the bar 8 optimal flag, read by C41.
        /// </summary>
        private bool O77_rule()
        {
            return (
                this._O11 == EnumO11.O8 |
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Bar 9 rule, true for nine or ten bars.
        /// </summary>
        private bool O47_rule()
        {
            return (
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Nine-bar threshold for the bar 9 setpoint flag, read by C22.
        /// </summary>
        private bool O78_rule()
        {
            return (
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Nine-bar threshold for the bar 9 recent flag, read by C33.
        /// </summary>
        private bool O79_rule()
        {
            return (
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Nine-bar threshold for the bar 9 optimal flag, read by C42.
        /// </summary>
        private bool O80_rule()
        {
            return (
                this._O11 == EnumO11.O9 |
                this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Bar 10 rule. Only the ten-bar choice passes, and that choice is also the initial value
        /// of _O11.
        /// </summary>
        private bool O51_rule()
        {
            return (this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Ten-bar test for the bar 10 setpoint flag, read by C23.
        /// </summary>
        private bool O81_rule()
        {
            return (this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Ten-bar test for the bar 10 recent flag, read by C34.
        /// </summary>
        private bool O82_rule()
        {
            return (this._O11 == EnumO11.O10);
        }

        /// <summary>
        /// Ten-bar test for the bar 10 optimal flag, read by C43.
        /// </summary>
        private bool O83_rule()
        {
            return (this._O11 == EnumO11.O10);
        }

        #region Custom Rule Functions

        /// <summary>
        /// True only when one bar is chosen. "O11" and "O1" have no dictRules entries, so both
        /// GetRule calls return true, and under the current tables the result rests on the
        /// comparison alone.
        /// </summary>
        private bool C0()
        {
            return (this._O11 == EnumO11.O1) && GetRule("O11") && GetRule("O1");
        }

        /// <summary>
        /// Two-bar test, in the same shape as C0.
        /// </summary>
        private bool C1()
        {
            return (this._O11 == EnumO11.O2) && GetRule("O11") && GetRule("O2");
        }

        /// <summary>
        /// Three-bar test.
        /// </summary>
        private bool C2()
        {
            return (this._O11 == EnumO11.O3) && GetRule("O11") && GetRule("O3");
        }

        /// <summary>
        /// Four-bar test.
        /// </summary>
        private bool C3()
        {
            return (this._O11 == EnumO11.O4) && GetRule("O11") && GetRule("O4");
        }

        /// <summary>
        /// Five-bar test.
        /// </summary>
        private bool C4()
        {
            return (this._O11 == EnumO11.O5) && GetRule("O11") && GetRule("O5");
        }

        /// <summary>
        /// Six-bar test.
        /// </summary>
        private bool C5()
        {
            return (this._O11 == EnumO11.O6) && GetRule("O11") && GetRule("O6");
        }

        /// <summary>
        /// Seven-bar test.
        /// </summary>
        private bool C6()
        {
            return (this._O11 == EnumO11.O7) && GetRule("O11") && GetRule("O7");
        }

        /// <summary>
        /// Eight-bar test. The nine- and ten-bar tests come later, as C20 and C21.
        /// </summary>
        private bool C7()
        {
            return (this._O11 == EnumO11.O8) && GetRule("O11") && GetRule("O8");
        }

        /// <summary>
        /// Show-values flag gated by its own rule. "O52" has no rule, so this equals _O52.
        /// </summary>
        private bool C8()
        {
            return _O52 && GetRule("O52");
        }

        /// <summary>
        /// Title flag gated by its rule, which under the current tables equals _O53.
        /// </summary>
        private bool C9()
        {
            return _O53 && GetRule("O53");
        }

        /// <summary>
        /// True when the title is on while bar values are off. The &amp; operator evaluates both
        /// sides, so both GetRule calls run even when the title part is false. With _O53 true and
        /// _O52 false the result is true &amp; true, which is true; with _O52 also true it is
        /// false, which is C11's case.
        /// </summary>
        private bool C10()
        {
            return (_O53 && GetRule("O53")) &
                  (!_O52 || !GetRule("O52"));
        }

        /// <summary>
        /// Title and values both on. Whenever the title is on, exactly one of C10 and C11 is true,
        /// because their second halves are negations of each other.
        /// </summary>
        private bool C11()
        {
            return (_O53 && GetRule("O53")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 1 setpoint shown: the flag and O54_rule, which holds for every named bar count.
        /// </summary>
        private bool C12()
        {
            return _O54 && GetRule("O54");
        }

        /// <summary>
        /// Bar 2 setpoint shown. It needs both the flag and two or more bars, so _O57 true with
        /// _O11 = O1 still gives false.
        /// </summary>
        private bool C13()
        {
            return _O57 && GetRule("O57");
        }

        /// <summary>
        /// Bar 3 setpoint shown: the flag and three or more bars.
        /// </summary>
        private bool C14()
        {
            return _O60 && GetRule("O60");
        }

        /// <summary>
        /// Bar 4 setpoint shown: the flag and four or more bars.
        /// </summary>
        private bool C15()
        {
            return _O63 && GetRule("O63");
        }

        /// <summary>
        /// Bar 5 setpoint shown: the flag and five or more bars.
        /// </summary>
        private bool C16()
        {
            return _O66 && GetRule("O66");
        }

        /// <summary>
        /// Bar 6 setpoint shown: the flag and six or more bars.
        /// </summary>
        private bool C17()
        {
            return _O69 && GetRule("O69");
        }

        /// <summary>
        /// Bar 7 setpoint shown: the flag and seven or more bars.
        /// </summary>
        private bool C18()
        {
            return _O72 && GetRule("O72");
        }

        /// <summary>
        /// Bar 8 setpoint shown: the flag and eight or more bars.
        /// </summary>
        private bool C19()
        {
            return _O75 && GetRule("O75");
        }

        /// <summary>
        /// Nine-bar test, in the same shape as C0 to C7.
        /// </summary>
        private bool C20()
        {
            return (this._O11 == EnumO11.O9) && GetRule("O11") && GetRule("O9");
        }

        /// <summary>
        /// Ten-bar test. It is true for a newly built instance, because _O11 starts at O10.
        /// </summary>
        private bool C21()
        {
            return (this._O11 == EnumO11.O10) && GetRule("O11") && GetRule("O10");
        }

        /// <summary>
        /// Bar 9 setpoint shown: the flag and nine or ten bars.
        /// </summary>
        private bool C22()
        {
            return _O78 && GetRule("O78");
        }

        /// <summary>
        /// Bar 10 setpoint shown: the flag and exactly ten bars.
        /// </summary>
        private bool C23()
        {
            return _O81 && GetRule("O81");
        }

        /// <summary>
        /// Bar 1 recent flag. "O55" has no rule, so this equals _O55 and starts false.
        /// </summary>
        private bool C24()
        {
            return _O55 && GetRule("O55");
        }

        /// <summary>
        /// Bar 1 optimal flag, which likewise equals _O56.
        /// </summary>
        private bool C25()
        {
            return _O56 && GetRule("O56");
        }

        /// <summary>
        /// Bar 2 recent flag, also needing two or more bars.
        /// </summary>
        private bool C26()
        {
            return _O58 && GetRule("O58");
        }

        /// <summary>
        /// Bar 3 recent flag, also needing three or more bars.
        /// </summary>
        private bool C27()
        {
            return _O61 && GetRule("O61");
        }

        /// <summary>
        /// Bar 4 recent flag, also needing four or more bars.
        /// </summary>
        private bool C28()
        {
            return _O64 && GetRule("O64");
        }

        /// <summary>
        /// Bar 5 recent flag, also needing five or more bars.
        /// </summary>
        private bool C29()
        {
            return _O67 && GetRule("O67");
        }

        /// <summary>
        /// Bar 6 recent flag, also needing six or more bars.
        /// </summary>
        private bool C30()
        {
            return _O70 && GetRule("O70");
        }

        /// <summary>
        /// Bar 7 recent flag, also needing seven or more bars.
        /// </summary>
        private bool C31()
        {
            return _O73 && GetRule("O73");
        }

        /// <summary>
        /// Bar 8 recent flag, also needing eight or more bars.
        /// </summary>
        private bool C32()
        {
            return _O76 && GetRule("O76");
        }

        /// <summary>
        /// Bar 9 recent flag, also needing nine or ten bars.
        /// </summary>
        private bool C33()
        {
            return _O79 && GetRule("O79");
        }

        /// <summary>
        /// Bar 10 recent flag, also needing ten bars.
        /// </summary>
        private bool C34()
        {
            return _O82 && GetRule("O82");
        }

        /// <summary>
        /// Bar 2 optimal flag, also needing two or more bars.
        /// </summary>
        private bool C35()
        {
            return _O59 && GetRule("O59");
        }

        /// <summary>
        /// Bar 3 optimal flag, also needing three or more bars.
        /// </summary>
        private bool C36()
        {
            return _O62 && GetRule("O62");
        }

        /// <summary>
        /// Bar 4 optimal flag, also needing four or more bars.
        /// </summary>
        private bool C37()
        {
            return _O65 && GetRule("O65");
        }

        /// <summary>
        /// Bar 5 optimal flag, also needing five or more bars.
        /// </summary>
        private bool C38()
        {
            return _O68 && GetRule("O68");
        }

        /// <summary>
        /// Bar 6 optimal flag, also needing six or more bars.
        /// </summary>
        private bool C39()
        {
            return _O71 && GetRule("O71");
        }

        /// <summary>
        /// Bar 7 optimal flag, also needing seven or more bars.
        /// </summary>
        private bool C40()
        {
            return _O74 && GetRule("O74");
        }

        /// <summary>
        /// Bar 8 optimal flag, also needing eight or more bars.
        /// </summary>
        private bool C41()
        {
            return _O77 && GetRule("O77");
        }

        /// <summary>
        /// Bar 9 optimal flag, also needing nine or ten bars.
        /// </summary>
        private bool C42()
        {
            return _O80 && GetRule("O80");
        }

        /// <summary>
        /// Bar 10 optimal flag, also needing ten bars.
        /// </summary>
        private bool C43()
        {
            return _O83 && GetRule("O83");
        }

        /// <summary>
        /// Bar 1 shown with no decimals while values are on. The outer &amp; evaluates both halves,
        /// so the _O52 check runs even when the format half is false. With the initial values (_O15
        /// = O12, _O52 true, ten bars) the result is true.
        /// </summary>
        private bool C44()
        {
            return ((this._O15 == EnumO15.O12) && GetRule("O15") && GetRule("O12")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 1 with one decimal, under the same show-values condition. It tests a different
        /// member than C44 and C46, so at most one of the three is true at a time.
        /// </summary>
        private bool C45()
        {
            return ((this._O15 == EnumO15.O13) && GetRule("O15") && GetRule("O13")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 1 with two decimals, under the same condition.
        /// </summary>
        private bool C46()
        {
            return ((this._O15 == EnumO15.O14) && GetRule("O15") && GetRule("O14")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 2 with no decimals. C47 to C55 cover NoDecimal for bars 2 to 10, C56 to C64 cover
        /// OneDecimal, and C65 to C73 cover TwoDecimals. Each also needs the bar's visibility rule
        /// and the show-values flag, so all thirty are false once _O52 is off.
        /// </summary>
        private bool C47()
        {
            return ((this._O19 == EnumO19.O16) && GetRule("O19") && GetRule("O16")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 3 with no decimals; false below three bars even though _O23 starts at O20.
        /// </summary>
        private bool C48()
        {
            return ((this._O23 == EnumO23.O20) && GetRule("O23") && GetRule("O20")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 4 with no decimals.
        /// </summary>
        private bool C49()
        {
            return ((this._O27 == EnumO27.O24) && GetRule("O27") && GetRule("O24")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 5 with no decimals.
        /// </summary>
        private bool C50()
        {
            return ((this._O31 == EnumO31.O28) && GetRule("O31") && GetRule("O28")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 6 with no decimals.
        /// </summary>
        private bool C51()
        {
            return ((this._O35 == EnumO35.O32) && GetRule("O35") && GetRule("O32")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 7 with no decimals.
        /// </summary>
        private bool C52()
        {
            return ((this._O39 == EnumO39.O36) && GetRule("O39") && GetRule("O36")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 8 with no decimals.
        /// </summary>
        private bool C53()
        {
            return ((this._O43 == EnumO43.O40) && GetRule("O43") && GetRule("O40")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 9 with no decimals.
        /// </summary>
        private bool C54()
        {
            return ((this._O47 == EnumO47.O44) && GetRule("O47") && GetRule("O44")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 10 with no decimals, true only for ten bars.
        /// </summary>
        private bool C55()
        {
            return ((this._O51 == EnumO51.O48) && GetRule("O51") && GetRule("O48")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 2 with one decimal, needing _O19 = O17 and two or more bars.
        /// </summary>
        private bool C56()
        {
            return ((this._O19 == EnumO19.O17) && GetRule("O19") && GetRule("O17")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 3 with one decimal.
        /// </summary>
        private bool C57()
        {
            return ((this._O23 == EnumO23.O21) && GetRule("O23") && GetRule("O21")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 4 with one decimal.
        /// </summary>
        private bool C58()
        {
            return ((this._O27 == EnumO27.O25) && GetRule("O27") && GetRule("O25")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 5 with one decimal.
        /// </summary>
        private bool C59()
        {
            return ((this._O31 == EnumO31.O29) && GetRule("O31") && GetRule("O29")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 6 with one decimal.
        /// </summary>
        private bool C60()
        {
            return ((this._O35 == EnumO35.O33) && GetRule("O35") && GetRule("O33")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 7 with one decimal.
        /// </summary>
        private bool C61()
        {
            return ((this._O39 == EnumO39.O37) && GetRule("O39") && GetRule("O37")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 8 with one decimal.
        /// </summary>
        private bool C62()
        {
            return ((this._O43 == EnumO43.O41) && GetRule("O43") && GetRule("O41")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 9 with one decimal.
        /// </summary>
        private bool C63()
        {
            return ((this._O47 == EnumO47.O45) && GetRule("O47") && GetRule("O45")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 10 with one decimal.
        /// </summary>
        private bool C64()
        {
            return ((this._O51 == EnumO51.O49) && GetRule("O51") && GetRule("O49")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 2 with two decimals, needing _O19 = O18.
        /// </summary>
        private bool C65()
        {
            return ((this._O19 == EnumO19.O18) && GetRule("O19") && GetRule("O18")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 3 with two decimals.
        /// </summary>
        private bool C66()
        {
            return ((this._O23 == EnumO23.O22) && GetRule("O23") && GetRule("O22")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 4 with two decimals.
        /// </summary>
        private bool C67()
        {
            return ((this._O27 == EnumO27.O26) && GetRule("O27") && GetRule("O26")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 5 with two decimals.
        /// </summary>
        private bool C68()
        {
            return ((this._O31 == EnumO31.O30) && GetRule("O31") && GetRule("O30")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 6 with two decimals.
        /// </summary>
        private bool C69()
        {
            return ((this._O35 == EnumO35.O34) && GetRule("O35") && GetRule("O34")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 7 with two decimals.
        /// </summary>
        private bool C70()
        {
            return ((this._O39 == EnumO39.O38) && GetRule("O39") && GetRule("O38")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 8 with two decimals.
        /// </summary>
        private bool C71()
        {
            return ((this._O43 == EnumO43.O42) && GetRule("O43") && GetRule("O42")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 9 with two decimals.
        /// </summary>
        private bool C72()
        {
            return ((this._O47 == EnumO47.O46) && GetRule("O47") && GetRule("O46")) &
                  (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// Bar 10 with two decimals, the last id that GetCustomRuleValue resolves.
        /// </summary>
        private bool C73()
        {
            return ((this._O51 == EnumO51.O50) && GetRule("O51") && GetRule("O50")) &
                  (_O52 && GetRule("O52"));
        }
        #endregion

        /// <summary>
        /// Revalidates the eleven enum choices in passes. Each pass clears choiceChanged, sends
        /// every choice through CheckRuleOrFindNextChoice, and stops once a pass leaves the flag
        /// false; choiceGroupCount caps the number of passes. The rules table built in the
        /// constructor has no entry for any member name such as "O10" or "O12", so every check
        /// passes and the loop ends after the first pass.
        /// </summary>
        private void RefreshData()
        {
            for (var i = 0; i < choiceGroupCount; i++)
            {
                // Cleared on each pass. CheckRuleOrFindNextChoice sets it whenever the current
                // choice fails, even if no replacement is found; in that case every pass sets it
                // again and the loop runs the full choiceGroupCount passes.
                this.choiceChanged = false;
                // The result is written straight to the field, so no PropertyChanged is raised.
                // The cast undoes the boxing into Enum that the helper's parameter and return type
                // require.
                this._O11 = (EnumO11)CheckRuleOrFindNextChoice(_O11);
                this._O15 = (EnumO15)CheckRuleOrFindNextChoice(_O15);
                this._O19 = (EnumO19)CheckRuleOrFindNextChoice(_O19);
                this._O23 = (EnumO23)CheckRuleOrFindNextChoice(_O23);
                this._O27 = (EnumO27)CheckRuleOrFindNextChoice(_O27);
                this._O31 = (EnumO31)CheckRuleOrFindNextChoice(_O31);
                this._O35 = (EnumO35)CheckRuleOrFindNextChoice(_O35);
                this._O39 = (EnumO39)CheckRuleOrFindNextChoice(_O39);
                this._O43 = (EnumO43)CheckRuleOrFindNextChoice(_O43);
                this._O47 = (EnumO47)CheckRuleOrFindNextChoice(_O47);
                this._O51 = (EnumO51)CheckRuleOrFindNextChoice(_O51);


                // A pass with no change means every choice passed, so further passes would give
                // the same result.
                if (!this.choiceChanged)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Raised by each property setter with an empty name. The OverriddenValues setter and
        /// RefreshData write fields directly and do not raise it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Pass-level change marker shared between RefreshData and CheckRuleOrFindNextChoice.
        /// </summary>
        private bool choiceChanged;

        /// <summary>
        /// Internal rather than private, so other types in the assembly can translate names too.
        /// </summary>
        internal Dictionary<string, string> dictOptionToInternalNames;

        internal Dictionary<string, string> dictInternalToOptionNames;

        /// <summary>
        /// Keyed by external option name. It is the only table that DefaultOptionValues and
        /// OverriddenValues iterate, so an option missing here cannot be read or written as a
        /// string.
        /// </summary>
        private Dictionary<string, ValueChanged> dictDefaultValues;

        /// <summary>
        /// Internal, like the name tables; GetCustomRuleValue is the public way to read it.
        /// </summary>
        internal Dictionary<int, Func<bool>> dictCustomRules;

        /// <summary>
        /// Private and assigned only in the constructor, so its entries are fixed for the life of
        /// the instance.
        /// </summary>
        private Dictionary<string, Func<bool>> dictRules;
        #region Customization Interface
        /// <summary>
        /// Returns every option, all 43, keyed by external name, with its current value read
        /// through the getter delegate rather than the D default. Booleans become "True" or
        /// "False"; enums are translated from member name to external name, so _O11 = O10 gives
        /// "NumberofBars.Ten". A new dictionary is built on each read, so editing it does not touch
        /// this object. Browsable(false) keeps it out of GetProperties, where its name has no
        /// display-name entry.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues
        {
            get
            {
                Dictionary<string, string> dictValues = new Dictionary<string, string>();

                foreach(var option in dictDefaultValues)
                {
                    ValueChanged value = option.Value;

                    var temp = value.GetValue();

                    // GetValue returns the value boxed as object, and the type test chooses
                    // between plain formatting and name translation.
                    if (temp is Boolean)
                    {
                        dictValues.Add(option.Key, value.GetValue().ToString());
                    }
                    else
                    {
                        // ToString on an enum value yields its member name, such as "O13", which
                        // the inverse table turns into "Bar1ValueFormat.OneDecimal".
                        dictValues.Add(option.Key, this.dictInternalToOptionNames[value.GetValue().ToString()]);
                    }
                }

                return dictValues;
            }
        }

        /// <summary>
        /// The getter returns only the options whose ValueChanged reports a change; the test
        /// delegate supplied for each compares the field with its D twin. After O57 is set to
        /// false, for example, the result holds "ShowBar2SP" with "False". Strings are formatted
        /// the same way as in DefaultOptionValues.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues
        {
            get
            {
                Dictionary<string, string> dictOverriddenValues = new Dictionary<string, string>();

                foreach(var option in dictDefaultValues)
                {
                    ValueChanged value = option.Value;

                    if (value.IsChanged())
                    {
                        var temp = value.GetValue();
                        if (temp is Boolean)
                        {
                            dictOverriddenValues.Add(option.Key, value.GetValue().ToString());
                        }
                        else
                        {
                            dictOverriddenValues.Add(option.Key, this.dictInternalToOptionNames[value.GetValue().ToString()]);
                        }
                    }
                }

                return dictOverriddenValues;
            }

            // Replaces rather than merges. Every option is either set from the incoming dictionary
            // or reset to its default, so an empty dictionary restores all defaults, while null
            // leaves everything untouched and skips RefreshData.
            set
            {
                if (value != null)
                {
                    foreach(var option in dictDefaultValues)
                    {
                        ValueChanged v = option.Value;
                        String v2;
                        bool validated = false;

                        // When the key is present, boolean strings go to SetValue unchecked, so
                        // they must be text that Boolean.Parse accepts, such as "True" or "false".
                        // Enum strings must be external names, which are translated below.
                        if (value.TryGetValue(option.Key, out v2))
                        {
                            if (!v.IsBool)
                            {
                                // On success v2 is overwritten with the internal name, so
                                // "Bar2ValueFormat.TwoDecimals" becomes "O18". The lookup checks
                                // only that the name exists in the table, not that it belongs to
                                // this option's group. "NumberofBars.One" under "Bar1ValueFormat"
                                // reaches Enum.Parse as "O1", which is not an EnumO15 member, so
                                // ArgumentException escapes. Options already visited keep their
                                // new values and RefreshData does not run.
                                if (dictOptionToInternalNames.TryGetValue(v2, out v2))
                                {
                                    validated = true;
                                }
                            }
                            else
                            {
                                validated = true;
                            }
                        }

                        if (validated)
                        {
                            v.SetValue(v2);
                        }
                        else
                        {
                            // A missing key or an unknown enum name sends the option back to its D
                            // default.
                            v.Reset();
                        }
                    }

                    // The fields were written directly, so the dependent choices are revalidated
                    // here once every option is in place.
                    this.RefreshData();
                }
            }
        }
        #endregion
        #region Rule Validation
        /// <summary>
        /// Looks up a visibility rule by internal name and evaluates it. A name with no entry, or a
        /// null entry, counts as allowed. That default is why member names and the options without
        /// rules always pass, and C0 to C73 rely on it for names like "O11".
        /// </summary>
        internal bool GetRule(string optionName)
        {
            Func<bool> rule;

            if (this.dictRules.TryGetValue(optionName, out rule) && (rule != null))
            {
                return rule();
            }

            return true;
        }

        /// <summary>
        /// Public entry to the numbered rules. Any id outside 0 to 73 returns true instead of
        /// throwing, so an unknown id reads as satisfied.
        /// </summary>
        public bool GetCustomRuleValue(int id)
        {
            Func<bool> rule;

            if (this.dictCustomRules.TryGetValue(id, out rule) && (rule != null))
            {
                return rule();
            }

            return true;
        }

        /// <summary>
        /// Keeps the choice if GetRule passes for its member name. Otherwise it sets choiceChanged
        /// and scans the enum's values, first those after the current one, then from the start,
        /// returning the first that passes. For an EnumO15 at O13 where only O12 passes, the
        /// forward scan tries O14 and the wrap tries O12 and returns it. If nothing passes, the
        /// original choice comes back unchanged.
        /// </summary>
        private Enum CheckRuleOrFindNextChoice(Enum choice)
        {
            if (this.GetRule(choice.ToString()))
            {
                return choice;
            }

            this.choiceChanged = true;

            // Enum.GetValues returns the members sorted by underlying value, which here matches
            // declaration order because the values run 0, 1, 2 and so on.
            var choices = Enum.GetValues(choice.GetType());
            var choicesCount = choices.Length;

            int index;

            // Finds the position by integer value, since the boxed values cannot be compared by
            // reference. If the choice holds an undefined value, index ends at choicesCount: the
            // forward scan is skipped and the wrap scan covers every member.
            for (index = 0; index < choicesCount; index++)
            {
                if (Convert.ToInt32(choices.GetValue(index)) == Convert.ToInt32(choice))
                {
                    break;
                }
            }

            for (var index1 = index + 1; index1 < choicesCount; index1++)
            {
                var newChoice = (Enum)choices.GetValue(index1);
                if (this.GetRule(newChoice.ToString()))
                {
                    return newChoice;
                }
            }

            // The wrap stops before index, so the failing current choice is not tested a second
            // time.
            for (var index1 = 0; index1 < index; index1++)
            {
                var newChoice = (Enum)choices.GetValue(index1);
                if (this.GetRule(newChoice.ToString()))
                {
                    return newChoice;
                }
            }

            return choice;
        }
        #endregion
        #region GetProperties override methods and stubs
        /// <summary>
        /// These ICustomTypeDescriptor members, apart from the property ones, defer to
        /// TypeDescriptor with noCustomTypeDesc set to true. That flag reads the type's own
        /// metadata instead of calling back into this instance, which would otherwise recurse.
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
        /// Converter for the object as a whole, taken from type metadata; the enum-level
        /// ChoiceGroupTypeConverter attributes apply to those enum types, not to this call.
        /// </summary>
        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        /// <summary>
        /// The default property also comes from plain metadata, so it is not filtered by the
        /// visibility rules.
        /// </summary>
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
        /// Builds the visible property list and ignores the attributes filter. RefreshData runs
        /// first so that the enum fields hold allowed choices. Each browsable property is kept only
        /// if its rule passes and, for an enum, if at least one member's rule passes; kept
        /// properties are wrapped with their external display names. With _O11 = O3 the result has
        /// 15 entries: O11, O52, O53, the four bar 1 options, and the bar 2 and bar 3 blocks.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection properties = new PropertyDescriptorCollection(null);
            // With noCustomTypeDesc set, this yields the reflected properties without re-entering
            // this method.
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(this, true);

            if (props != null)
            {
                this.RefreshData();
                foreach (PropertyDescriptor prop in props)
                {
                    // For a property without a BrowsableAttribute, AttributeCollection returns the
                    // default one (Browsable true), so the cast always has a value.
                    // DefaultOptionValues and OverriddenValues are marked false and skipped, which
                    // keeps their names away from dictInternalToOptionNames, where they have no
                    // key.
                    BrowsableAttribute attr = (BrowsableAttribute)prop.Attributes[typeof(BrowsableAttribute)];

                    if (attr.Browsable)
                    {
                        if (GetRule(prop.Name))
                        {
                            bool checkRule = true;

                            // An enum property is kept only if some member's rule passes, even
                            // when its own rule passes. No member name has a rule in the current
                            // tables, so every enum property whose own rule passes stays.
                            if (prop.PropertyType.IsEnum)
                            {
                                checkRule = false;

                                foreach (Enum e in Enum.GetValues(prop.PropertyType))
                                {
                                    if (GetRule(e.ToString()))
                                    {
                                        checkRule = true;
                                        break;
                                    }
                                }
                            }

                            if (checkRule)
                            {
                                // The inverse table needs an entry for each browsable property
                                // name; a missing one throws KeyNotFoundException here.
                                properties.Add(new DisplayNamePropertyDescriptor(prop, this.dictInternalToOptionNames[prop.Name]));
                            }
                        }
                    }
                }
            }

            return properties;
        }

        /// <summary>
        /// Same as GetProperties without the rule checks: all 43 browsable properties, renamed,
        /// whatever the bar count. RefreshData still runs first so that the enum fields are
        /// normalized before the descriptors are read.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties()
        {
            PropertyDescriptorCollection properties = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(this, true);

            if (props != null)
            {
                this.RefreshData();
                foreach (PropertyDescriptor prop in props)
                {
                    BrowsableAttribute attr = (BrowsableAttribute)prop.Attributes[typeof(BrowsableAttribute)];

                    if (attr.Browsable)
                    {
                        properties.Add(new DisplayNamePropertyDescriptor(prop, this.dictInternalToOptionNames[prop.Name]));
                    }
                }
            }

            return properties;
        }

        /// <summary>
        /// The parameterless overload routes to the filtered version, so callers using it also get
        /// rule-based hiding.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        /// <summary>
        /// Every descriptor returned above reads and writes this same instance.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }
        #endregion
    }
}
