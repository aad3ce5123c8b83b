/*
 * Declares the fifteen choice groups as nested enums whose member names are internal option names.
 * Declaration order affects behavior: the first member has value zero, so it is what unset fields
 * and default fields hold, and CheckRuleOrFindNextChoice searches forward from the current member
 * and then wraps to the start.
 */
using System.ComponentModel;

namespace ElleLix.Visualization.WizardOptions
{
    public partial class OptionDynamicProperties
    {
        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO5
        {
            /// <summary>
            /// These members map to PenCount.1Pen through PenCount.4Pens, and the rules compare
            /// against them by name.
            /// </summary>
            O1, O2, O3, O4,
        };

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO10
        {
            O6, O7, O8, O9,
        };

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO13
        {
            O11, O12,
        };

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO16
        {
            O14, O15,
        };

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO19
        {
            O17, O18,
        };

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO22
        {
            O20, O21,
        };

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO25
        {
            O23, O24,
        };

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO28
        {
            O26, O27,
        };

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO31
        {
            O29, O30,
        };

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO34
        {
            O32, O33,
        };

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO37
        {
            O35, O36,
        };

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO40
        {
            O38, O39,
        };

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO44
        {
            /// <summary>
            /// With three members, a rejected O42 is replaced by O43 if that passes, otherwise by
            /// O41.
            /// </summary>
            O41, O42, O43,
        };

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO47
        {
            O45, O46,
        };

        [TypeConverter(typeof(ChoiceGroupTypeConverter))]
        public enum EnumO51
        {
            O48, O49, O50,
        };
    }
}
