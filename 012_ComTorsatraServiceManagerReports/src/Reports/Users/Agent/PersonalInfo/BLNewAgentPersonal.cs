/*
 * Form model for creating an agent. There is no transport to start from, so the constructor fills
 * defaults from session data: country, language, an unselected face and wallets of the default
 * type. ConverToTransport assembles a fresh BLAgentInfo from login, names, face and wallets, and
 * wraps it in a TAgentPersonal together with the contact fields. AgentRepository.CreateAgent is
 * the code here that sends such a transport.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Faces;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.ComponentModel;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PersonalInfo
{
	internal class BLNewAgentPersonal : BLReportBaseEditable<TAgentPersonal>
	{
		#region fields

		/// <summary>
		/// Null means no birthday; the Birthday property maps it to and from DateTime.MinValue.
		/// </summary>
		private BLBirthday birthday;

		#endregion

		#region properties

		[CommonCategory]
		[DisplayText("Login")]
		[EditMaskString(EditMaskKeys.LoginString)]
		[Required]
		public string Login { get; set; }

		[CommonCategory]
		[DisplayText("First name")]
		[EditMaskString(EditMaskKeys.FirstNameString)]
		public string FirstName { get; set; }

		[CommonCategory]
		[DisplayText("Last name")]
		[EditMaskString(EditMaskKeys.FirstNameString)]
		public string LastName { get; set; }

		[CommonCategory]
		[DisplayText("Country")]
		public TypesSelector Country { get; set; }

		[CommonCategory]
		[DisplayText("Address")]
		[EditMaskString(EditMaskKeys.AddressString)]
		public string Address { get; set; }

		[CommonCategory]
		[DisplayText("Birthday")]
		public DateTime Birthday
		{
			get => birthday?.Date ?? DateTime.MinValue;
			set => birthday = value != DateTime.MinValue ? new BLBirthday(value) : null;
		}

		[CommonCategory]
		[DisplayText("City")]
		[EditMaskString(EditMaskKeys.CityString)]
		public string City { get; set; }

		[CommonCategory]
		[DisplayText("Email")]
		[EditMaskString(EditMaskKeys.EmailString)]
		public string Email { get; set; }

		[CommonCategory]
		[DisplayText("Password")]
		[EditMaskString(EditMaskKeys.PasswordString)]
		[Required]
		public string Password { get; set; }

		[CommonCategory]
		[DisplayText("Phone")]
		[EditMaskString(EditMaskKeys.PhoneString)]
		public string Phone { get; set; }

		[CommonCategory]
		[DisplayText("State/Province")]
		[EditMaskString(EditMaskKeys.StateString)]
		public string State { get; set; }

		[CommonCategory]
		[DisplayText("ZIP/Postal code")]
		[EditMaskString(EditMaskKeys.ZipCodeString)]
		public string ZipCode { get; set; }

		[CommonCategory]
		[DisplayText("Language")]
		public TypesSelector Language { get; set; }

		[CommonCategory]
		[DisplayText("Face")]
		[Required]
		public FacesGroupedSingleSelector Face { get; set; }

		[CommonCategory]
		[DisplayText("Preferred currency")]
		[Feature(Registrators.FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
		public WalletSelector PreferredWallet { get; set; }

		/// <summary>
		/// Get-only and without display attributes. It starts on the same default wallet as
		/// PreferredWallet and is sent as the agent's affiliate wallet.
		/// </summary>
		public WalletSelector AffiliateWallet { get; }

		/// <summary>
		/// Browsable(false) keeps these base values out of a property grid while they stay
		/// readable.
		/// </summary>
		[Browsable(false)]
		public new string ServerName => base.ServerName;

		[Browsable(false)]
		public new string GuidString => base.GuidString;
		
		#endregion

		protected BLNewAgentPersonal() { }

		public BLNewAgentPersonal(IServer server) : base(server)
		{
			// Defaults come from the current session options rather than from server data for a
			// specific agent.
			var defaultOptions = SessionData.Options;

			Country = TLConverter.GetTypesSelector("SYNTH_COUNTRIES", server, defaultOptions.DefaultCountryId, true);
			Language = TLConverter.GetTypesSelector("SYNTH_LANGUAGES", server, defaultOptions.DefaultLanguageCode);
			// No network is passed, unlike in the edit model, because a new agent has none yet.
			Face = new FacesGroupedSingleSelector(SessionData.FaceConfig);

			// Both wallet selectors start from the same session default wallet type.
			var defaultWalletType = SessionData.DefaultWalletType.Guid;
			PreferredWallet = CreateWalletSelector(defaultWalletType);
			AffiliateWallet = CreateWalletSelector(defaultWalletType);
		}

		/// <summary>
		/// Builds a selector over external wallets for this model's server. It selects the given
		/// wallet type when that type is among the listed wallets; otherwise it falls back to the
		/// first wallet. Example: if the default type is not an external wallet here, SelectFirst
		/// decides the initial choice.
		/// </summary>
		private WalletSelector CreateWalletSelector(BLBaseGUID defaultWalletType)
		{
			var walletSelector = new WalletSelector(WalletAttribute.External, Server);

			if (walletSelector.Wallets.ContainsKey(defaultWalletType))
			{
				walletSelector.SelectedWalletId = defaultWalletType;
			}
			else
			{
				walletSelector.SelectFirst();
			}

			return walletSelector;
		}

		protected override TAgentPersonal ConverToTransport()
		{
			// The agent info exists only here, built at conversion from the current field and
			// selector values, so edits made before saving are all picked up.
			var agent = new BLAgentInfo(Server)
			{
				Login = Login,
				FirstName = FirstName,
				LastName = LastName,
				Network = Face.SelectedItem,
				PreferredWallet = PreferredWallet.SelectedWalletId,
				AffiliateWallet = AffiliateWallet.SelectedWalletId
			};

			return new()
			{
				agent = agent.CreateTransport(),
				address = Address,
				birthday = TLConverter.PrepareBirthday(birthday),
				city = City,
				email = Email,
				password = Password,
				phone = Phone,
				state = State,
				zipCode = ZipCode,
				country = Country.PrepareSelected(),
				language = Language.PrepareSelected<LanguageCode>().ConvertToTransport()
			};
		}

		/// <summary>
		/// The caption comes from resources, unlike the literal caption of the edit model.
		/// </summary>
		public override string GetCaption() => Resources.CREATE_AGENT;

		/// <summary>
		/// PreferredWallet appears in the order but AffiliateWallet does not; the names must match
		/// property names exactly.
		/// </summary>
		public override string[] GetOrderProperties()
			 => new[] { "Login", "Password", "PreferredWallet", "FirstName", "LastName", "Birthday", "Address", "City", "State", "ZipCode", "Country",
					"Phone", "Email", "Language", "Face" };
	}
}
