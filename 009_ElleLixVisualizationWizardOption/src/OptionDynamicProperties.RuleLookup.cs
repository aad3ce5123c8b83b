/*
 * Looks up named and numbered rules, treating anything unregistered as allowed, and moves a
 * rejected enum choice to the next allowed member.
 */
using System;

namespace ElleLix.Visualization.WizardOptions
{
    public partial class OptionDynamicProperties
    {
        /// <summary>
        /// Returns true for an unknown id and for a null entry.
        /// </summary>
        public bool GetCustomRuleValue(int id)
        {
            Func<bool> customRule = null;
            if (dictCustomRules.TryGetValue(id, out customRule))
            {
                if (customRule != null)
                    return customRule();
                else
                    return true;
            }
            return true;
        }

        internal bool GetRule(string optionName)
        {
            Func<bool> rule = null;
            if (dictRules.TryGetValue(optionName, out rule))
            {
                if (rule != null)
                    return rule();
                else
                    return true;
            }
            return true;
        }

        /// <summary>
        /// Searches the members after the current one, then wraps to the start; for example, in
        /// EnumO10 a rejected O8 tries O9, then O6, then O7. If none passes, it returns the
        /// original value with choiceChanged still set.
        /// </summary>
        System.Enum CheckRuleOrFindNextChoice(System.Enum choice)
        {
            if (GetRule(choice.ToString()))
                return choice;

            choiceChanged = true;
            Array a = Enum.GetValues(choice.GetType());
            int start_index = a.Length;
            int current_index = 0;
            // Finds the current member by integer value. An undefined value leaves current_index
            // at the array length, so only the wrap-around loop scans.
            while (start_index != current_index)
            {
                if (Convert.ToInt32(a.GetValue(current_index)) == Convert.ToInt32(choice))
                    break;
                current_index++;
            }
            for (int i = current_index + 1; i < start_index; i++)
            {
                Enum suggestChoice = (Enum)a.GetValue(i);
                if (GetRule(suggestChoice.ToString()))
                    return suggestChoice;
            }
            for (int i = 0; i < current_index; i++)
            {
                Enum suggestChoice = (Enum)a.GetValue(i);
                if (GetRule(suggestChoice.ToString()))
                    return suggestChoice;
            }
            return choice;
        }
    }
}
