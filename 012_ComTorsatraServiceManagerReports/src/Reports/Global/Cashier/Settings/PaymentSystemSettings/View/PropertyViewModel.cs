/*
 * Base view model for one editable payment system property. It keeps the property's name, an
 * editable value and a separate default value. When given a messenger, it announces each stored
 * value change as a PropertyChangedMessage.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings.View
{
    internal abstract class PropertyViewModel : BaseValidateViewModel
    {
        private readonly IMessenger messenger;
        private string value;
        private string defaultValue;
        
        protected PropertyViewModel(PaymentSystemProperty property, IMessenger messenger)
        {
            this.messenger = messenger;
            
            Name = property.Name;
            // The messenger is assigned first, so this initial assignment already sends a message
            // when a messenger is present and the setter stores a new value.
            Value = property.Value;
        }
        
        public string Name { get; }

        public string Value
        {
            get => value;
            set
            {
                if (SetPropertyValue(ref this.value, value))
                    messenger?.Send(new PropertyChangedMessage(Name, value));
            }
        }

        public string DefaultValue
        {
            get => defaultValue;
            set => SetPropertyValue(ref defaultValue, value);
        }
    }
}
