/*
 * Checks the symbol wizard assemblies found beside the test binary by driving them the way
 * WizardHost.Program does. Each part is created from its three-character prefix. Its options are
 * looked up by display name through TypeDescriptor and edited through their converters. The edits
 * are saved and restored through OverriddenValues. The small helpers re-read the descriptors on
 * every call, so each lookup reflects the rules that the latest edit applied. The tests cover
 * round trips of every shown option, options that rules hide, forbidden choices, custom rule
 * values by part id, and restoring null, unknown or malformed saved values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using WizardHost;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Loads each symbol's wizard assembly and works its options as the editor does (WizardHost).
    /// </summary>
    public class WizardOptionsTests
    {
        /// <summary>
        /// Each matching DLL gives one test case, the first three characters of its file name; for
        /// example, "012_ElleLixVisualizationWizardOption.dll" yields "012".
        /// </summary>
        public static IEnumerable<object[]> Parts()
        {
            return Directory.GetFiles(AppContext.BaseDirectory, "*_ElleLixVisualizationWizardOption.dll")
                .Select(file => new object[] { Path.GetFileName(file).Substring(0, 3) });
        }

        /// <summary>
        /// Returns null when no shown property has that display name, which is how the tests assert
        /// that a rule hides an option.
        /// </summary>
        static PropertyDescriptor Shown(object options, string option)
        {
            return TypeDescriptor.GetProperties(options).Cast<PropertyDescriptor>().FirstOrDefault(p => p.DisplayName == option);
        }

        /// <summary>
        /// Converts the current value to the name the grid shows. An option that is not shown makes
        /// Shown return null, and the Converter access then throws.
        /// </summary>
        static string Value(object options, string option)
        {
            PropertyDescriptor property = Shown(options, option);
            return property.Converter.ConvertToString(new GridContext(options, property), property.GetValue(options));
        }

        /// <summary>
        /// Gives the choice names in the converter's order; the tests below expect this list to
        /// change when other options change.
        /// </summary>
        static string[] Choices(object options, string option)
        {
            PropertyDescriptor property = Shown(options, option);
            GridContext context = new GridContext(options, property);
            return property.Converter.GetStandardValues(context).Cast<object>()
                .Select(choice => property.Converter.ConvertToString(context, choice)).ToArray();
        }

        /// <summary>
        /// Applies "Option=Choice" edits in the order given and fails the test on any refused edit,
        /// so an edit that needs an earlier edit to show its option must come after it.
        /// </summary>
        static object Part(string part, params string[] edits)
        {
            object options = Program.Create(part);
            foreach (string edit in edits)
            {
                string[] pair = edit.Split('=');
                Assert.Null(Program.Edit(options, pair[0], pair[1]));
            }
            return options;
        }

        [Fact]
        public void AllThirtyFourPartsAreBuilt()
        {
            // Ties the test run to the build output: if one wizard assembly is missing, this fails
            // even though the theories still pass for the rest.
            Assert.Equal(34, Parts().Count());
        }

        [Theory]
        [MemberData(nameof(Parts))]
        public void EveryShownOptionConvertsEditsSavesAndRestores(string part)
        {
            object fresh = Program.Create(part);
            // A freshly created part has nothing overridden yet.
            Assert.Empty(Program.GetOverriddenValues(fresh));
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(fresh))
            {
                GridContext context = new GridContext(fresh, property);
                object value = property.GetValue(fresh);
                string name = property.Converter.ConvertToString(context, value);
                // The current value must survive a round trip through its shown name.
                Assert.Equal(value, property.Converter.ConvertFrom(context, CultureInfo.CurrentCulture, name));

                List<string> others = new List<string>();
                foreach (object choice in property.Converter.GetStandardValues(context))
                {
                    string choiceName = property.Converter.ConvertToString(context, choice);
                    Assert.Equal(choice, property.Converter.ConvertFrom(context, CultureInfo.CurrentCulture, choiceName));
                    // Collects the choices other than the current one; an option whose only choice
                    // is its current value gets no edit test.
                    if (!choice.Equals(value))
                        others.Add(choiceName);
                }
                if (others.Count == 0)
                    continue;

                // A new instance for each property keeps earlier edits from changing which options
                // are shown or which choices are allowed.
                object options = Program.Create(part);
                List<string> told = new List<string>();
                ((INotifyPropertyChanged)options).PropertyChanged += (sender, e) => told.Add(e.PropertyName);
                Assert.Null(Program.Edit(options, property.DisplayName, others[0]));
                // The edit must raise at least one PropertyChanged, show the new choice and be
                // recorded in OverriddenValues.
                Assert.NotEmpty(told);
                Assert.Equal(others[0], Value(options, property.DisplayName));
                Dictionary<string, string> saved = Program.GetOverriddenValues(options);
                Assert.NotEmpty(saved);
                object restored = Program.Create(part);
                Program.SetOverriddenValues(restored, saved);
                // Restoring the saved dictionary into a fresh instance must reproduce it entry for
                // entry.
                Assert.Equal(saved, Program.GetOverriddenValues(restored));
            }
        }

        [Fact]
        public void AnOptionThatARuleHidesIsShownOnlyOnceItsConditionIsSet()
        {
            object options = Part("001");
            // At default settings ControlModeIndicator is hidden, and Edit reports a hidden option
            // rather than setting it.
            Assert.Null(Shown(options, "ControlModeIndicator"));
            Assert.Equal("ControllerOP is not shown", Program.Edit(options, "ControllerOP", "True"));

            Assert.Null(Program.Edit(options, "SymbolMode", "Advanced"));
            Assert.NotNull(Shown(options, "ControlModeIndicator"));
            // SymbolMode=Advanced shows ControlModeIndicator, but ControllerOP stays hidden until
            // MotorType is Variable.
            Assert.Null(Shown(options, "ControllerOP"));

            Assert.Null(Program.Edit(options, "MotorType", "Variable"));
            Assert.Null(Program.Edit(options, "ControllerOP", "True"));
            Assert.NotNull(Shown(options, "ControllerOPMode"));
        }

        [Fact]
        public void AForbiddenChoiceIsNotOfferedAndAStoredOneMovesToTheNextAllowed()
        {
            object options = Part("012", "Orientation=Right", "BodyType=Needle");
            // Right and Needle are allowed while ValveType keeps its default.
            Assert.Equal(new[] { "Up", "Down", "Left", "Right" }, Choices(options, "Orientation"));

            // Switching to 4Way replaces the Orientation choices and drops Diaphragm, so the
            // stored Right and Needle are no longer allowed.
            Assert.Null(Program.Edit(options, "ValveType", "4Way"));
            Assert.Equal(new[] { "TopLeft", "TopRight", "BottomLeft", "BottomRight" }, Choices(options, "Orientation"));
            Assert.DoesNotContain("Diaphragm", Choices(options, "BodyType"));
            // Right moves forward to TopLeft; Needle is the last body type, so the search wraps to General.
            Assert.Equal("TopLeft", Value(options, "Orientation"));
            Assert.Equal("General", Value(options, "BodyType"));

            object restored = Program.Create("012");
            // Saved enum values take the form "Option.Choice"; Down is not allowed under 4Way
            // either, so restoring ends on TopLeft just as the edit did.
            Program.SetOverriddenValues(restored, new Dictionary<string, string> { { "ValveType", "ValveType.4Way" }, { "Orientation", "Orientation.Down" } });
            Assert.Equal("TopLeft", Value(restored, "Orientation"));
        }

        [Fact]
        public void ACustomRuleHoldsForItsOptionsOnlyAndAnUnknownIdIsShown()
        {
            object options = Part("001", "Orientation=Left", "MotorType=Variable");
            // With Orientation=Left and MotorType=Variable, part 25 is shown and part 26 hidden.
            Assert.True(Program.GetCustomRuleValue(options, 25));
            Assert.False(Program.GetCustomRuleValue(options, 26));

            Assert.Null(Program.Edit(options, "MotorType", "Fixed"));
            Assert.False(Program.GetCustomRuleValue(options, 25));
            Assert.True(Program.GetCustomRuleValue(options, 27));
            // An id that no rule names, such as 999, counts as shown.
            Assert.True(Program.GetCustomRuleValue(options, 999));
        }

        [Fact]
        public void EachBarCountOf018WithoutSortingShowsItsOwnPart()
        {
            // With SortOrder=None and seven bars, part 49 is shown and part 50, the next count's
            // part, is not.
            object options = Part("018", "SortOrder=None", "NumberofBars=Seven");
            Assert.True(Program.GetCustomRuleValue(options, 49));
            Assert.False(Program.GetCustomRuleValue(options, 50));
        }

        [Theory]
        [InlineData("017", 42)]
        [InlineData("022", 45)]
        [InlineData("029", 123)]
        public void AnAnalogValveOffersTheAutoGeneratedStatusLabel(string part, int labelPart)
        {
            object options = Part(part, "ValveType=Analog", "SymbolMode=Advanced", "EquipmentStatusLevel=Advanced", "EquipmentStatusLabelType=AutoGenerated");
            Assert.True(Program.GetCustomRuleValue(options, labelPart));
        }

        [Fact]
        public void TheSplitClassOf009AppliesItsRules()
        {
            object options = Part("009", "PenCount=1Pen");
            // With one pen the second pen's plot type is hidden.
            Assert.Null(Shown(options, "PenB_PlotType"));

            Assert.Null(Program.Edit(options, "PenCount", "2Pens"));
            Assert.Null(Program.Edit(options, "PenB_PlotType", "Line"));
            Assert.Null(Shown(options, "PenC_PlotType"));
            // Only the overridden options are saved; PenC_PlotType stays hidden with two pens.
            Assert.Equal(new Dictionary<string, string> { { "PenCount", "PenCount.2Pens" }, { "PenB_PlotType", "PenB_PlotType.Line" } },
                Program.GetOverriddenValues(options));
        }

        [Fact]
        public void RestoringIgnoresNullAndResetsWhatIsAbsentOrUnknown()
        {
            object options = Part("001", "Orientation=Left", "MotorType=Variable", "Label=False");
            // A null dictionary is ignored, so the three saved edits remain.
            Program.SetOverriddenValues(options, null);
            Assert.Equal(3, Program.GetOverriddenValues(options).Count);

            // "Sideways" is no Orientation choice, so Orientation resets, and the absent MotorType
            // resets too. Only Label survives, saved as a plain "False" without an "Option."
            // prefix.
            Program.SetOverriddenValues(options, new Dictionary<string, string> { { "Orientation", "Orientation.Sideways" }, { "Label", "False" } });
            Assert.Equal(new Dictionary<string, string> { { "Label", "False" } }, Program.GetOverriddenValues(options));
        }

        [Fact]
        public void RestoringABoolThatIsNeitherTrueNorFalseThrows()
        {
            object options = Program.Create("001");
            // SetOverriddenValues rethrows the inner exception, so the parse failure surfaces as
            // FormatException rather than TargetInvocationException.
            Assert.Throws<FormatException>(() => Program.SetOverriddenValues(options, new Dictionary<string, string> { { "Label", "Yes" } }));
        }

        [Fact]
        public void TheConverterRefusesANameThatIsNoChoiceOfThatOption()
        {
            object options = Program.Create("001");
            PropertyDescriptor property = Shown(options, "Orientation");
            // "Variable" is a MotorType choice, not an Orientation choice. The converter throws
            // KeyNotFoundException, and Edit reports that exception's type name.
            Assert.Throws<KeyNotFoundException>(() => property.Converter.ConvertFrom(new GridContext(options, property), CultureInfo.CurrentCulture, "Variable"));
            Assert.Equal("Orientation: 'Variable' is refused (KeyNotFoundException)", Program.Edit(options, "Orientation", "Variable"));
        }
    }
}
