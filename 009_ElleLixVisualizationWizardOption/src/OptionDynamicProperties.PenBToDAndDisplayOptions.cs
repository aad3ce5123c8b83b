/*
 * Declares the live fields, bindable properties and readonly default fields for pens B to D and
 * for the display options. Each setter stores the value and raises PropertyChanged with an empty
 * name; none checks the rules or calls RefreshData, so a value set here can be one the rules would
 * move until RefreshData next runs. The readonly default fields are what the saved-values
 * accessors compare against and reset to, and every boolean field starts equal to its default
 * field. Whether most of these properties are listed depends on the rule methods registered in the
 * constructor.
 */
using System.ComponentModel;

namespace ElleLix.Visualization.WizardOptions
{
    public partial class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
    {
        /// <summary>
        /// Pen B's range type. It has no initializer, so it starts at the first member, O20
        /// (AutoRange in the name table). The property is listed only while O22_rule holds, that
        /// is, with more than one pen.
        /// </summary>
        private EnumO22 _O22;

        #region Option Group O22

        [Bindable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Description("Indicates the trend Y axis mode, which represents the range of possible values shown by a trend pen. AutoRange, the Y axis of the trend automatically adjusts to show the full range of trend pen values without clipping. The ClipOutOfRangeValue option uses the EngUnitsRangeMin and EngUnitsRangMax custom properties to set the lower and upper limits of the trend's Y axis value range. Values beyond the upper and lower limits of the range are clipped.")]
        [Browsable(true)]
        public EnumO22 O22
        {
            get { return _O22; }
            // Stores without validation, so any EnumO22 value is accepted, including an undefined
            // numeric one. The empty property name tells listeners that every property may have
            // changed.
            set
            {
                _O22 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Has no initializer and is not set by the constructor, so it equals O20;
        /// PenB_YAxisRangeType counts as overridden only when _O22 is O21.
        /// </summary>
        private readonly EnumO22 _O22D;

        #endregion

        /// <summary>
        /// Pen B's plot type, starting at O23; O25_rule lists it under the same condition as O22.
        /// </summary>
        private EnumO25 _O25;

        #region Option Group O25

        [Bindable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Description("Indicates the type of trend plot line drawn by a pen.")]
        [Browsable(true)]
        public EnumO25 O25
        {
            get { return _O25; }
            set
            {
                _O25 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Holds the zero value O23, which the PenB_PlotType accessors compare against and reset
        /// to.
        /// </summary>
        private readonly EnumO25 _O25D;

        #endregion

        /// <summary>
        /// Pen C's range type, starting at O26; it is listed only with three or four pens, through
        /// O28_rule.
        /// </summary>
        private EnumO28 _O28;

        #region Option Group O28

        [Description("Indicates the trend Y axis mode, which represents the range of possible values shown by a trend pen. AutoRange, the Y axis of the trend automatically adjusts to show the full range of trend pen values without clipping. The ClipOutOfRangeValue option uses the EngUnitsRangeMin and EngUnitsRangMax custom properties to set the lower and upper limits of the trend's Y axis value range. Values beyond the upper and lower limits of the range are clipped.")]
        [Bindable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        public EnumO28 O28
        {
            get { return _O28; }
            set
            {
                _O28 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Holds the zero value O26; C19, C49 and C96 test for this member.
        /// </summary>
        private readonly EnumO28 _O28D;

        #endregion

        /// <summary>
        /// Pen C's plot type, starting at O29, with the same visibility as pen C's range type.
        /// </summary>
        private EnumO31 _O31;

        #region Option Group O31

        [Bindable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Description("Indicates the type of trend plot line drawn by a pen.")]
        [Browsable(true)]
        public EnumO31 O31
        {
            get { return _O31; }
            set
            {
                _O31 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Holds the zero value O29, the baseline for PenC_PlotType.
        /// </summary>
        private readonly EnumO31 _O31D;

        #endregion

        /// <summary>
        /// Pen D's range type, starting at O32; it is listed only with four pens.
        /// </summary>
        private EnumO34 _O34;

        #region Option Group O34

        [Bindable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Description("Indicates the trend Y axis mode, which represents the range of possible values shown by a trend pen. AutoRange, the Y axis of the trend automatically adjusts to show the full range of trend pen values without clipping. The ClipOutOfRangeValue option uses the EngUnitsRangeMin and EngUnitsRangMax custom properties to set the lower and upper limits of the trend's Y axis value range. Values beyond the upper and lower limits of the range are clipped.")]
        [Browsable(true)]
        public EnumO34 O34
        {
            get { return _O34; }
            set
            {
                _O34 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Holds the zero value O32; C20, C51 and C91 test for this member.
        /// </summary>
        private readonly EnumO34 _O34D;

        #endregion

        /// <summary>
        /// Pen D's plot type, starting at O35; it is listed only with four pens.
        /// </summary>
        private EnumO37 _O37;

        #region Option Group O37

        [Description("Indicates the type of trend plot line drawn by a pen.")]
        [Bindable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        public EnumO37 O37
        {
            get { return _O37; }
            set
            {
                _O37 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Holds the zero value O35, the baseline for PenD_PlotType.
        /// </summary>
        private readonly EnumO37 _O37D;

        #endregion

        /// <summary>
        /// Panel flag, initially true like its default. It has no rule of its own, but the menu,
        /// alarm-border and full-range rules read it, and C5 to C7 versus C72 to C74 split the
        /// label type on it.
        /// </summary>
        private bool _O52 = true;

        #region Option Group O52

        [Description("Enables the display of the pen selector panel. Users can select  trend pens by clicking on A to D.")]
        [Bindable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        public bool O52
        {
            get { return _O52; }
            set
            {
                _O52 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// The default is true, so clearing the panel flag makes PenSelectorPanel appear in
        /// OverriddenValues as False.
        /// </summary>
        private readonly bool _O52D = true;

        #endregion

        /// <summary>
        /// Menu flag, false at start. The O53 property is listed only while _O52 is true, and C63
        /// and C68 to C71 require both flags.
        /// </summary>
        private bool _O53;

        #region Option Group O53

        [Bindable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of pen selector in a floating menu. Users can select  trend pens tagnames from the floating menu.")]
        [Browsable(true)]
        public bool O53
        {
            get { return _O53; }
            set
            {
                _O53 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// The default is false, matching the field's starting value, so a new instance reports no
        /// override here.
        /// </summary>
        private readonly bool _O53D = false;
        #endregion

        /// <summary>
        /// Y axis scale flag; while it is true, the orientation choice O40 is listed, through
        /// O40_rule.
        /// </summary>
        private bool _O54 = true;

        #region Option Group O54

        [Description("Enables the display of the Y-Axis trend scale. At run time, the Y-Axis scale shows the minimum\\maximum limit of measured values and the current value of the selected pen.")]
        [Bindable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        public bool O54
        {
            get { return _O54; }
            set
            {
                _O54 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private readonly bool _O54D = true;

        #endregion

        /// <summary>
        /// Orientation, starting at O38 (Right in the name table); C30, C31, C38 and C39 read it.
        /// </summary>
        private EnumO40 _O40;

        #region Option Group O40

        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Description("Select if the Y axis scale appears at the right or left of the trend area.")]
        [Bindable(true)]
        [Browsable(true)]
        public EnumO40 O40
        {
            get { return _O40; }
            set
            {
                _O40 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Holds the zero value O38, so YAxisScaleOrientation is reported as overridden only for
        /// O39.
        /// </summary>
        private readonly EnumO40 _O40D;

        #endregion

        /// <summary>
        /// Label flag, false at start; the label type O44 is listed only while this flag is true.
        /// </summary>
        private bool _O55;

        #region Option Group O55

        [Browsable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the descriptive label of a symbol with a trend. At run time, the label is shown or hidden using the LabelVisible custom property.")]
        [Bindable(true)]
        public bool O55
        {
            get { return _O55; }
            set
            {
                _O55 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private readonly bool _O55D = false;

        #endregion

        /// <summary>
        /// Label type, starting at O41. With _O55 false, GetRule for O44 fails, so C5 to C7 and C72
        /// to C74 all read false.
        /// </summary>
        private EnumO44 _O44;

        #region Option Group O44

        [Bindable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Description("These options determine how the symbol's label is specified.  StaticText, which is a static string set with the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname.")]
        [Browsable(true)]
        public EnumO44 O44
        {
            get { return _O44; }
            set
            {
                _O44 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Holds the zero value O41; LabelType is reported as overridden for O42 or O43.
        /// </summary>
        private readonly EnumO44 _O44D;

        #endregion

        /// <summary>
        /// Quality indicator flag, true at start; among the rules, only C8 reads it.
        /// </summary>
        private bool _O56 = true;

        #region Option Group O56

        [Browsable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the data quality status indicator.")]
        [Bindable(true)]
        public bool O56
        {
            get { return _O56; }
            set
            {
                _O56 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private readonly bool _O56D = true;

        #endregion

        /// <summary>
        /// Border flag, true at start; it is read by C14.
        /// </summary>
        private bool _O57 = true;

        #region Option Group O57

        [Description("Enables the display of a solid border around the trend client area.")]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Bindable(true)]
        public bool O57
        {
            get { return _O57; }
            set
            {
                _O57 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private readonly bool _O57D = true;

        #endregion

        /// <summary>
        /// Vertical grid flag. O59_rule and O60_rule both require it, so clearing it hides both
        /// time scale options.
        /// </summary>
        private bool _O58 = true;

        #region Option Group O58

        [Description("Enables the display of a vertical grid in the trend client area.")]
        [Browsable(true)]
        [Bindable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        public bool O58
        {
            get { return _O58; }
            set
            {
                _O58 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private readonly bool _O58D = true;

        #endregion

        /// <summary>
        /// Time scale flag; it is listed only with the vertical grid on and time period mode O11.
        /// </summary>
        private bool _O59 = true;

        #region Option Group O59

        [Bindable(true)]
        [Browsable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of a time scale at the bottom of the vertical grid.")]
        public bool O59
        {
            get { return _O59; }
            set
            {
                _O59 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private readonly bool _O59D = true;

        #endregion

        /// <summary>
        /// Time scale units flag, listed only when O60_rule holds, which also needs advanced mode.
        /// Its value stays true while hidden, but C13 then reads false because GetRule for O60
        /// fails.
        /// </summary>
        private bool _O60 = true;

        #region Option Group O60

        [Bindable(true)]
        [Browsable(true)]
        [Description("Enables the display of the units for the time scale at the bottom of the vertical grid.")]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        public bool O60
        {
            get { return _O60; }
            set
            {
                _O60 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private readonly bool _O60D = true;

        #endregion

        /// <summary>
        /// Horizontal grid flag, false at start; no rule hides it.
        /// </summary>
        private bool _O61;

        #region Option Group O61

        [Browsable(true)]
        [Description("Enables the display of a horizontal grid in the trend client area.")]
        [Bindable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        public bool O61
        {
            get { return _O61; }
            set
            {
                _O61 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private readonly bool _O61D = false;

        #endregion

        /// <summary>
        /// Symbol mode, starting at O45 (SymbolMode.Basic in the name table). O46 is required by
        /// the rules for O62 to O68, O60 and O51.
        /// </summary>
        private EnumO47 _O47;

        #region Option Group O47

        [Bindable(true)]
        [Description("Basic shows only those Wizard Options that define the default symbol configuration. Advanced shows a set of additional Wizard Options.")]
        [Browsable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        public EnumO47 O47
        {
            get { return _O47; }
            set
            {
                _O47 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Holds the zero value O45, so SymbolMode is reported as overridden whenever advanced mode
        /// is chosen.
        /// </summary>
        private readonly EnumO47 _O47D;

        #endregion

        /// <summary>
        /// Background flag; it is listed only in advanced mode and read by C1.
        /// </summary>
        private bool _O62 = false;

        #region Option Group O62

        [Bindable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Description("Determines if the trend plot area has a solid background.")]
        [Browsable(true)]
        public bool O62
        {
            get { return _O62; }
            set
            {
                _O62 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private readonly bool _O62D = false;

        #endregion

        /// <summary>
        /// Alarm border flag; it is listed only in advanced mode with the panel flag true, and C24
        /// to C27 read it.
        /// </summary>
        private bool _O63 = false;

        #region Option Group O63

        [Description("Determines if Alarm Border animation appears around a symbol during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and AlarmIndicatorVisible.")]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Bindable(true)]
        public bool O63
        {
            get { return _O63; }
            set
            {
                _O63 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private readonly bool _O63D = false;

        #endregion

        /// <summary>
        /// Time period flag. It has no initializer, so it starts false like its default; it is
        /// listed only in advanced mode.
        /// </summary>
        private bool _O64;

        #region Option Group O64

        [Description("Enables the display of the trend time period above the trend client area.")]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Bindable(true)]
        public bool O64
        {
            get { return _O64; }
            set
            {
                _O64 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private readonly bool _O64D = false;

        #endregion

        /// <summary>
        /// Time period menu flag, true at start; it is listed only in advanced mode and read by
        /// C12.
        /// </summary>
        private bool _O65 = true;

        #region Option Group O65

        [Bindable(true)]
        [Description("Enables the display of a preset trend time period floating menu with options for users to change between 10 preset values during run time. It also enables users to increment the trend time period.")]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        public bool O65
        {
            get { return _O65; }
            set
            {
                _O65 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private readonly bool _O65D = true;

        #endregion

        /// <summary>
        /// Engineering units flag, listed only in advanced mode. It combines with pen counts and
        /// orientation in C33 to C39, and with the tooltip in C75 and C76.
        /// </summary>
        private bool _O66 = false;

        #region Option Group O66

        [Browsable(true)]
        [Bindable(true)]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the engineering units label of the measured value.")]
        public bool O66
        {
            get { return _O66; }
            set
            {
                _O66 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private readonly bool _O66D = false;

        #endregion

        /// <summary>
        /// Full range indicator flag, listed under O67_rule, which needs advanced mode, the panel
        /// flag and a clipping range type on some pen in use.
        /// </summary>
        private bool _O67 = false;

        #region Option Group O67

        [Description("Enables the display of indicators when the current measured value is outside of the normal operating range.")]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        [Bindable(true)]
        public bool O67
        {
            get { return _O67; }
            set
            {
                _O67 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private readonly bool _O67D = false;

        #endregion

        /// <summary>
        /// Floating tooltip flag, listed only in advanced mode; while it is false, the tooltip data
        /// choice O51 is hidden.
        /// </summary>
        private bool _O68 = false;

        #region Option Group O68

        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Description("Enables the display of the current measured value and related statistics in a floating tooltip.")]
        [Browsable(true)]
        [Bindable(true)]
        public bool O68
        {
            get { return _O68; }
            set
            {
                _O68 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private readonly bool _O68D = false;

        #endregion

        /// <summary>
        /// Tooltip data choice, starting at O48 (All in the name table); O48 satisfies both C10 and
        /// C11.
        /// </summary>
        private EnumO51 _O51;

        #region Option Group O51

        [Bindable(true)]
        [Description("Selects the values to be displayed in the floating tooltip.")]
        [CategoryAttribute("\t\t\t\t\t\t\tWizard Options")]
        [Browsable(true)]
        public EnumO51 O51
        {
            get { return _O51; }
            set
            {
                _O51 = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Holds the zero value O48, so FloatingTooltipData is reported as overridden when _O51 is
        /// O49 or O50.
        /// </summary>
        private readonly EnumO51 _O51D;

        #endregion
    }
}
