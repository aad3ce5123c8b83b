using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace ElleLix.Visualization.WizardOptions
{    
    /// <summary>
    /// Control settings.
    /// </summary>
    public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
    {
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event that is called when the control settings changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region ChoiceGroup enum
        
		///<summary>
		///Indicates the type of valve.
		///</summary>
		[TypeConverterAttribute(typeof(ChoiceGroupTypeConverter))]
		public enum EnumO6
		{// property: Body
			///<summary>
			///Discrete
			///</summary>
			O4,
			///<summary>
			///Analog
			///</summary>
			O5
		}

		///<summary>
		///Enables the custom properties of the appropriate Boolean inputs to monitor the valve body status display.
		///</summary>
		[TypeConverterAttribute(typeof(ChoiceGroupTypeConverter))]
		public enum EnumO11
		{// property: DiscreteCmdType
			///<summary>
			///None
			///</summary>
			O7,
			///<summary>
			///CmdOpen
			///</summary>
			O8,
			///<summary>
			///CmdClose
			///</summary>
			O9,
			///<summary>
			///CmdOpenAndClose
			///</summary>
			O10
		}

		///<summary>
		///Specifies the type of valve represented by the symbol.
		///</summary>
		[TypeConverterAttribute(typeof(ChoiceGroupTypeConverter))]
		public enum EnumO15
		{// property: Actuator
			///<summary>
			///MOV
			///</summary>
			O12,
			///<summary>
			///Control
			///</summary>
			O13,
			///<summary>
			///Damper
			///</summary>
			O14
		}

		///<summary>
		///Enables the custom properties of the Boolean inputs to monitor and use for the valve head status display.
		///</summary>
		[TypeConverterAttribute(typeof(ChoiceGroupTypeConverter))]
		public enum EnumO20
		{// property: LimitSwitches
			///<summary>
			///None
			///</summary>
			O16,
			///<summary>
			///Dual
			///</summary>
			O17,
			///<summary>
			///OpenLimitSwitch
			///</summary>
			O18,
			///<summary>
			///ClosedLimitSwitch
			///</summary>
			O19
		}

		///<summary>
		///This property indicates how labels are specified.
		///</summary>
		[TypeConverterAttribute(typeof(ChoiceGroupTypeConverter))]
		public enum EnumO24
		{// property: LabelType
			///<summary>
			///StaticText
			///</summary>
			O21,
			///<summary>
			///CustomPropertyLabel
			///</summary>
			O22,
			///<summary>
			///ObjectTagname
			///</summary>
			O23
		}

		///<summary>
		///Basic shows only those Wizard Options that define the default symbol configuration. Advanced shows a set of additional Wizard Options.
		///</summary>
		[TypeConverterAttribute(typeof(ChoiceGroupTypeConverter))]
		public enum EnumO27
		{// property: SymbolMode
			///<summary>
			///Basic
			///</summary>
			O25,
			///<summary>
			///Advanced
			///</summary>
			O26
		}

		///<summary>
		///Indicates the horizontal or vertical orientation of the symbol.
		///</summary>
		[TypeConverterAttribute(typeof(ChoiceGroupTypeConverter))]
		public enum EnumO3
		{// property: Orientation
			///<summary>
			///Horizontal
			///</summary>
			O1,
			///<summary>
			///Vertical
			///</summary>
			O2
		}

		///<summary>
		///This property specifies how engineering units are indicated.
		///</summary>
		[TypeConverterAttribute(typeof(ChoiceGroupTypeConverter))]
		public enum EnumO30
		{// property: ValvePositionEngUnitsType
			///<summary>
			///StaticText
			///</summary>
			O28,
			///<summary>
			///CustomPropertyLabel
			///</summary>
			O29
		}

        #endregion

        #region Public options
        
        ///<summary>
        ///Indicates the type of valve.
        ///</summary>
        private EnumO6 _O6 ;
        ///<summary>
        ///Indicates the type of valve.
        ///</summary>
        private EnumO6 _O6D;
        
        
        ///<summary>
        ///Enables the custom properties of the appropriate Boolean inputs to monitor the valve body status display.
        ///</summary>
        private EnumO11 _O11 ;
        ///<summary>
        ///Enables the custom properties of the appropriate Boolean inputs to monitor the valve body status display.
        ///</summary>
        private EnumO11 _O11D;
        
        
        ///<summary>
        ///Specifies the type of valve represented by the symbol.
        ///</summary>
        private EnumO15 _O15 ;
        ///<summary>
        ///Specifies the type of valve represented by the symbol.
        ///</summary>
        private EnumO15 _O15D;
        
        
        ///<summary>
        ///Enables the custom properties of the Boolean inputs to monitor and use for the valve head status display.
        ///</summary>
        private EnumO20 _O20 ;
        ///<summary>
        ///Enables the custom properties of the Boolean inputs to monitor and use for the valve head status display.
        ///</summary>
        private EnumO20 _O20D;
        
        
        ///<summary>
        ///This property indicates how labels are specified.
        ///</summary>
        private EnumO24 _O24 ;
        ///<summary>
        ///This property indicates how labels are specified.
        ///</summary>
        private EnumO24 _O24D;
        
        
        ///<summary>
        ///Basic shows only those Wizard Options that define the default symbol configuration. Advanced shows a set of additional Wizard Options.
        ///</summary>
        private EnumO27 _O27 ;
        ///<summary>
        ///Basic shows only those Wizard Options that define the default symbol configuration. Advanced shows a set of additional Wizard Options.
        ///</summary>
        private EnumO27 _O27D;
        
        
        ///<summary>
        ///Indicates the horizontal or vertical orientation of the symbol.
        ///</summary>
        private EnumO3 _O3 ;
        ///<summary>
        ///Indicates the horizontal or vertical orientation of the symbol.
        ///</summary>
        private EnumO3 _O3D;
        
        
        ///<summary>
        ///This property specifies how engineering units are indicated.
        ///</summary>
        private EnumO30 _O30 ;
        ///<summary>
        ///This property specifies how engineering units are indicated.
        ///</summary>
        private EnumO30 _O30D;
        
        
        ///<summary>
        ///When TRUE, the symbol is a static representation of a valve. All Wizard Options except Actuator and Orientation are disabled.
        ///</summary>
        private bool _O31 ;
        ///<summary>
        ///When TRUE, the symbol is a static representation of a valve. All Wizard Options except Actuator and Orientation are disabled.
        ///</summary>
        private bool _O31D;
        
        
        ///<summary>
        ///Enables the dynamic fill of the valve body based on the percentage (0-100%) valve open position. TRUE enables dynamic fill. FALSE causes the body to fill with the same style as the HEAD. When PositionFeedbackAvailable is TRUE, the value of the PV custom property determines body fill. Otherwise, the value of SP is used. This Wizard Option is available only when the Body Wizard Option is set to Analog.
        ///</summary>
        private bool _O32  = true;
        ///<summary>
        ///Enables the dynamic fill of the valve body based on the percentage (0-100%) valve open position. TRUE enables dynamic fill. FALSE causes the body to fill with the same style as the HEAD. When PositionFeedbackAvailable is TRUE, the value of the PV custom property determines body fill. Otherwise, the value of SP is used. This Wizard Option is available only when the Body Wizard Option is set to Analog.
        ///</summary>
        private bool _O32D = true;
        
        
        ///<summary>
        ///Works with the PositionIndicator Wizard Option to use body fill to represent the valve’s percentage open position. When TRUE, the body fills based on the value of the PV custom property. When FALSE, the body fills based on the value of the SP custom property. In addition, the logic controlling the DirectionOfTravel indicator uses PV if this option is TRUE.
        ///</summary>
        private bool _O33  = true;
        ///<summary>
        ///Works with the PositionIndicator Wizard Option to use body fill to represent the valve’s percentage open position. When TRUE, the body fills based on the value of the PV custom property. When FALSE, the body fills based on the value of the SP custom property. In addition, the logic controlling the DirectionOfTravel indicator uses PV if this option is TRUE.
        ///</summary>
        private bool _O33D = true;
        
        
        ///<summary>
        ///Makes the symbol's descriptive Label available. At run time, the label is shown or hidden using the LabelVisible custom property.
        ///</summary>
        private bool _O34  = true;
        ///<summary>
        ///Makes the symbol's descriptive Label available. At run time, the label is shown or hidden using the LabelVisible custom property.
        ///</summary>
        private bool _O34D = true;
        
        
        ///<summary>
        ///Enables the display of the data quality status indicator.
        ///</summary>
        private bool _O35  = true;
        ///<summary>
        ///Enables the display of the data quality status indicator.
        ///</summary>
        private bool _O35D = true;
        
        
        ///<summary>
        ///Shows or hides connection points in ElleLix Graphic Editor during design time.  In case of undesired connectors that appear on top of an embedded symbol, use the Order option from the Arrange menu and select BringToFront of the symbol or SendToBack of the specific connector.
        ///</summary>
        private bool _O36  = true;
        ///<summary>
        ///Shows or hides connection points in ElleLix Graphic Editor during design time.  In case of undesired connectors that appear on top of an embedded symbol, use the Order option from the Arrange menu and select BringToFront of the symbol or SendToBack of the specific connector.
        ///</summary>
        private bool _O36D = true;
        ///<summary>
        ///Defines whether an Alarm Border is shown during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and AlarmIndicatorVisible.
        ///</summary>
        private bool _O37 ;
        ///<summary>
        ///Defines whether an Alarm Border is shown during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and AlarmIndicatorVisible.
        ///</summary>
        private bool _O37D;
        
        
        ///<summary>
        ///Enables the display of the Direction Of Travel indicator as a rectangular graphic element located between the valve head and body. At run time, the symbol’s internal logic determines the apparent direction of travel of the valve based on the available input values.  The Direction Of Travel indicator shows either a left or right facing arrow for a valve closing or opening, respectively.  The arrow is not shown when there is no valve travel.
        ///</summary>
        private bool _O38 ;
        ///<summary>
        ///Enables the display of the Direction Of Travel indicator as a rectangular graphic element located between the valve head and body. At run time, the symbol’s internal logic determines the apparent direction of travel of the valve based on the available input values.  The Direction Of Travel indicator shows either a left or right facing arrow for a valve closing or opening, respectively.  The arrow is not shown when there is no valve travel.
        ///</summary>
        private bool _O38D;
        
        
        ///<summary>
        ///Enables the display of the Control Mode indicator, which indicates the control mode of the valve/damper: Automatic, Manual, or Cascade. Use the EquipMode custom properties at run time to determine the control mode.
        ///</summary>
        private bool _O39 ;
        ///<summary>
        ///Enables the display of the Control Mode indicator, which indicates the control mode of the valve/damper: Automatic, Manual, or Cascade. Use the EquipMode custom properties at run time to determine the control mode.
        ///</summary>
        private bool _O39D;
        
        
        ///<summary>
        ///Enables the display of the numeric dynamic fill of the valve body, which represents the percent open position of the valve.
        ///</summary>
        private bool _O40 ;
        ///<summary>
        ///Enables the display of the numeric dynamic fill of the valve body, which represents the percent open position of the valve.
        ///</summary>
        private bool _O40D;
        
        
        ///<summary>
        ///Enables the display of the engineering units associated with the numeric dynamic fill of the valve body.
        ///</summary>
        private bool _O41 ;
        ///<summary>
        ///Enables the display of the engineering units associated with the numeric dynamic fill of the valve body.
        ///</summary>
        private bool _O41D;
        
        
        ///<summary>
        ///Enables the display and operation of the tracker line for the valve’s position indicator. Only available if PositionIndicator wizard option is TRUE.
        ///</summary>
        private bool _O42 ;
        ///<summary>
        ///Enables the display and operation of the tracker line for the valve’s position indicator. Only available if PositionIndicator wizard option is TRUE.
        ///</summary>
        private bool _O42D;
        
        
        ///<summary>
        ///Enables the graphical display of the current value of the setpoint (“SP”) custom property as a line atop the dynamically filled valve body.
        ///</summary>
        private bool _O43 ;
        ///<summary>
        ///Enables the graphical display of the current value of the setpoint (“SP”) custom property as a line atop the dynamically filled valve body.
        ///</summary>
        private bool _O43D;
        
        
        ///<summary>
        ///Enables the internal logic and associated custom properties to monitor the state of a valve’s internal position controller. When set to “True”, the ValvePositionCommandedValue Wizard Option is available.
        ///</summary>
        private bool _O44 ;
        ///<summary>
        ///Enables the internal logic and associated custom properties to monitor the state of a valve’s internal position controller. When set to “True”, the ValvePositionCommandedValue Wizard Option is available.
        ///</summary>
        private bool _O44D;
        
        
        ///<summary>
        ///Enables the display of the commanded value adjacent to the valve body as the valve open percentage.
        ///</summary>
        private bool _O45 ;
        ///<summary>
        ///Enables the display of the commanded value adjacent to the valve body as the valve open percentage.
        ///</summary>
        private bool _O45D;
        
        
        ///<summary>
        ///Enables the graphical display and associated custom properties of the Equipment Status indicator.
        ///</summary>
        private bool _O46 ;
        ///<summary>
        ///Enables the graphical display and associated custom properties of the Equipment Status indicator.
        ///</summary>
        private bool _O46D;
        

        #endregion

        #region Public Properties
        
        ///<summary>
        ///Indicates the type of valve.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("Indicates the type of valve. A Discrete type of valve can be open or closed only. An Analog valve can be open, closed, or set to any position between open or closed. The Body Wizard Option affects the availability of other Wizard Options: DiscreteCmdType, PositionFeedbackAvailable, PositionIndicator, ValvePositionPVNumericDisplay, ValvePositionPVTracker, ValvePositionSetpoint, and ValvePositionController.")]
		public EnumO6 O6 {
           get { return _O6; }
           set 
           {
              _O6 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
        
        ///<summary>
        ///Enables the custom properties of the appropriate Boolean inputs to monitor the valve body status display.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("Enables the custom properties for the appropriate Boolean inputs to monitor the valve body status display. When set to NONE, the valve’s state is based on the Limit Switch inputs. The DiscreteCmdType Wizard Option is available only when the Body Wizard Option is set to Discrete.")]
		public EnumO11 O11 {
           get { return _O11; }
           set 
           {
              _O11 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
        
        ///<summary>
        ///Specifies the type of valve represented by the symbol.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("Specifies the type of valve represented by the symbol. The appearance of the main valve graphic element changes to represent each type of valve. MOV shows a rectangle, which represents a motor operated valve actuator. Control shows a half-circle (aka: mushroom), which represents a control actuator. Damper shows a parallelogram head, which represents a damper actuator. This Wizard Option has no other effect on the appearance or run-time operation of the symbol.")]
		public EnumO15 O15 {
           get { return _O15; }
           set 
           {
              _O15 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
        
        ///<summary>
        ///Enables the custom properties of the Boolean inputs to monitor and use for the valve head status display.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("Enables the custom properties of the Boolean inputs to monitor and use for the valve head status display. When set to “None”, the appearance of the valve head is based on the discrete command inputs or analog PV/SP inputs, depending on the value of the Body Wizard Option.")]
		public EnumO20 O20 {
           get { return _O20; }
           set 
           {
              _O20 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
        
        ///<summary>
        ///This property indicates how labels are specified.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("LabelType options specify how the symbol's label is specified. StaticText, which is a static string set from the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname.")]
		public EnumO24 O24 {
           get { return _O24; }
           set 
           {
              _O24 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
        
        ///<summary>
        ///Basic shows only those Wizard Options that define the default symbol configuration. Advanced shows a set of additional Wizard Options.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("Basic shows only those Wizard Options that define the default symbol configuration. Advanced shows a set of additional Wizard Options. ")]
		public EnumO27 O27 {
           get { return _O27; }
           set 
           {
              _O27 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
         ///<summary>
        ///Indicates the horizontal or vertical orientation of the symbol.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("Indicates the horizontal or vertical orientation of the symbol.")]
		public EnumO3 O3 {
           get { return _O3; }
           set 
           {
              _O3 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
        
        ///<summary>
        ///This property specifies how engineering units are indicated.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("This option determines how engineering units are specified. “StaticText”, which is a static string set from the Substitute Strings function. “CustomPropertyLabel”, which can be a dynamic name associated with the value of a symbol custom property.")]
		public EnumO30 O30 {
           get { return _O30; }
           set 
           {
              _O30 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
         ///<summary>
        ///When TRUE, the symbol is a static representation of a valve. All Wizard Options except Actuator and Orientation are disabled.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("When TRUE, the symbol is a static representation of a valve. All Wizard Options except Actuator and Orientation are disabled.")]
		public bool O31 {
           get { return _O31; }
           set 
           {
              _O31 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
        
        ///<summary>
        ///Enables the dynamic fill of the valve body based on the percentage (0-100%) valve open position. TRUE enables dynamic fill. FALSE causes the body to fill with the same style as the HEAD. When PositionFeedbackAvailable is TRUE, the value of the PV custom property determines body fill. Otherwise, the value of SP is used. This Wizard Option is available only when the Body Wizard Option is set to Analog.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("Enables the dynamic fill of the valve body based on the percentage (0-100%) valve open position. TRUE enables dynamic fill. FALSE causes the body to fill with the same style as the HEAD. When PositionFeedbackAvailable is TRUE, the value of the PV custom property determines body fill. Otherwise, the value of SP is used. This Wizard Option is available only when the Body Wizard Option is set to Analog.")]
		public bool O32 {
           get { return _O32; }
           set 
           {
              _O32 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
        
        ///<summary>
        ///Works with the PositionIndicator Wizard Option to use body fill to represent the valve’s percentage open position. When TRUE, the body fills based on the value of the PV custom property. When FALSE, the body fills based on the value of the SP custom property. In addition, the logic controlling the DirectionOfTravel indicator uses PV if this option is TRUE.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("Works with the PositionIndicator Wizard Option to use body fill to represent the valve’s percentage open position. When TRUE, the body fills based on the value of the PV custom property. When FALSE, the body fills based on the value of the SP custom property. In addition, the logic controlling the DirectionOfTravel indicator uses PV if this option is TRUE.")]
		public bool O33 {
           get { return _O33; }
           set 
           {
              _O33 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
        
        ///<summary>
        ///Makes the symbol's descriptive Label available. At run time, the label is shown or hidden using the LabelVisible custom property.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("Makes the symbol's descriptive Label available. At run time, the label is shown or hidden using the LabelVisible custom property.")]
		public bool O34 {
           get { return _O34; }
           set 
           {
              _O34 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
        
        ///<summary>
        ///Enables the display of the data quality status indicator.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("Enables the display of the data quality status indicator.")]
		public bool O35 {
           get { return _O35; }
           set 
           {
              _O35 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
        
        ///<summary>
        ///Shows or hides connection points in ElleLix Graphic Editor during design time.  In case of undesired connectors that appear on top of an embedded symbol, use the Order option from the Arrange menu and select BringToFront of the symbol or SendToBack of the specific connector.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("Shows or hides connection points in ElleLix Graphic Editor during design time.  In case of undesired connectors that appear on top of an embedded symbol, use the Order option from the Arrange menu and select BringToFront of the symbol or SendToBack of the specific connector.")]
		public bool O36 {
           get { return _O36; }
           set 
           {
              _O36 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
         ///<summary>
        ///Defines whether an Alarm Border is shown during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and AlarmIndicatorVisible.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("Defines whether an Alarm Border is shown during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and AlarmIndicatorVisible.")]
		public bool O37 {
           get { return _O37; }
           set 
           {
              _O37 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
        
        ///<summary>
        ///Enables the display of the Direction Of Travel indicator as a rectangular graphic element located between the valve head and body. At run time, the symbol’s internal logic determines the apparent direction of travel of the valve based on the available input values.  The Direction Of Travel indicator shows either a left or right facing arrow for a valve closing or opening, respectively.  The arrow is not shown when there is no valve travel.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("Enables the display of the Direction Of Travel indicator as a rectangular graphic element located between the valve head and body. At run time, the symbol’s internal logic determines the apparent direction of travel of the valve based on the available input values.  The Direction Of Travel indicator shows either a left or right facing arrow for a valve closing or opening, respectively.  The arrow is not shown when there is no valve travel.")]
		public bool O38 {
           get { return _O38; }
           set 
           {
              _O38 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
        
        ///<summary>
        ///Enables the display of the Control Mode indicator, which indicates the control mode of the valve/damper: Automatic, Manual, or Cascade. Use the EquipMode custom properties at run time to determine the control mode.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("Enables the display of the Control Mode indicator, which indicates the control mode of the valve/damper: Automatic, Manual, or Cascade. Use the EquipMode custom properties at run time to determine the control mode.")]
		public bool O39 {
           get { return _O39; }
           set 
           {
              _O39 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
        
        ///<summary>
        ///Enables the display of the numeric dynamic fill of the valve body, which represents the percent open position of the valve.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("Enables the display of the numeric dynamic fill of the valve body, which represents the percent open position of the valve.")]
		public bool O40 {
           get { return _O40; }
           set 
           {
              _O40 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
        
        ///<summary>
        ///Enables the display of the engineering units associated with the numeric dynamic fill of the valve body.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("Enables the display of the engineering units associated with the numeric dynamic fill of the valve body.")]
		public bool O41 {
           get { return _O41; }
           set 
           {
              _O41 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
        
        ///<summary>
        ///Enables the display and operation of the tracker line for the valve’s position indicator. Only available if PositionIndicator wizard option is TRUE.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("Enables the display and operation of the tracker line for the valve’s position indicator. Only available if PositionIndicator wizard option is TRUE.")]
		public bool O42 {
           get { return _O42; }
           set 
           {
              _O42 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
        
        ///<summary>
        ///Enables the graphical display of the current value of the setpoint (“SP”) custom property as a line atop the dynamically filled valve body.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("Enables the graphical display of the current value of the setpoint (“SP”) custom property as a line atop the dynamically filled valve body.")]
		public bool O43 {
           get { return _O43; }
           set 
           {
              _O43 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
        
        ///<summary>
        ///Enables the internal logic and associated custom properties to monitor the state of a valve’s internal position controller. When set to “True”, the ValvePositionCommandedValue Wizard Option is available.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("Enables the internal logic and associated custom properties to monitor the state of a valve’s internal position controller. When set to “True”, the ValvePositionCommandedValue Wizard Option is available.")]
		public bool O44 {
           get { return _O44; }
           set 
           {
              _O44 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
        
        ///<summary>
        ///Enables the display of the commanded value adjacent to the valve body as the valve open percentage.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("Enables the display of the commanded value adjacent to the valve body as the valve open percentage.")]
		public bool O45 {
           get { return _O45; }
           set 
           {
              _O45 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        
        
        ///<summary>
        ///Enables the graphical display and associated custom properties of the Equipment Status indicator.
        ///</summary>
        [System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("\t\t\t\t\t\t\tWizard Options")]
		[System.ComponentModel.Description("Enables the graphical display and associated custom properties of the Equipment Status indicator.")]
		public bool O46 {
           get { return _O46; }
           set 
           {
              _O46 = value;
              if (null != PropertyChanged)
              {
                 PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); 
              }
            }
        }
        

        #endregion

        #region Public functions

        /// <summary>
        /// <see cref="ICustomTypeDescriptor.GetAttributes()"/>
        /// </summary>
        /// <returns></returns>
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        /// <summary>
        /// <see cref="ICustomTypeDescriptor.GetClassName()"/>
        /// </summary>
        /// <returns></returns>
        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        /// <summary>
        /// <see cref="ICustomTypeDescriptor.GetComponentName()"/>
        /// </summary>
        /// <returns></returns>
        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        /// <summary>
        /// <see cref="ICustomTypeDescriptor.GetConverter()"/>
        /// </summary>
        /// <returns></returns>
        public System.ComponentModel.TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        /// <summary>
        /// <see cref="ICustomTypeDescriptor.GetDefaultEvent()"/>
        /// </summary>
        /// <returns></returns>
        public System.ComponentModel.EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        /// <summary>
        /// <see cref="ICustomTypeDescriptor.GetDefaultProperty()"/>
        /// </summary>
        /// <returns></returns>
        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        /// <summary>
        /// <see cref="ICustomTypeDescriptor.GetEditor(Type)"/>
        /// </summary>
        /// <param name="editorBaseType"></param>
        /// <returns></returns>
        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        /// <summary>
        /// <see cref="ICustomTypeDescriptor.GetEvents(Attribute[])"/>
        /// </summary>
        /// <param name="attributes"></param>
        /// <returns></returns>
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        /// <summary>
        /// <see cref="ICustomTypeDescriptor.GetEvents()"/>
        /// </summary>
        /// <returns></returns>
        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        /// <summary>
        /// <see cref="ICustomTypeDescriptor.GetProperties(Attribute[])"/>
        /// </summary>
        /// <param name="attributes"></param>
        /// <returns></returns>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection retProperties = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(this, true);

            if (null != props)
            {
                // The choices are normalized before the rules are read, so a group whose stored
                // value was just disabled is shown with its replacement rather than the stale
                // value.
                RefreshData();
                
                foreach (PropertyDescriptor pd in props)
                {
                    // This cast assumes every descriptor exposes a BrowsableAttribute.
                    // TypeDescriptor fills in the default (Browsable(true)) when none is declared,
                    // so ba is not null here.
                    var ba = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                    if (ba.Browsable)
                    {
                        if (GetRule(pd.Name))
                        {
                           var enabled = true;
                           // An enum option is shown only if its own rule passes and at least one
                           // of its member names also passes GetRule.
                           if (pd.PropertyType.IsEnum)
                           { 
                              enabled = false;
                              foreach (System.Enum v in Enum.GetValues(pd.PropertyType))
                              {
                                 // If of one of the choices is enabled, than we are enabled.
                                 if (GetRule(v.ToString()))
                                 {
                                    enabled = true;
                                    break;
                                 }
                              }
                           }

                           if (enabled)
                           {
                              // The wrapper shows the external option name, for example "Body" for
                              // O6. Every browsable property name must therefore have a key in
                              // dictInternalToOptionNames, or the indexer throws
                              // KeyNotFoundException.
                              retProperties.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));    
                           }
                        }
                    }
                }
            }

            return retProperties;
        }

        /// <summary>
        /// Get all the properties to save.
        /// </summary>
        /// <returns></returns>
        public PropertyDescriptorCollection GetAllProperties()
        {
            PropertyDescriptorCollection retProperties = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(this, true);

            if (null != props)
            {
                RefreshData();

                foreach (PropertyDescriptor pd in props)
                {
                    // DefaultOptionValues and OverriddenValues are marked Browsable(false), so
                    // they are excluded here along with anything else not meant for the grid.
                    var ba = (BrowsableAttribute)pd.Attributes[typeof(BrowsableAttribute)];
                    if (ba.Browsable)
                    {
                        // Unlike GetProperties, this applies no rules at all. Hidden options are
                        // still returned so that they can be saved.
                        retProperties.Add(new DisplayNamePropertyDescriptor(pd, dictInternalToOptionNames[pd.Name]));
                    }
                }
            }

            return retProperties;
        }

        /// <summary>
        /// <see cref="ICustomTypeDescriptor.GetProperties()"/>
        /// </summary>
        /// <returns></returns>
        public PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        /// <summary>
        /// <see cref="ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor)"/>
        /// </summary>
        /// <param name="pd"></param>
        /// <returns></returns>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        /// <summary>
        /// Get the default values of the options.
        /// </summary>
        /// <returns></returns>
        [System.ComponentModel.Browsable(false)]
        public Dictionary<string, string> DefaultOptionValues
        {
            get
            {
                Dictionary<string, string> values = new Dictionary<string, string>();

                foreach (var pair in dictDefaultValues)
                {
                    var changed = pair.Value;
                    // Despite the local names, this is the current value, not the stored default.
                    // The default is returned only while the option is unchanged.
                    var originalValue = changed.GetValue();

                    // Booleans are written as "True" or "False". Enum values are mapped to their
                    // external names, for example O5 becomes "Body.Analog", so saved data never
                    // holds the internal member names.
                    if (originalValue is bool)
                    {
                        values.Add(pair.Key, changed.GetValue().ToString());                        
                    }
                    else
                    {
                        values.Add(pair.Key, dictInternalToOptionNames[changed.GetValue().ToString()]);
                    }
                }

                return values;
            }
        }

        /// <summary>
        /// Get or set the overridden values.
        /// </summary>
        /// <returns></returns>
        [System.ComponentModel.Browsable(false)]
        public Dictionary<string, string> OverriddenValues
        {
            get
            {
                Dictionary<string, string> values = new Dictionary<string, string>();

                foreach (var pair in dictDefaultValues)
                {
                    var changed = pair.Value;
                    // Only options that differ from their default field are reported, so an empty
                    // dictionary means every option is at its default.
                    if (changed.IsChanged())
                    {
                        var originalValue = changed.GetValue();

                        if (originalValue is bool)
                        {
                            values.Add(pair.Key, changed.GetValue().ToString());
                        }
                        else
                        {
                            values.Add(pair.Key, dictInternalToOptionNames[changed.GetValue().ToString()]);
                        }
                    }
                }

                return values;
            }

            set
            {
                // A null dictionary leaves every option as it is. An empty dictionary resets every
                // option to its default, because no key is found.
                if (null != value)
                {
                    foreach (var pair in dictDefaultValues)
                    {
                        var changed = pair.Value;

                        var doOverride = false;
                        
                        string overriddenValue;
                        if (value.TryGetValue(pair.Key, out overriddenValue))
                        {
                            if (!changed.IsBool)
                            {
                               // The external name is translated back to the member name, for
                               // example "Body.Analog" becomes "O5", which Enum.Parse in SetValue
                               // expects. An unknown name falls through to Reset instead of
                               // throwing.
                               if (dictOptionToInternalNames.TryGetValue(overriddenValue, out overriddenValue))
                               {                                 
                                  doOverride = true;
                               }
                            }
                            else
                            {
                               // Boolean strings are passed through without checking. A value that
                               // bool.Parse rejects, such as "yes", throws FormatException out of
                               // this setter.
                               doOverride = true;
                            }
                        }

                        if (doOverride)
                        {
                            changed.SetValue(overriddenValue);    
                        }
                        else
                        {
                            // Options missing from the input are reset, so setting this property
                            // replaces the whole state rather than merging into it.
                            changed.Reset();
                        }
                    }

                    // Loaded values may combine choices the rules forbid, so they are normalized
                    // once after all options are applied. Normalizing after each option would
                    // depend on dictionary order.
                    RefreshData();
                }

              }
        }

        /// <summary>
        /// Get custom rule value.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool GetCustomRuleValue(int id)
        {
            Func<bool> func;
            // An id with no entry, or a null entry, counts as true. Only a registered function can
            // return false.
            return !dictCustomRules.TryGetValue(id, out func) || func == null || func();
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Get the rule value.
        /// </summary>
        internal bool GetRule(string optionName)
        {
            Func<bool> func;
            // An option with no rule is always allowed. The name can be either an option name such
            // as "O6" or an enum member name such as "O4".
            return !dictRules.TryGetValue(optionName, out func) || func == null || func();
        }

        private readonly Dictionary<string, ValueChanged> dictDefaultValues;

        internal Dictionary<string, string> dictInternalToOptionNames = new Dictionary<string, string>
        {
            {
                "O1", "Orientation.Horizontal"
                }
            ,
            {
                "O2", "Orientation.Vertical"
                }
            ,
            {
                "O3", "Orientation"
                }
            ,
            {
                "O4", "Body.Discrete"
                }
            ,
            {
                "O5", "Body.Analog"
                }
            ,
            {
                "O6", "Body"
                }
            ,
            {
                "O7", "DiscreteCmdType.None"
                }
            ,
            {
                "O8", "DiscreteCmdType.CmdOpen"
                }
            ,
            {
                "O9", "DiscreteCmdType.CmdClose"
                }
            ,
            {
                "O10", "DiscreteCmdType.CmdOpenAndClose"
                }
            ,
            {
                "O11", "DiscreteCmdType"
                }
            ,
            {
                "O12", "Actuator.MOV"
                }
            ,
            {
                "O13", "Actuator.Control"
                }
            ,
            {
                "O14", "Actuator.Damper"
                }
            ,
            {
                "O15", "Actuator"
                }
            ,
            {
                "O16", "LimitSwitches.None"
                }
            ,
            {
                "O17", "LimitSwitches.Dual"
                }
            ,
            {
                "O18", "LimitSwitches.OpenLimitSwitch"
                }
            ,
            {
                "O19", "LimitSwitches.ClosedLimitSwitch"
                }
            ,
            {
                "O20", "LimitSwitches"
                }
            ,
            {
                "O21", "LabelType.StaticText"
                }
            ,
            {
                "O22", "LabelType.CustomPropertyLabel"
                }
            ,
            {
                "O23", "LabelType.ObjectTagname"
                }
            ,
            {
                "O24", "LabelType"
                }
            ,
            {
                "O25", "SymbolMode.Basic"
                }
            ,
            {
                "O26", "SymbolMode.Advanced"
                }
            ,
            {
                "O27", "SymbolMode"
                }
            ,
            {
                "O28", "ValvePositionEngUnitsType.StaticText"
                }
            ,
            {
                "O29", "ValvePositionEngUnitsType.CustomPropertyLabel"
                }
            ,
            {
                "O30", "ValvePositionEngUnitsType"
                }
            ,
            {
                "O31", "Mnemonic"
                }
            ,
            {
                "O32", "PositionIndicator"
                }
            ,
            {
                "O33", "PositionFeedbackAvailable"
                }
            ,
            {
                "O34", "Label"
                }
            ,
            {
                "O35", "QualityStatusIndicator"
                }
            ,
            {
                "O36", "ConnectionPoints"
                }
            ,
            {
                "O37", "AlarmBorder"
                }
            ,
            {
                "O38", "DirectionOfTravelIndicator"
                }
            ,
            {
                "O39", "ControlModeIndicator"
                }
            ,
            {
                "O40", "ValvePositionPVNumericalDisplay"
                }
            ,
            {
                "O41", "ValvePositionEngUnits"
                }
            ,
            {
                "O42", "ValvePositionPVTracker"
                }
            ,
            {
                "O43", "ValvePositionSetpoint"
                }
            ,
            {
                "O44", "ValvePositionController"
                }
            ,
            {
                "O45", "ValvePositionCommandedValue"
                }
            ,
            {
                "O46", "EquipmentStatusIndicator"
                }

        };
        internal Dictionary<string, string> dictOptionToInternalNames = new Dictionary<string, string>
        {
            {
                "Orientation.Horizontal", "O1"
                }
            ,
            {
                "Orientation.Vertical", "O2"
                }
            ,
            {
                "Orientation", "O3"
                }
            ,
            {
                "Body.Discrete", "O4"
                }
            ,
            {
                "Body.Analog", "O5"
                }
            ,
            {
                "Body", "O6"
                }
            ,
            {
                "DiscreteCmdType.None", "O7"
                }
            ,
            {
                "DiscreteCmdType.CmdOpen", "O8"
                }
            ,
            {
                "DiscreteCmdType.CmdClose", "O9"
                }
            ,
            {
                "DiscreteCmdType.CmdOpenAndClose", "O10"
                }
            ,
            {
                "DiscreteCmdType", "O11"
                }
            ,
            {
                "Actuator.MOV", "O12"
                }
            ,
            {
                "Actuator.Control", "O13"
                }
            ,
            {
                "Actuator.Damper", "O14"
                }
            ,
            {
                "Actuator", "O15"
                }
            ,
            {
                "LimitSwitches.None", "O16"
                }
            ,
            {
                "LimitSwitches.Dual", "O17"
                }
            ,
            {
                "LimitSwitches.OpenLimitSwitch", "O18"
                }
            ,
            {
                "LimitSwitches.ClosedLimitSwitch", "O19"
                }
            ,
            {
                "LimitSwitches", "O20"
                }
            ,
            {
                "LabelType.StaticText", "O21"
                }
            ,
            {
                "LabelType.CustomPropertyLabel", "O22"
                }
            ,
            {
                "LabelType.ObjectTagname", "O23"
                }
            ,
            {
                "LabelType", "O24"
                }
            ,
            {
                "SymbolMode.Basic", "O25"
                }
            ,
            {
                "SymbolMode.Advanced", "O26"
                }
            ,
            {
                "SymbolMode", "O27"
                }
            ,
            {
                "ValvePositionEngUnitsType.StaticText", "O28"
                }
            ,
            {
                "ValvePositionEngUnitsType.CustomPropertyLabel", "O29"
                }
            ,
            {
                "ValvePositionEngUnitsType", "O30"
                }
            ,
            {
                "Mnemonic", "O31"
                }
            ,
            {
                "PositionIndicator", "O32"
                }
            ,
            {
                "PositionFeedbackAvailable", "O33"
                }
            ,
            {
                "Label", "O34"
                }
            ,
            {
                "QualityStatusIndicator", "O35"
                }
            ,
            {
                "ConnectionPoints", "O36"
                }
            ,
            {
                "AlarmBorder", "O37"
                }
            ,
            {
                "DirectionOfTravelIndicator", "O38"
                }
            ,
            {
                "ControlModeIndicator", "O39"
                }
            ,
            {
                "ValvePositionPVNumericalDisplay", "O40"
                }
            ,
            {
                "ValvePositionEngUnits", "O41"
                }
            ,
            {
                "ValvePositionPVTracker", "O42"
                }
            ,
            {
                "ValvePositionSetpoint", "O43"
                }
            ,
            {
                "ValvePositionController", "O44"
                }
            ,
            {
                "ValvePositionCommandedValue", "O45"
                }
            ,
            {
                "EquipmentStatusIndicator", "O46"
                }
        };

        /// <summary>
        /// Used to determine the default choice of the choice group.
        /// </summary>
        internal Dictionary<int, Func<bool>> dictCustomRules;

        /// <summary>
        /// Contains all the rules
        /// </summary>
        private Dictionary<string, Func<bool>> dictRules;

        #region Choice Group Default Func

        /// <summary>
        /// The number of time I need to call the properties.
        /// </summary>
        private int choiceGroupCount = 8;
        /// <summary>
        /// This is written by CheckRuleOrFindNextChoice and read by RefreshData, so the two must
        /// run on the same instance and thread.
        /// </summary>
        private bool choiceChanged = false;        

        #region Body
        /// <summary>
        /// O31 set to true disables every ruled option. Nearly every rule below includes !_O31 for
        /// this reason.
        /// </summary>
        private bool O6_rule()
        {
            return (!_O31);
        }

        #endregion
        #region DiscreteCmdType
        private bool O11_rule()
        {
            return (_O6 == EnumO6.O4) && (!_O31);
        }

        #endregion
        #region PositionIndicator
        private bool O32_rule()
        {
            return (_O6 == EnumO6.O5) && (!_O31);
        }

        #endregion
        #region PositionFeedbackAvailable
        private bool O33_rule()
        {
            return (_O6 == EnumO6.O5) && (!_O31);
        }

        #endregion
        #region LimitSwitches
        private bool O20_rule()
        {
            return (!_O31);
        }

        #endregion
        #region Label
        private bool O34_rule()
        {
            return (!_O31);
        }

        #endregion
        #region LabelType
        private bool O24_rule()
        {
            return (_O34) && (!_O31);
        }

        #endregion
        #region QualityStatusIndicator
        private bool O35_rule()
        {
            return (!_O31);
        }

        #endregion
        #region SymbolMode
        private bool O27_rule()
        {
            return (!_O31);
        }

        #endregion
        #region AlarmBorder
        private bool O37_rule()
        {
            return (!_O31) && (_O27 == EnumO27.O26);
        }

        #endregion
        #region DirectionOfTravelIndicator
        private bool O38_rule()
        {
            return (_O27 == EnumO27.O26) && (!_O31);
        }

        #endregion
        #region ControlModeIndicator
        private bool O39_rule()
        {
            return (!_O31) && (_O27 == EnumO27.O26);
        }

        #endregion
        #region ValvePositionPVNumericalDisplay
        private bool O40_rule()
        {
            return (_O6 == EnumO6.O5) && (!_O31) && (_O32) && (_O27 == EnumO27.O26);
        }

        #endregion
        #region ValvePositionEngUnits
        private bool O41_rule()
        {
            // This rule repeats the conditions of O40_rule and adds _O40 itself, so it is false
            // whenever O40 would be hidden. Its value holds regardless of whether O40 is visible.
            return (_O6 == EnumO6.O5) && (!_O31) && (_O40) && (_O33) && (_O32) && (_O27 == EnumO27.O26);
        }

        #endregion
        #region ValvePositionEngUnitsType
        private bool O30_rule()
        {
            return (_O6 == EnumO6.O5) && (!_O31) && (_O40) && (_O41) && (_O33) && (_O32) && (_O27 == EnumO27.O26);
        }

        #endregion
        #region ValvePositionPVTracker
        private bool O42_rule()
        {
            return (_O6 == EnumO6.O5) && (!_O31) && (_O32) && (_O27 == EnumO27.O26);
        }

        #endregion
        #region ValvePositionSetpoint
        private bool O43_rule()
        {
            return (_O6 == EnumO6.O5) && (!_O31) && (_O32) && (_O27 == EnumO27.O26);
        }

        #endregion
        #region ValvePositionController
        private bool O44_rule()
        {
            return (_O6 == EnumO6.O5) && (!_O31) && (_O32) && (_O27 == EnumO27.O26);
        }

        #endregion
        #region ValvePositionCommandedValue
        private bool O45_rule()
        {
            // This rule adds _O44 to the O44_rule conditions, so O45 is hidden whenever O44 is off
            // or hidden.
            return (_O6 == EnumO6.O5) && (_O44) && (!_O31) && (_O32) && (_O27 == EnumO27.O26);
        }

        #endregion
        #region EquipmentStatusIndicator
        private bool O46_rule()
        {
            return (_O27 == EnumO27.O26) && (!_O31);
        }

        #endregion

        #endregion

        #region Choice Group Custom Functions
        
        /// <summary>
        /// Each custom function requires every option it tests to hold the given value and to pass
        /// its own rule. A negated term such as (!_O31 || !GetRule("O31")) is true when the option
        /// is off or when it is hidden.
        /// </summary>
        private bool C0() { return (_O31 && GetRule("O31")) && (_O15 == EnumO15.O12 && GetRule("O15") && GetRule("O12")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C1() { return (_O31 && GetRule("O31")) && (_O15 == EnumO15.O13 && GetRule("O15") && GetRule("O13")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C2() { return (_O31 && GetRule("O31")) && (_O15 == EnumO15.O14 && GetRule("O15") && GetRule("O14")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C3() { return (_O31 && GetRule("O31")) && (_O15 == EnumO15.O12 && GetRule("O15") && GetRule("O12")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C4() { return (_O31 && GetRule("O31")) && (_O15 == EnumO15.O13 && GetRule("O15") && GetRule("O13")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C5() { return (_O31 && GetRule("O31")) && (_O15 == EnumO15.O14 && GetRule("O15") && GetRule("O14")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C6() { return (_O24 == EnumO24.O21 && GetRule("O24") && GetRule("O21")) && (_O38 && GetRule("O38")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C7() { return (_O24 == EnumO24.O22 && GetRule("O24") && GetRule("O22")) && (_O38 && GetRule("O38")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C8() { return (_O24 == EnumO24.O23 && GetRule("O24") && GetRule("O23")) && (_O38 && GetRule("O38")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C9() { return (_O35 && GetRule("O35")) && (_O38 && GetRule("O38")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C10() { return (_O15 == EnumO15.O12 && GetRule("O15") && GetRule("O12")) && (_O38 && GetRule("O38")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C11() { return (_O15 == EnumO15.O13 && GetRule("O15") && GetRule("O13")) && (_O38 && GetRule("O38")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C12() { return (_O15 == EnumO15.O14 && GetRule("O15") && GetRule("O14")) && (_O38 && GetRule("O38")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C13() { return (_O15 == EnumO15.O12 && GetRule("O15") && GetRule("O12")) && (!_O38 || !GetRule("O38")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C14() { return (_O15 == EnumO15.O13 && GetRule("O15") && GetRule("O13")) && (!_O38 || !GetRule("O38")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C15() { return (_O15 == EnumO15.O14 && GetRule("O15") && GetRule("O14")) && (!_O38 || !GetRule("O38")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C16() { return (_O15 == EnumO15.O12 && GetRule("O15") && GetRule("O12")) && (_O38 && GetRule("O38")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C17() { return (_O15 == EnumO15.O13 && GetRule("O15") && GetRule("O13")) && (_O38 && GetRule("O38")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C18() { return (_O15 == EnumO15.O14 && GetRule("O15") && GetRule("O14")) && (_O38 && GetRule("O38")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C19() { return (_O15 == EnumO15.O12 && GetRule("O15") && GetRule("O12")) && (!_O38 || !GetRule("O38")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C20() { return (_O15 == EnumO15.O13 && GetRule("O15") && GetRule("O13")) && (!_O38 || !GetRule("O38")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C21() { return (_O15 == EnumO15.O14 && GetRule("O15") && GetRule("O14")) && (!_O38 || !GetRule("O38")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C22() { return (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C23() { return (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C24() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O32 && GetRule("O32")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C25() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O32 && GetRule("O32")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C26() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O40 && GetRule("O40")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C27() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O40 && GetRule("O40")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (_O41 && GetRule("O41")) ; }
        private bool C28() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O40 && GetRule("O40")) && (_O41 && GetRule("O41")) && (_O30 == EnumO30.O28 && GetRule("O30") && GetRule("O28")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (_O32 && GetRule("O32")) ; }
        private bool C29() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O40 && GetRule("O40")) && (_O41 && GetRule("O41")) && (_O30 == EnumO30.O28 && GetRule("O30") && GetRule("O28")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (_O32 && GetRule("O32")) ; }
        private bool C30() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O40 && GetRule("O40")) && (_O41 && GetRule("O41")) && (_O30 == EnumO30.O29 && GetRule("O30") && GetRule("O29")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (_O32 && GetRule("O32")) ; }
        private bool C31() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O40 && GetRule("O40")) && (_O41 && GetRule("O41")) && (_O30 == EnumO30.O29 && GetRule("O30") && GetRule("O29")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (_O32 && GetRule("O32")) ; }
        private bool C32() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O42 && GetRule("O42")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C33() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O42 && GetRule("O42")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C34() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O43 && GetRule("O43")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C35() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O43 && GetRule("O43")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C36() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O44 && GetRule("O44")) && (_O45 && GetRule("O45")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C37() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O44 && GetRule("O44")) && (_O45 && GetRule("O45")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C38() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O33 && GetRule("O33")) ; }
        private bool C39() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (!_O33 || !GetRule("O33")) ; }
        private bool C40() { return (_O38 && GetRule("O38")) && (_O39 && GetRule("O39")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C41() { return (_O38 && GetRule("O38")) && (_O39 && GetRule("O39")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C42() { return (!_O38 || !GetRule("O38")) && (_O39 && GetRule("O39")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C43() { return (!_O38 || !GetRule("O38")) && (_O39 && GetRule("O39")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C44() { return (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O11 == EnumO11.O8 && GetRule("O11") && GetRule("O8")) && (_O20 == EnumO20.O16 && GetRule("O20") && GetRule("O16")) && (!_O31 || !GetRule("O31")) ; }
        private bool C45() { return (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O11 == EnumO11.O9 && GetRule("O11") && GetRule("O9")) && (_O20 == EnumO20.O16 && GetRule("O20") && GetRule("O16")) && (!_O31 || !GetRule("O31")) ; }
        private bool C46() { return (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O11 == EnumO11.O10 && GetRule("O11") && GetRule("O10")) && (_O20 == EnumO20.O16 && GetRule("O20") && GetRule("O16")) && (!_O31 || !GetRule("O31")) ; }
        private bool C47() { return (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O11 == EnumO11.O8 && GetRule("O11") && GetRule("O8")) && (_O20 == EnumO20.O17 && GetRule("O20") && GetRule("O17")) && (!_O31 || !GetRule("O31")) ; }
        private bool C48() { return (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O11 == EnumO11.O9 && GetRule("O11") && GetRule("O9")) && (_O20 == EnumO20.O17 && GetRule("O20") && GetRule("O17")) && (!_O31 || !GetRule("O31")) ; }
        private bool C49() { return (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O11 == EnumO11.O10 && GetRule("O11") && GetRule("O10")) && (_O20 == EnumO20.O17 && GetRule("O20") && GetRule("O17")) && (!_O31 || !GetRule("O31")) ; }
        private bool C50() { return (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O11 == EnumO11.O8 && GetRule("O11") && GetRule("O8")) && (_O20 == EnumO20.O18 && GetRule("O20") && GetRule("O18")) && (!_O31 || !GetRule("O31")) ; }
        private bool C51() { return (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O11 == EnumO11.O9 && GetRule("O11") && GetRule("O9")) && (_O20 == EnumO20.O18 && GetRule("O20") && GetRule("O18")) && (!_O31 || !GetRule("O31")) ; }
        private bool C52() { return (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O11 == EnumO11.O10 && GetRule("O11") && GetRule("O10")) && (_O20 == EnumO20.O18 && GetRule("O20") && GetRule("O18")) && (!_O31 || !GetRule("O31")) ; }
        private bool C53() { return (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O11 == EnumO11.O8 && GetRule("O11") && GetRule("O8")) && (_O20 == EnumO20.O19 && GetRule("O20") && GetRule("O19")) && (!_O31 || !GetRule("O31")) ; }
        private bool C54() { return (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O11 == EnumO11.O9 && GetRule("O11") && GetRule("O9")) && (_O20 == EnumO20.O19 && GetRule("O20") && GetRule("O19")) && (!_O31 || !GetRule("O31")) ; }
        private bool C55() { return (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O11 == EnumO11.O10 && GetRule("O11") && GetRule("O10")) && (_O20 == EnumO20.O19 && GetRule("O20") && GetRule("O19")) && (!_O31 || !GetRule("O31")) ; }
        private bool C56() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O20 == EnumO20.O16 && GetRule("O20") && GetRule("O16")) && (!_O31 || !GetRule("O31")) && (_O33 && GetRule("O33")) ; }
        private bool C57() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O20 == EnumO20.O16 && GetRule("O20") && GetRule("O16")) && (!_O31 || !GetRule("O31")) && (!_O33 || !GetRule("O33")) ; }
        private bool C58() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O20 == EnumO20.O17 && GetRule("O20") && GetRule("O17")) && (!_O31 || !GetRule("O31")) && (_O33 && GetRule("O33")) ; }
        private bool C59() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O20 == EnumO20.O17 && GetRule("O20") && GetRule("O17")) && (!_O31 || !GetRule("O31")) && (!_O33 || !GetRule("O33")) ; }
        private bool C60() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O20 == EnumO20.O18 && GetRule("O20") && GetRule("O18")) && (!_O31 || !GetRule("O31")) && (_O33 && GetRule("O33")) ; }
        private bool C61() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O20 == EnumO20.O18 && GetRule("O20") && GetRule("O18")) && (!_O31 || !GetRule("O31")) && (!_O33 || !GetRule("O33")) ; }
        private bool C62() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O20 == EnumO20.O19 && GetRule("O20") && GetRule("O19")) && (!_O31 || !GetRule("O31")) && (_O33 && GetRule("O33")) ; }
        private bool C63() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O20 == EnumO20.O19 && GetRule("O20") && GetRule("O19")) && (!_O31 || !GetRule("O31")) && (!_O33 || !GetRule("O33")) ; }
        private bool C64() { return (_O46 && GetRule("O46")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) ; }
        private bool C65() { return (_O24 == EnumO24.O21 && GetRule("O24") && GetRule("O21")) && (!_O38 || !GetRule("O38")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C66() { return (_O24 == EnumO24.O23 && GetRule("O24") && GetRule("O23")) && (!_O38 || !GetRule("O38")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C67() { return (_O24 == EnumO24.O22 && GetRule("O24") && GetRule("O22")) && (!_O38 || !GetRule("O38")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C68() { return (_O37 && GetRule("O37")) && (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O38 && GetRule("O38")) && ((_O46 && GetRule("O46")) || (_O39 && GetRule("O39"))) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C69() { return (_O37 && GetRule("O37")) && (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (!_O38 || !GetRule("O38")) && ((_O46 && GetRule("O46")) || (_O39 && GetRule("O39"))) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C70() { return (_O37 && GetRule("O37")) && (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O38 && GetRule("O38")) && (!_O46 || !GetRule("O46")) && (!_O39 || !GetRule("O39")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C71() { return (_O37 && GetRule("O37")) && (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (!_O38 || !GetRule("O38")) && (!_O46 || !GetRule("O46")) && (!_O39 || !GetRule("O39")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C72() { return (_O37 && GetRule("O37")) && (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O38 && GetRule("O38")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C73() { return (_O37 && GetRule("O37")) && (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (!_O38 || !GetRule("O38")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C74() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (!_O32 || !GetRule("O32")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C75() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (!_O32 || !GetRule("O32")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C76() { return (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O24 == EnumO24.O22 && GetRule("O24") && GetRule("O22")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C77() { return (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O24 == EnumO24.O23 && GetRule("O24") && GetRule("O23")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C78() { return (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O24 == EnumO24.O21 && GetRule("O24") && GetRule("O21")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C79() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O24 == EnumO24.O22 && GetRule("O24") && GetRule("O22")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C80() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O24 == EnumO24.O23 && GetRule("O24") && GetRule("O23")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C81() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O24 == EnumO24.O21 && GetRule("O24") && GetRule("O21")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C82() { return (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O40 && GetRule("O40")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (!_O41 || !GetRule("O41")) ; }
        private bool C83() { return (_O37 && GetRule("O37")) && (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O38 && GetRule("O38")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C84() { return (_O37 && GetRule("O37")) && (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (!_O38 || !GetRule("O38")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C85() { return (_O37 && GetRule("O37")) && (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O38 && GetRule("O38")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C86() { return (_O37 && GetRule("O37")) && (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (!_O38 || !GetRule("O38")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C87() { return (_O46 && GetRule("O46")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (_O38 && GetRule("O38")) ; }
        private bool C88() { return (_O46 && GetRule("O46")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (!_O38 || !GetRule("O38")) ; }
        private bool C89() { return (_O35 && GetRule("O35")) && (!_O38 || !GetRule("O38")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C90() { return (_O35 && GetRule("O35")) && (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C91() { return (_O46 && GetRule("O46")) && (!_O31 || !GetRule("O31")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) ; }
        private bool C92() { return (_O35 && GetRule("O35")) && (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C93() { return (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O11 == EnumO11.O7 && GetRule("O11") && GetRule("O7")) && (_O20 == EnumO20.O18 && GetRule("O20") && GetRule("O18")) && (!_O31 || !GetRule("O31")) ; }
        private bool C94() { return (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O11 == EnumO11.O7 && GetRule("O11") && GetRule("O7")) && (_O20 == EnumO20.O17 && GetRule("O20") && GetRule("O17")) && (!_O31 || !GetRule("O31")) ; }
        private bool C95() { return (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O11 == EnumO11.O7 && GetRule("O11") && GetRule("O7")) && (_O20 == EnumO20.O19 && GetRule("O20") && GetRule("O19")) && (!_O31 || !GetRule("O31")) ; }
        private bool C96() { return (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O11 == EnumO11.O7 && GetRule("O11") && GetRule("O7")) && (_O20 == EnumO20.O16 && GetRule("O20") && GetRule("O16")) && (!_O31 || !GetRule("O31")) ; }
        /// <summary>
        /// A test like _O15 != O14 || !GetRule... is true for every actuator except an allowed O14,
        /// so C97 through C101 and C107 through C110 complement C102 through C105 and C111 through
        /// C114.
        /// </summary>
        private bool C97() { return (_O36 && GetRule("O36")) && (_O15 != EnumO15.O14 || !GetRule("O15") || !GetRule("O14")) && (!_O31 || !GetRule("O31")) && (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (!_O38 || !GetRule("O38")) ; }
        private bool C98() { return (_O36 && GetRule("O36")) && (_O15 != EnumO15.O14 || !GetRule("O15") || !GetRule("O14")) && (!_O31 || !GetRule("O31")) && (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (_O38 && GetRule("O38")) ; }
        private bool C99() { return (_O36 && GetRule("O36")) && (_O31 && GetRule("O31")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) ; }
        private bool C100() { return (_O36 && GetRule("O36")) && (_O15 != EnumO15.O14 || !GetRule("O15") || !GetRule("O14")) && (!_O31 || !GetRule("O31")) && (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (!_O38 || !GetRule("O38")) ; }
        private bool C101() { return (_O36 && GetRule("O36")) && (_O15 != EnumO15.O14 || !GetRule("O15") || !GetRule("O14")) && (!_O31 || !GetRule("O31")) && (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (_O38 && GetRule("O38")) ; }
        private bool C102() { return (_O36 && GetRule("O36")) && (_O15 == EnumO15.O14 && GetRule("O15") && GetRule("O14")) && (!_O31 || !GetRule("O31")) && (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (!_O38 || !GetRule("O38")) ; }
        private bool C103() { return (_O36 && GetRule("O36")) && (_O15 == EnumO15.O14 && GetRule("O15") && GetRule("O14")) && (!_O31 || !GetRule("O31")) && (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (_O38 && GetRule("O38")) ; }
        private bool C104() { return (_O36 && GetRule("O36")) && (_O15 == EnumO15.O14 && GetRule("O15") && GetRule("O14")) && (!_O31 || !GetRule("O31")) && (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (_O38 && GetRule("O38")) ; }
        private bool C105() { return (_O36 && GetRule("O36")) && (_O15 == EnumO15.O14 && GetRule("O15") && GetRule("O14")) && (!_O31 || !GetRule("O31")) && (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (!_O38 || !GetRule("O38")) ; }
        private bool C106() { return (_O36 && GetRule("O36")) && (_O31 && GetRule("O31")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) ; }
        private bool C107() { return (_O36 && GetRule("O36")) && (_O15 != EnumO15.O14 || !GetRule("O15") || !GetRule("O14")) && (!_O31 || !GetRule("O31")) && (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (!_O38 || !GetRule("O38")) ; }
        private bool C108() { return (_O36 && GetRule("O36")) && (_O15 != EnumO15.O14 || !GetRule("O15") || !GetRule("O14")) && (!_O31 || !GetRule("O31")) && (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (_O38 && GetRule("O38")) ; }
        private bool C109() { return (_O36 && GetRule("O36")) && (_O15 != EnumO15.O14 || !GetRule("O15") || !GetRule("O14")) && (!_O31 || !GetRule("O31")) && (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (_O38 && GetRule("O38")) ; }
        private bool C110() { return (_O36 && GetRule("O36")) && (_O15 != EnumO15.O14 || !GetRule("O15") || !GetRule("O14")) && (!_O31 || !GetRule("O31")) && (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (!_O38 || !GetRule("O38")) ; }
        private bool C111() { return (_O36 && GetRule("O36")) && (_O15 == EnumO15.O14 && GetRule("O15") && GetRule("O14")) && (!_O31 || !GetRule("O31")) && (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (!_O38 || !GetRule("O38")) ; }
        private bool C112() { return (_O36 && GetRule("O36")) && (_O15 == EnumO15.O14 && GetRule("O15") && GetRule("O14")) && (!_O31 || !GetRule("O31")) && (_O6 == EnumO6.O4 && GetRule("O6") && GetRule("O4")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (_O38 && GetRule("O38")) ; }
        private bool C113() { return (_O36 && GetRule("O36")) && (_O15 == EnumO15.O14 && GetRule("O15") && GetRule("O14")) && (!_O31 || !GetRule("O31")) && (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (!_O38 || !GetRule("O38")) ; }
        private bool C114() { return (_O36 && GetRule("O36")) && (_O15 == EnumO15.O14 && GetRule("O15") && GetRule("O14")) && (!_O31 || !GetRule("O31")) && (_O6 == EnumO6.O5 && GetRule("O6") && GetRule("O5")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (_O38 && GetRule("O38")) ; }

        #endregion



        #endregion

        /// <summary>
        /// The tables are built before RefreshData runs, because normalization reads dictRules
        /// through GetRule.
        /// </summary>
        public OptionDynamicProperties()
        {
            // Each entry holds five parts: a changed test, a current-value getter, a string
            // setter, a reset to the field ending in D, and an IsBool flag. The key is the
            // external option name used by the save and load dictionaries.
            dictDefaultValues = new Dictionary<string, ValueChanged>
            {
                {
                    "Orientation", new ValueChanged(
                    () => _O3 != _O3D, 
                    () => _O3,  
                    x => _O3 = (EnumO3)Enum.Parse(typeof(EnumO3), x), 
                    () => _O3 = _O3D, 
                    false)
                },
                {
                    "Mnemonic", new ValueChanged(
                    () => _O31 != _O31D, 
                    () => _O31,  
                    x => _O31 = bool.Parse(x), 
                    () => _O31 = _O31D, 
                    true)
                },
                {
                    "Body", new ValueChanged(
                    () => _O6 != _O6D, 
                    () => _O6,  
                    x => _O6 = (EnumO6)Enum.Parse(typeof(EnumO6), x), 
                    () => _O6 = _O6D, 
                    false)
                },
                {
                    "DiscreteCmdType", new ValueChanged(
                    () => _O11 != _O11D, 
                    () => _O11,  
                    x => _O11 = (EnumO11)Enum.Parse(typeof(EnumO11), x), 
                    () => _O11 = _O11D, 
                    false)
                },
                {
                    "PositionIndicator", new ValueChanged(
                    () => _O32 != _O32D, 
                    () => _O32,  
                    x => _O32 = bool.Parse(x), 
                    () => _O32 = _O32D, 
                    true)
                },
                {
                    "PositionFeedbackAvailable", new ValueChanged(
                    () => _O33 != _O33D, 
                    () => _O33,  
                    x => _O33 = bool.Parse(x), 
                    () => _O33 = _O33D, 
                    true)
                },
                {
                    "Actuator", new ValueChanged(
                    () => _O15 != _O15D, 
                    () => _O15,  
                    x => _O15 = (EnumO15)Enum.Parse(typeof(EnumO15), x), 
                    () => _O15 = _O15D, 
                    false)
                },
                {
                    "LimitSwitches", new ValueChanged(
                    () => _O20 != _O20D, 
                    () => _O20,  
                    x => _O20 = (EnumO20)Enum.Parse(typeof(EnumO20), x), 
                    () => _O20 = _O20D, 
                    false)
                },
                {
                    "Label", new ValueChanged(
                    () => _O34 != _O34D, 
                    () => _O34,  
                    x => _O34 = bool.Parse(x), 
                    () => _O34 = _O34D, 
                    true)
                },
                {
                    "LabelType", new ValueChanged(
                    () => _O24 != _O24D, 
                    () => _O24,  
                    x => _O24 = (EnumO24)Enum.Parse(typeof(EnumO24), x), 
                    () => _O24 = _O24D, 
                    false)
                },
                {
                    "QualityStatusIndicator", new ValueChanged(
                    () => _O35 != _O35D, 
                    () => _O35,  
                    x => _O35 = bool.Parse(x), 
                    () => _O35 = _O35D, 
                    true)
                },
                {
                    "ConnectionPoints", new ValueChanged(
                    () => _O36 != _O36D, 
                    () => _O36,  
                    x => _O36 = bool.Parse(x), 
                    () => _O36 = _O36D, 
                    true)
                },
                {
                    "SymbolMode", new ValueChanged(
                    () => _O27 != _O27D, 
                    () => _O27,  
                    x => _O27 = (EnumO27)Enum.Parse(typeof(EnumO27), x), 
                    () => _O27 = _O27D, 
                    false)
                },
                {
                    "AlarmBorder", new ValueChanged(
                    () => _O37 != _O37D, 
                    () => _O37,  
                    x => _O37 = bool.Parse(x), 
                    () => _O37 = _O37D, 
                    true)
                },
                {
                    "DirectionOfTravelIndicator", new ValueChanged(
                    () => _O38 != _O38D, 
                    () => _O38,  
                    x => _O38 = bool.Parse(x), 
                    () => _O38 = _O38D, 
                    true)
                },
                {
                    "ControlModeIndicator", new ValueChanged(
                    () => _O39 != _O39D, 
                    () => _O39,  
                    x => _O39 = bool.Parse(x), 
                    () => _O39 = _O39D, 
                    true)
                },
                {
                    "ValvePositionPVNumericalDisplay", new ValueChanged(
                    () => _O40 != _O40D, 
                    () => _O40,  
                    x => _O40 = bool.Parse(x), 
                    () => _O40 = _O40D, 
                    true)
                },
                {
                    "ValvePositionEngUnits", new ValueChanged(
                    () => _O41 != _O41D, 
                    () => _O41,  
                    x => _O41 = bool.Parse(x), 
                    () => _O41 = _O41D, 
                    true)
                },
                {
                    "ValvePositionEngUnitsType", new ValueChanged(
                    () => _O30 != _O30D, 
                    () => _O30,  
                    x => _O30 = (EnumO30)Enum.Parse(typeof(EnumO30), x), 
                    () => _O30 = _O30D, 
                    false)
                },
                {
                    "ValvePositionPVTracker", new ValueChanged(
                    () => _O42 != _O42D, 
                    () => _O42,  
                    x => _O42 = bool.Parse(x), 
                    () => _O42 = _O42D, 
                    true)
                },
                {
                    "ValvePositionSetpoint", new ValueChanged(
                    () => _O43 != _O43D, 
                    () => _O43,  
                    x => _O43 = bool.Parse(x), 
                    () => _O43 = _O43D, 
                    true)
                },
                {
                    "ValvePositionController", new ValueChanged(
                    () => _O44 != _O44D, 
                    () => _O44,  
                    x => _O44 = bool.Parse(x), 
                    () => _O44 = _O44D, 
                    true)
                },
                {
                    "ValvePositionCommandedValue", new ValueChanged(
                    () => _O45 != _O45D, 
                    () => _O45,  
                    x => _O45 = bool.Parse(x), 
                    () => _O45 = _O45D, 
                    true)
                },
                {
                    "EquipmentStatusIndicator", new ValueChanged(
                    () => _O46 != _O46D, 
                    () => _O46,  
                    x => _O46 = bool.Parse(x), 
                    () => _O46 = _O46D, 
                    true)
                }
            };

            dictRules = new Dictionary<string, Func<bool>>
            {
                {"O6", O6_rule},{"O11", O11_rule},{"O32", O32_rule},{"O33", O33_rule},{"O20", O20_rule},{"O34", O34_rule},{"O24", O24_rule},{"O35", O35_rule},{"O27", O27_rule},{"O37", O37_rule},{"O38", O38_rule},{"O39", O39_rule},{"O40", O40_rule},{"O41", O41_rule},{"O30", O30_rule},{"O42", O42_rule},{"O43", O43_rule},{"O44", O44_rule},{"O45", O45_rule},{"O46", O46_rule},
            };

            dictCustomRules = new Dictionary<int, Func<bool>>
            {
                {0, C0},{1, C1},{2, C2},{3, C3},{4, C4},{5, C5},{6, C6},{7, C7},{8, C8},{9, C9},{10, C10},{11, C11},{12, C12},{13, C13},{14, C14},{15, C15},{16, C16},{17, C17},{18, C18},{19, C19},{20, C20},{21, C21},{22, C22},{23, C23},{24, C24},{25, C25},{26, C26},{27, C27},{28, C28},{29, C29},{30, C30},{31, C31},{32, C32},{33, C33},{34, C34},{35, C35},{36, C36},{37, C37},{38, C38},{39, C39},{40, C40},{41, C41},{42, C42},{43, C43},{44, C44},{45, C45},{46, C46},{47, C47},{48, C48},{49, C49},{50, C50},{51, C51},{52, C52},{53, C53},{54, C54},{55, C55},{56, C56},{57, C57},{58, C58},{59, C59},{60, C60},{61, C61},{62, C62},{63, C63},{64, C64},{65, C65},{66, C66},{67, C67},{68, C68},{69, C69},{70, C70},{71, C71},{72, C72},{73, C73},{74, C74},{75, C75},{76, C76},{77, C77},{78, C78},{79, C79},{80, C80},{81, C81},{82, C82},{83, C83},{84, C84},{85, C85},{86, C86},{87, C87},{88, C88},{89, C89},{90, C90},{91, C91},{92, C92},{93, C93},{94, C94},{95, C95},{96, C96},{97, C97},{98, C98},{99, C99},{100, C100},{101, C101},{102, C102},{103, C103},{104, C104},{105, C105},{106, C106},{107, C107},{108, C108},{109, C109},{110, C110},{111, C111},{112, C112},{113, C113},{114, C114},
            };

            // The constructor normalizes at once, so a new instance never exposes a default choice
            // that its own rules forbid.
            RefreshData();
        }

        /// <summary>
        /// Refreshes the data.
        /// </summary>
        private void RefreshData()
        {
            // The pass repeats at most choiceGroupCount times (8, one per enum group) and stops
            // early once a pass moves nothing. If the rules form a cycle, the loop ends after 8
            // passes with whatever values the last pass left.
            for(var i = 0; i < choiceGroupCount; i++)
            {
              // This is cleared before each pass, so it reflects only this pass. The break below
              // depends on that.
              choiceChanged = false;
              // Every choice group is passed through CheckRuleOrFindNextChoice on each pass, in
              // this fixed order. A rule for one group can read another group's value, so moving
              // one choice can make another invalid. That is why the whole pass repeats.
              _O3 = (EnumO3) CheckRuleOrFindNextChoice(_O3);_O6 = (EnumO6) CheckRuleOrFindNextChoice(_O6);_O11 = (EnumO11) CheckRuleOrFindNextChoice(_O11);_O15 = (EnumO15) CheckRuleOrFindNextChoice(_O15);_O20 = (EnumO20) CheckRuleOrFindNextChoice(_O20);_O24 = (EnumO24) CheckRuleOrFindNextChoice(_O24);_O27 = (EnumO27) CheckRuleOrFindNextChoice(_O27);_O30 = (EnumO30) CheckRuleOrFindNextChoice(_O30);
              // No choice moved in this pass, so every group is stable under the current rules and
              // further passes would change nothing.
              if (!choiceChanged) break;
            }
        }
       
        /// <summary>
        /// Returns the choice if its rule allows it, otherwise the next allowed choice of the same group.
        /// </summary>
        /// <param name="choice"></param>
        /// <returns></returns>
        private Enum CheckRuleOrFindNextChoice(Enum choice)
        {
            // GetRule is called with the enum member name, such as "O12". Only the option names
            // O6, O11, O20, O24, O27, O30 and the boolean options have entries in dictRules. Any
            // name with no entry is always allowed, so a member name without a rule is never
            // moved.
            if (GetRule(choice.ToString()))
            {
                return choice;
            }
            
            // This is set before any replacement is searched for. A choice that is rejected but
            // has no allowed alternative still counts as a change, so RefreshData keeps looping
            // until its pass limit.
            choiceChanged = true;

            var choices = Enum.GetValues(choice.GetType());
            var count = choices.Length;
            // If the value is not a defined member of its enum, this loop runs to the end and
            // leaves choiceIndex equal to count. The forward search is then skipped, and the
            // wrap-around search covers every member from the start.
            var choiceIndex = 0;
            for (; choiceIndex < count; choiceIndex++)
            {
                // Members are compared by integer value rather than by reference, because
                // GetValues yields fresh boxed values that never reference-equal the argument.
                if (Convert.ToInt32(choices.GetValue(choiceIndex)) == Convert.ToInt32(choice))
                {
                    break;
                }
            }

            // we found the choice. Now look for the next choice.
            for (var x = choiceIndex + 1; x < count; x++)
            {
                // The search looks only forward from the current member. For example, with a
                // four-member enum currently at index 1, the order tried is 2, 3, 0. This keeps
                // the replacement predictable rather than always falling back to the first member.
                var newChoice = (Enum)choices.GetValue(x);
                if (GetRule(newChoice.ToString()))
                {
                    return newChoice;
                }
            }

            // we did not find the choice. Look for next choice from the beginning.
            for (var x = 0; x < choiceIndex; x++)
            {
                var newChoice = (Enum)choices.GetValue(x);
                if (GetRule(newChoice.ToString()))
                {
                    return newChoice;
                }
            }
            // If no member of the group is allowed, the rejected choice is kept unchanged rather
            // than failing. The property grid then hides the group, because GetProperties finds no
            // allowed member.
            return choice;
        }        
    }
}
