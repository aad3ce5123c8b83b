using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace WizardHost
{
    /// <summary>
    /// Does the symbol editor's part for one symbol: loads its wizard options, edits them through
    /// TypeDescriptor as a property grid does, saves and restores them, and asks which symbol parts
    /// to show.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: WizardHost NNN [Option=Choice ...] [part id ...]");
                return 1;
            }
            object options = Create(args[0]);
            List<int> partIds = new List<int>();
            for (int i = 1; i < args.Length; i++)
            {
                int eq = args[i].IndexOf('=');
                if (eq > 0)
                {
                    string error = Edit(options, args[i].Substring(0, eq), args[i].Substring(eq + 1));
                    if (error != null)
                        Console.WriteLine(error);
                }
                else if (int.TryParse(args[i], out int id))
                    partIds.Add(id);
                else
                    Console.WriteLine("'" + args[i] + "' is neither Option=Choice nor a part id");
            }

            Dictionary<string, string> saved = GetOverriddenValues(options);
            object restored = Create(args[0]);
            SetOverriddenValues(restored, saved);

            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(restored))
            {
                GridContext context = new GridContext(restored, property);
                string line = property.DisplayName + " = " + property.Converter.ConvertToString(context, property.GetValue(restored));
                if (property.PropertyType.IsEnum)
                {
                    List<string> choices = new List<string>();
                    foreach (object choice in property.Converter.GetStandardValues(context))
                        choices.Add(property.Converter.ConvertToString(context, choice));
                    line += "  [" + string.Join(", ", choices) + "]";
                }
                Console.WriteLine(line);
            }
            Console.WriteLine("saved:");
            foreach (KeyValuePair<string, string> pair in saved)
                Console.WriteLine("  " + pair.Key + " = " + pair.Value);
            foreach (int id in partIds)
                Console.WriteLine("part " + id + ": " + (GetCustomRuleValue(restored, id) ? "shown" : "hidden"));
            return 0;
        }

        /// <summary>
        /// Loads the wizard assembly of a symbol part, e.g. "001", and creates its options.
        /// </summary>
        public static object Create(string part)
        {
            Assembly assembly = Assembly.Load(part + "_ElleLixVisualizationWizardOption");
            return Activator.CreateInstance(assembly.GetType("ElleLix.Visualization.WizardOptions.OptionDynamicProperties", true));
        }

        /// <summary>
        /// An edit made in the grid: the shown property with that display name takes the choice
        /// through its converter. Returns null when it is set, else why not.
        /// </summary>
        public static string Edit(object options, string option, string choice)
        {
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(options))
            {
                if (property.DisplayName != option)
                    continue;
                object value;
                try
                {
                    value = property.Converter.ConvertFrom(new GridContext(options, property), CultureInfo.CurrentCulture, choice);
                }
                catch (Exception e)
                {
                    return option + ": '" + choice + "' is refused (" + e.GetType().Name + ")";
                }
                property.SetValue(options, value);
                // The grid shows the properties again after an edit, which applies the rules.
                TypeDescriptor.GetProperties(options);
                return null;
            }
            return option + " is not shown";
        }

        public static Dictionary<string, string> GetOverriddenValues(object options)
        {
            return (Dictionary<string, string>)options.GetType().GetProperty("OverriddenValues").GetValue(options);
        }

        public static void SetOverriddenValues(object options, Dictionary<string, string> values)
        {
            try
            {
                options.GetType().GetProperty("OverriddenValues").SetValue(options, values);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static bool GetCustomRuleValue(object options, int id)
        {
            return (bool)options.GetType().GetMethod("GetCustomRuleValue").Invoke(options, new object[] { id });
        }
    }

    /// <summary>
    /// What a property grid hands a converter: the edited object and the property being edited.
    /// </summary>
    public class GridContext : ITypeDescriptorContext
    {
        public GridContext(object instance, PropertyDescriptor property)
        {
            Instance = instance;
            PropertyDescriptor = property;
        }

        public object Instance { get; }
        public PropertyDescriptor PropertyDescriptor { get; }
        public IContainer Container { get { return null; } }
        public object GetService(Type serviceType) { return null; }
        public bool OnComponentChanging() { return true; }
        public void OnComponentChanged() { }
    }
}
