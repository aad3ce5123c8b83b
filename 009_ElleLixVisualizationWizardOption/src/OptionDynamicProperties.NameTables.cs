/*
 * Two-way lookup tables that translate internal O-numbered names to user-facing option names and
 * back.
 */
using System.Collections.Generic;


namespace ElleLix.Visualization.WizardOptions
{
    public partial class OptionDynamicProperties
    {
        internal Dictionary<string, string> dictOptionToInternalNames = null;

        internal Dictionary<string, string> dictInternalToOptionNames = null;
    }
}
