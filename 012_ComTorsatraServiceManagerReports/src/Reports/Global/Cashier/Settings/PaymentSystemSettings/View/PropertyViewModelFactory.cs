/*
 * Builds the property view model that matches a payment system property's value type.
 * CreateDefault picks the combo box, multiline or string view model and passes the messenger
 * through. Create builds one with no messenger, then copies the stored default value for the same
 * property name if the dictionary holds one.
 */
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings.View
{
	internal static class PropertyViewModelFactory
	{
		public static PropertyViewModel Create(PaymentSystemProperty property, IDictionary<string, PaymentSystemProperty> defaultProperties)
		{
			var propertyModel = CreateDefault(property, null);
			// A null dictionary, or one without this property's name, leaves DefaultValue as the
			// view model's constructor set it.
			if (defaultProperties != null && defaultProperties.ContainsKey(property.Name))
			{
				propertyModel.DefaultValue = defaultProperties[property.Name].Value;
			}

			return propertyModel;
		}

		public static PropertyViewModel CreateDefault(PaymentSystemProperty property, IMessenger messenger)
		{
			var viewModel = default(PropertyViewModel);
			switch (property.ValueType)
			{
				case PaymentSystemPropertyType.ComboBox:
					viewModel = new ComboBoxPropertyViewModel(property, messenger);
					break;
				case PaymentSystemPropertyType.MultilineString:
					viewModel = new MultilinePropertyViewModel(property, messenger);
					break;
				case PaymentSystemPropertyType.String:
					viewModel = new StringPropertyViewModel(property, messenger);
					break;
				// Any value type not listed above throws instead of returning a null view model.
				default:
					throw new ArgumentOutOfRangeException();
			}

			return viewModel;
		}
	}
}
