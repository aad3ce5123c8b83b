/*
 * Declares the shared PropertyChanged event and the first five option groups: pen count, history
 * source, time period mode, and pen A's range and plot type. Each group pairs a live field, a
 * bindable property whose setter only stores the value and notifies, and a readonly default field
 * used by the saved-values accessors.
 */
using System.ComponentModel;

namespace ElleLix.Visualization.WizardOptions
{
    public partial class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
    {
        /// <summary>
        /// Raised with an empty property name after every setter, so listeners must refresh everything
        /// rather than one property.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Pen count, starting at O1 as the zero value; the rules for pens B to D and many C rules
        /// read this field directly.
        /// </summary>
        private EnumO5 _O5;

        #region Option Group O5

        [Bindable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Description("Selects the number of pens in the trend.")]
        [Browsable(true)]
        public EnumO5 O5
        {
            get { return _O5; }
            // Setting O5 does not run RefreshData, so the pen-dependent choices are re-checked
            // when GetProperties, GetAllProperties or the OverriddenValues setter next runs it.
            set
            {
                _O5 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Not set by the constructor, so it holds O1; PenCount is reported as overridden for O2,
        /// O3 or O4.
        /// </summary>
        private readonly EnumO5 _O5D;

        #endregion

        /// <summary>
        /// History source, starting at O6; many C rules split on whether it is O6, O8 or neither.
        /// </summary>
        private EnumO10 _O10;

        #region Option Group O10

        [Description("Indicates the method to specify the  Historian node name. AutoDetect, the Historian node name is automatically detected based on the tagname host application engine. Expression, the user provides the Historian node name. None, no historical data is required because the trend pen shows current run time data. InTouchLGH, historical data is from InTouch Log History/LGH files.")]
        [Bindable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        public EnumO10 O10
        {
            get { return _O10; }
            set
            {
                _O10 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private readonly EnumO10 _O10D;

        #endregion

        /// <summary>
        /// Time period mode, starting at O11, the value that O59_rule and O60_rule require.
        /// </summary>
        private EnumO13 _O13;

        #region Option Group O13

        [Bindable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Description("Indicates the mode of the trend period shown by the symbol.")]
        [Browsable(true)]
        public EnumO13 O13
        {
            get { return _O13; }
            set
            {
                _O13 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private readonly EnumO13 _O13D;

        #endregion

        /// <summary>
        /// Pen A's range type. Pen A is always in use, so O67_rule checks this field for every pen
        /// count.
        /// </summary>
        private EnumO16 _O16;

        #region Option Group O16

        [Description("Indicates the trend Y axis mode, which represents the range of possible values shown by a trend pen. AutoRange, the Y axis of the trend automatically adjusts to show the full range of trend pen values without clipping. The ClipOutOfRangeValue option uses the EngUnitsRangeMin and EngUnitsRangMax custom properties to set the lower and upper limits of the trend's Y axis value range. Values beyond the upper and lower limits of the range are clipped.")]
        [Bindable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        public EnumO16 O16
        {
            get { return _O16; }
            set
            {
                _O16 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private readonly EnumO16 _O16D;

        #endregion

        /// <summary>
        /// Pen A's plot type, starting at O17; no rule hides it.
        /// </summary>
        private EnumO19 _O19;

        #region Option Group O19

        [Bindable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Description("Indicates the type of trend plot line drawn by a pen.")]
        [Browsable(true)]
        public EnumO19 O19
        {
            get { return _O19; }
            set
            {
                _O19 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private readonly EnumO19 _O19D;

        #endregion
    }
}
