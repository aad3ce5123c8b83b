/*
 * Builds the option object's lookup tables and holds the rules that decide which wizard options
 * are listed and which combined conditions hold. The constructor registers value accessors under
 * each option's user-facing name, visibility rules under internal names, the two name translation
 * tables and ninety-eight numbered custom rules. It then calls RefreshData so every enum choice
 * starts on a member the rules allow. GetRule treats a name with no registered rule as allowed, so
 * with the table built here only the nineteen names added to dictRules can be hidden. The
 * O..._rule methods read raw fields, while the C methods also go through GetRule, so a hidden
 * option counts as off.
 */
using System;
using System.Collections.Generic;

namespace ElleLix.Visualization.WizardOptions
{
    public partial class OptionDynamicProperties
    {
        /// <summary>
        /// Every table is filled before RefreshData runs at the end, because RefreshData calls
        /// GetRule, which reads dictRules; calling it earlier would reach a null dictionary.
        /// </summary>
        public OptionDynamicProperties()
        {
            // Keys are the user-facing option names, not the internal O names, because the
            // saved-values properties look up incoming dictionaries by these keys.
            dictDefaultValues = new Dictionary<string, ValueChanged>();

            // Each entry passes, in order: a test of whether the live field differs from its
            // default field, a getter returning the live field, a setter that parses a string, a
            // reset to the default field, and a flag that is false for every enum option and true
            // for every boolean one.
            dictDefaultValues.Add("PenCount", new ValueChanged(
            delegate
            {
                // Compares enum values; _O5D has no initializer and is not set here, so PenCount
                // counts as changed whenever _O5 is anything other than the first member O1.
                return (this._O5 != this._O5D);
            },
            delegate
            {
                // Returns the live enum value, whose ToString is the member name such as O3; the
                // saved-values getters translate that name through dictInternalToOptionNames.
                return this._O5;
            },
            delegate(String x)
            {
                // Expects a member name such as O3, not PenCount.3Pens, which the OverriddenValues
                // setter translates first. Enum.Parse throws ArgumentException for a name that is
                // not a member and also accepts numeric strings.
                this._O5 = (EnumO5) Enum.Parse(typeof(EnumO5), x);
            },

            delegate
            {
                // Restores the default by writing the field rather than the O5 property, so no
                // PropertyChanged event is raised.
                this._O5 = this._O5D;
            },
            false));

            // Historian is stored in _O10, and many of the C rules below split on whether it is
            // O6, O8 or neither.
            dictDefaultValues.Add("Historian", new ValueChanged(
            delegate
            {
                return (this._O10 != this._O10D);
            },
            delegate
            {
                return this._O10;
            },
            delegate(String x)
            {
                this._O10 = (EnumO10) Enum.Parse(typeof(EnumO10), x);
            },

            delegate
            {
                this._O10 = this._O10D;
            },
            false));

            // TimePeriodMode is stored in _O13; O59_rule and O60_rule both require it to be O11.
            dictDefaultValues.Add("TimePeriodMode", new ValueChanged(
            delegate
            {
                return (this._O13 != this._O13D);
            },
            delegate
            {
                return this._O13;
            },
            delegate(String x)
            {
                this._O13 = (EnumO13) Enum.Parse(typeof(EnumO13), x);
            },

            delegate
            {
                this._O13 = this._O13D;
            },
            false));

            // Pen A's range type; O67_rule checks _O16 for every pen count, because pen A is
            // always in use.
            dictDefaultValues.Add("PenA_YAxisRangeType", new ValueChanged(
            delegate
            {
                return (this._O16 != this._O16D);
            },
            delegate
            {
                return this._O16;
            },
            delegate(String x)
            {
                this._O16 = (EnumO16) Enum.Parse(typeof(EnumO16), x);
            },

            delegate
            {
                this._O16 = this._O16D;
            },
            false));

            // Pen A's plot type, read by C53, C54, C78 and C87.
            dictDefaultValues.Add("PenA_PlotType", new ValueChanged(
            delegate
            {
                return (this._O19 != this._O19D);
            },
            delegate
            {
                return this._O19;
            },
            delegate(String x)
            {
                this._O19 = (EnumO19) Enum.Parse(typeof(EnumO19), x);
            },

            delegate
            {
                this._O19 = this._O19D;
            },
            false));

            // The pen B entries stay registered for every pen count, so a value set while O22_rule
            // hides the group is still saved and restored.
            dictDefaultValues.Add("PenB_YAxisRangeType", new ValueChanged(
            delegate
            {
                return (this._O22 != this._O22D);
            },
            delegate
            {
                return this._O22;
            },
            delegate(String x)
            {
                this._O22 = (EnumO22) Enum.Parse(typeof(EnumO22), x);
            },

            delegate
            {
                this._O22 = this._O22D;
            },
            false));

            dictDefaultValues.Add("PenB_PlotType", new ValueChanged(
            delegate
            {
                return (this._O25 != this._O25D);
            },
            delegate
            {
                return this._O25;
            },
            delegate(String x)
            {
                this._O25 = (EnumO25) Enum.Parse(typeof(EnumO25), x);
            },

            delegate
            {
                this._O25 = this._O25D;
            },
            false));

            dictDefaultValues.Add("PenC_YAxisRangeType", new ValueChanged(
            delegate
            {
                return (this._O28 != this._O28D);
            },
            delegate
            {
                return this._O28;
            },
            delegate(String x)
            {
                this._O28 = (EnumO28) Enum.Parse(typeof(EnumO28), x);
            },

            delegate
            {
                this._O28 = this._O28D;
            },
            false));

            dictDefaultValues.Add("PenC_PlotType", new ValueChanged(
            delegate
            {
                return (this._O31 != this._O31D);
            },
            delegate
            {
                return this._O31;
            },
            delegate(String x)
            {
                this._O31 = (EnumO31) Enum.Parse(typeof(EnumO31), x);
            },

            delegate
            {
                this._O31 = this._O31D;
            },
            false));

            dictDefaultValues.Add("PenD_YAxisRangeType", new ValueChanged(
            delegate
            {
                return (this._O34 != this._O34D);
            },
            delegate
            {
                return this._O34;
            },
            delegate(String x)
            {
                this._O34 = (EnumO34) Enum.Parse(typeof(EnumO34), x);
            },

            delegate
            {
                this._O34 = this._O34D;
            },
            false));

            dictDefaultValues.Add("PenD_PlotType", new ValueChanged(
            delegate
            {
                return (this._O37 != this._O37D);
            },
            delegate
            {
                return this._O37;
            },
            delegate(String x)
            {
                this._O37 = (EnumO37) Enum.Parse(typeof(EnumO37), x);
            },

            delegate
            {
                this._O37 = this._O37D;
            },
            false));

            // This is the first boolean entry. Boolean.Parse accepts True or False in any letter
            // case and throws FormatException for any other text.
            dictDefaultValues.Add("PenSelectorPanel", new ValueChanged(
            delegate
            {
                return (this._O52 != this._O52D);
            },
            delegate
            {
                return this._O52;
            },
            delegate(String x)
            {
                this._O52 = Boolean.Parse(x);
            },

            delegate
            {
                this._O52 = this._O52D;
            },
            true));

            dictDefaultValues.Add("PenSelectorMenu", new ValueChanged(
            delegate
            {
                return (this._O53 != this._O53D);
            },
            delegate
            {
                return this._O53;
            },
            delegate(String x)
            {
                this._O53 = Boolean.Parse(x);
            },

            delegate
            {
                this._O53 = this._O53D;
            },
            true));

            dictDefaultValues.Add("YAxisScale", new ValueChanged(
            delegate
            {
                return (this._O54 != this._O54D);
            },
            delegate
            {
                return this._O54;
            },
            delegate(String x)
            {
                this._O54 = Boolean.Parse(x);
            },

            delegate
            {
                this._O54 = this._O54D;
            },
            true));

            // The flag is false here because _O40 is an enum, even though the entry sits among
            // boolean ones.
            dictDefaultValues.Add("YAxisScaleOrientation", new ValueChanged(
            delegate
            {
                return (this._O40 != this._O40D);
            },
            delegate
            {
                return this._O40;
            },
            delegate(String x)
            {
                this._O40 = (EnumO40) Enum.Parse(typeof(EnumO40), x);
            },

            delegate
            {
                this._O40 = this._O40D;
            },
            false));

            dictDefaultValues.Add("Label", new ValueChanged(
            delegate
            {
                return (this._O55 != this._O55D);
            },
            delegate
            {
                return this._O55;
            },
            delegate(String x)
            {
                this._O55 = Boolean.Parse(x);
            },

            delegate
            {
                this._O55 = this._O55D;
            },
            true));

            dictDefaultValues.Add("LabelType", new ValueChanged(
            delegate
            {
                return (this._O44 != this._O44D);
            },
            delegate
            {
                return this._O44;
            },
            delegate(String x)
            {
                this._O44 = (EnumO44) Enum.Parse(typeof(EnumO44), x);
            },

            delegate
            {
                this._O44 = this._O44D;
            },
            false));

            dictDefaultValues.Add("QualityStatusIndicator", new ValueChanged(
            delegate
            {
                return (this._O56 != this._O56D);
            },
            delegate
            {
                return this._O56;
            },
            delegate(String x)
            {
                this._O56 = Boolean.Parse(x);
            },

            delegate
            {
                this._O56 = this._O56D;
            },
            true));

            dictDefaultValues.Add("Border", new ValueChanged(
            delegate
            {
                return (this._O57 != this._O57D);
            },
            delegate
            {
                return this._O57;
            },
            delegate(String x)
            {
                this._O57 = Boolean.Parse(x);
            },

            delegate
            {
                this._O57 = this._O57D;
            },
            true));

            // Saved dictionaries are matched on this exact key, which must stay identical to the
            // O58 entries in both name tables.
            dictDefaultValues.Add("GridVeritcal", new ValueChanged(
            delegate
            {
                return (this._O58 != this._O58D);
            },
            delegate
            {
                return this._O58;
            },
            delegate(String x)
            {
                this._O58 = Boolean.Parse(x);
            },

            delegate
            {
                this._O58 = this._O58D;
            },
            true));

            dictDefaultValues.Add("GridVerticalTimePeriodScale", new ValueChanged(
            delegate
            {
                return (this._O59 != this._O59D);
            },
            delegate
            {
                return this._O59;
            },
            delegate(String x)
            {
                this._O59 = Boolean.Parse(x);
            },

            delegate
            {
                this._O59 = this._O59D;
            },
            true));

            dictDefaultValues.Add("GridVerticalTimePeriodScaleUnits", new ValueChanged(
            delegate
            {
                return (this._O60 != this._O60D);
            },
            delegate
            {
                return this._O60;
            },
            delegate(String x)
            {
                this._O60 = Boolean.Parse(x);
            },

            delegate
            {
                this._O60 = this._O60D;
            },
            true));

            dictDefaultValues.Add("GridHorizontal", new ValueChanged(
            delegate
            {
                return (this._O61 != this._O61D);
            },
            delegate
            {
                return this._O61;
            },
            delegate(String x)
            {
                this._O61 = Boolean.Parse(x);
            },

            delegate
            {
                this._O61 = this._O61D;
            },
            true));

            // SymbolMode, stored in _O47, gates most display options: the rules for O62 through
            // O68, O60 and O51 all require it to be O46.
            dictDefaultValues.Add("SymbolMode", new ValueChanged(
            delegate
            {
                return (this._O47 != this._O47D);
            },
            delegate
            {
                return this._O47;
            },
            delegate(String x)
            {
                this._O47 = (EnumO47) Enum.Parse(typeof(EnumO47), x);
            },

            delegate
            {
                this._O47 = this._O47D;
            },
            false));

            dictDefaultValues.Add("Background", new ValueChanged(
            delegate
            {
                return (this._O62 != this._O62D);
            },
            delegate
            {
                return this._O62;
            },
            delegate(String x)
            {
                this._O62 = Boolean.Parse(x);
            },

            delegate
            {
                this._O62 = this._O62D;
            },
            true));

            dictDefaultValues.Add("AlarmBorder", new ValueChanged(
            delegate
            {
                return (this._O63 != this._O63D);
            },
            delegate
            {
                return this._O63;
            },
            delegate(String x)
            {
                this._O63 = Boolean.Parse(x);
            },

            delegate
            {
                this._O63 = this._O63D;
            },
            true));

            dictDefaultValues.Add("TimePeriod", new ValueChanged(
            delegate
            {
                return (this._O64 != this._O64D);
            },
            delegate
            {
                return this._O64;
            },
            delegate(String x)
            {
                this._O64 = Boolean.Parse(x);
            },

            delegate
            {
                this._O64 = this._O64D;
            },
            true));

            dictDefaultValues.Add("TimePeriodMenu", new ValueChanged(
            delegate
            {
                return (this._O65 != this._O65D);
            },
            delegate
            {
                return this._O65;
            },
            delegate(String x)
            {
                this._O65 = Boolean.Parse(x);
            },

            delegate
            {
                this._O65 = this._O65D;
            },
            true));

            dictDefaultValues.Add("EngUnits", new ValueChanged(
            delegate
            {
                return (this._O66 != this._O66D);
            },
            delegate
            {
                return this._O66;
            },
            delegate(String x)
            {
                this._O66 = Boolean.Parse(x);
            },

            delegate
            {
                this._O66 = this._O66D;
            },
            true));

            dictDefaultValues.Add("FullRangeIndicator", new ValueChanged(
            delegate
            {
                return (this._O67 != this._O67D);
            },
            delegate
            {
                return this._O67;
            },
            delegate(String x)
            {
                this._O67 = Boolean.Parse(x);
            },

            delegate
            {
                this._O67 = this._O67D;
            },
            true));

            dictDefaultValues.Add("FloatingTooltip", new ValueChanged(
            delegate
            {
                return (this._O68 != this._O68D);
            },
            delegate
            {
                return this._O68;
            },
            delegate(String x)
            {
                this._O68 = Boolean.Parse(x);
            },

            delegate
            {
                this._O68 = this._O68D;
            },
            true));

            dictDefaultValues.Add("FloatingTooltipData", new ValueChanged(
            delegate
            {
                return (this._O51 != this._O51D);
            },
            delegate
            {
                return this._O51;
            },
            delegate(String x)
            {
                this._O51 = (EnumO51) Enum.Parse(typeof(EnumO51), x);
            },

            delegate
            {
                this._O51 = this._O51D;
            },
            false));

            // Keys are internal property names, as passed to GetRule by GetProperties. No enum
            // member name is registered here, so every individual choice passes GetRule and only
            // whole groups or boolean options can be hidden.
            dictRules = new Dictionary<string, Func<bool>>();
            // The pen B groups need more than one pen; the entries for pens C and D that follow
            // need stricter counts.
            dictRules.Add("O22", O22_rule);
            dictRules.Add("O25", O25_rule);
            dictRules.Add("O28", O28_rule);
            dictRules.Add("O31", O31_rule);
            dictRules.Add("O34", O34_rule);
            dictRules.Add("O37", O37_rule);
            dictRules.Add("O53", O53_rule);
            dictRules.Add("O40", O40_rule);
            dictRules.Add("O44", O44_rule);
            dictRules.Add("O59", O59_rule);
            dictRules.Add("O60", O60_rule);
            dictRules.Add("O62", O62_rule);
            dictRules.Add("O63", O63_rule);
            dictRules.Add("O64", O64_rule);
            dictRules.Add("O65", O65_rule);
            dictRules.Add("O66", O66_rule);
            dictRules.Add("O67", O67_rule);
            dictRules.Add("O68", O68_rule);
            dictRules.Add("O51", O51_rule);

            // Maps each internal name to its option name. GetProperties uses this table for
            // display names, and the saved-values getters use it to turn members into strings such
            // as PenCount.2Pens. Group names map to bare option names, and members map to
            // Group.Choice.
            dictInternalToOptionNames = new Dictionary<string, string>();
            dictInternalToOptionNames.Add("O1", "PenCount.1Pen");
            dictInternalToOptionNames.Add("O2", "PenCount.2Pens");
            dictInternalToOptionNames.Add("O3", "PenCount.3Pens");
            dictInternalToOptionNames.Add("O4", "PenCount.4Pens");
            dictInternalToOptionNames.Add("O5", "PenCount");
            dictInternalToOptionNames.Add("O6", "Historian.AutoDetect");
            dictInternalToOptionNames.Add("O7", "Historian.Expression");
            dictInternalToOptionNames.Add("O8", "Historian.InTouchLGH");
            dictInternalToOptionNames.Add("O9", "Historian.None");
            dictInternalToOptionNames.Add("O10", "Historian");
            dictInternalToOptionNames.Add("O11", "TimePeriodMode.Moving");
            dictInternalToOptionNames.Add("O12", "TimePeriodMode.Fixed");
            dictInternalToOptionNames.Add("O13", "TimePeriodMode");
            dictInternalToOptionNames.Add("O14", "PenA_YAxisRangeType.AutoRange");
            dictInternalToOptionNames.Add("O15", "PenA_YAxisRangeType.ClipOutOfRangeValue");
            dictInternalToOptionNames.Add("O16", "PenA_YAxisRangeType");
            dictInternalToOptionNames.Add("O17", "PenA_PlotType.StepLine");
            dictInternalToOptionNames.Add("O18", "PenA_PlotType.Line");
            dictInternalToOptionNames.Add("O19", "PenA_PlotType");
            dictInternalToOptionNames.Add("O20", "PenB_YAxisRangeType.AutoRange");
            dictInternalToOptionNames.Add("O21", "PenB_YAxisRangeType.ClipOutOfRangeValue");
            dictInternalToOptionNames.Add("O22", "PenB_YAxisRangeType");
            dictInternalToOptionNames.Add("O23", "PenB_PlotType.StepLine");
            dictInternalToOptionNames.Add("O24", "PenB_PlotType.Line");
            dictInternalToOptionNames.Add("O25", "PenB_PlotType");
            dictInternalToOptionNames.Add("O26", "PenC_YAxisRangeType.AutoRange");
            dictInternalToOptionNames.Add("O27", "PenC_YAxisRangeType.ClipOutOfRangeValue");
            dictInternalToOptionNames.Add("O28", "PenC_YAxisRangeType");
            dictInternalToOptionNames.Add("O29", "PenC_PlotType.StepLine");
            dictInternalToOptionNames.Add("O30", "PenC_PlotType.Line");
            dictInternalToOptionNames.Add("O31", "PenC_PlotType");
            dictInternalToOptionNames.Add("O32", "PenD_YAxisRangeType.AutoRange");
            dictInternalToOptionNames.Add("O33", "PenD_YAxisRangeType.ClipOutOfRangeValue");
            dictInternalToOptionNames.Add("O34", "PenD_YAxisRangeType");
            dictInternalToOptionNames.Add("O35", "PenD_PlotType.StepLine");
            dictInternalToOptionNames.Add("O36", "PenD_PlotType.Line");
            dictInternalToOptionNames.Add("O37", "PenD_PlotType");
            dictInternalToOptionNames.Add("O38", "YAxisScaleOrientation.Right");
            dictInternalToOptionNames.Add("O39", "YAxisScaleOrientation.Left");
            dictInternalToOptionNames.Add("O40", "YAxisScaleOrientation");
            dictInternalToOptionNames.Add("O41", "LabelType.StaticText");
            dictInternalToOptionNames.Add("O42", "LabelType.CustomPropertyLabel");
            dictInternalToOptionNames.Add("O43", "LabelType.ObjectName");
            dictInternalToOptionNames.Add("O44", "LabelType");
            dictInternalToOptionNames.Add("O45", "SymbolMode.Basic");
            dictInternalToOptionNames.Add("O46", "SymbolMode.Advanced");
            dictInternalToOptionNames.Add("O47", "SymbolMode");
            dictInternalToOptionNames.Add("O48", "FloatingTooltipData.All");
            dictInternalToOptionNames.Add("O49", "FloatingTooltipData.MinMaxAvg");
            dictInternalToOptionNames.Add("O50", "FloatingTooltipData.PV");
            dictInternalToOptionNames.Add("O51", "FloatingTooltipData");
            dictInternalToOptionNames.Add("O52", "PenSelectorPanel");
            dictInternalToOptionNames.Add("O53", "PenSelectorMenu");
            dictInternalToOptionNames.Add("O54", "YAxisScale");
            dictInternalToOptionNames.Add("O55", "Label");
            dictInternalToOptionNames.Add("O56", "QualityStatusIndicator");
            dictInternalToOptionNames.Add("O57", "Border");
            dictInternalToOptionNames.Add("O58", "GridVeritcal");
            dictInternalToOptionNames.Add("O59", "GridVerticalTimePeriodScale");
            dictInternalToOptionNames.Add("O60", "GridVerticalTimePeriodScaleUnits");
            dictInternalToOptionNames.Add("O61", "GridHorizontal");
            dictInternalToOptionNames.Add("O62", "Background");
            dictInternalToOptionNames.Add("O63", "AlarmBorder");
            dictInternalToOptionNames.Add("O64", "TimePeriod");
            dictInternalToOptionNames.Add("O65", "TimePeriodMenu");
            dictInternalToOptionNames.Add("O66", "EngUnits");
            dictInternalToOptionNames.Add("O67", "FullRangeIndicator");
            dictInternalToOptionNames.Add("O68", "FloatingTooltip");

            // Inverse of the table above. The OverriddenValues setter uses it to turn a saved
            // string back into a member name before Enum.Parse, so an entry must be added to both
            // tables together.
            dictOptionToInternalNames = new Dictionary<string, string>();
            dictOptionToInternalNames.Add("PenCount.1Pen", "O1");
            dictOptionToInternalNames.Add("PenCount.2Pens", "O2");
            dictOptionToInternalNames.Add("PenCount.3Pens", "O3");
            dictOptionToInternalNames.Add("PenCount.4Pens", "O4");
            dictOptionToInternalNames.Add("PenCount", "O5");
            dictOptionToInternalNames.Add("Historian.AutoDetect", "O6");
            dictOptionToInternalNames.Add("Historian.Expression", "O7");
            dictOptionToInternalNames.Add("Historian.InTouchLGH", "O8");
            dictOptionToInternalNames.Add("Historian.None", "O9");
            dictOptionToInternalNames.Add("Historian", "O10");
            dictOptionToInternalNames.Add("TimePeriodMode.Moving", "O11");
            dictOptionToInternalNames.Add("TimePeriodMode.Fixed", "O12");
            dictOptionToInternalNames.Add("TimePeriodMode", "O13");
            dictOptionToInternalNames.Add("PenA_YAxisRangeType.AutoRange", "O14");
            dictOptionToInternalNames.Add("PenA_YAxisRangeType.ClipOutOfRangeValue", "O15");
            dictOptionToInternalNames.Add("PenA_YAxisRangeType", "O16");
            dictOptionToInternalNames.Add("PenA_PlotType.StepLine", "O17");
            dictOptionToInternalNames.Add("PenA_PlotType.Line", "O18");
            dictOptionToInternalNames.Add("PenA_PlotType", "O19");
            dictOptionToInternalNames.Add("PenB_YAxisRangeType.AutoRange", "O20");
            dictOptionToInternalNames.Add("PenB_YAxisRangeType.ClipOutOfRangeValue", "O21");
            dictOptionToInternalNames.Add("PenB_YAxisRangeType", "O22");
            dictOptionToInternalNames.Add("PenB_PlotType.StepLine", "O23");
            dictOptionToInternalNames.Add("PenB_PlotType.Line", "O24");
            dictOptionToInternalNames.Add("PenB_PlotType", "O25");
            dictOptionToInternalNames.Add("PenC_YAxisRangeType.AutoRange", "O26");
            dictOptionToInternalNames.Add("PenC_YAxisRangeType.ClipOutOfRangeValue", "O27");
            dictOptionToInternalNames.Add("PenC_YAxisRangeType", "O28");
            dictOptionToInternalNames.Add("PenC_PlotType.StepLine", "O29");
            dictOptionToInternalNames.Add("PenC_PlotType.Line", "O30");
            dictOptionToInternalNames.Add("PenC_PlotType", "O31");
            dictOptionToInternalNames.Add("PenD_YAxisRangeType.AutoRange", "O32");
            dictOptionToInternalNames.Add("PenD_YAxisRangeType.ClipOutOfRangeValue", "O33");
            dictOptionToInternalNames.Add("PenD_YAxisRangeType", "O34");
            dictOptionToInternalNames.Add("PenD_PlotType.StepLine", "O35");
            dictOptionToInternalNames.Add("PenD_PlotType.Line", "O36");
            dictOptionToInternalNames.Add("PenD_PlotType", "O37");
            dictOptionToInternalNames.Add("YAxisScaleOrientation.Right", "O38");
            dictOptionToInternalNames.Add("YAxisScaleOrientation.Left", "O39");
            dictOptionToInternalNames.Add("YAxisScaleOrientation", "O40");
            dictOptionToInternalNames.Add("LabelType.StaticText", "O41");
            dictOptionToInternalNames.Add("LabelType.CustomPropertyLabel", "O42");
            dictOptionToInternalNames.Add("LabelType.ObjectName", "O43");
            dictOptionToInternalNames.Add("LabelType", "O44");
            dictOptionToInternalNames.Add("SymbolMode.Basic", "O45");
            dictOptionToInternalNames.Add("SymbolMode.Advanced", "O46");
            dictOptionToInternalNames.Add("SymbolMode", "O47");
            dictOptionToInternalNames.Add("FloatingTooltipData.All", "O48");
            dictOptionToInternalNames.Add("FloatingTooltipData.MinMaxAvg", "O49");
            dictOptionToInternalNames.Add("FloatingTooltipData.PV", "O50");
            dictOptionToInternalNames.Add("FloatingTooltipData", "O51");
            dictOptionToInternalNames.Add("PenSelectorPanel", "O52");
            dictOptionToInternalNames.Add("PenSelectorMenu", "O53");
            dictOptionToInternalNames.Add("YAxisScale", "O54");
            dictOptionToInternalNames.Add("Label", "O55");
            dictOptionToInternalNames.Add("QualityStatusIndicator", "O56");
            dictOptionToInternalNames.Add("Border", "O57");
            dictOptionToInternalNames.Add("GridVeritcal", "O58");
            dictOptionToInternalNames.Add("GridVerticalTimePeriodScale", "O59");
            dictOptionToInternalNames.Add("GridVerticalTimePeriodScaleUnits", "O60");
            dictOptionToInternalNames.Add("GridHorizontal", "O61");
            dictOptionToInternalNames.Add("Background", "O62");
            dictOptionToInternalNames.Add("AlarmBorder", "O63");
            dictOptionToInternalNames.Add("TimePeriod", "O64");
            dictOptionToInternalNames.Add("TimePeriodMenu", "O65");
            dictOptionToInternalNames.Add("EngUnits", "O66");
            dictOptionToInternalNames.Add("FullRangeIndicator", "O67");
            dictOptionToInternalNames.Add("FloatingTooltip", "O68");

            // Custom rules are keyed 0 to 97 and read through GetCustomRuleValue, which returns
            // true for an id with no entry.
            dictCustomRules = new Dictionary<int, Func<bool>>();
            dictCustomRules.Add(0, C0);
            dictCustomRules.Add(1, C1);
            dictCustomRules.Add(2, C2);
            dictCustomRules.Add(3, C3);
            dictCustomRules.Add(4, C4);
            dictCustomRules.Add(5, C5);
            dictCustomRules.Add(6, C6);
            dictCustomRules.Add(7, C7);
            dictCustomRules.Add(8, C8);
            dictCustomRules.Add(9, C9);
            dictCustomRules.Add(10, C10);
            dictCustomRules.Add(11, C11);
            dictCustomRules.Add(12, C12);
            dictCustomRules.Add(13, C13);
            dictCustomRules.Add(14, C14);
            dictCustomRules.Add(15, C15);
            dictCustomRules.Add(16, C16);
            dictCustomRules.Add(17, C17);
            dictCustomRules.Add(18, C18);
            dictCustomRules.Add(19, C19);
            dictCustomRules.Add(20, C20);
            dictCustomRules.Add(21, C21);
            dictCustomRules.Add(22, C22);
            dictCustomRules.Add(23, C23);
            dictCustomRules.Add(24, C24);
            dictCustomRules.Add(25, C25);
            dictCustomRules.Add(26, C26);
            dictCustomRules.Add(27, C27);
            dictCustomRules.Add(28, C28);
            dictCustomRules.Add(29, C29);
            dictCustomRules.Add(30, C30);
            dictCustomRules.Add(31, C31);
            dictCustomRules.Add(32, C32);
            dictCustomRules.Add(33, C33);
            dictCustomRules.Add(34, C34);
            dictCustomRules.Add(35, C35);
            dictCustomRules.Add(36, C36);
            dictCustomRules.Add(37, C37);
            dictCustomRules.Add(38, C38);
            dictCustomRules.Add(39, C39);
            dictCustomRules.Add(40, C40);
            dictCustomRules.Add(41, C41);
            dictCustomRules.Add(42, C42);
            dictCustomRules.Add(43, C43);
            dictCustomRules.Add(44, C44);
            dictCustomRules.Add(45, C45);
            dictCustomRules.Add(46, C46);
            dictCustomRules.Add(47, C47);
            dictCustomRules.Add(48, C48);
            dictCustomRules.Add(49, C49);
            dictCustomRules.Add(50, C50);
            dictCustomRules.Add(51, C51);
            dictCustomRules.Add(52, C52);
            dictCustomRules.Add(53, C53);
            dictCustomRules.Add(54, C54);
            dictCustomRules.Add(55, C55);
            dictCustomRules.Add(56, C56);
            dictCustomRules.Add(57, C57);
            dictCustomRules.Add(58, C58);
            dictCustomRules.Add(59, C59);
            dictCustomRules.Add(60, C60);
            dictCustomRules.Add(61, C61);
            dictCustomRules.Add(62, C62);
            dictCustomRules.Add(63, C63);
            dictCustomRules.Add(64, C64);
            dictCustomRules.Add(65, C65);
            dictCustomRules.Add(66, C66);
            dictCustomRules.Add(67, C67);
            dictCustomRules.Add(68, C68);
            dictCustomRules.Add(69, C69);
            dictCustomRules.Add(70, C70);
            dictCustomRules.Add(71, C71);
            dictCustomRules.Add(72, C72);
            dictCustomRules.Add(73, C73);
            dictCustomRules.Add(74, C74);
            dictCustomRules.Add(75, C75);
            dictCustomRules.Add(76, C76);
            dictCustomRules.Add(77, C77);
            dictCustomRules.Add(78, C78);
            dictCustomRules.Add(79, C79);
            dictCustomRules.Add(80, C80);
            dictCustomRules.Add(81, C81);
            dictCustomRules.Add(82, C82);
            dictCustomRules.Add(83, C83);
            dictCustomRules.Add(84, C84);
            dictCustomRules.Add(85, C85);
            dictCustomRules.Add(86, C86);
            dictCustomRules.Add(87, C87);
            dictCustomRules.Add(88, C88);
            dictCustomRules.Add(89, C89);
            dictCustomRules.Add(90, C90);
            dictCustomRules.Add(91, C91);
            dictCustomRules.Add(92, C92);
            dictCustomRules.Add(93, C93);
            dictCustomRules.Add(94, C94);
            dictCustomRules.Add(95, C95);
            dictCustomRules.Add(96, C96);
            dictCustomRules.Add(97, C97);

            // Runs last so the starting field values are checked against the rules. With the
            // tables built here no member name has a rule, so the first pass changes nothing and
            // the loop stops.
            RefreshData();
        }

        /// <summary>
        /// Pen B's range type is listed unless PenCount is O1; for example, _O5 = O2 gives true.
        /// </summary>
        internal bool O22_rule()
        {
            return !(_O5 == EnumO5.O1);
        }
        /// <summary>
        /// Same condition as O22_rule, applied to pen B's plot type.
        /// </summary>
        internal bool O25_rule()
        {
            return !(_O5 == EnumO5.O1);
        }
        /// <summary>
        /// Pen C's range type needs three or four pens, that is O3 or O4.
        /// </summary>
        internal bool O28_rule()
        {
            return (_O5 == EnumO5.O3 || _O5 == EnumO5.O4);
        }
        /// <summary>
        /// Same as O28_rule, applied to pen C's plot type.
        /// </summary>
        internal bool O31_rule()
        {
            return (_O5 == EnumO5.O3 || _O5 == EnumO5.O4);
        }
        /// <summary>
        /// Pen D's options need all four pens.
        /// </summary>
        internal bool O34_rule()
        {
            return (_O5 == EnumO5.O4);
        }
        /// <summary>
        /// Same as O34_rule, applied to pen D's plot type.
        /// </summary>
        internal bool O37_rule()
        {
            return (_O5 == EnumO5.O4);
        }
        /// <summary>
        /// The pen selector menu option is listed only while the panel flag _O52 is true.
        /// </summary>
        internal bool O53_rule()
        {
            return (_O52);
        }
        /// <summary>
        /// The Y axis orientation is listed only while the Y axis scale flag _O54 is true.
        /// </summary>
        internal bool O40_rule()
        {
            return (_O54);
        }
        /// <summary>
        /// The label type choice is listed only while the label flag _O55 is true.
        /// </summary>
        internal bool O44_rule()
        {
            return (_O55);
        }
        /// <summary>
        /// Needs the vertical grid on and time period mode O11; with O12 the option is hidden even
        /// if _O59 is true.
        /// </summary>
        internal bool O59_rule()
        {
            return (_O58) && (_O13 == EnumO13.O11);
        }
        /// <summary>
        /// Repeats O59_rule's conditions instead of calling it, and also needs _O59 and advanced
        /// mode O46. For example, _O58 true with O11 and O45 gives false.
        /// </summary>
        internal bool O60_rule()
        {
            return (_O59) && (_O47 == EnumO47.O46) && (_O58) && (_O13 == EnumO13.O11);
        }
        /// <summary>
        /// Listed only in advanced symbol mode O46.
        /// </summary>
        internal bool O62_rule()
        {
            return (_O47 == EnumO47.O46);
        }
        /// <summary>
        /// Needs advanced mode and the panel flag.
        /// </summary>
        internal bool O63_rule()
        {
            return (_O47 == EnumO47.O46) && (_O52);
        }
        /// <summary>
        /// Listed only in advanced mode.
        /// </summary>
        internal bool O64_rule()
        {
            return (_O47 == EnumO47.O46);
        }
        /// <summary>
        /// Listed only in advanced mode.
        /// </summary>
        internal bool O65_rule()
        {
            return (_O47 == EnumO47.O46);
        }
        /// <summary>
        /// Listed only in advanced mode.
        /// </summary>
        internal bool O66_rule()
        {
            return (_O47 == EnumO47.O46);
        }
        /// <summary>
        /// Needs advanced mode, the panel flag, and at least one pen in use set to its clipping
        /// member O15, O21, O27 or O33; pens beyond the count are ignored. For example, _O5 = O2,
        /// _O16 = O14 and _O22 = O21 gives true, but with _O5 = O1 the same values give false,
        /// because only _O16 is checked.
        /// </summary>
        internal bool O67_rule()
        {
            return (_O47 == EnumO47.O46) && (_O52) && ((_O5 == EnumO5.O1 && _O16 == EnumO16.O15) || (_O5 == EnumO5.O2 && (_O16 == EnumO16.O15 || _O22 == EnumO22.O21)) || (_O5 == EnumO5.O3 && (_O16 == EnumO16.O15 || _O22 == EnumO22.O21 || _O28 == EnumO28.O27)) || (_O5 == EnumO5.O4 && (_O16 == EnumO16.O15 || _O22 == EnumO22.O21 || _O28 == EnumO28.O27 || _O34 == EnumO34.O33)));
        }
        /// <summary>
        /// Listed only in advanced mode.
        /// </summary>
        internal bool O68_rule()
        {
            return (_O47 == EnumO47.O46);
        }
        /// <summary>
        /// The tooltip data choice needs the tooltip flag on and advanced mode.
        /// </summary>
        internal bool O51_rule()
        {
            return (_O68) && (_O47 == EnumO47.O46);
        }
        /// <summary>
        /// Each C rule treats a boolean as on when it is true and its name passes GetRule. It
        /// treats an enum choice as selected when the field equals it and both the group and member
        /// names pass GetRule. C0 tests whether O58 is on; O58 has no registered rule, so this
        /// reduces to _O58.
        /// </summary>
        internal bool C0()
        {
            return _O58 && GetRule("O58");
        }

        /// <summary>
        /// C1 is true when O62 is on, which through O62_rule also requires advanced mode.
        /// </summary>
        internal bool C1()
        {
            return _O62 && GetRule("O62");
        }

        /// <summary>
        /// C2 is true when O59 is on and O13 is O11; O59_rule already requires O11, so the second
        /// clause repeats it.
        /// </summary>
        internal bool C2()
        {
            return (_O59 && GetRule("O59")) && (_O13 == EnumO13.O11 && GetRule("O13") && GetRule("O11"));
        }

        /// <summary>
        /// C3 is true when O64 is on, which requires advanced mode.
        /// </summary>
        internal bool C3()
        {
            return _O64 && GetRule("O64");
        }

        /// <summary>
        /// C4 is true when the label flag O55 is on.
        /// </summary>
        internal bool C4()
        {
            return _O55 && GetRule("O55");
        }

        /// <summary>
        /// C5 is true when label type O41 is selected (which needs _O55 through O44_rule) and the
        /// panel flag is on. C74 covers the same choice with the panel flag off.
        /// </summary>
        internal bool C5()
        {
            return (_O44 == EnumO44.O41 && GetRule("O44") && GetRule("O41")) && (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// C6 is C5 for O42; it complements C72.
        /// </summary>
        internal bool C6()
        {
            return (_O44 == EnumO44.O42 && GetRule("O44") && GetRule("O42")) && (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// C7 is C5 for O43; it complements C73.
        /// </summary>
        internal bool C7()
        {
            return (_O44 == EnumO44.O43 && GetRule("O44") && GetRule("O43")) && (_O52 && GetRule("O52"));
        }

        /// <summary>
        /// C8 is true when O56 is on; among the rules, only C8 reads this flag.
        /// </summary>
        internal bool C8()
        {
            return _O56 && GetRule("O56");
        }

        /// <summary>
        /// C9 is true when O68 is on, which also needs advanced mode.
        /// </summary>
        internal bool C9()
        {
            return _O68 && GetRule("O68");
        }

        /// <summary>
        /// C10 is true when tooltip data is O49 or O48, so O48 satisfies both C10 and C11.
        /// </summary>
        internal bool C10()
        {
            return (_O51 == EnumO51.O49 && GetRule("O51") && GetRule("O49")) || (_O51 == EnumO51.O48 && GetRule("O51") && GetRule("O48"));
        }

        /// <summary>
        /// C11 is true when tooltip data is O50 or O48.
        /// </summary>
        internal bool C11()
        {
            return (_O51 == EnumO51.O50 && GetRule("O51") && GetRule("O50")) || (_O51 == EnumO51.O48 && GetRule("O51") && GetRule("O48"));
        }

        /// <summary>
        /// C12 is true when O65 is on, which requires advanced mode.
        /// </summary>
        internal bool C12()
        {
            return _O65 && GetRule("O65");
        }

        /// <summary>
        /// C13 is true when O60 is on and O13 is O11.
        /// </summary>
        internal bool C13()
        {
            return (_O60 && GetRule("O60")) && (_O13 == EnumO13.O11 && GetRule("O13") && GetRule("O11"));
        }

        /// <summary>
        /// C14 is true when O57 is on.
        /// </summary>
        internal bool C14()
        {
            return _O57 && GetRule("O57");
        }

        /// <summary>
        /// C15's negated clauses mean not selected, so it is true when PenCount is not O1 and
        /// Historian is not O8. For example, _O5 = O2 with _O10 = O6 gives true; C82 covers the
        /// same pen counts with O8.
        /// </summary>
        internal bool C15()
        {
            return (_O5 != EnumO5.O1 || !GetRule("O5") || !GetRule("O1")) && (_O10 != EnumO10.O8 || !GetRule("O10") || !GetRule("O8"));
        }

        /// <summary>
        /// C16 is true with three or four pens and Historian not O8; C83 is its O8 counterpart.
        /// </summary>
        internal bool C16()
        {
            return ((_O5 == EnumO5.O3 && GetRule("O5") && GetRule("O3")) || (_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4"))) && (_O10 != EnumO10.O8 || !GetRule("O10") || !GetRule("O8"));
        }

        /// <summary>
        /// C17 is true with four pens and Historian not O8; it pairs with C84.
        /// </summary>
        internal bool C17()
        {
            return (_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4")) && (_O10 != EnumO10.O8 || !GetRule("O10") || !GetRule("O8"));
        }

        /// <summary>
        /// C18 needs O67 on, more than one pen, and pen B's range not O20. A hidden O22 would pass
        /// the last clause, but O22 is hidden only with one pen, which the middle clause already
        /// rejects.
        /// </summary>
        internal bool C18()
        {
            return (_O67 && GetRule("O67")) && (_O5 != EnumO5.O1 || !GetRule("O5") || !GetRule("O1")) && (_O22 != EnumO22.O20 || !GetRule("O22") || !GetRule("O20"));
        }

        /// <summary>
        /// C19 needs O67 on, three or four pens, and pen C's range not O26.
        /// </summary>
        internal bool C19()
        {
            return (_O67 && GetRule("O67")) && ((_O5 == EnumO5.O3 && GetRule("O5") && GetRule("O3")) || (_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4"))) && (_O28 != EnumO28.O26 || !GetRule("O28") || !GetRule("O26"));
        }

        /// <summary>
        /// C20 needs O67 on, four pens, and pen D's range not O32.
        /// </summary>
        internal bool C20()
        {
            return (_O67 && GetRule("O67")) && (_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4")) && (_O34 != EnumO34.O32 || !GetRule("O34") || !GetRule("O32"));
        }

        /// <summary>
        /// C21 is true when the panel flag is on with more than one pen.
        /// </summary>
        internal bool C21()
        {
            return (_O52 && GetRule("O52")) && (_O5 != EnumO5.O1 || !GetRule("O5") || !GetRule("O1"));
        }

        /// <summary>
        /// C22 is true when the panel flag is on with three or four pens.
        /// </summary>
        internal bool C22()
        {
            return (_O52 && GetRule("O52")) && ((_O5 == EnumO5.O3 && GetRule("O5") && GetRule("O3")) || (_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4")));
        }

        /// <summary>
        /// C23 is true when the panel flag is on with four pens.
        /// </summary>
        internal bool C23()
        {
            return (_O52 && GetRule("O52")) && (_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4"));
        }

        /// <summary>
        /// C24 is true when O63 is on with more than one pen; O63_rule already needs O46 and _O52.
        /// </summary>
        internal bool C24()
        {
            return (_O63 && GetRule("O63")) && (_O5 != EnumO5.O1 || !GetRule("O5") || !GetRule("O1"));
        }

        /// <summary>
        /// C25 is true when O63 is on with three or four pens.
        /// </summary>
        internal bool C25()
        {
            return (_O63 && GetRule("O63")) && ((_O5 == EnumO5.O3 && GetRule("O5") && GetRule("O3")) || (_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4")));
        }

        /// <summary>
        /// C26 is true when O63 is on with four pens.
        /// </summary>
        internal bool C26()
        {
            return (_O63 && GetRule("O63")) && (_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4"));
        }

        /// <summary>
        /// C27 is true when O63 is on, whatever the pen count.
        /// </summary>
        internal bool C27()
        {
            return _O63 && GetRule("O63");
        }

        /// <summary>
        /// C28 is true when the panel flag is on; it is identical to C62.
        /// </summary>
        internal bool C28()
        {
            return _O52 && GetRule("O52");
        }

        /// <summary>
        /// C29 needs O67 on and pen A's range not O14. O16 and O14 have no rules, so for a defined
        /// value this means _O16 is O15.
        /// </summary>
        internal bool C29()
        {
            return (_O67 && GetRule("O67")) && (_O16 != EnumO16.O14 || !GetRule("O16") || !GetRule("O14"));
        }

        /// <summary>
        /// C30 is true when orientation O38 is selected, which needs _O54 through O40_rule.
        /// </summary>
        internal bool C30()
        {
            return _O40 == EnumO40.O38 && GetRule("O40") && GetRule("O38");
        }

        /// <summary>
        /// C31 is true when orientation O39 is selected.
        /// </summary>
        internal bool C31()
        {
            return _O40 == EnumO40.O39 && GetRule("O40") && GetRule("O39");
        }

        /// <summary>
        /// C32 is true when O61 is on; no rule is registered for O61.
        /// </summary>
        internal bool C32()
        {
            return _O61 && GetRule("O61");
        }

        /// <summary>
        /// C33 is true when O66 is on, which needs advanced mode; C37 repeats it.
        /// </summary>
        internal bool C33()
        {
            return _O66 && GetRule("O66");
        }

        /// <summary>
        /// C34 is true with more than one pen and O66 on.
        /// </summary>
        internal bool C34()
        {
            return (_O5 != EnumO5.O1 || !GetRule("O5") || !GetRule("O1")) && (_O66 && GetRule("O66"));
        }

        /// <summary>
        /// C35 is true with three or four pens and O66 on.
        /// </summary>
        internal bool C35()
        {
            return ((_O5 == EnumO5.O3 && GetRule("O5") && GetRule("O3")) || (_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4"))) && (_O66 && GetRule("O66"));
        }

        /// <summary>
        /// C36 is true with four pens and O66 on.
        /// </summary>
        internal bool C36()
        {
            return (_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4")) && (_O66 && GetRule("O66"));
        }

        /// <summary>
        /// C37 is the same as C33.
        /// </summary>
        internal bool C37()
        {
            return _O66 && GetRule("O66");
        }

        /// <summary>
        /// C38 is true with orientation O39 and O66 on.
        /// </summary>
        internal bool C38()
        {
            return (_O40 == EnumO40.O39 && GetRule("O40") && GetRule("O39")) && (_O66 && GetRule("O66"));
        }

        /// <summary>
        /// C39 is true with orientation O38 and O66 on.
        /// </summary>
        internal bool C39()
        {
            return (_O40 == EnumO40.O38 && GetRule("O40") && GetRule("O38")) && (_O66 && GetRule("O66"));
        }

        /// <summary>
        /// C40 is true when Historian is O6; C79 has the same condition.
        /// </summary>
        internal bool C40()
        {
            return _O10 == EnumO10.O6 && GetRule("O10") && GetRule("O6");
        }

        /// <summary>
        /// C41 is true when Historian is O7.
        /// </summary>
        internal bool C41()
        {
            return _O10 == EnumO10.O7 && GetRule("O10") && GetRule("O7");
        }

        /// <summary>
        /// C42 is true when Historian is O9.
        /// </summary>
        internal bool C42()
        {
            return _O10 == EnumO10.O9 && GetRule("O10") && GetRule("O9");
        }

        /// <summary>
        /// C43 is true when time period mode is O11.
        /// </summary>
        internal bool C43()
        {
            return _O13 == EnumO13.O11 && GetRule("O13") && GetRule("O11");
        }

        /// <summary>
        /// C44 is true for mode O12 with Historian neither O6 nor O8; C77 and C92 cover O12 with O6
        /// and with O8.
        /// </summary>
        internal bool C44()
        {
            return (_O13 == EnumO13.O12 && GetRule("O13") && GetRule("O12")) && (_O10 != EnumO10.O6 || !GetRule("O10") || !GetRule("O6")) && (_O10 != EnumO10.O8 || !GetRule("O10") || !GetRule("O8"));
        }

        /// <summary>
        /// C45 is true for pen A range O14 with Historian neither O6 nor O8; C80 and C89 cover the
        /// O6 and O8 cases.
        /// </summary>
        internal bool C45()
        {
            return (_O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14")) && (_O10 != EnumO10.O6 || !GetRule("O10") || !GetRule("O6")) && (_O10 != EnumO10.O8 || !GetRule("O10") || !GetRule("O8"));
        }

        /// <summary>
        /// C46 is true for pen A range O15.
        /// </summary>
        internal bool C46()
        {
            return _O16 == EnumO16.O15 && GetRule("O16") && GetRule("O15");
        }

        /// <summary>
        /// C47 is true for pen B range O20 (which needs more than one pen) and Historian not O8;
        /// C90 is the O8 case.
        /// </summary>
        internal bool C47()
        {
            return (_O22 == EnumO22.O20 && GetRule("O22") && GetRule("O20")) && (_O10 != EnumO10.O8 || !GetRule("O10") || !GetRule("O8"));
        }

        /// <summary>
        /// C48 is true for pen B range O21.
        /// </summary>
        internal bool C48()
        {
            return _O22 == EnumO22.O21 && GetRule("O22") && GetRule("O21");
        }

        /// <summary>
        /// C49 is true for pen C range O26 and Historian not O8; C96 is the O8 case.
        /// </summary>
        internal bool C49()
        {
            return (_O28 == EnumO28.O26 && GetRule("O28") && GetRule("O26")) && (_O10 != EnumO10.O8 || !GetRule("O10") || !GetRule("O8"));
        }

        /// <summary>
        /// C50 is true for pen C range O27.
        /// </summary>
        internal bool C50()
        {
            return _O28 == EnumO28.O27 && GetRule("O28") && GetRule("O27");
        }

        /// <summary>
        /// C51 is true for pen D range O32 and Historian not O8; C91 is the O8 case.
        /// </summary>
        internal bool C51()
        {
            return (_O34 == EnumO34.O32 && GetRule("O34") && GetRule("O32")) && (_O10 != EnumO10.O8 || !GetRule("O10") || !GetRule("O8"));
        }

        /// <summary>
        /// C52 is true for pen D range O33.
        /// </summary>
        internal bool C52()
        {
            return _O34 == EnumO34.O33 && GetRule("O34") && GetRule("O33");
        }

        /// <summary>
        /// C53 is true for pen A plot O17.
        /// </summary>
        internal bool C53()
        {
            return _O19 == EnumO19.O17 && GetRule("O19") && GetRule("O17");
        }

        /// <summary>
        /// C54 is true for pen A plot O18 with Historian neither O6 nor O8; C78 and C87 cover those
        /// two cases.
        /// </summary>
        internal bool C54()
        {
            return (_O19 == EnumO19.O18 && GetRule("O19") && GetRule("O18")) && (_O10 != EnumO10.O6 || !GetRule("O10") || !GetRule("O6")) && (_O10 != EnumO10.O8 || !GetRule("O10") || !GetRule("O8"));
        }

        /// <summary>
        /// C55 is true for pen B plot O23.
        /// </summary>
        internal bool C55()
        {
            return _O25 == EnumO25.O23 && GetRule("O25") && GetRule("O23");
        }

        /// <summary>
        /// C56 is true for pen B plot O24 and Historian not O8; C86 is the O8 case.
        /// </summary>
        internal bool C56()
        {
            return (_O25 == EnumO25.O24 && GetRule("O25") && GetRule("O24")) && (_O10 != EnumO10.O8 || !GetRule("O10") || !GetRule("O8"));
        }

        /// <summary>
        /// C57 is true for pen C plot O29.
        /// </summary>
        internal bool C57()
        {
            return _O31 == EnumO31.O29 && GetRule("O31") && GetRule("O29");
        }

        /// <summary>
        /// C58 is true for pen C plot O30 and Historian not O8; it pairs with C85.
        /// </summary>
        internal bool C58()
        {
            return (_O31 == EnumO31.O30 && GetRule("O31") && GetRule("O30")) && (_O10 != EnumO10.O8 || !GetRule("O10") || !GetRule("O8"));
        }

        /// <summary>
        /// C59 is true for pen D plot O35.
        /// </summary>
        internal bool C59()
        {
            return _O37 == EnumO37.O35 && GetRule("O37") && GetRule("O35");
        }

        /// <summary>
        /// C60 is true for pen D plot O36 and Historian not O8; it pairs with C97.
        /// </summary>
        internal bool C60()
        {
            return (_O37 == EnumO37.O36 && GetRule("O37") && GetRule("O36")) && (_O10 != EnumO10.O8 || !GetRule("O10") || !GetRule("O8"));
        }

        /// <summary>
        /// C61 is true when the Y axis scale flag is on.
        /// </summary>
        internal bool C61()
        {
            return _O54 && GetRule("O54");
        }

        /// <summary>
        /// C62 is true when the panel flag is on.
        /// </summary>
        internal bool C62()
        {
            return _O52 && GetRule("O52");
        }

        /// <summary>
        /// C63 is true when the menu flag is on; GetRule for O53 runs O53_rule, so _O52 must also
        /// be true.
        /// </summary>
        internal bool C63()
        {
            return _O53 && GetRule("O53");
        }

        /// <summary>
        /// C64 is true for mode O12, more than one pen, and Historian not O8; C93 is the O8 case.
        /// </summary>
        internal bool C64()
        {
            return (_O13 == EnumO13.O12 && GetRule("O13") && GetRule("O12")) && (_O5 != EnumO5.O1 || !GetRule("O5") || !GetRule("O1")) && (_O10 != EnumO10.O8 || !GetRule("O10") || !GetRule("O8"));
        }

        /// <summary>
        /// C65 is true for mode O12, three or four pens, and Historian not O8; C94 is the O8 case.
        /// </summary>
        internal bool C65()
        {
            return (_O13 == EnumO13.O12 && GetRule("O13") && GetRule("O12")) && ((_O5 == EnumO5.O3 && GetRule("O5") && GetRule("O3")) || (_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4"))) && (_O10 != EnumO10.O8 || !GetRule("O10") || !GetRule("O8"));
        }

        /// <summary>
        /// C66 is true for mode O12, four pens, and Historian not O8; C95 is the O8 case.
        /// </summary>
        internal bool C66()
        {
            return (_O13 == EnumO13.O12 && GetRule("O13") && GetRule("O12")) && (_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4")) && (_O10 != EnumO10.O8 || !GetRule("O10") || !GetRule("O8"));
        }

        /// <summary>
        /// C67 is true when Historian is neither O6 nor O8. C67, C79 and C81 are therefore mutually
        /// exclusive and together cover every defined Historian value.
        /// </summary>
        internal bool C67()
        {
            return (_O10 != EnumO10.O6 || !GetRule("O10") || !GetRule("O6")) && (_O10 != EnumO10.O8 || !GetRule("O10") || !GetRule("O8"));
        }

        /// <summary>
        /// C68 to C71 each need the menu flag on (and so _O52) plus one exact pen count; C68 is the
        /// one-pen case.
        /// </summary>
        internal bool C68()
        {
            return (_O53 && GetRule("O53")) && (_O5 == EnumO5.O1 && GetRule("O5") && GetRule("O1"));
        }

        /// <summary>
        /// C69 is the two-pen case.
        /// </summary>
        internal bool C69()
        {
            return (_O53 && GetRule("O53")) && (_O5 == EnumO5.O2 && GetRule("O5") && GetRule("O2"));
        }

        /// <summary>
        /// C70 is the three-pen case.
        /// </summary>
        internal bool C70()
        {
            return (_O53 && GetRule("O53")) && (_O5 == EnumO5.O3 && GetRule("O5") && GetRule("O3"));
        }

        /// <summary>
        /// C71 is the four-pen case.
        /// </summary>
        internal bool C71()
        {
            return (_O53 && GetRule("O53")) && (_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4"));
        }

        /// <summary>
        /// C72 is true for label type O42 with the panel flag false or hidden; O52 has no rule, so
        /// in practice this means _O52 is false.
        /// </summary>
        internal bool C72()
        {
            return (_O44 == EnumO44.O42 && GetRule("O44") && GetRule("O42")) && (!_O52 || !GetRule("O52"));
        }

        /// <summary>
        /// C73 is true for label type O43 with the panel flag off.
        /// </summary>
        internal bool C73()
        {
            return (_O44 == EnumO44.O43 && GetRule("O44") && GetRule("O43")) && (!_O52 || !GetRule("O52"));
        }

        /// <summary>
        /// C74 is true for label type O41 with the panel flag off.
        /// </summary>
        internal bool C74()
        {
            return (_O44 == EnumO44.O41 && GetRule("O44") && GetRule("O41")) && (!_O52 || !GetRule("O52"));
        }

        /// <summary>
        /// C75 needs the tooltip and engineering-units flags on and tooltip data not O50. C76 is
        /// the O50 case, so at most one of the two holds.
        /// </summary>
        internal bool C75()
        {
            return (_O68 && GetRule("O68")) && (_O66 && GetRule("O66")) && ((_O51 != EnumO51.O50) || !GetRule("O51") || !GetRule("O50"));
        }

        /// <summary>
        /// C76 is C75 with tooltip data O50.
        /// </summary>
        internal bool C76()
        {
            return (_O68 && GetRule("O68")) && (_O66 && GetRule("O66")) && (_O51 == EnumO51.O50 && GetRule("O51") && GetRule("O50"));
        }

        /// <summary>
        /// C77 is true for mode O12 with Historian O6.
        /// </summary>
        internal bool C77()
        {
            return (_O13 == EnumO13.O12 && GetRule("O13") && GetRule("O12")) && (_O10 == EnumO10.O6 && GetRule("O10") && GetRule("O6"));
        }

        /// <summary>
        /// C78 is true for pen A plot O18 with Historian O6.
        /// </summary>
        internal bool C78()
        {
            return (_O19 == EnumO19.O18 && GetRule("O19") && GetRule("O18")) && (_O10 == EnumO10.O6 && GetRule("O10") && GetRule("O6"));
        }

        /// <summary>
        /// C79 is true when Historian is O6; it is the same as C40.
        /// </summary>
        internal bool C79()
        {
            return _O10 == EnumO10.O6 && GetRule("O10") && GetRule("O6");
        }

        /// <summary>
        /// C80 is true for pen A range O14 with Historian O6.
        /// </summary>
        internal bool C80()
        {
            return (_O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14")) && (_O10 == EnumO10.O6 && GetRule("O10") && GetRule("O6"));
        }

        /// <summary>
        /// C81 is true when Historian is O8; C88 repeats it.
        /// </summary>
        internal bool C81()
        {
            return _O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8");
        }

        /// <summary>
        /// C82 is true with more than one pen and Historian O8.
        /// </summary>
        internal bool C82()
        {
            return (_O5 != EnumO5.O1 || !GetRule("O5") || !GetRule("O1")) && (_O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8"));
        }

        /// <summary>
        /// C83 is true with three or four pens and Historian O8.
        /// </summary>
        internal bool C83()
        {
            return ((_O5 == EnumO5.O3 && GetRule("O5") && GetRule("O3")) || (_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4"))) && (_O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8"));
        }

        /// <summary>
        /// C84 is true with four pens and Historian O8.
        /// </summary>
        internal bool C84()
        {
            return (_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4")) && (_O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8"));
        }

        /// <summary>
        /// C85 is true for pen C plot O30 with Historian O8.
        /// </summary>
        internal bool C85()
        {
            return (_O31 == EnumO31.O30 && GetRule("O31") && GetRule("O30")) && (_O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8"));
        }

        /// <summary>
        /// C86 is true for pen B plot O24 with Historian O8.
        /// </summary>
        internal bool C86()
        {
            return (_O25 == EnumO25.O24 && GetRule("O25") && GetRule("O24")) && (_O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8"));
        }

        /// <summary>
        /// C87 is true for pen A plot O18 with Historian O8.
        /// </summary>
        internal bool C87()
        {
            return (_O19 == EnumO19.O18 && GetRule("O19") && GetRule("O18")) && (_O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8"));
        }

        /// <summary>
        /// C88 is the same as C81.
        /// </summary>
        internal bool C88()
        {
            return _O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8");
        }

        /// <summary>
        /// C89 is true for pen A range O14 with Historian O8.
        /// </summary>
        internal bool C89()
        {
            return (_O16 == EnumO16.O14 && GetRule("O16") && GetRule("O14")) && (_O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8"));
        }

        /// <summary>
        /// C90 is true for pen B range O20 with Historian O8.
        /// </summary>
        internal bool C90()
        {
            return (_O22 == EnumO22.O20 && GetRule("O22") && GetRule("O20")) && (_O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8"));
        }

        /// <summary>
        /// C91 is true for pen D range O32 with Historian O8.
        /// </summary>
        internal bool C91()
        {
            return (_O34 == EnumO34.O32 && GetRule("O34") && GetRule("O32")) && (_O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8"));
        }

        /// <summary>
        /// C92 is true for mode O12 with Historian O8.
        /// </summary>
        internal bool C92()
        {
            return (_O13 == EnumO13.O12 && GetRule("O13") && GetRule("O12")) && (_O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8"));
        }

        /// <summary>
        /// C93 is true for mode O12, more than one pen, and Historian O8.
        /// </summary>
        internal bool C93()
        {
            return (_O13 == EnumO13.O12 && GetRule("O13") && GetRule("O12")) && (_O5 != EnumO5.O1 || !GetRule("O5") || !GetRule("O1")) && (_O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8"));
        }

        /// <summary>
        /// C94 is true for mode O12, three or four pens, and Historian O8.
        /// </summary>
        internal bool C94()
        {
            return (_O13 == EnumO13.O12 && GetRule("O13") && GetRule("O12")) && ((_O5 == EnumO5.O3 && GetRule("O5") && GetRule("O3")) || (_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4"))) && (_O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8"));
        }

        /// <summary>
        /// C95 is true for mode O12, four pens, and Historian O8.
        /// </summary>
        internal bool C95()
        {
            return (_O13 == EnumO13.O12 && GetRule("O13") && GetRule("O12")) && (_O5 == EnumO5.O4 && GetRule("O5") && GetRule("O4")) && (_O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8"));
        }

        /// <summary>
        /// C96 is true for pen C range O26 with Historian O8.
        /// </summary>
        internal bool C96()
        {
            return (_O28 == EnumO28.O26 && GetRule("O28") && GetRule("O26")) && (_O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8"));
        }

        /// <summary>
        /// C97 is true for pen D plot O36 with Historian O8.
        /// </summary>
        internal bool C97()
        {
            return (_O37 == EnumO37.O36 && GetRule("O37") && GetRule("O36")) && (_O10 == EnumO10.O8 && GetRule("O10") && GetRule("O8"));
        }

        /// <summary>
        /// Moves each enum group off a choice its rules reject. It repeats whole passes because a
        /// correction changes fields that other rules read. It stops at the first pass with no
        /// change, or after choiceGroupCount passes, which bounds the loop if choices keep
        /// shifting. Boolean options are never corrected here.
        /// </summary>
        private void RefreshData()
        {
            for (int i = 0; i < choiceGroupCount; i++)
            {
                // Cleared at the start of each pass. CheckRuleOrFindNextChoice sets it when a
                // choice fails, even if no alternative is found, and in that case every pass runs.
                choiceChanged = false;
                // Order matters: groups later in this list see the values already corrected for
                // earlier groups in the same pass.
                _O5 = (EnumO5)CheckRuleOrFindNextChoice(_O5);
                _O10 = (EnumO10)CheckRuleOrFindNextChoice(_O10);
                _O13 = (EnumO13)CheckRuleOrFindNextChoice(_O13);
                _O16 = (EnumO16)CheckRuleOrFindNextChoice(_O16);
                _O19 = (EnumO19)CheckRuleOrFindNextChoice(_O19);
                _O22 = (EnumO22)CheckRuleOrFindNextChoice(_O22);
                _O25 = (EnumO25)CheckRuleOrFindNextChoice(_O25);
                _O28 = (EnumO28)CheckRuleOrFindNextChoice(_O28);
                _O31 = (EnumO31)CheckRuleOrFindNextChoice(_O31);
                _O34 = (EnumO34)CheckRuleOrFindNextChoice(_O34);
                _O37 = (EnumO37)CheckRuleOrFindNextChoice(_O37);
                _O40 = (EnumO40)CheckRuleOrFindNextChoice(_O40);
                _O44 = (EnumO44)CheckRuleOrFindNextChoice(_O44);
                _O47 = (EnumO47)CheckRuleOrFindNextChoice(_O47);
                _O51 = (EnumO51)CheckRuleOrFindNextChoice(_O51);
                if (!choiceChanged)
                    break;
            }
        }
    }
}
