/*
 * Editable model of an existing agent's personal data. The constructor unpacks a TAgentPersonal
 * transport into properties, turning country and language into selectors and tying the face
 * selector to the agent's current network. ConverToTransport rebuilds a TAgentPersonal from the
 * edited values. First and last name read and write the wrapped agent info directly, while the
 * chosen face is copied onto that agent only at conversion time.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Faces;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PersonalInfo
{
	[ClassVersion("1.6")]
	internal class BLAgentPersonal : BLReportBaseEditable<TAgentPersonal>
	{
		#region fields

		/// <summary>
		/// Agent info built from the transport. Login, FirstName and LastName go through it, and
		/// ConverToTransport sends it back as the agent part of the transport.
		/// </summary>
		private readonly BLAgentInfo agent;
		/// <summary>
		/// Null means no birthday is set; the Birthday property shows that as DateTime.MinValue.
		/// </summary>
		private BLBirthday birthday;

		#endregion

		#region properties

		[CommonCategory]
		[DisplayText("Agent")]
		public string Login => agent.Login;

		[CommonCategory]
		[DisplayText("Face")]
		[Required]
		public FacesGroupedSingleSelector Face { get; set; }

		[CommonCategory]
		[DisplayText("Language")]
		public TypesSelector Language { get; }

		#endregion

		protected BLAgentPersonal() { }

		public BLAgentPersonal(TAgentPersonal obj, IServer server) : base(obj, server)
		{
			agent = obj.agent.GetAgentInfo(server);
			Address = obj.address;
			birthday = obj.birthday.GetBirthday();
			City = obj.city;
			Email = obj.email;
			Password = obj.password;
			Phone = obj.phone;
			State = obj.state;
			ZipCode = obj.zipCode;

			// The country and language selectors are filled from their type lists with the agent's
			// stored values preselected; language is first converted to a LanguageCode-based
			// value.
			Country = TLConverter.GetTypesSelector("SYNTH_COUNTRIES", server, obj.country);
			Language = TLConverter.GetTypesSelector("SYNTH_LANGUAGES", server, LanguagesExtensions.Create(obj.language));
			// Passing agent.Network makes the selector start on the agent's current network.
			Face = new FacesGroupedSingleSelector(SessionData.FaceConfig, agent.Network);
		}

		protected override TAgentPersonal ConverToTransport()
		{
			// Writes the selected face onto the wrapped agent before it is serialized; without
			// this step a changed face would not reach the transport.
			agent.Network = Face.SelectedItem;
			return new()
			{
				agent = agent.CreateTransport(),
				birthday = TLConverter.PrepareBirthday(birthday),
				address = Address,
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

		public override string GetCaption() => "Personal Info";

		[CommonCategory]
		[DisplayText("First name")]
		[EditMaskString(EditMaskKeys.FirstNameString)]
		public string FirstName
		{
			// Edits change the shared agent object itself, not a copy held by this model.
			get => agent.FirstName;
			set => agent.FirstName = value;
		}

		[CommonCategory]
		[DisplayText("Last name")]
		[EditMaskString(EditMaskKeys.FirstNameString)]
		public string LastName
		{
			get => agent.LastName;
			set => agent.LastName = value;
		}

		[CommonCategory]
		[DisplayText("Address")]
		[EditMaskString(EditMaskKeys.AddressString)]
		public string Address { get; set; }

		[CommonCategory]
		[DisplayText("Birthday")]
		public DateTime Birthday
		{
			get => birthday?.Date ?? DateTime.MinValue;
			// Example: setting DateTime.MinValue stores null, which PrepareBirthday then receives;
			// any other date creates a new BLBirthday.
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
		[DisplayText("Country")]
		public TypesSelector Country { get; set; }

		/// <summary>
		/// These strings must match property names exactly, since they give display order by name.
		/// </summary>
		public override string[] GetOrderProperties()
			 => new[] { "Login", "FirstName", "LastName", "Birthday", "Address", "City", "State", "ZipCode", "Country",
					"Phone", "Email", "Language", "Face" };
	}
}
