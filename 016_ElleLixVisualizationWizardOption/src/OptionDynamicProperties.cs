using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace ElleLix.Visualization.WizardOptions
{
	/// <summary>
	/// This class packs all the Options and their allowable default values into one dynamic class. In case of choices(eg: strings), This class converts the choice into enum and back.
	/// This allows the appearance to show the choice while hiding the enum.
	/// </summary>
	public class OptionDynamicProperties : INotifyPropertyChanged, ICustomTypeDescriptor
	{
		#region The properties

		/// <summary>
		/// Indicates the horizontal or vertical orientation of the symbol.
		/// </summary>
		[Bindable(true)]
		[Browsable(true)]
		[Category("\t\t\t\t\t\t\tWizard Options")]
		[Description("Indicates the horizontal or vertical orientation of the symbol.")]
		public EnumO3 O3
		{
			get { return _O3; }
			// The changed event carries an empty property name, which bindings read as a signal that all
			// properties may have changed, because options hide one another. The same applies to
			// the other setters.
			set { _O3 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
		}
		private EnumO3 _O3;
		private EnumO3 _O3D;
		[TypeConverter(typeof(ChoiceGroupTypeConverter))]
		public enum EnumO3
		{
			O1,
			O2,
		}

		/// <summary>
		/// This option enables a range to be set around the Key Performance Indicator target value.
		/// </summary>
		[Bindable(true)]
		[Browsable(true)]
		[Category("\t\t\t\t\t\t\tWizard Options")]
		[Description("This option enables a range to be set around the Key Performance Indicator target value.")]
		public bool O8
		{
			get { return _O8; }
			set { _O8 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
		}
		private bool _O8;
		private bool _O8D;

		/// <summary>
		/// Makes the descriptive Label available.At run time, the label is shown or hidden using the LabelVisible custom property.
		/// </summary>
		[Bindable(true)]
		[Browsable(true)]
		[Category("\t\t\t\t\t\t\tWizard Options")]
		[Description("Makes the descriptive Label available.At run time, the label is shown or hidden using the LabelVisible custom property.")]
		public bool O9 
		{
			get { return _O9; }
			set { _O9 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
		}
		private bool _O9 = true;
		private bool _O9D = true;

		/// <summary>
		/// These options determine how the symbol's label is specified.  StaticText, 
		/// which is a static string set from the Substitute Strings function. 
		/// CustomPropertyLabel, which can be a dynamic name associated with the value 
		/// of a symbol custom property. ObjectTagname, which can be associated with an 
		/// object's tagname.
		/// </summary>
		[Bindable(true)]
		[Browsable(true)]
		[Category("\t\t\t\t\t\t\tWizard Options")]
		[Description("These options determine how the symbol's label is specified.  StaticText, which is a static string set from the Substitute Strings function. CustomPropertyLabel, which can be a dynamic name associated with the value of a symbol custom property. ObjectTagname, which can be associated with an object's tagname.")]
		public EnumO7 O7
		{
			get { return _O7; }
			set { _O7 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
		}
		private EnumO7 _O7;
		private EnumO7 _O7D;
		[TypeConverter(typeof(ChoiceGroupTypeConverter))]
		public enum EnumO7
		{
			O4,
			O5,
			O6,
		}

		/// <summary>
		/// Enables the display of the data quality status indicator. 
		/// </summary>
		[Bindable(true)]
		[Browsable(true)]
		[Category("\t\t\t\t\t\t\tWizard Options")]
		[Description("Enables the display of the data quality status indicator. ")]
		public bool O10 
		{
			get { return _O10; }
			set { _O10 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
		}
		private bool _O10 = true;
		private bool _O10D = true;

		/// <summary>
		/// Specifies if an Alarm Border appears around a symbol during an alarm state. 
		/// When True, set the following custom properties to reference values to enable
		///  Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, 
		/// AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and 
		///  AlarmIndicatorVisible.
		/// </summary>
		[Bindable(true)]
		[Browsable(true)]
		[Category("\t\t\t\t\t\t\tWizard Options")]
		[Description("Specifies if an Alarm Border appears around a symbol during an alarm state. When True, set the following custom properties to reference values to enable Alarm Border animation: AlarmMostUrgentAcked, AlarmMostUrgentInAlarm, AlarmMostUrgentMode, AlarmMostUrgentSeverity, AlarmMostUrgentShelved, and AlarmIndicatorVisible.")]
		public bool O11 
		{
			get { return _O11; }
			set { _O11 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
		}
		private bool _O11;
		private bool _O11D;

		/// <summary>
		/// Tracker enables the display of the Tracker indicator line on the meter. 
		/// When True, set the Tracker custom property to a reference value. 
		/// </summary>
		[Bindable(true)]
		[Browsable(true)]
		[Category("\t\t\t\t\t\t\tWizard Options")]
		[Description("Tracker enables the display of the Tracker indicator line on the meter. When True, set the Tracker custom property to a reference value. ")]
		public bool O12 
		{
			get { return _O12; }
			set { _O12 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty)); }
		}
		private bool _O12;
		private bool _O12D;

		#endregion

		#region Internal Dictionaries

		/// <summary>
		/// A translation dictionary between the visible option names and the internal names
		/// </summary>
		internal Dictionary<string, string> dictOptionToInternalNames;

		/// <summary>
		/// A translation dictionary between the internal property names and the option names
		/// that are visible on the Wizard. Used while setting and getting values on the 
		/// visual cues, as they still work using internal option names
		/// </summary>
		internal Dictionary<string, string> dictInternalToOptionNames;

		/// <summary>
		/// Custom Rule Function mapping that is buillt from the Option Rules JSON, where
		/// context free grammar rule string is converted into a function
		/// Only function definitions created as strings in the JSON, need to
		/// be mapped here
		/// </summary>
		internal Dictionary<int, Func<bool>> dictCustomRules;
		#endregion

		/// <summary>
		/// Keyed by the option names that the server uses. Each entry compares a field with its
		/// _xxD default and can read, parse, set or reset that field.
		/// </summary>
		private Dictionary<string, ValueChanged> dictDefaultValues;

		/// <summary>
		/// Rules are a dictionary of options to the logic as a lamba.
		/// Only the option names ( not the values) can be used in the mapping
		/// At present, we only support 'AND' logic in the JSON grammar file,
		/// that maps to &&. If the JSON mentions name1.name2 => name1 || name2
		/// then the rule is of the form O1 | O2 etc.
		/// For rules with 'AND' and 'OR' combination, we need to introduce 
		/// custom rules in the dictCustomRule, which needs to be mapped here
		/// </summary>
		private Dictionary<string, Func<bool>> dictRules;

		#region the rule mapping functions

		private bool O7_rule()
		{
		    // LabelType is offered only while Label is enabled.
		    return _O9;
		}
		
		#endregion

		#region Functions to evaluate a custom rule

		/// <summary>
		///  Rule = (O3.O2 && O3 && O2).(O11 && O11)
		/// </summary>
		private bool C0()
		{
			// GetRule on "O3", "O2" and "O11" is true unless dictRules holds an entry for that
			// name, so these terms only matter once such rules are added.
			return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (_O11 && GetRule("O11")));
		} // C0

		/// <summary>
		///  Rule = (O3.O1 && O3 && O1).(O11 && O11)
		/// </summary>
		private bool C1()
		{
			return ((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (_O11 && GetRule("O11")));
		} // C1

		/// <summary>
		///  Rule = (O7.O4 && O7 && O4).(O3.O1 && O3 && O1)
		/// </summary>
		private bool C2()
		{
			return ((_O7 == EnumO7.O4 && GetRule("O7") && GetRule("O4")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")));
		} // C2

		/// <summary>
		///  Rule = (O7.O5 && O7 && O5).(O3.O1 && O3 && O1)
		/// </summary>
		private bool C3()
		{
			return ((_O7 == EnumO7.O5 && GetRule("O7") && GetRule("O5")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")));
		} // C3

		/// <summary>
		///  Rule = (O7.O6 && O7 && O6).(O3.O1 && O3 && O1)
		/// </summary>
		private bool C4()
		{
			return ((_O7 == EnumO7.O6 && GetRule("O7") && GetRule("O6")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")));
		} // C4

		/// <summary>
		///  Rule = (O10 && O10).(O3.O2 && O3 && O2)
		/// </summary>
		private bool C5()
		{
			return ((_O10 && GetRule("O10")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")));
		} // C5

		/// <summary>
		///  Rule = (O10 && O10).(O3.O1 && O3 && O1)
		/// </summary>
		private bool C6()
		{
			return ((_O10 && GetRule("O10")) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")));
		} // C6

		/// <summary>
		///  Rule = (O3.O1 && O3 && O1).(!O8 && O8)
		/// </summary>
		private bool C7()
		{
			// Although the Rule text reads "(!O8 && O8)", the code requires only that DynamicRange
			// is off or hidden, as an OR. C8, C13 and C14 follow the same pattern.
			return ((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (!_O8 || !GetRule("O8")));
		} // C7

		/// <summary>
		///  Rule = (O3.O2 && O3 && O2).(!O8 && O8)
		/// </summary>
		private bool C8()
		{
			return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (!_O8 || !GetRule("O8")));
		} // C8

		/// <summary>
		///  Rule = (O7.O4 && O7 && O4).(O3.O2 && O3 && O2)
		/// </summary>
		private bool C9()
		{
			return ((_O7 == EnumO7.O4 && GetRule("O7") && GetRule("O4")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")));
		} // C9

		/// <summary>
		///  Rule = (O7.O6 && O7 && O6).(O3.O2 && O3 && O2)
		/// </summary>
		private bool C10()
		{
			return ((_O7 == EnumO7.O6 && GetRule("O7") && GetRule("O6")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")));
		} // C10

		/// <summary>
		///  Rule = (O7.O5 && O7 && O5).(O3.O2 && O3 && O2)
		/// </summary>
		private bool C11()
		{
			return ((_O7 == EnumO7.O5 && GetRule("O7") && GetRule("O5")) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")));
		} // C11

		/// <summary>
		///  Rule = (O3.O2 && O3 && O2).(O8 && O8)
		/// </summary>
		private bool C12()
		{
			return ((_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")) && (_O8 && GetRule("O8")));
		} // C12

		/// <summary>
		///  Rule = (O12 && O12).(!O8 && O8).(O3.O2 && O3 && O2)
		/// </summary>
		private bool C13()
		{
			return (((_O12 && GetRule("O12")) && (!_O8 || !GetRule("O8"))) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")));
		} // C13

		/// <summary>
		///  Rule = (O12 && O12).(!O8 && O8).(O3.O1 && O3 && O1)
		/// </summary>
		private bool C14()
		{
			return (((_O12 && GetRule("O12")) && (!_O8 || !GetRule("O8"))) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")));
		} // C14

		/// <summary>
		///  Rule = (O12 && O12).(O8 && O8).(O3.O2 && O3 && O2)
		/// </summary>
		private bool C15()
		{
			return (((_O12 && GetRule("O12")) && (_O8 && GetRule("O8"))) && (_O3 == EnumO3.O2 && GetRule("O3") && GetRule("O2")));
		} // C15

		/// <summary>
		///  Rule = (O12 && O12).(O8 && O8).(O3.O1 && O3 && O1)
		/// </summary>
		private bool C16()
		{
			return (((_O12 && GetRule("O12")) && (_O8 && GetRule("O8"))) && (_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")));
		} // C16

		/// <summary>
		///  Rule = (O3.O1 && O3 && O1).(O8 && O8)
		/// </summary>
		private bool C17()
		{
			return ((_O3 == EnumO3.O1 && GetRule("O3") && GetRule("O1")) && (_O8 && GetRule("O8")));
		} // C17

		#endregion

		public OptionDynamicProperties()
		{
			// These keys must match dictInternalToOptionNames values exactly. DefaultOptionValues,
			// OverriddenValues and the setter all depend on them. The last argument marks bool
			// options whose string passes straight to Boolean.Parse.
			dictDefaultValues = new Dictionary<string, ValueChanged>
			{
				{
					"Orientation",
					new ValueChanged(
						() => !_O3.Equals(_O3D),
						() => _O3,
						(string x) => _O3 = (EnumO3)Enum.Parse(typeof(EnumO3), x),
						() => _O3 = _O3D, 
						false)
				},
				{
					"DynamicRange",
					new ValueChanged(
						() => !_O8.Equals(_O8D),
						() => _O8,
						(string x) => _O8 = Boolean.Parse(x),
						() => _O8 = _O8D, 
						true)
				},
				{
					"Label",
					new ValueChanged(
						() => !_O9.Equals(_O9D),
						() => _O9,
						(string x) => _O9 = Boolean.Parse(x),
						() => _O9 = _O9D, 
						true)
				},
				{
					"LabelType",
					new ValueChanged(
						() => !_O7.Equals(_O7D),
						() => _O7,
						(string x) => _O7 = (EnumO7)Enum.Parse(typeof(EnumO7), x),
						() => _O7 = _O7D, 
						false)
				},
				{
					"QualityStatusIndicator",
					new ValueChanged(
						() => !_O10.Equals(_O10D),
						() => _O10,
						(string x) => _O10 = Boolean.Parse(x),
						() => _O10 = _O10D, 
						true)
				},
				{
					"AlarmBorder",
					new ValueChanged(
						() => !_O11.Equals(_O11D),
						() => _O11,
						(string x) => _O11 = Boolean.Parse(x),
						() => _O11 = _O11D, 
						true)
				},
				{
					"Tracker",
					new ValueChanged(
						() => !_O12.Equals(_O12D),
						() => _O12,
						(string x) => _O12 = Boolean.Parse(x),
						() => _O12 = _O12D, 
						true)
				},
			};

			dictRules = new Dictionary<string, Func<bool>>
			{
				{ "O7", O7_rule },
			};

			// Must stay the exact inverse of dictOptionToInternalNames. Property and enum member
			// names index into it, so a missing entry throws KeyNotFoundException in GetProperties
			// and in the value getters.
			dictInternalToOptionNames = new Dictionary<string, string>
			{
				{"O1", "Orientation.Horizontal"},
				{"O2", "Orientation.Vertical"},
				{"O3", "Orientation"},
				{"O4", "LabelType.StaticText"},
				{"O5", "LabelType.CustomPropertyLabel"},
				{"O6", "LabelType.ObjectTagname"},
				{"O7", "LabelType"},
				{"O8", "DynamicRange"},
				{"O9", "Label"},
				{"O10", "QualityStatusIndicator"},
				{"O11", "AlarmBorder"},
				{"O12", "Tracker"},
			};

			dictOptionToInternalNames = new Dictionary<string, string>
			{
				{"Orientation.Horizontal", "O1"},
				{"Orientation.Vertical", "O2"},
				{"Orientation", "O3"},
				{"LabelType.StaticText", "O4"},
				{"LabelType.CustomPropertyLabel", "O5"},
				{"LabelType.ObjectTagname", "O6"},
				{"LabelType", "O7"},
				{"DynamicRange", "O8"},
				{"Label", "O9"},
				{"QualityStatusIndicator", "O10"},
				{"AlarmBorder", "O11"},
				{"Tracker", "O12"},
			};

			dictCustomRules = new Dictionary<int, Func<bool>>
			{
				{0, C0},
				{1, C1},
				{2, C2},
				{3, C3},
				{4, C4},
				{5, C5},
				{6, C6},
				{7, C7},
				{8, C8},
				{9, C9},
				{10, C10},
				{11, C11},
				{12, C12},
				{13, C13},
				{14, C14},
				{15, C15},
				{16, C16},
				{17, C17},
			};

			// Moves the initial enum choices off any value a rule already hides.
			RefreshData();
		}

		/// <summary>
		/// This iterates through each of the properties, and if a specific
		/// choice is not available, the available one is chosen
		/// </summary>
		private void RefreshData()
		{
			// Each pass can move one group off a hidden choice, and that move can hide or show
			// choices in another group. Two groups means at most two passes; the loop stops early
			// once a pass changes nothing.
			for (int i = 0; i < choiceGroupCount; i++)
			{
				// CheckRuleOrFindNextChoice sets this flag whenever it replaces a choice, so
				// clearing it here makes it describe only the current pass.
				choiceChanged = false;
				

// Orientation is settled before LabelType. With only O7_rule registered, neither result depends on
// the other, but a new rule would make this order matter.
_O3 = (EnumO3)CheckRuleOrFindNextChoice(_O3);
_O7 = (EnumO7)CheckRuleOrFindNextChoice(_O7);

				// If no choice moved in this pass, a further pass would give the same result.
				if (!choiceChanged) break;
			}
		}

		/// <summary>
		/// Must equal the number of enum choice groups reassigned inside RefreshData.
		/// </summary>
		private int choiceGroupCount = 2;
		private bool choiceChanged;

		#region Binding updates

		//This is for binding notifications
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region Default and changed property values

		/// <summary>
		/// A string dictionary of all properties with their default values,
		/// which is stored in the AAO configuration, to talk to the server.
		/// On the server side, it uses option names, that work regardless
		/// of whether the actual option is enum or bool/bool
		/// </summary>
		[Browsable(false)]
		public Dictionary<string, string> DefaultOptionValues
		{
			get
			{
				var defaults = new Dictionary<string, string>();
				foreach (var item in dictDefaultValues)
				{
					var currentAction = item.Value;
					//For bool values, we can directly write out the value
					//to the option string
					var value = currentAction.GetValue();
					// Bool values are written as "True" or "False". Enum values are mapped from
					// the member name to the option name. For example, O1 becomes
					// "Orientation.Horizontal".
					if (value is bool)
					{
						// GetValue is called a second time here. It returns the same field value
						// as the first call.
						defaults.Add(item.Key, currentAction.GetValue().ToString());
					}
					else
					{
						defaults.Add(item.Key,
							dictInternalToOptionNames[currentAction.GetValue().ToString()]);
					}
				}
				return defaults;
			}
		}

		/// <summary>
		/// A string dictionary of all properties with the changed values which
		/// are non-default. Earlier we generate the Default Values and then 
		/// based on this, we generate the changed values. This is used for the
		/// symbol update verb, where the object has been changed on the canvas
		/// and now we need to go back up to the option window
		/// </summary>
		[Browsable(false)]
		public Dictionary<string, string> OverriddenValues
		{
			get
			{
				var overrideValues = new Dictionary<string, string>();
				foreach (var item in dictDefaultValues)
				{
					var currentAction = item.Value;
					// Only values that differ from their _xxD default are included. Direct field
					// writes bypass notifications, so those values are never reported here.
					if (currentAction.IsChanged())
					{
						var value = currentAction.GetValue();
						if (value is bool)
						{
							overrideValues.Add(item.Key, currentAction.GetValue().ToString());
						}
						else
						{
							overrideValues.Add(item.Key,
								dictInternalToOptionNames[currentAction.GetValue().ToString()]);
						}
					}
				}
				return overrideValues;
			}
			set
			{
				// A null value leaves every option untouched. A non-null dictionary resets any key
				// it omits to its default.
				if (value != null)
				{
					foreach (var item in dictDefaultValues)
					{
						var indValue = item.Value;
						string toSet;
						var blnFound = false;
						// If an enum option name is not recognised, the value is reset instead of
						// making Enum.Parse throw. A bool string that is not "True" or "False"
						// still throws FormatException from Boolean.Parse.
						if (value.TryGetValue(item.Key, out toSet))
						{	
							if (!indValue.IsBool)
							{
								// The out parameter overwrites toSet with the internal enum member
								// name, for example "LabelType.StaticText" becomes "O4". On
								// failure it sets toSet to null, which is unused because blnFound
								// stays false.
								if (dictOptionToInternalNames.TryGetValue(toSet, out toSet))
								{
									blnFound = true;
								}
							}
							else
							{
								blnFound = true;
							}
						}
						if (blnFound)
						{
							indValue.SetValue(toSet);
						}
						else
						{
							// Setting the field directly raises no PropertyChanged. Neither does
							// SetValue.
							indValue.Reset();
						}
					}
					// Incoming values can name a choice that the rules hide, so they are moved to
					// an available choice.
					RefreshData();
				}
			}
		}

		#endregion

		#region Implements ICustomTypeDescriptor
		
		public AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}
		public string GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}
		public string GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}
		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}
		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}
		public PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}
		public object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}
		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}
		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			var propertyDescriptorCollection = new PropertyDescriptorCollection(null);
			var propertyDescriptors = TypeDescriptor.GetProperties(this, true);
			if (propertyDescriptors != null)
			{
				// Choices are corrected before visibility is checked, so the grid never shows a
				// hidden selected value.
				RefreshData();
				foreach (PropertyDescriptor descriptor in propertyDescriptors)
				{
					// This assumes the attribute is always present. TypeDescriptor supplies
					// BrowsableAttribute.Yes by default when none is declared.
					var attrBrowsable = (BrowsableAttribute)descriptor.Attributes[typeof(BrowsableAttribute)];
					if (attrBrowsable.Browsable)
					{
						if (GetRule(descriptor.Name))
						{
							var hasBrowsableChoices = true;
							// An enum property is shown only if at least one of its members passes
							// its rule. Otherwise the grid would offer no valid value.
							if (descriptor.PropertyType.IsEnum)
							{
								hasBrowsableChoices = false;
								foreach (var choice in Enum.GetValues(descriptor.PropertyType))
								{
									if (GetRule(choice.ToString()))
									{
										hasBrowsableChoices = true;
										break;
									}
								}
							}
							if (hasBrowsableChoices)
							{
								// The display name is the option name, such as "Orientation",
								// instead of the internal O3.
								propertyDescriptorCollection.Add(
									new DisplayNamePropertyDescriptor(descriptor, 
										dictInternalToOptionNames[descriptor.Name]));
							}
						}
					}
				}
			}
			return propertyDescriptorCollection;
		}

		/// <summary>
		/// Returns every browsable property, whatever its rule says. It still calls RefreshData
		/// first, so choices may change as a side effect.
		/// </summary>
		public PropertyDescriptorCollection GetAllProperties()
		{
			var propertyDescriptorCollection = new PropertyDescriptorCollection(null);
			var propertyDescriptors = TypeDescriptor.GetProperties(this, true);
			if (propertyDescriptors != null)
			{
				RefreshData();
				foreach (PropertyDescriptor descriptor in propertyDescriptors)
				{
					var attrBrowsable = (BrowsableAttribute)descriptor.Attributes[typeof(BrowsableAttribute)];
					if (attrBrowsable.Browsable)
					{
						propertyDescriptorCollection.Add(
							new DisplayNamePropertyDescriptor(descriptor, 
								dictInternalToOptionNames[descriptor.Name]));
					}
				}
			}
			return propertyDescriptorCollection;
		}

		public PropertyDescriptorCollection GetProperties()
		{
			return (GetProperties(null));
		}
		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			// Every descriptor is bound to this instance, including the wrapped ones.
			return this;
		}
		#endregion

		#region Get/Check values
		/// <summary>
		/// To be called from the symbol, to get a custom rule's reference, created
		/// in the OptionRules.json
		/// </summary>
		public bool GetCustomRuleValue(int id)
		{
			Func<bool> function = null;
			// An unknown id or a null function counts as true, so the symbol sees the rule as met.
			return !dictCustomRules.TryGetValue(id, out function)
				||
				function == null
				||
				function();
		}

		/// <summary>
		/// Determines if the option is visible or not, based on the custom rule that
		/// was defined in the OptionRules.JSON
		/// </summary>
		internal bool GetRule(string optionName)
		{
			Func<bool> function = null;
			// An option with no rule entry, or with a null rule, is always visible. Only "O7" has
			// a rule now, so every other property and enum choice passes.
			return !dictRules.TryGetValue(optionName, out function) 
				||
				function == null
				||
				function();
		}

		/// <summary>
		/// Routine to determine if a choice is not available, then move onto the
		/// next one. This iterates through all enum values. If we see a match,
		/// then the next choice is selected, else it cycles around.
		/// Effectively, it should return this default choice, if unavailable
		/// </summary>
		private Enum CheckRuleOrFindNextChoice(Enum choice)
		{
			if (GetRule(choice.ToString()))
			{
				return choice;
			}

			// This is set even when no alternative is found, so RefreshData runs its full number
			// of passes in that case.
			choiceChanged = true;

			var values = Enum.GetValues(choice.GetType());
			var valueCount = values.Length;
			var initChoice = 0;
			// Finds the index of the current choice by its numeric value. If it is not a defined
			// member, initChoice ends at valueCount, the forward search is skipped, and the wrap
			// search covers every value.
			for (; initChoice < valueCount; initChoice++)
			{
				if (Convert.ToInt32(values.GetValue(initChoice)) == Convert.ToInt32(choice)) break;
			}
			for (var i = initChoice + 1; i < valueCount; i++)
			{
				var value = (Enum)values.GetValue(i);
				if (GetRule(value.ToString()))
				{
					return value;
				}
			}

			for (var i = 0; i < initChoice; i++)
			{
				var value = (Enum)values.GetValue(i);
				if (GetRule(value.ToString()))
				{
					return value;
				}
			}
			return choice;
		}
		#endregion
	}

	/// <summary>
	/// Class for the ChangedOptions and the IsDefault values
	/// </summary>
	public class ValueChanged
	{
		public Func<bool> IsChanged { get; set; }

		public Func<object> GetValue { get; set; }

		public Action<string> SetValue { get; set; }

		public Action Reset { get; set; }

		public bool IsBool { get; set; }

		public ValueChanged(Func<bool> isChanged, Func<object> getValue,
			Action<string> setValue, Action reset, bool isBool)
		{
			IsChanged = isChanged;
			GetValue = getValue;
			SetValue = setValue;
			Reset = reset;
			IsBool = isBool;
		}
	}


	/// <summary>
	/// Wraps a descriptor only to replace its DisplayName. Every other member delegates to the
	/// wrapped descriptor.
	/// </summary>
	internal class DisplayNamePropertyDescriptor : PropertyDescriptor
	{
		#region Overrides
		public override string DisplayName
		{
			get { return displayName; }
		}
		public override Type PropertyType
		{
			get { return parent.PropertyType; }
		}
		public override bool IsReadOnly
		{
			get { return parent.IsReadOnly; }
		}
		public override Type ComponentType
		{
			get { return parent.ComponentType; }
		}
		public override bool ShouldSerializeValue(object component)
		{
			return parent.ShouldSerializeValue(component);
		}
		public override object GetValue(object component)
		{
			return parent.GetValue(component);
		}
		public override void SetValue(object component, object value)
		{
			parent.SetValue(component, value);
		}
		public override void ResetValue(object component)
		{
			parent.ResetValue(component);
		}
		public override bool CanResetValue(object component)
		{
			return parent.CanResetValue(component);
		}
		#endregion

		#region Private
		private string displayName;
		private PropertyDescriptor parent;
		#endregion

		#region Public
		public DisplayNamePropertyDescriptor(PropertyDescriptor parent, string displayName)
			: base(parent)
		{
			this.displayName = displayName;
			this.parent = parent;
		}
		#endregion
	}
}
