/*
 * Turns option values into name-to-string dictionaries for saving and restores them from such
 * dictionaries. Booleans become True or False, and enum members become names such as
 * PenCount.2Pens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ElleLix.Visualization.WizardOptions
{
    public partial class OptionDynamicProperties
    {
        /// <summary>
        /// Despite its name, reads each option's current value through its getter rather than the
        /// default field.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues
        {
            get
            {
                Dictionary<string, string> values = new Dictionary<string, string>();
                foreach (var option in dictDefaultValues)
                {
                    ValueChanged vc = option.Value;
                    object o = vc.GetValue();
                    if (o is Boolean) 
                        values.Add(option.Key, vc.GetValue().ToString());
                    else
                        values.Add(option.Key, dictInternalToOptionNames[vc.GetValue().ToString()]);
                }
                return values;
            }
        }

        /// <summary>
        /// The getter lists only the options whose live field differs from its default.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> OverriddenValues
        {
            get
            {
                Dictionary<string, string> values = new Dictionary<string, string>();
                foreach (var option in dictDefaultValues)
                {
                    ValueChanged vc = option.Value;
                    if (vc.IsChanged())
                    {
                        object o = vc.GetValue();
                        if (o is Boolean)
                            values.Add(option.Key, vc.GetValue().ToString());
                        else
                            values.Add(option.Key, dictInternalToOptionNames[vc.GetValue().ToString()]);
                    }
                }
                return values;
            }
            // A null value is ignored and extra keys are skipped. Each option with a usable entry
            // is set, and every other option, including missing keys and unknown enum strings, is
            // reset to its default; RefreshData then corrects the choices. A string naming another
            // group's choice still makes Enum.Parse throw.
            set
            {
                if (value != null)
                {
                    ValueChanged vc;
                    string toSet;
                    bool reset;
                    foreach (var option in dictDefaultValues)
                    {
                        vc = option.Value;
                        reset = false;
                        if (value.TryGetValue(option.Key, out toSet))
                        {
                            if (!vc.IsBool)
                            {
                                // Reuses toSet to hold the member name. A failed lookup overwrites
                                // it, but reset stays false, so the option is reset instead.
                                if (dictOptionToInternalNames.TryGetValue(toSet, out toSet))
                                    reset = true;
                            }
                            else
                                reset = true;
                        }

                        if (reset)
                            vc.SetValue(toSet);
                        else
                            vc.Reset();
                    }
                    RefreshData();
                }
            }
        }
    }
}
