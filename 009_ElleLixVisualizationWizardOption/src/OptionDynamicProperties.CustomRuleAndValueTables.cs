/*
 * Holds the numbered custom rules read by GetCustomRuleValue and the per-option value accessors
 * used for saving.
 */
using System;
using System.Collections.Generic;


namespace ElleLix.Visualization.WizardOptions
{
    public partial class OptionDynamicProperties
    {
        internal Dictionary<int, Func<bool>> dictCustomRules = null;

        private Dictionary<string, ValueChanged> dictDefaultValues = null;
    }
}
