/*
 * Wraps one face's payment system settings for editing: its deposit and cashout flags and a list
 * of property view models. Create builds one view model per settings entry and gives them all a
 * single shared Messenger. The default face's property view models publish a
 * PropertyChangedMessage on each value change, and every other face subscribes and copies that
 * value into its matching property's DefaultValue. SaveSettings pushes the edited state back into
 * the wrapped settings object.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings.View
{
    internal class FaceSettingsViewModel : BaseViewModel
    {
        private readonly BLPaymentSystemFaceSettings settings;
        private bool isDepositsEnabled;
        private bool isCashoutsEnabled;
        
        /// <summary>
        /// SingleOrDefault throws if more than one entry is marked default; with none, non-default
        /// faces get null default properties. The ObservableCollection constructor enumerates the
        /// Select, so every view model is built here in list order.
        /// </summary>
        public static ObservableCollection<FaceSettingsViewModel> Create(List<BLPaymentSystemFaceSettings> settingsList)
        {
            Messenger messenger = new ();
            BLPaymentSystemFaceSettings defaultSettings = settingsList
                .SingleOrDefault(settings => settings.IsDefault);
            
            return new(settingsList
                .Select(settings => new FaceSettingsViewModel(settings, defaultSettings?.Properties, messenger)));
        }
        
        private FaceSettingsViewModel(BLPaymentSystemFaceSettings settings,
            IDictionary<string, PaymentSystemProperty> defaultProperties,
            IMessenger messenger)
        {
            this.settings = settings;
            
            IsDefault = settings.IsDefault;
            IsDepositsEnabled = settings.IsDepositsEnabled;
            IsCashoutsEnabled = settings.IsCashoutsEnabled;
            
            // The default face is labelled Default, and its properties are built with the
            // messenger so that its edits are broadcast to the other faces.
            if (IsDefault)
            {
                Face = "Default";
                PropertyViewModelList = settings.Properties.Values
                    .Select(property => PropertyViewModelFactory.CreateDefault(property, messenger))
                    .ToList();
                
                // Returning here leaves the default face unsubscribed and its
                // ResetPropertiesCommand null.
                return;
            }
            
            Face = settings.Face;
            PropertyViewModelList = settings.Properties.Values
                .Select(property => PropertyViewModelFactory.Create(property, defaultProperties))
                .ToList();
            
            messenger.Register<PropertyChangedMessage>(this, OnDefaultPropertyChanged);
            ResetPropertiesCommand = new DelegateCommand(ResetProperties);
        }

        public bool IsDefault { get; }
        public string Face { get; }

        public bool IsDepositsEnabled
        {
            get => isDepositsEnabled;
            set => SetPropertyValue(ref isDepositsEnabled, value);
        }

        public bool IsCashoutsEnabled
        {
            get => isCashoutsEnabled;
            set => SetPropertyValue(ref isCashoutsEnabled, value);
        }
        
        public List<PropertyViewModel> PropertyViewModelList { get; }
        
        public IDelegateCommand ResetPropertiesCommand { get; }
        
        /// <summary>
        /// The default face's deposit and cashout flags are not written back. Property values are
        /// written by name for every face.
        /// </summary>
        public void SaveSettings()
        {
            if (!IsDefault)
            {
                settings.IsDepositsEnabled = IsDepositsEnabled;
                settings.IsCashoutsEnabled = IsCashoutsEnabled;
            }
            
            foreach (var property in PropertyViewModelList)
            {
                settings.ChangePropertyValue(property.Name, property.Value);
            }
        }
        
        /// <summary>
        /// Single requires exactly one property with the message's name in this face; none or
        /// several throws InvalidOperationException.
        /// </summary>
        private void OnDefaultPropertyChanged(PropertyChangedMessage message) => 
            PropertyViewModelList
                .Single(property => property.Name == message.Name)
                .DefaultValue = message.Value;

        /// <summary>
        /// After a Yes answer every property value is set to an empty string; any other answer
        /// leaves the values unchanged.
        /// </summary>
        private void ResetProperties()
        {
            if (MessageHelper.ShowQuestionMessage($"Reset to default?") != System.Windows.Forms.DialogResult.Yes)
                return;

            foreach (PropertyViewModel propertyViewModel in PropertyViewModelList)
            {
                propertyViewModel.Value = string.Empty;
            }
        }
    }
}
