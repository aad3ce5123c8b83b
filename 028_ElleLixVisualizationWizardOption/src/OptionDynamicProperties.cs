using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace ElleLix.Visualization.WizardOptions
{
    /// <summary>
    /// Option state behind a property grid. Each public property is named by an internal id
    /// (O3..O42). The dictionaries below map those ids to setting names, decide which ids are
    /// visible, and track which values differ from their defaults. Any new browsable property needs
    /// an entry in dictInternalToOptionNames, or GetProperties and GetAllProperties throw
    /// KeyNotFoundException.
    /// </summary>
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
    {
        /// <summary>
        /// The member names O1 and O2 are themselves keys in dictInternalToOptionNames. Enum values
        /// leave this class through ToString and that map, so renaming a member breaks saving and
        /// restoring.
        /// </summary>
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO3
        {
            O1, //(Label, LabelType.StaticText, )
            O2, //(Label, LabelType.CustomPropertyLabel, )
        }

        /// <summary>
        /// Must stay the exact inverse of dictInternalToOptionNames. The OverriddenValues setter
        /// reads this map and the getters read the other, so a pair present in only one of them
        /// fails to round-trip.
        /// </summary>
        internal Dictionary<string, string> dictOptionToInternalNames;
        internal Dictionary<string, string> dictInternalToOptionNames;
        /// <summary>
        /// Keyed by setting name, not internal id. These keys are the keys of the dictionaries that
        /// DefaultOptionValues and OverriddenValues exchange.
        /// </summary>
        Dictionary<string, ValueChanged> dictDefaultValues;
        /// <summary>
        /// Keyed by internal id. An id with no entry is treated as always visible by GetRule.
        /// </summary>
        Dictionary<string, Func<bool>> dictRules;
        /// <summary>
        /// Keyed by an int id. Ids outside 0..40 report true from GetCustomRuleValue.
        /// </summary>
        internal Dictionary<int, Func<bool>> dictCustomRules;

        public OptionDynamicProperties()
        {
            // Each entry has five parts: a test against the *D default field, a getter, a parser
            // from the stored string, a reset to the default, and a flag. The flag is true for
            // every bool option and false only for the enum LabelType. With the flag true, the
            // setter hands the stored string straight to bool.Parse. With it false, the stored
            // string is first mapped to an enum member name.
            dictDefaultValues = new Dictionary<string, ValueChanged>
                {
                    {@"NormalizedShape", new ValueChanged(()=>{return _O4 != _O4D;},()=>{ return _O4;},x=>_O4= bool.Parse(x),()=>{_O4=_O4D;},true)},
                    {@"Label", new ValueChanged(()=>{return _O5 != _O5D;},()=>{ return _O5;},x=>_O5= bool.Parse(x),()=>{_O5=_O5D;},true)},
                    {@"LabelType", new ValueChanged(()=>{return _O3 != _O3D;},()=>{ return _O3;},x=>_O3=(EnumO3) Enum.Parse(typeof(EnumO3),x),()=>{_O3=_O3D;},false)},
                    {@"QualityStatusIndicator", new ValueChanged(()=>{return _O6 != _O6D;},()=>{ return _O6;},x=>_O6= bool.Parse(x),()=>{_O6=_O6D;},true)},
                    {@"Spoke1AlarmLimitIndicators", new ValueChanged(()=>{return _O7 != _O7D;},()=>{ return _O7;},x=>_O7= bool.Parse(x),()=>{_O7=_O7D;},true)},
                    {@"Spoke1AlarmHiHiLimitIndicator", new ValueChanged(()=>{return _O8 != _O8D;},()=>{ return _O8;},x=>_O8= bool.Parse(x),()=>{_O8=_O8D;},true)},
                    {@"Spoke1AlarmHiLimitIndicator", new ValueChanged(()=>{return _O9 != _O9D;},()=>{ return _O9;},x=>_O9= bool.Parse(x),()=>{_O9=_O9D;},true)},
                    {@"Spoke1AlarmLoLimitIndicator", new ValueChanged(()=>{return _O10 != _O10D;},()=>{ return _O10;},x=>_O10= bool.Parse(x),()=>{_O10=_O10D;},true)},
                    {@"Spoke1AlarmLoLoLimitIndicator", new ValueChanged(()=>{return _O11 != _O11D;},()=>{ return _O11;},x=>_O11= bool.Parse(x),()=>{_O11=_O11D;},true)},
                    {@"Spoke1AlarmBorder", new ValueChanged(()=>{return _O12 != _O12D;},()=>{ return _O12;},x=>_O12= bool.Parse(x),()=>{_O12=_O12D;},true)},
                    {@"Spoke2AlarmLimitIndicators", new ValueChanged(()=>{return _O13 != _O13D;},()=>{ return _O13;},x=>_O13= bool.Parse(x),()=>{_O13=_O13D;},true)},
                    {@"Spoke2AlarmHiHiLimitIndicator", new ValueChanged(()=>{return _O14 != _O14D;},()=>{ return _O14;},x=>_O14= bool.Parse(x),()=>{_O14=_O14D;},true)},
                    {@"Spoke2AlarmHiLimitIndicator", new ValueChanged(()=>{return _O15 != _O15D;},()=>{ return _O15;},x=>_O15= bool.Parse(x),()=>{_O15=_O15D;},true)},
                    {@"Spoke2AlarmLoLimitIndicator", new ValueChanged(()=>{return _O16 != _O16D;},()=>{ return _O16;},x=>_O16= bool.Parse(x),()=>{_O16=_O16D;},true)},
                    {@"Spoke2AlarmLoLoLimitIndicator", new ValueChanged(()=>{return _O17 != _O17D;},()=>{ return _O17;},x=>_O17= bool.Parse(x),()=>{_O17=_O17D;},true)},
                    {@"Spoke2AlarmBorder", new ValueChanged(()=>{return _O18 != _O18D;},()=>{ return _O18;},x=>_O18= bool.Parse(x),()=>{_O18=_O18D;},true)},
                    {@"Spoke3AlarmLimitIndicators", new ValueChanged(()=>{return _O19 != _O19D;},()=>{ return _O19;},x=>_O19= bool.Parse(x),()=>{_O19=_O19D;},true)},
                    {@"Spoke3AlarmHiHiLimitIndicator", new ValueChanged(()=>{return _O20 != _O20D;},()=>{ return _O20;},x=>_O20= bool.Parse(x),()=>{_O20=_O20D;},true)},
                    {@"Spoke3AlarmHiLimitIndicator", new ValueChanged(()=>{return _O21 != _O21D;},()=>{ return _O21;},x=>_O21= bool.Parse(x),()=>{_O21=_O21D;},true)},
                    {@"Spoke3AlarmLoLimitIndicator", new ValueChanged(()=>{return _O22 != _O22D;},()=>{ return _O22;},x=>_O22= bool.Parse(x),()=>{_O22=_O22D;},true)},
                    {@"Spoke3AlarmLoLoLimitIndicator", new ValueChanged(()=>{return _O23 != _O23D;},()=>{ return _O23;},x=>_O23= bool.Parse(x),()=>{_O23=_O23D;},true)},
                    {@"Spoke3AlarmBorder", new ValueChanged(()=>{return _O24 != _O24D;},()=>{ return _O24;},x=>_O24= bool.Parse(x),()=>{_O24=_O24D;},true)},
                    {@"Spoke4AlarmLimitIndicators", new ValueChanged(()=>{return _O25 != _O25D;},()=>{ return _O25;},x=>_O25= bool.Parse(x),()=>{_O25=_O25D;},true)},
                    {@"Spoke4AlarmHiHiLimitIndicator", new ValueChanged(()=>{return _O26 != _O26D;},()=>{ return _O26;},x=>_O26= bool.Parse(x),()=>{_O26=_O26D;},true)},
                    {@"Spoke4AlarmHiLimitIndicator", new ValueChanged(()=>{return _O27 != _O27D;},()=>{ return _O27;},x=>_O27= bool.Parse(x),()=>{_O27=_O27D;},true)},
                    {@"Spoke4AlarmLoLimitIndicator", new ValueChanged(()=>{return _O28 != _O28D;},()=>{ return _O28;},x=>_O28= bool.Parse(x),()=>{_O28=_O28D;},true)},
                    {@"Spoke4AlarmLoLoLimitIndicator", new ValueChanged(()=>{return _O29 != _O29D;},()=>{ return _O29;},x=>_O29= bool.Parse(x),()=>{_O29=_O29D;},true)},
                    {@"Spoke4AlarmBorder", new ValueChanged(()=>{return _O30 != _O30D;},()=>{ return _O30;},x=>_O30= bool.Parse(x),()=>{_O30=_O30D;},true)},
                    {@"Spoke5AlarmLimitIndicators", new ValueChanged(()=>{return _O31 != _O31D;},()=>{ return _O31;},x=>_O31= bool.Parse(x),()=>{_O31=_O31D;},true)},
                    {@"Spoke5AlarmHiHiLimitIndicator", new ValueChanged(()=>{return _O32 != _O32D;},()=>{ return _O32;},x=>_O32= bool.Parse(x),()=>{_O32=_O32D;},true)},
                    {@"Spoke5AlarmHiLimitIndicator", new ValueChanged(()=>{return _O33 != _O33D;},()=>{ return _O33;},x=>_O33= bool.Parse(x),()=>{_O33=_O33D;},true)},
                    {@"Spoke5AlarmLoLimitIndicator", new ValueChanged(()=>{return _O34 != _O34D;},()=>{ return _O34;},x=>_O34= bool.Parse(x),()=>{_O34=_O34D;},true)},
                    {@"Spoke5AlarmLoLoLimitIndicator", new ValueChanged(()=>{return _O35 != _O35D;},()=>{ return _O35;},x=>_O35= bool.Parse(x),()=>{_O35=_O35D;},true)},
                    {@"Spoke5AlarmBorder", new ValueChanged(()=>{return _O36 != _O36D;},()=>{ return _O36;},x=>_O36= bool.Parse(x),()=>{_O36=_O36D;},true)},
                    {@"Spoke6AlarmLimitIndicators", new ValueChanged(()=>{return _O37 != _O37D;},()=>{ return _O37;},x=>_O37= bool.Parse(x),()=>{_O37=_O37D;},true)},
                    {@"Spoke6AlarmHiHiLimitIndicator", new ValueChanged(()=>{return _O38 != _O38D;},()=>{ return _O38;},x=>_O38= bool.Parse(x),()=>{_O38=_O38D;},true)},
                    {@"Spoke6AlarmHiLimitIndicator", new ValueChanged(()=>{return _O39 != _O39D;},()=>{ return _O39;},x=>_O39= bool.Parse(x),()=>{_O39=_O39D;},true)},
                    {@"Spoke6AlarmLoLimitIndicator", new ValueChanged(()=>{return _O40 != _O40D;},()=>{ return _O40;},x=>_O40= bool.Parse(x),()=>{_O40=_O40D;},true)},
                    {@"Spoke6AlarmLoLoLimitIndicator", new ValueChanged(()=>{return _O41 != _O41D;},()=>{ return _O41;},x=>_O41= bool.Parse(x),()=>{_O41=_O41D;},true)},
                    {@"Spoke6AlarmBorder", new ValueChanged(()=>{return _O42 != _O42D;},()=>{ return _O42;},x=>_O42= bool.Parse(x),()=>{_O42=_O42D;},true)},
                };
            
            // Visibility rules. Ids with no entry here (O1, O2, O4, O5, O6 and each spoke's
            // AlarmBorder option) are always shown. For example, GetRule("O12") returns true
            // whatever the other fields hold.
            dictRules = new Dictionary<string, Func<bool>>
                {
                    {"O3", O3_rule},//[S3]Substitute Strings
                    {"O7", O7_rule},//[S3]Alarm states
                    {"O8", O8_rule},//[S3]Alarm states
                    {"O9", O9_rule},//[S3]Alarm states
                    {"O10", O10_rule},//[S3]Alarm states
                    {"O11", O11_rule},//[S3]Alarm states
                    {"O13", O13_rule},//[S4]Alarm states
                    {"O14", O14_rule},//[S4]Alarm states
                    {"O15", O15_rule},//[S4]Alarm states
                    {"O16", O16_rule},//[S4]Alarm states
                    {"O17", O17_rule},//[S4]Alarm states
                    {"O19", O19_rule},//[S5]Alarm states
                    {"O20", O20_rule},//[S5]Alarm states
                    {"O21", O21_rule},//[S5]Alarm states
                    {"O22", O22_rule},//[S5]Alarm states
                    {"O23", O23_rule},//[S5]Alarm states
                    {"O25", O25_rule},//[S6]Alarm states
                    {"O26", O26_rule},//[S6]Alarm states
                    {"O27", O27_rule},//[S6]Alarm states
                    {"O28", O28_rule},//[S6]Alarm states
                    {"O29", O29_rule},//[S6]Alarm states
                    {"O31", O31_rule},//[S7]Alarm states
                    {"O32", O32_rule},//[S7]Alarm states
                    {"O33", O33_rule},//[S7]Alarm states
                    {"O34", O34_rule},//[S7]Alarm states
                    {"O35", O35_rule},//[S7]Alarm states
                    {"O37", O37_rule},//[S8]Alarm states
                    {"O38", O38_rule},//[S8]Alarm states
                    {"O39", O39_rule},//[S8]Alarm states
                    {"O40", O40_rule},//[S8]Alarm states
                    {"O41", O41_rule},//[S8]Alarm states
                };
            
            // Enum members are listed under dotted names such as "LabelType.StaticText", so they
            // do not collide with the plain option names.
            dictInternalToOptionNames= new Dictionary<string,string>
                {
                    {"O1","LabelType.StaticText"},
                    {"O2","LabelType.CustomPropertyLabel"},
                    {"O3","LabelType"},
                    {"O4","NormalizedShape"},
                    {"O5","Label"},
                    {"O6","QualityStatusIndicator"},
                    {"O7","Spoke1AlarmLimitIndicators"},
                    {"O8","Spoke1AlarmHiHiLimitIndicator"},
                    {"O9","Spoke1AlarmHiLimitIndicator"},
                    {"O10","Spoke1AlarmLoLimitIndicator"},
                    {"O11","Spoke1AlarmLoLoLimitIndicator"},
                    {"O12","Spoke1AlarmBorder"},
                    {"O13","Spoke2AlarmLimitIndicators"},
                    {"O14","Spoke2AlarmHiHiLimitIndicator"},
                    {"O15","Spoke2AlarmHiLimitIndicator"},
                    {"O16","Spoke2AlarmLoLimitIndicator"},
                    {"O17","Spoke2AlarmLoLoLimitIndicator"},
                    {"O18","Spoke2AlarmBorder"},
                    {"O19","Spoke3AlarmLimitIndicators"},
                    {"O20","Spoke3AlarmHiHiLimitIndicator"},
                    {"O21","Spoke3AlarmHiLimitIndicator"},
                    {"O22","Spoke3AlarmLoLimitIndicator"},
                    {"O23","Spoke3AlarmLoLoLimitIndicator"},
                    {"O24","Spoke3AlarmBorder"},
                    {"O25","Spoke4AlarmLimitIndicators"},
                    {"O26","Spoke4AlarmHiHiLimitIndicator"},
                    {"O27","Spoke4AlarmHiLimitIndicator"},
                    {"O28","Spoke4AlarmLoLimitIndicator"},
                    {"O29","Spoke4AlarmLoLoLimitIndicator"},
                    {"O30","Spoke4AlarmBorder"},
                    {"O31","Spoke5AlarmLimitIndicators"},
                    {"O32","Spoke5AlarmHiHiLimitIndicator"},
                    {"O33","Spoke5AlarmHiLimitIndicator"},
                    {"O34","Spoke5AlarmLoLimitIndicator"},
                    {"O35","Spoke5AlarmLoLoLimitIndicator"},
                    {"O36","Spoke5AlarmBorder"},
                    {"O37","Spoke6AlarmLimitIndicators"},
                    {"O38","Spoke6AlarmHiHiLimitIndicator"},
                    {"O39","Spoke6AlarmHiLimitIndicator"},
                    {"O40","Spoke6AlarmLoLimitIndicator"},
                    {"O41","Spoke6AlarmLoLoLimitIndicator"},
                    {"O42","Spoke6AlarmBorder"},
                };
            
            dictOptionToInternalNames= new Dictionary<string,string>
                {
                    {"LabelType.StaticText","O1"},
                    {"LabelType.CustomPropertyLabel","O2"},
                    {"LabelType","O3"},
                    {"NormalizedShape","O4"},
                    {"Label","O5"},
                    {"QualityStatusIndicator","O6"},
                    {"Spoke1AlarmLimitIndicators","O7"},
                    {"Spoke1AlarmHiHiLimitIndicator","O8"},
                    {"Spoke1AlarmHiLimitIndicator","O9"},
                    {"Spoke1AlarmLoLimitIndicator","O10"},
                    {"Spoke1AlarmLoLoLimitIndicator","O11"},
                    {"Spoke1AlarmBorder","O12"},
                    {"Spoke2AlarmLimitIndicators","O13"},
                    {"Spoke2AlarmHiHiLimitIndicator","O14"},
                    {"Spoke2AlarmHiLimitIndicator","O15"},
                    {"Spoke2AlarmLoLimitIndicator","O16"},
                    {"Spoke2AlarmLoLoLimitIndicator","O17"},
                    {"Spoke2AlarmBorder","O18"},
                    {"Spoke3AlarmLimitIndicators","O19"},
                    {"Spoke3AlarmHiHiLimitIndicator","O20"},
                    {"Spoke3AlarmHiLimitIndicator","O21"},
                    {"Spoke3AlarmLoLimitIndicator","O22"},
                    {"Spoke3AlarmLoLoLimitIndicator","O23"},
                    {"Spoke3AlarmBorder","O24"},
                    {"Spoke4AlarmLimitIndicators","O25"},
                    {"Spoke4AlarmHiHiLimitIndicator","O26"},
                    {"Spoke4AlarmHiLimitIndicator","O27"},
                    {"Spoke4AlarmLoLimitIndicator","O28"},
                    {"Spoke4AlarmLoLoLimitIndicator","O29"},
                    {"Spoke4AlarmBorder","O30"},
                    {"Spoke5AlarmLimitIndicators","O31"},
                    {"Spoke5AlarmHiHiLimitIndicator","O32"},
                    {"Spoke5AlarmHiLimitIndicator","O33"},
                    {"Spoke5AlarmLoLimitIndicator","O34"},
                    {"Spoke5AlarmLoLoLimitIndicator","O35"},
                    {"Spoke5AlarmBorder","O36"},
                    {"Spoke6AlarmLimitIndicators","O37"},
                    {"Spoke6AlarmHiHiLimitIndicator","O38"},
                    {"Spoke6AlarmHiLimitIndicator","O39"},
                    {"Spoke6AlarmLoLimitIndicator","O40"},
                    {"Spoke6AlarmLoLoLimitIndicator","O41"},
                    {"Spoke6AlarmBorder","O42"},
                };
            
            // The ids are consecutive from 0, so the key doubles as an index. GetCustomRuleValue
            // is the only reader of this dictionary in this class.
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
                };
            
            // Runs after all dictionaries exist, because the rules it evaluates read dictRules
            // through GetRule. If the starting LabelType choice is hidden, it is replaced here
            // before anything reads it.
            RefreshData();
        }
        
        #region Rules

        // O3 [S3]Substitute Strings
        private bool O3_rule()
        {
            // LabelType is offered only while Label (O5) is true.
            return _O5;
        }

        // O7 [S3]Alarm states
        private bool O7_rule()
        {
            // Every per-spoke limit-indicator option is hidden while NormalizedShape (O4) is true.
            // The same test appears in each spoke's group below.
            return !_O4;
        }

        // O8 [S3]Alarm states
        private bool O8_rule()
        {
            // The HiHi/Hi/Lo/LoLo options of a spoke need both that spoke's master switch (here
            // O7) and NormalizedShape false. Turning the master switch off hides them but keeps
            // their stored values.
            return _O7 && !_O4;
        }

        // O9 [S3]Alarm states
        private bool O9_rule()
        {
            return _O7 && !_O4;
        }

        // O10 [S3]Alarm states
        private bool O10_rule()
        {
            return _O7 && !_O4;
        }

        // O11 [S3]Alarm states
        private bool O11_rule()
        {
            return _O7 && !_O4;
        }

        // O13 [S4]Alarm states
        private bool O13_rule()
        {
            return !_O4;
        }

        // O14 [S4]Alarm states
        private bool O14_rule()
        {
            return _O13 && !_O4;
        }

        // O15 [S4]Alarm states
        private bool O15_rule()
        {
            return _O13 && !_O4;
        }

        // O16 [S4]Alarm states
        private bool O16_rule()
        {
            return _O13 && !_O4;
        }

        // O17 [S4]Alarm states
        private bool O17_rule()
        {
            return _O13 && !_O4;
        }

        // O19 [S5]Alarm states
        private bool O19_rule()
        {
            return !_O4;
        }

        // O20 [S5]Alarm states
        private bool O20_rule()
        {
            return _O19 && !_O4;
        }

        // O21 [S5]Alarm states
        private bool O21_rule()
        {
            return _O19 && !_O4;
        }

        // O22 [S5]Alarm states
        private bool O22_rule()
        {
            return _O19 && !_O4;
        }

        // O23 [S5]Alarm states
        private bool O23_rule()
        {
            return _O19 && !_O4;
        }

        // O25 [S6]Alarm states
        private bool O25_rule()
        {
            return !_O4;
        }

        // O26 [S6]Alarm states
        private bool O26_rule()
        {
            return _O25 && !_O4;
        }

        // O27 [S6]Alarm states
        private bool O27_rule()
        {
            return _O25 && !_O4;
        }

        // O28 [S6]Alarm states
        private bool O28_rule()
        {
            return _O25 && !_O4;
        }

        // O29 [S6]Alarm states
        private bool O29_rule()
        {
            return _O25 && !_O4;
        }

        // O31 [S7]Alarm states
        private bool O31_rule()
        {
            return !_O4;
        }

        // O32 [S7]Alarm states
        private bool O32_rule()
        {
            return _O31 && !_O4;
        }

        // O33 [S7]Alarm states
        private bool O33_rule()
        {
            return _O31 && !_O4;
        }

        // O34 [S7]Alarm states
        private bool O34_rule()
        {
            return _O31 && !_O4;
        }

        // O35 [S7]Alarm states
        private bool O35_rule()
        {
            return _O31 && !_O4;
        }

        // O37 [S8]Alarm states
        private bool O37_rule()
        {
            return !_O4;
        }

        // O38 [S8]Alarm states
        private bool O38_rule()
        {
            return _O37 && !_O4;
        }

        // O39 [S8]Alarm states
        private bool O39_rule()
        {
            return _O37 && !_O4;
        }

        // O40 [S8]Alarm states
        private bool O40_rule()
        {
            return _O37 && !_O4;
        }

        // O41 [S8]Alarm states
        private bool O41_rule()
        {
            return _O37 && !_O4;
        }
        #endregion
        
        #region Custom Rules

        /// <summary>
        /// Label text. StaticText labels are displayed as-is, but CustomPropertyLabel labels are
        /// interpreted as a dynamic name associated with the label custom property
        /// </summary>
        private bool C0()
        {
            // Compares the raw enum value: 0 is EnumO3.O1. GetRule("O1") has no rule entry, so it
            // is always true, and the result depends only on _O3 and the LabelType rule.
            return (int) _O3 == 0 && GetRule("O3") && GetRule("O1");
        }

        /// <summary>
        /// Label text. StaticText labels are displayed as-is, but CustomPropertyLabel labels are
        /// interpreted as a dynamic name associated with the label custom property
        /// </summary>
        private bool C1()
        {
            // True only when CustomPropertyLabel is selected and LabelType itself is visible, that
            // is, Label is on.
            return _O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2");
        }

        /// <summary>
        /// O6 has no rule, so this follows _O6 alone.
        /// </summary>
        private bool C2()
        {
            return _O6 && GetRule("O6");
        }

        /// <summary>
        /// All spokes must use the same major scale value and the same threshold values are used
        /// for all spoke indicators.
        /// </summary>
        private bool C3()
        {
            // The inverse of C34: while both hold a rule for O4, exactly one of them is true.
            return _O4 && GetRule("O4");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 1's Spoke1AlarmHiHiLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C4()
        {
            // Each of C4..C33 pairs an option's value with its own visibility. A hidden option
            // counts as off even if its stored value is true, for example O8 true with O7 false
            // gives false.
            return _O8 && GetRule("O8");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 1's Spoke1AlarmHiLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C5()
        {
            return _O9 && GetRule("O9");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 1's Spoke1AlarmLoLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C6()
        {
            return _O10 && GetRule("O10");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 1's Spoke1AlarmLoLoLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C7()
        {
            return _O11 && GetRule("O11");
        }

        /// <summary>
        /// To enable Alarm Border animation, set the following custom properties to reference spoke
        /// 1's alarm custom properties: Spoke1AlarmMostUrgentAcked, Spoke1AlarmMostUrgentInAlarm,
        /// Spoke1AlarmMostUrgentMode, Spoke1AlarmMostUrgentSeverity, Spoke1AlarmMostUrgentShelved.
        /// </summary>
        private bool C8()
        {
            return _O12 && GetRule("O12");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 2's Spoke2AlarmHiHiLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C9()
        {
            return _O14 && GetRule("O14");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 2's Spoke2AlarmHiLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C10()
        {
            return _O15 && GetRule("O15");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 2's Spoke2AlarmLoLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C11()
        {
            return _O16 && GetRule("O16");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 2's Spoke2AlarmLoLoLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C12()
        {
            return _O17 && GetRule("O17");
        }

        /// <summary>
        /// To enable Alarm Border animation, set the following custom properties to reference spoke
        /// 2's alarm custom properties: Spoke2AlarmMostUrgentAcked, Spoke2AlarmMostUrgentInAlarm,
        /// Spoke2AlarmMostUrgentMode, Spoke2AlarmMostUrgentSeverity, Spoke2AlarmMostUrgentShelved.
        /// </summary>
        private bool C13()
        {
            return _O18 && GetRule("O18");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 3's Spoke3AlarmHiHiLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C14()
        {
            return _O20 && GetRule("O20");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 3's Spoke3AlarmHiLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C15()
        {
            return _O21 && GetRule("O21");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 3's Spoke3AlarmLoLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C16()
        {
            return _O22 && GetRule("O22");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 3's Spoke3AlarmLoLoLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C17()
        {
            return _O23 && GetRule("O23");
        }

        /// <summary>
        /// To enable Alarm Border animation, set the following custom properties to reference spoke
        /// 3's alarm custom properties: Spoke3AlarmMostUrgentAcked, Spoke3AlarmMostUrgentInAlarm,
        /// Spoke3AlarmMostUrgentMode, Spoke3AlarmMostUrgentSeverity, Spoke3AlarmMostUrgentShelved.
        /// </summary>
        private bool C18()
        {
            return _O24 && GetRule("O24");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 4's Spoke4AlarmHiHiLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C19()
        {
            return _O26 && GetRule("O26");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 4's Spoke4AlarmHiLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C20()
        {
            return _O27 && GetRule("O27");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 4's Spoke4AlarmLoLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C21()
        {
            return _O28 && GetRule("O28");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 4's Spoke4AlarmLoLoLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C22()
        {
            return _O29 && GetRule("O29");
        }

        /// <summary>
        /// To enable Alarm Border animation, set the following custom properties to reference spoke
        /// 4's alarm custom properties: Spoke4AlarmMostUrgentAcked, Spoke4AlarmMostUrgentInAlarm,
        /// Spoke4AlarmMostUrgentMode, Spoke4AlarmMostUrgentSeverity, Spoke4AlarmMostUrgentShelved.
        /// </summary>
        private bool C23()
        {
            return _O30 && GetRule("O30");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 5's Spoke5AlarmHiHiLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C24()
        {
            return _O32 && GetRule("O32");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 5's Spoke5AlarmHiLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C25()
        {
            return _O33 && GetRule("O33");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 5's Spoke5AlarmLoLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C26()
        {
            return _O34 && GetRule("O34");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 5's Spoke5AlarmLoLoLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C27()
        {
            return _O35 && GetRule("O35");
        }

        /// <summary>
        /// To enable Alarm Border animation, set the following custom properties to reference spoke
        /// 5's alarm custom properties: Spoke5AlarmMostUrgentAcked, Spoke5AlarmMostUrgentInAlarm,
        /// Spoke5AlarmMostUrgentMode, Spoke5AlarmMostUrgentSeverity, Spoke5AlarmMostUrgentShelved.
        /// </summary>
        private bool C28()
        {
            return _O36 && GetRule("O36");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 6's Spoke6AlarmHiHiLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C29()
        {
            return _O38 && GetRule("O38");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 6's Spoke6AlarmHiLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C30()
        {
            return _O39 && GetRule("O39");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 6's Spoke6AlarmLoLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C31()
        {
            return _O40 && GetRule("O40");
        }

        /// <summary>
        /// To enable the indicator, set the Spoke 6's Spoke6AlarmLoLoLimit custom property to a
        /// reference value.
        /// </summary>
        private bool C32()
        {
            return _O41 && GetRule("O41");
        }

        /// <summary>
        /// To enable Alarm Border animation, set the following custom properties to reference spoke
        /// 6's alarm custom properties: Spoke6AlarmMostUrgentAcked, Spoke6AlarmMostUrgentInAlarm,
        /// Spoke6AlarmMostUrgentMode, Spoke6AlarmMostUrgentSeverity, Spoke6AlarmMostUrgentShelved.
        /// </summary>
        private bool C33()
        {
            return _O42 && GetRule("O42");
        }

        /// <summary>
        /// The most urgent spoke's alarm limit indicator.
        /// </summary>
        private bool C34()
        {
            // True when the shape is not normalized. GetRule("O4") is always true here because O4
            // has no rule, so this reduces to !_O4.
            return !_O4 || !GetRule("O4");
        }

        /// <summary>
        /// The most urgent spoke's alarm border animation.
        /// </summary>
        private bool C35()
        {
            // True when spoke 1's border option is off. C36..C40 repeat this for spokes 2..6. Each
            // border option has no rule, so only the stored value decides.
            return !_O12 || !GetRule("O12");
        }

        /// <summary>
        /// The most urgent spoke's alarm border animation.
        /// </summary>
        private bool C36()
        {
            return !_O18 || !GetRule("O18");
        }

        /// <summary>
        /// The most urgent spoke's alarm border animation.
        /// </summary>
        private bool C37()
        {
            return !_O24 || !GetRule("O24");
        }

        /// <summary>
        /// The most urgent spoke's alarm border animation.
        /// </summary>
        private bool C38()
        {
            return !_O30 || !GetRule("O30");
        }

        /// <summary>
        /// The most urgent spoke's alarm border animation.
        /// </summary>
        private bool C39()
        {
            return !_O36 || !GetRule("O36");
        }

        /// <summary>
        /// The most urgent spoke's alarm border animation.
        /// </summary>
        private bool C40()
        {
            return !_O42 || !GetRule("O42");
        }
        #endregion

        #region ChoiceGroups

        /// <summary>
        /// Moves each choice group to an allowed member. The loop repeats only while a pass changed
        /// something, capped at choiceGroupCount passes, so a choice that has no allowed member
        /// cannot cause endless looping.
        /// </summary>
        void RefreshData()
        {
            for (int nLoop = 0; nLoop < choiceGroupCount; nLoop++)
            {
                choiceChanged = false;
                // The assignment goes to the field, not to the O3 property, so no PropertyChanged
                // event is raised for this correction.
                _O3 = (EnumO3)CheckRuleOrFindNextChoice(_O3);
                if (!choiceChanged)
                    break;
            }
        }

        #endregion
        
        /// <summary>
        /// Every setter raises this with an empty property name, so handlers
        /// receive no hint of which option changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        [Browsable(false)]
        public Dictionary<String, String> DefaultOptionValues
        {
            // Despite the name, this returns the current value of every option, whether or not it
            // differs from its default. A bool option gives "True" or "False". LabelType gives its
            // dotted name, for example EnumO3.O2 gives "LabelType.CustomPropertyLabel".
            get
            {
                Dictionary<String, String> dict = new Dictionary<string, string>();
                foreach (var pair in dictDefaultValues)
                {
                    ValueChanged v = pair.Value;
                    var val = v.GetValue();
                    if (val is bool)
                        dict.Add(pair.Key, v.GetValue().ToString());
                    else
                        dict.Add(pair.Key, dictInternalToOptionNames[v.GetValue().ToString()]);
                }
                return dict;
            }
        }

        [Browsable(false)]
        public Dictionary<String, String> OverriddenValues
        {
            // Only options whose value differs from their *D field appear here, in the same string
            // forms as DefaultOptionValues. An empty dictionary means every option is at its
            // default.
            get
            {
                Dictionary<String, String> dict = new Dictionary<string, string>();
                foreach (var pair in dictDefaultValues)
                {
                    ValueChanged v = pair.Value;
                    if (v.IsChanged())
                    {
                        var val = v.GetValue();
                        if (val is bool)
                            dict.Add(pair.Key, v.GetValue().ToString());
                        else
                            dict.Add(pair.Key, dictInternalToOptionNames[v.GetValue().ToString()]);
                    }
                }
                return dict;
            }
            set
            {
                // A null dictionary leaves every option untouched. Any non-null dictionary resets
                // every option it does not mention, so a partial dictionary is not a merge.
                if (value != null)
                {
                    ValueChanged val;
                    string option;
                    foreach (var pair in dictDefaultValues)
                    {
                        val = pair.Value;
                        var restoreValue = false;
                        if (value.TryGetValue(pair.Key, out option))
                        {
                            if (!val.IsBool)
                            {
                                // The lookup overwrites option with the internal name, for example
                                // "LabelType.StaticText" becomes "O1", which the enum parser then
                                // accepts. An unknown name falls through to Reset.
                                if (dictOptionToInternalNames.TryGetValue(option, out option))
                                    restoreValue = true;
                            }
                            else
                                restoreValue = true;
                        }
                        // A bool entry whose text bool.Parse rejects throws here. Options already
                        // visited by the loop keep their new values, and RefreshData is skipped.
                        if (restoreValue)
                            val.SetValue(option);
                        else
                            val.Reset();
                    }
                    // Restored values can leave LabelType on a hidden choice, for example when
                    // Label is false. This pass moves it to an allowed member again.
                    RefreshData();
                }
            }
        }

        #region ICustomTypeDescriptor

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
        /// Builds the grid's property list. A property is listed only if it is browsable, its rule
        /// allows it, and, for an enum property, at least one member's rule allows it. Each listed
        /// property is shown under its setting name instead of its O-id.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);

            PropertyDescriptorCollection baseProperties = TypeDescriptor.GetProperties(this, true);
            if (baseProperties != null)
            {
                // Corrects choice groups before rules are evaluated, because property setters do
                // not do so themselves.
                RefreshData();
                foreach (PropertyDescriptor property in baseProperties)
                {
                    // The property descriptor's attribute collection supplies BrowsableAttribute's
                    // default when none is declared, so this cast gets a value even for
                    // undecorated properties.
                    var att = (BrowsableAttribute)property.Attributes[typeof(BrowsableAttribute)];
                    if (att.Browsable && GetRule(property.Name))
                    {
                        var test = true;
                        // An enum that has no member the rules allow would have no valid choice,
                        // so it is left out entirely.
                        if (property.PropertyType.IsEnum)
                        {
                            test = false;
                            foreach (var enumVal in Enum.GetValues(property.PropertyType))
                            {
                                if (GetRule(enumVal.ToString()))
                                {
                                    test = true;
                                    break;
                                }
                            }
                        }
                        if (test)
                            pdc.Add(new DisplayNamePropertyDescriptor(property, dictInternalToOptionNames[property.Name]));
                    }
                }
            }
            return pdc;
        }

        /// <summary>
        /// Same listing without the rule checks. It still calls RefreshData, so it can change
        /// LabelType as a side effect.
        /// </summary>
        public PropertyDescriptorCollection GetAllProperties()
        {
            PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);

            PropertyDescriptorCollection baseProperties = TypeDescriptor.GetProperties(this, true);
            if (baseProperties != null)
            {
                RefreshData();
                foreach (PropertyDescriptor property in baseProperties)
                {
                    var att = (BrowsableAttribute)property.Attributes[typeof(BrowsableAttribute)];
                    if (att.Browsable)
                        pdc.Add(new DisplayNamePropertyDescriptor(property, dictInternalToOptionNames[property.Name]));
                }
            }
            return pdc;
        }

        public PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        /// <summary>
        /// All properties live on this instance, so the grid must edit this object itself and not a
        /// wrapped component.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        #endregion

        /// <summary>
        /// An unknown id, or a null delegate, counts as allowed.
        /// </summary>
        public bool GetCustomRuleValue(int id)
        {
            Func<bool> F = null;
            if (!dictCustomRules.TryGetValue(id, out F))
                return true;

            if (F != null)
                return F();
            return true;
        }

        /// <summary>
        /// A missing id, or a null delegate, counts as visible. Callers also pass enum member names
        /// and dotted names that have no entry and so always get true.
        /// </summary>
        internal bool GetRule(string optionName)
        {
            Func<bool> F = null;
            if (!dictRules.TryGetValue(optionName, out F))
                return true;

            if (F != null)
                return F();
            return true;
        }

        bool choiceChanged = false;
        /// <summary>
        /// Only LabelType is a choice group, so one pass of RefreshData is enough. Raise this count
        /// if a group's allowed members can depend on another group.
        /// </summary>
        int choiceGroupCount = 1;

        /// <summary>
        /// Returns the given member if its rule allows it. Otherwise it searches forward with
        /// wrap-around for the first allowed member. With members O1 and O2, a hidden O1 gives O2,
        /// and a hidden O2 checks after it (nothing) and then wraps to O1. If no member is allowed,
        /// the original comes back unchanged, but choiceChanged stays true.
        /// </summary>
        Enum CheckRuleOrFindNextChoice(Enum choice)
        {
            if (GetRule(choice.ToString()))
                return choice;

            choiceChanged = true;
            var arr = Enum.GetValues(choice.GetType());
            var cnt = arr.Length;
            int pos;
            for (pos = 0; pos < cnt; pos++)
            {
                // The member is matched by numeric value, not by reference, because the values
                // returned by Enum.GetValues are boxed copies.
                if (Convert.ToInt32(arr.GetValue(pos)) == Convert.ToInt32(choice))
                    break;
            }

            //check options after choice - to the end
            for (int nLoop = (pos + 1); nLoop < cnt; nLoop++)
            {
                var newChoice = (Enum)arr.GetValue(nLoop);
                if (GetRule(newChoice.ToString()))
                    return newChoice;
            }
            
            //check options before choice - begining of list
            for (int x = 0; x < pos; x++)
            {
                var newChoice = (Enum)arr.GetValue(x);
                if (GetRule(newChoice.ToString()))
                    return newChoice;
            }
            
            return choice;
        }

        #region Properties

        /// <summary>
        /// Each option has a live field and a *D default. The pair must start equal, or the option
        /// counts as overridden from construction and is saved by OverriddenValues.
        /// </summary>
        bool _O4 = true;
        bool _O4D = true;
        /// <summary>
        /// When True, all spoke setpoint values are normalized to produce a regular shaped
        /// SetPoint polygon. Alarm limit Indicator Wizard Options are not available when
        /// NormalizedShape is True.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"When True, all spoke setpoint values are normalized to produce a regular shaped SetPoint polygon. Alarm limit Indicator Wizard Options are not available when NormalizedShape is True.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O4
        {
            get { return _O4; }
            // Setting a value does not re-run the rules. Dependent options appear or disappear
            // only on the next GetProperties call.
            set { _O4 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O5 = false;
        bool _O5D = false;
        /// <summary>
        /// Makes spoke descriptive Labels available. At run time, the labels are shown or
        /// hidden using the LabelVisible custom property.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Makes spoke descriptive Labels available. At run time, the labels are shown or hidden using the LabelVisible custom property.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O5
        {
            get { return _O5; }
            set { _O5 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        /// <summary>
        /// Starts on StaticText, matching _O3D, so a fresh instance reports no LabelType override.
        /// </summary>
        EnumO3 _O3 = EnumO3.O1;
        EnumO3 _O3D = EnumO3.O1;
        /// <summary>
        /// Determines how the symbol's spoke label is specified:  StaticText, which is a static
        /// string set from the Substitute Strings function. CustomPropertyLabel, which can be a
        /// dynamic name associated with the value of a SpokexLabel custom property. Each
        /// spoke identified by x in the custom property name includes a SpokeXLabel custom property.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Determines how the symbol's spoke label is specified:  StaticText, which is a static string set from the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a SpokexLabel custom property. Each spoke identified by x in the custom property name includes a SpokeXLabel custom property.")]
        [Bindable(true)]
        [Browsable(true)]
        public EnumO3 O3
        {
            get { return _O3; }
            // The grid can store a choice that the rules disallow. RefreshData replaces it on the
            // next listing or restore.
            set { _O3 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O6 = true;
        bool _O6D = true;
        /// <summary>
        /// Enables the display of the data quality status indicator.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the data quality status indicator.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O6
        {
            get { return _O6; }
            set { _O6 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O7 = false;
        bool _O7D = false;
        /// <summary>
        /// Enables the display of alarm limit markers on Spoke1 of the polar star symbol. When
        /// True, a set of Wizard Options appears to specify an individual Spoke 1 alarm indicator
        /// for each type of limit alarm.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of alarm limit markers on Spoke1 of the polar star symbol. When True, a set of Wizard Options appears to specify an individual Spoke 1 alarm indicator for each type of limit alarm.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O7
        {
            get { return _O7; }
            set { _O7 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O8 = false;
        bool _O8D = false;
        /// <summary>
        /// Enables the display of the HiHi alarm limit indicator line on Spoke1 of a polar star
        /// symbol. When True, set the Spoke1AlarmHiHiLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the HiHi alarm limit indicator line on Spoke1 of a polar star symbol. When True, set the Spoke1AlarmHiHiLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O8
        {
            get { return _O8; }
            set { _O8 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O9 = false;
        bool _O9D = false;
        /// <summary>
        /// Enables the display of the Hi alarm limit indicator line on Spoke1 of a polar star
        /// symbol. When True, set the Spoke1AlarmHiLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the Hi alarm limit indicator line on Spoke1 of a polar star symbol. When True, set the Spoke1AlarmHiLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O9
        {
            get { return _O9; }
            set { _O9 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O10 = false;
        bool _O10D = false;
        /// <summary>
        /// Enables the display of the Lo alarm limit indicator line on Spoke1 of a polar star
        /// symbol. When True, set the Spoke1AlarmLoLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the Lo alarm limit indicator line on Spoke1 of a polar star symbol. When True, set the Spoke1AlarmLoLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O10
        {
            get { return _O10; }
            set { _O10 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O11 = false;
        bool _O11D = false;
        /// <summary>
        /// Enables the display of the LoLo alarm limit indicator line on Spoke1 of a polar star
        /// symbol. When True, set the Spoke1AlarmLoLoLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the LoLo alarm limit indicator line on Spoke1 of a polar star symbol. When True, set the Spoke1AlarmLoLoLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O11
        {
            get { return _O11; }
            set { _O11 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O12 = false;
        bool _O12D = false;
        /// <summary>
        /// Enables the display of Alarm Border animation around Spoke1 during an alarm state.
        /// When True, set the following custom properties to enable Alarm Border animation:
        /// Spoke1AlarmMostUrgentAcked, Spoke1AlarmMostUrgentInAlarm,
        /// Spoke1AlarmMostUrgentMode, Spoke1AlarmMostUrgentSeverity,
        /// Spoke1AlarmMostUrgentShelved, and Spoke1AlarmIndicatorVisible.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of Alarm Border animation around Spoke1 during an alarm state. When True, set the following custom properties to enable Alarm Border animation: Spoke1AlarmMostUrgentAcked, Spoke1AlarmMostUrgentInAlarm, Spoke1AlarmMostUrgentMode, Spoke1AlarmMostUrgentSeverity, Spoke1AlarmMostUrgentShelved, and Spoke1AlarmIndicatorVisible.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O12
        {
            get { return _O12; }
            set { _O12 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O13 = false;
        bool _O13D = false;
        /// <summary>
        /// Enables the display of alarm limit markers on Spoke2 of the polar star symbol. When
        /// True, a set of Wizard Options appears to specify an individual Spoke 1 alarm indicator
        /// for each type of limit alarm.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of alarm limit markers on Spoke2 of the polar star symbol. When True, a set of Wizard Options appears to specify an individual Spoke 1 alarm indicator for each type of limit alarm.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O13
        {
            get { return _O13; }
            set { _O13 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O14 = false;
        bool _O14D = false;
        /// <summary>
        /// Enables the display of the HiHi alarm limit indicator line on Spoke2 of a polar star
        /// symbol. When True, set the Spoke2AlarmHiHiLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the HiHi alarm limit indicator line on Spoke2 of a polar star symbol. When True, set the Spoke2AlarmHiHiLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O14
        {
            get { return _O14; }
            set { _O14 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O15 = false;
        bool _O15D = false;
        /// <summary>
        /// Enables the display of the Hi alarm limit indicator line on Spoke2 of a polar star
        /// symbol. When True, set the Spoke2AlarmHiLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the Hi alarm limit indicator line on Spoke2 of a polar star symbol. When True, set the Spoke2AlarmHiLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O15
        {
            get { return _O15; }
            set { _O15 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O16 = false;
        bool _O16D = false;
        /// <summary>
        /// Enables the display of the Lo alarm limit indicator line on Spoke2 of a polar star
        /// symbol. When True, set the Spoke2AlarmLoLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the Lo alarm limit indicator line on Spoke2 of a polar star symbol. When True, set the Spoke2AlarmLoLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O16
        {
            get { return _O16; }
            set { _O16 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O17 = false;
        bool _O17D = false;
        /// <summary>
        /// Enables the display of the LoLo alarm limit indicator line on Spoke2 of a polar star
        /// symbol. When True, set the Spoke2AlarmLoLoLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the LoLo alarm limit indicator line on Spoke2 of a polar star symbol. When True, set the Spoke2AlarmLoLoLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O17
        {
            get { return _O17; }
            set { _O17 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O18 = false;
        bool _O18D = false;
        /// <summary>
        /// Enables the display of Alarm Border animation around Spoke2 during an alarm state.
        /// When True, set the following custom properties to enable Alarm Border animation:
        /// Spoke2AlarmMostUrgentAcked, Spoke2AlarmMostUrgentInAlarm,
        /// Spoke2AlarmMostUrgentMode, Spoke2AlarmMostUrgentSeverity,
        /// Spoke2AlarmMostUrgentShelved, and Spoke2AlarmIndicatorVisible.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of Alarm Border animation around Spoke2 during an alarm state. When True, set the following custom properties to enable Alarm Border animation: Spoke2AlarmMostUrgentAcked, Spoke2AlarmMostUrgentInAlarm, Spoke2AlarmMostUrgentMode, Spoke2AlarmMostUrgentSeverity, Spoke2AlarmMostUrgentShelved, and Spoke2AlarmIndicatorVisible.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O18
        {
            get { return _O18; }
            set { _O18 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O19 = false;
        bool _O19D = false;
        /// <summary>
        /// Enables the display of alarm limit markers on Spoke3 of the polar star symbol. When
        /// True, a set of Wizard Options appears to specify an individual Spoke 1 alarm indicator
        /// for each type of limit alarm.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of alarm limit markers on Spoke3 of the polar star symbol. When True, a set of Wizard Options appears to specify an individual Spoke 1 alarm indicator for each type of limit alarm.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O19
        {
            get { return _O19; }
            set { _O19 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O20 = false;
        bool _O20D = false;
        /// <summary>
        /// Enables the display of the HiHi alarm limit indicator line on Spoke3 of a polar star
        /// symbol. When True, set the Spoke3AlarmHiHiLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the HiHi alarm limit indicator line on Spoke3 of a polar star symbol. When True, set the Spoke3AlarmHiHiLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O20
        {
            get { return _O20; }
            set { _O20 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O21 = false;
        bool _O21D = false;
        /// <summary>
        /// Enables the display of the Hi alarm limit indicator line on Spoke3 of a polar star
        /// symbol. When True, set the Spoke3AlarmHiLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the Hi alarm limit indicator line on Spoke3 of a polar star symbol. When True, set the Spoke3AlarmHiLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O21
        {
            get { return _O21; }
            set { _O21 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O22 = false;
        bool _O22D = false;
        /// <summary>
        /// Enables the display of the Lo alarm limit indicator line on Spoke3 of a polar star
        /// symbol. When True, set the Spoke3AlarmLoLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the Lo alarm limit indicator line on Spoke3 of a polar star symbol. When True, set the Spoke3AlarmLoLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O22
        {
            get { return _O22; }
            set { _O22 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O23 = false;
        bool _O23D = false;
        /// <summary>
        /// Enables the display of the LoLo alarm limit indicator line on Spoke3 of a polar star
        /// symbol. When True, set the Spoke3AlarmLoLoLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the LoLo alarm limit indicator line on Spoke3 of a polar star symbol. When True, set the Spoke3AlarmLoLoLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O23
        {
            get { return _O23; }
            set { _O23 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O24 = false;
        bool _O24D = false;
        /// <summary>
        /// Enables the display of Alarm Border animation around Spoke3 during an alarm state.
        /// When True, set the following custom properties to enable Alarm Border animation:
        /// Spoke3AlarmMostUrgentAcked, Spoke3AlarmMostUrgentInAlarm,
        /// Spoke3AlarmMostUrgentMode, Spoke3AlarmMostUrgentSeverity,
        /// Spoke3AlarmMostUrgentShelved, and Spoke3AlarmIndicatorVisible.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"bles the display of Alarm Border animation around Spoke3 during an alarm state. When True, set the following custom properties to enable Alarm Border animation: Spoke3AlarmMostUrgentAcked, Spoke3AlarmMostUrgentInAlarm, Spoke3AlarmMostUrgentMode, Spoke3AlarmMostUrgentSeverity, Spoke3AlarmMostUrgentShelved, and Spoke3AlarmIndicatorVisible.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O24
        {
            get { return _O24; }
            set { _O24 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O25 = false;
        bool _O25D = false;
        /// <summary>
        /// Enables the display of alarm limit markers on Spoke4 of the polar star symbol. When
        /// True, a set of Wizard Options appears to specify an individual Spoke 1 alarm indicator
        /// for each type of limit alarm.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of alarm limit markers on Spoke4 of the polar star symbol. When True, a set of Wizard Options appears to specify an individual Spoke 1 alarm indicator for each type of limit alarm.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O25
        {
            get { return _O25; }
            set { _O25 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O26 = false;
        bool _O26D = false;
        /// <summary>
        /// Enables the display of the HiHi alarm limit indicator line on Spoke4 of a polar star
        /// symbol. When True, set the Spoke4AlarmHiHiLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the HiHi alarm limit indicator line on Spoke4 of a polar star symbol. When True, set the Spoke4AlarmHiHiLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O26
        {
            get { return _O26; }
            set { _O26 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O27 = false;
        bool _O27D = false;
        /// <summary>
        /// Enables the display of the Hi alarm limit indicator line on Spoke4 of a polar star
        /// symbol. When True, set the Spoke4AlarmHiLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the Hi alarm limit indicator line on Spoke4 of a polar star symbol. When True, set the Spoke4AlarmHiLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O27
        {
            get { return _O27; }
            set { _O27 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O28 = false;
        bool _O28D = false;
        /// <summary>
        /// Enables the display of the Lo alarm limit indicator line on Spoke4 of a polar star
        /// symbol. When True, set the Spoke4AlarmLoLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the Lo alarm limit indicator line on Spoke4 of a polar star symbol. When True, set the Spoke4AlarmLoLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O28
        {
            get { return _O28; }
            set { _O28 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O29 = false;
        bool _O29D = false;
        /// <summary>
        /// Enables the display of the LoLo alarm limit indicator line on Spoke4 of a polar star
        /// symbol. When True, set the Spoke4AlarmLoLoLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the LoLo alarm limit indicator line on Spoke4 of a polar star symbol. When True, set the Spoke4AlarmLoLoLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O29
        {
            get { return _O29; }
            set { _O29 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O30 = false;
        bool _O30D = false;
        /// <summary>
        /// Enables the display of Alarm Border animation around Spoke4 during an alarm state.
        /// When True, set the following custom properties to enable Alarm Border animation:
        /// Spoke4AlarmMostUrgentAcked, Spoke4AlarmMostUrgentInAlarm,
        /// Spoke4AlarmMostUrgentMode, Spoke4AlarmMostUrgentSeverity,
        /// Spoke4AlarmMostUrgentShelved, and Spoke4AlarmIndicatorVisible.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of Alarm Border animation around Spoke4 during an alarm state. When True, set the following custom properties to enable Alarm Border animation: Spoke4AlarmMostUrgentAcked, Spoke4AlarmMostUrgentInAlarm, Spoke4AlarmMostUrgentMode, Spoke4AlarmMostUrgentSeverity, Spoke4AlarmMostUrgentShelved, and Spoke4AlarmIndicatorVisible.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O30
        {
            get { return _O30; }
            set { _O30 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O31 = false;
        bool _O31D = false;
        /// <summary>
        /// Enables the display of alarm limit markers on Spoke5 of the polar star symbol. When
        /// True, a set of Wizard Options appears to specify an individual Spoke 1 alarm indicator
        /// for each type of limit alarm.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of alarm limit markers on Spoke5 of the polar star symbol. When True, a set of Wizard Options appears to specify an individual Spoke 1 alarm indicator for each type of limit alarm.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O31
        {
            get { return _O31; }
            set { _O31 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O32 = false;
        bool _O32D = false;
        /// <summary>
        /// Enables the display of the HiHi alarm limit indicator line on Spoke5 of a polar star
        /// symbol. When True, set the Spoke5AlarmHiHiLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the HiHi alarm limit indicator line on Spoke5 of a polar star symbol. When True, set the Spoke5AlarmHiHiLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O32
        {
            get { return _O32; }
            set { _O32 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O33 = false;
        bool _O33D = false;
        /// <summary>
        /// Enables the display of the Hi alarm limit indicator line on Spoke5 of a polar star
        /// symbol. When True, set the Spoke5AlarmHiLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the Hi alarm limit indicator line on Spoke5 of a polar star symbol. When True, set the Spoke5AlarmHiLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O33
        {
            get { return _O33; }
            set { _O33 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O34 = false;
        bool _O34D = false;
        /// <summary>
        /// Enables the display of the Lo alarm limit indicator line on Spoke5 of a polar star
        /// symbol. When True, set the Spoke5AlarmLoLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the Lo alarm limit indicator line on Spoke5 of a polar star symbol. When True, set the Spoke5AlarmLoLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O34
        {
            get { return _O34; }
            set { _O34 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O35 = false;
        bool _O35D = false;
        /// <summary>
        /// Enables the display of the LoLo alarm limit indicator line on Spoke5 of a polar star
        /// symbol. When True, set the Spoke5AlarmLoLoLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the LoLo alarm limit indicator line on Spoke5 of a polar star symbol. When True, set the Spoke5AlarmLoLoLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O35
        {
            get { return _O35; }
            set { _O35 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O36 = false;
        bool _O36D = false;
        /// <summary>
        /// Enables the display of Alarm Border animation around Spoke5 during an alarm state.
        /// When True, set the following custom properties to enable Alarm Border animation:
        /// Spoke5AlarmMostUrgentAcked, Spoke5AlarmMostUrgentInAlarm,
        /// Spoke5AlarmMostUrgentMode, Spoke5AlarmMostUrgentSeverity,
        /// Spoke5AlarmMostUrgentShelved, and Spoke5AlarmIndicatorVisible.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of Alarm Border animation around Spoke5 during an alarm state. When True, set the following custom properties to enable Alarm Border animation: Spoke5AlarmMostUrgentAcked, Spoke5AlarmMostUrgentInAlarm, Spoke5AlarmMostUrgentMode, Spoke5AlarmMostUrgentSeverity, Spoke5AlarmMostUrgentShelved, and Spoke5AlarmIndicatorVisible.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O36
        {
            get { return _O36; }
            set { _O36 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O37 = false;
        bool _O37D = false;
        /// <summary>
        /// Enables the display of alarm limit markers on Spoke6 of the polar star symbol. When
        /// True, a set of Wizard Options appears to specify an individual Spoke 1 alarm indicator
        /// for each type of limit alarm.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of alarm limit markers on Spoke6 of the polar star symbol. When True, a set of Wizard Options appears to specify an individual Spoke 1 alarm indicator for each type of limit alarm.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O37
        {
            get { return _O37; }
            set { _O37 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O38 = false;
        bool _O38D = false;
        /// <summary>
        /// Enables the display of the HiHi alarm limit indicator line on Spoke6 of a polar star
        /// symbol. When True, set the Spoke6AlarmHiHiLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the HiHi alarm limit indicator line on Spoke6 of a polar star symbol. When True, set the Spoke6AlarmHiHiLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O38
        {
            get { return _O38; }
            set { _O38 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O39 = false;
        bool _O39D = false;
        /// <summary>
        /// Enables the display of the Hi alarm limit indicator line on Spoke6 of a polar star
        /// symbol. When True, set the Spoke6AlarmHiLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the Hi alarm limit indicator line on Spoke6 of a polar star symbol. When True, set the Spoke6AlarmHiLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O39
        {
            get { return _O39; }
            set { _O39 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O40 = false;
        bool _O40D = false;
        /// <summary>
        /// Enables the display of the Lo alarm limit indicator line on Spoke6 of a polar star
        /// symbol. When True, set the Spoke6AlarmLoLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the Lo alarm limit indicator line on Spoke6 of a polar star symbol. When True, set the Spoke6AlarmLoLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O40
        {
            get { return _O40; }
            set { _O40 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O41 = false;
        bool _O41D = false;
        /// <summary>
        /// Enables the display of the LoLo alarm limit indicator line on Spoke6 of a polar star
        /// symbol. When True, set the Spoke6AlarmLoLoLimit custom property to a reference
        /// value.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of the LoLo alarm limit indicator line on Spoke6 of a polar star symbol. When True, set the Spoke6AlarmLoLoLimit custom property to a reference value.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O41
        {
            get { return _O41; }
            set { _O41 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        bool _O42 = false;
        bool _O42D = false;
        /// <summary>
        /// Enables the display of Alarm Border animation around Spoke6 during an alarm state.
        /// When True, set the following custom properties to enable Alarm Border animation:
        /// Spoke6AlarmMostUrgentAcked, Spoke6AlarmMostUrgentInAlarm,
        /// Spoke6AlarmMostUrgentMode, Spoke6AlarmMostUrgentSeverity,
        /// Spoke6AlarmMostUrgentShelved, and Spoke6AlarmIndicatorVisible.
        /// </summary>
        [Category("\t\t\t\t\t\t\tWizard Options")]
        [Description(@"Enables the display of Alarm Border animation around Spoke6 during an alarm state. When True, set the following custom properties to enable Alarm Border animation: Spoke6AlarmMostUrgentAcked, Spoke6AlarmMostUrgentInAlarm, Spoke6AlarmMostUrgentMode, Spoke6AlarmMostUrgentSeverity, Spoke6AlarmMostUrgentShelved, and Spoke6AlarmIndicatorVisible.")]
        [Bindable(true)]
        [Browsable(true)]
        public bool O42
        {
            get { return _O42; }
            set { _O42 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
        }

        #endregion
    }
}
