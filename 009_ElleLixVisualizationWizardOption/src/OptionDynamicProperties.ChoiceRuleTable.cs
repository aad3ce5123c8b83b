/*
 * Holds the per-option visibility rules, a flag for a pass that changed something, and
 * RefreshData's limit of fifteen passes.
 */
using System;
using System.Collections.Generic;


namespace ElleLix.Visualization.WizardOptions
{
    public partial class OptionDynamicProperties
    {
        private Dictionary<string, Func<bool>> dictRules = null;

        private bool choiceChanged;

        private int choiceGroupCount = 15;
    }
}
