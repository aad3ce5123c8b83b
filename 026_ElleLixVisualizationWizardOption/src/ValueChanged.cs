/*
 * Holds the callbacks for one option value: checking whether it changed, reading it, setting it
 * from text and resetting it. A flag marks boolean values.
 */
using System;

namespace ElleLix.Visualization.WizardOptions
{
    public class ValueChanged
    {
        public ValueChanged(Func<bool> isChanged, Func<object> getValue, Action<string> setValue, Action reset, bool isBool = false)
        {
            IsChanged = isChanged;
            GetValue = getValue;
            SetValue = setValue;
            Reset = reset;
            IsBool = isBool;
        }
        public Func<bool> IsChanged { get; set; }
        public Func<object> GetValue { get; set; }
        /// <summary>
        /// The setter takes a string, so the callback must convert the text itself.
        /// </summary>
        public Action<string> SetValue { get; set; }
        public Action Reset { get; set; }
        public bool IsBool { get; set; }
        
    }
}
