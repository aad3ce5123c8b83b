/*
 * Holds the closures that let OptionDynamicProperties handle one option generically: compare it
 * with its default, read it, set it from a string, and reset it. IsBool tells callers whether the
 * incoming string goes straight to the setter or must first be translated from option text to a
 * member name.
 */
using System;

namespace ElleLix.Visualization.WizardOptions
{
    public class ValueChanged
    {
        public ValueChanged( 
                            Func<bool> isChanged, 
                             Func<object> getValue, 
                             Action<string> setValue, 
                             Action reset, 
            bool isBool)
        {
            IsChanged = isChanged;
            GetValue = getValue;
            SetValue = setValue;
            Reset = reset;
            IsBool = isBool;
        }

        public Func<bool> IsChanged { get; set; }
        public Func<object> GetValue { get; set; }
        public Action<string> SetValue { get; set; }
        public Action Reset { get; set; }
        public bool IsBool { get; set; }
    }
}
