/*
 * Holds the input form for creating a new player and turns it into a TPlayerPersonal transport
 * object. The server constructor fills every selector property, picking starting country,
 * language, sex options and preferred wallet from session options and feature flags. The
 * attributes on each property drive how the editable base shows it: category, label, edit mask,
 * whether it is required and which feature flags hide or show it. ConverToTransport then reads
 * those properties back, falling back to Constants.NaCountryId when no country is selected.
 * GetOrderProperties gives the display order of the fields.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Faces;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo
{

    internal class BLNewPlayerPersonal : BLReportBaseEditable<TPlayerPersonal>
    {
        /// <summary>
        /// Null means no birthday was entered; the Birthday property converts between this and
        /// DateTime.MinValue.
        /// </summary>
        private BLBirthday birthday;

        /// <summary>
        /// Leaves every selector property unset; only the server constructor fills them.
        /// </summary>
        protected BLNewPlayerPersonal() { }

        public BLNewPlayerPersonal(IServer server) : base(server)
        {
            // With the BELBEREX_SPECIFIC feature the country selector starts on
            // Constants.NaCountryId instead of the session's default country.
            var countryId = FeatureManager.HasFeature(new Feature(FeatureKeys.BELBEREX_SPECIFIC), server, null
                ) ? Constants.NaCountryId : SessionData.Options.DefaultCountryId;
            CountryRequired = TLConverter.GetTypesSelector("SYNTH_COUNTRIES", server, countryId, true);
            Language = TLConverter.GetTypesSelector("SYNTH_LANGUAGES", server, SessionData.Options.DefaultLanguageCode, false);
            Face = new FacesGroupedSingleSelector(SessionData.FaceConfig);
            Sex = TLConverter.GetTypesSelector("SYNTH_PLAYER_SEXTYPE", server, false);
            PreferredWallet = new WalletSelector(WalletAttributes.General, server);
            // If the session's default wallet type is not among the General wallets, the first
            // wallet is chosen instead, so a preferred wallet is always preselected.
            var preferredWalletId = SessionData.DefaultWalletType.Guid;
            if (PreferredWallet.Wallets.ContainsKey(preferredWalletId))
            {
                PreferredWallet.SelectedWalletId = preferredWalletId;
            }
            else
            {
                PreferredWallet.SelectFirst();
            }
        }

        [DescriptionText("Please use ONLY english letters, digits and punctuation marks")]
        [OrderedCategory("Player", 1)]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.LOGIN)]
        [Required]
        public string Account { get; set; }

        [DescriptionText("Player email")]
        [OrderedCategory("Player", 1)]
        [DisplayText("Email")]
        [EditMaskString(EditMaskKeys.EMAIL)]
        public string ActiveEmail { get; set; }

        [DescriptionText("Player address")]
        [OrderedCategory("Address", 2)]
        [DisplayText("Address")]
        [EditMaskString(EditMaskKeys.ADDRESS)]
        public string Address { get; set; }

        [DescriptionText("Player city")]
        [OrderedCategory("Address", 2)]
        [DisplayText("City")]
        [EditMaskString(EditMaskKeys.CITY)]
        public string City { get; set; }

        /// <summary>
        /// Backs both country properties; it is required only when BELBEREX_SPECIFIC is off.
        /// </summary>
        [DescriptionText("Player country")]
        [OrderedCategory("Address", 2)]
        [DisplayText("Country")]
        [Required]
        [FeatureNot(FeatureKeys.BELBEREX_SPECIFIC)]
        public TypesSelector CountryRequired { get; set; }

        /// <summary>
        /// Exposes the same selector as CountryRequired, so it can be shown without the Required
        /// attribute when BELBEREX_SPECIFIC is on; editing either property changes the other.
        /// </summary>
        [DescriptionText("Player country")]
        [OrderedCategory("Address", 2)]
        [DisplayText("Country")]
        [Feature(FeatureKeys.BELBEREX_SPECIFIC)]
        public TypesSelector Country
        {
            get => CountryRequired;
            set => CountryRequired = value;
        }

        [DescriptionText("Player first name")]
        [OrderedCategory("Player", 1)]
        [DisplayText("First name")]
        [EditMaskString(EditMaskKeys.NAME)]
        public string FirstName { get; set; }

        [DescriptionText("Player last name")]
        [OrderedCategory("Player", 1)]
        [DisplayText("Last name")]
        [EditMaskString(EditMaskKeys.NAME)]
        public string LastName { get; set; }

        [OrderedCategory("Player", 1)]
        [DisplayText("Nickname")]
        [EditMaskString(EditMaskKeys.NICKNAME)]
        [Required]
        public string Nickname { get; set; }

        [DescriptionText("Please use ONLY english letters, digits and punctuation marks")]
        [OrderedCategory("Player", 1)]
        [DisplayText("Password")]
        [EditMaskString(EditMaskKeys.PASSWORD)]
        [Required]
        public string Password { get; set; }

        [DescriptionText("Player state")]
        [OrderedCategory("Address", 2)]
        [DisplayText("State")]
        [EditMaskString(EditMaskKeys.STATE)]
        public string State { get; set; }

        [DescriptionText("Player ZIP code")]
        [OrderedCategory("Address", 2)]
        [DisplayText("ZIP code")]
        [EditMaskString(EditMaskKeys.ZIP_CODE)]
        public string Zipcode { get; set; }

        [DescriptionText("Player phone number")]
        [OrderedCategory("Address", 2)]
        [DisplayText("Phone")]
        [EditMaskString(EditMaskKeys.PHONE)]
        public string Phone { get; set; }

        [OrderedCategory("Player", 1)]
        [DisplayText("Birthday")]
        public DateTime Birthday
        {
            // An unset birthday reads back as DateTime.MinValue, so the date editor always has a
            // value.
            get => birthday?.Date ?? DateTime.MinValue;
            // Writing DateTime.MinValue clears the birthday; any other date, e.g. 1990-05-01, is
            // wrapped in a new BLBirthday.
            set => birthday = value == DateTime.MinValue ? null : new BLBirthday(value);
        }

        [CommonCategory]
        [DisplayText("Language")]
        public TypesSelector Language { get; set; }

        [CommonCategory]
        [DisplayText("Face")]
        [Required]
        public FacesGroupedSingleSelector Face { get; set; }

        [CommonCategory]
        [DisplayText("SSN")]
        [EditMaskString(EditMaskKeys.SSN)]
        [FeaturesExpression(FeatureExpression.NotFirstAndSomeOrSeparated, FeatureKeys.DGA, FeatureKeys.SSN)]
        public string Ssn { get; set; }

        [OrderedCategory("Player", 1)]
        [DisplayText("Sex")]
        [Feature(FeatureKeys.SEX)]
        public TypesSelector Sex { get; set; }

        [OrderedCategory("Player", 1)]
        [DisplayText("Preferred currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletSelector PreferredWallet { get; set; }


        /// <summary>
        /// Face, Language and PreferredWallet are read without null checks, so the server
        /// constructor must have run first. Country falls back to Constants.NaCountryId when
        /// nothing is selected. That can happen when the selector is not required under
        /// BELBEREX_SPECIFIC.
        /// </summary>
        protected override TPlayerPersonal ConverToTransport() =>
            new TPlayerPersonal
            {
                login = Account,
                face = Face.SelectedItem,
                nickname = Nickname,
                sex = TLConverter.PrepareSelected(Sex),
                ssn = Ssn,
                firstName = FirstName,
                lastName = LastName,
                email = ActiveEmail,
                password = Password,
                country = CountryRequired.Selected != null ? TLConverter.PrepareSelected(CountryRequired) : TLConverter.PrepareGuid(Constants.NaCountryId),
                language = TLConverter.PrepareSelected<LanguageCode>(Language).ConvertToTransport(),
                city = City,
                state = State,
                address = Address,
                zipcode = Zipcode,
                phone = Phone,
                birthday = TLConverter.PrepareBirthday(birthday),
                preferredWallet = TLConverter.PrepareGuid(PreferredWallet.SelectedWalletId),
            };

        public override string GetCaption() => "New player";

        /// <summary>
        /// CountryRequired and Country sit next to each other because they wrap one selector under
        /// opposite feature attributes.
        /// </summary>
        public override string[] GetOrderProperties() =>
        new[]
        {
            nameof(Account),
            nameof(Nickname),
            nameof(ActiveEmail),
            nameof(Password),
            nameof(PreferredWallet),
            nameof(FirstName),
            nameof(LastName),
            nameof(Sex),
            nameof(Birthday),
            nameof(Ssn),
            nameof(Address),
            nameof(City),
            nameof(State),
            nameof(Zipcode),
            nameof(CountryRequired),
            nameof(Country),
            nameof(Phone),
            nameof(Language),
            nameof(Face),
        };
    }
}
