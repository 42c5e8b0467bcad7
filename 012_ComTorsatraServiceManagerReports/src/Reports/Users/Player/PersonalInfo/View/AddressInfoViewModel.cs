/*
 * Edits a player's address, city, state, zip code and country, and writes them back into the
 * shared PlayerPersonal object on Save. The constructor reads input masks from the session's
 * validity-check constants, copies the player's current values and loads the country list from a
 * session dictionary. Any change to city, state, zip code or country clears the address's verified
 * flag through its VerifiableFieldViewModel, so editing part of the address requires verifying it
 * again. Nothing reaches the player until Save is called.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo.View
{
    internal class AddressInfoViewModel : BaseValidateViewModel
    {
        public AddressInfoViewModel(PlayerPersonal player, SessionContext context)
        {
            this.player = player;
            this.context = context;
            
            // The address mask is not exposed as a property; it is handed to the address field's
            // own view model below.
            var addressMask = GetMask(EditMaskKeys.Address);
            CityMask = GetMask(EditMaskKeys.City);
            StateMask = GetMask(EditMaskKeys.Name);
            ZipCodeMask = GetMask(EditMaskKeys.Zipcode);
            
            // These setters run OnValueChanged while AddressViewModel is still null, which is why
            // OnValueChanged uses a null-conditional call. Creating the address view model last
            // also keeps the verified flag loaded from the player.
            City = player.City;
            State = player.State;
            ZipCode = player.ZipCode;
            
            var countriesDictionary = context.Dictionaries.GetDictionary("SYNTH_COUNTRIES");
            CountryList = ComboUtils.GetGuidItemViewModels(countriesDictionary);
            CountryId = player.CountryId;

            AddressViewModel = new VerifiableFieldViewModel("address", player.Address, player.AddressVerified, addressMask);
        }

        public string CityMask { get; }
        public string StateMask { get; }
        public string ZipCodeMask { get; }

        public VerifiableFieldViewModel AddressViewModel { get; }
        
        private void OnValueChanged()
        {
            // For example, changing City to a new value sets the address's IsVerified to false and
            // enables its verify command. Assigning the same value again does nothing, because the
            // setters call this only when SetPropertyValue reports a change.
            AddressViewModel?.OnValueChanged();
        }

        /// <summary>
        /// Copies every field into the player object only; sending it to the server is done by the
        /// parent view model.
        /// </summary>
        public void Save()
        {
            player.Address = AddressViewModel.Value;
            player.AddressVerified = AddressViewModel.IsVerified;

            player.City = City;
            player.State = State;
            player.ZipCode = ZipCode;
            player.CountryId = CountryId;
        }

        public string City
        {
            get => city;
            set
            {
                if (SetPropertyValue(ref city, value))
                {
                    OnValueChanged();
                }
            }
        }
        
        public string State
        {
            get => state;
            set
            {
                if (SetPropertyValue(ref state, value))
                {
                    OnValueChanged();
                }
            }
        }
        
        public string ZipCode
        {
            get => zipCode;
            set
            {
                if (SetPropertyValue(ref zipCode, value))
                {
                    OnValueChanged();
                }
            }
        }

        public ObservableCollection<GuidItemViewModel> CountryList { get; }

        public BLBaseGUID CountryId
        {
            get => countryId;
            set
            {
                if (SetPropertyValue(ref countryId, value))
                {
                    OnValueChanged();
                }
            }
        }

        /// <summary>
        /// Looks up the validation data for the given key among the session's expression constants
        /// and returns its regular-expression mask.
        /// </summary>
        private string GetMask(EditMaskKeys key)
            => BLExpressionsValidityCheck.GetValidityData(key, context.Constants.ExpValCheck).RegExpMask;

        private readonly PlayerPersonal player;
        private readonly SessionContext context;
        private string city;
        private string state;
        private string zipCode;
        private BLBaseGUID countryId;
    }
}
