/*
 * Holds an editable affiliate personal record. The public constructor unpacks a TWebmasterPersonal
 * transport into fields. The server-only constructor builds a blank record with a new webmaster, a
 * campaign and the session's default country and language. ConverToTransport packs the fields back
 * for saving. Login and the campaign properties read and write through the wrapped BLWebmaster and
 * BLCampaign objects instead of local fields. Two actions connect the record to the UI: one opens
 * a new BLNewWebmasterPersonal and saves it with CREATE_W_MASTER, and the other saves edits with
 * UPDATE_W_MASTER.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.PersonalInfo
{
	[ClassVersion("1.10")]
	class BLWebmasterPersonal : BLReportBaseEditable<TWebmasterPersonal>
	{
		#region members
		/// <summary>
		/// Login reads and writes through this object. When it is null, Login reads as an empty
		/// string and edits to it are dropped.
		/// </summary>
		readonly BLWebmaster webmaster;
		/// <summary>
		/// Stays null in the transport constructor when the transport carries no campaign. The
		/// campaign properties then return empty or null, ignore writes, and ConverToTransport
		/// leaves refCampaign unset.
		/// </summary>
		readonly BLCampaign refCampaign;
		string firstName;
		string lastName;
		string company;
		/// <summary>
		/// Set only from the transport and copied back unchanged on save. dnpAccount is handled the
		/// same way and has no property at all.
		/// </summary>
		readonly string ip;
		string password;
		string phone;
		string email;
		string address;
		string city;
		string state;
		string zipcode;
		readonly string dnpAccount;
		#endregion
		#region properties
		[DescriptionText("Please use ONLY english letters, digits and punctuation marks")]
		[CommonCategory]
		[DisplayText("Login name")]
		[EditMaskString(EditMaskKeys.EnglishDigPunct)]
		[Required]
		public string Login
		{
			get
			{
				return webmaster == null ? string.Empty : webmaster.IdentifyName;
			}
			set
			{
				if (webmaster != null)
					webmaster.IdentifyName=value;	
													 
			}
		}

		/// <summary>
		/// Read-only view of Login, used in GetOrderProperties in place of Login. It has no setter,
		/// so the login cannot be edited through it.
		/// </summary>
		[DescriptionText("Please use ONLY english letters, digits and punctuation marks")]
		[CommonCategory]
		[DisplayText("Affiliate")]
		public string LoginReadonly
		{
			get
			{
				return this.Login;
			}
		}

		[DescriptionText("Please use ONLY english letters, digits and punctuation marks")]
		[OrderedCategory("Campaign info", 6)]
		[DisplayText("Campaign name")]
		[ASCII]
		[Required]
		[EditMaskString(EditMaskKeys.Alpha)]
		public string RefCampaign
		{
			get
			{
				return refCampaign == null ? string.Empty : refCampaign.Name;
			}
			set
			{
				if (refCampaign!=null)
					refCampaign.Name=value;
			}
		}

		[OrderedCategory("Campaign info", 6)]
		[DisplayText("Campaign type")]
		public TypesSelector RefCampaignType
		{
			get
			{
				return refCampaign == null ? null : refCampaign.CampaignType;
			}
			set
			{
				if (refCampaign != null)
					refCampaign.CampaignType=value;
			}
		}

		[OrderedCategory("Campaign info", 6)]
		[DisplayText("Website URL")]
		[EditMaskString(EditMaskKeys.UrlAlphaNum)]
		public string Url
		{
			get
			{
				return refCampaign == null ? string.Empty : refCampaign.URL;
			}
			set
			{
				if (refCampaign != null)
					refCampaign.URL=value;
			}
		}

		[CommonCategory]
		[DisplayText("First name")]
		[EditMaskString(EditMaskKeys.AlphaPunctuation)]
		public string FirstName
		{
			get
			{
				return firstName;
			}
			set
			{
				firstName=value;
			}
		}

		[CommonCategory]
		[DisplayText("Last name")]
		[EditMaskString(EditMaskKeys.AlphaPunctuation)]
		public string LastName
		{
			get
			{
				return lastName;
			}
			set
			{
				lastName=value;
			}
		}

		[CommonCategory]
		[DisplayText("Company")]
		public string Company
		{
			get
			{
				return company;
			}
			set
			{
				company=value;
			}
		}

		[CommonCategory]
		[DisplayText("IP address")]
		public string IP
		{
			get
			{
				return ip;
			}
		}

		[DescriptionText("Please use ONLY english letters, digits and punctuation marks")]
		[CommonCategory]
		[DisplayText("Password")]
		[EditMaskString(EditMaskKeys.Password)]
		[Required]
		public string Password
		{
			get
			{
				return password;
			}
			set
			{
				password=value;
			}
		}

		[DescriptionText("Affiliate phone number")]
		[CommonCategory]
		[DisplayText("Phone number")]
		[EditMaskString(EditMaskKeys.ExtendedPhone)]
		public string Phone
		{
			get
			{
				return phone;
			}
			set
			{
				phone=value;
			}
		}

		[DescriptionText("Affiliate email address")]
		[CommonCategory]
		[DisplayText("Email")]
		[EditMaskString(EditMaskKeys.UserableEmail)]
		[Required]
		public string Email
		{
			get
			{
				return email;
			}
			set
			{
				email=value;
			}
		}

		[DescriptionText("Affiliate address")]
		[CommonCategory]
		[DisplayText("Address")]
		[EditMaskString(EditMaskKeys.Mixed)]
		public string Address
		{
			get
			{
				return address;
			}
			set
			{
				address=value;
			}
		}

		[DescriptionText("Affiliate city")]
		[CommonCategory]
		[DisplayText("City")]
		[EditMaskString(EditMaskKeys.AddressAlpha)]
		public string City
		{
			get
			{
				return city;
			}
			set
			{
				city= value;
			}
		}

		[DescriptionText("Affiliate state")]
		[CommonCategory]
		[DisplayText("State")]
		[EditMaskString(EditMaskKeys.State)]
		public string State
		{
			get
			{
				return state;
			}
			set
			{
				state=value;
			}
		}

		[DescriptionText("Affiliate ZIP/postal code code")]
		[CommonCategory]
		[DisplayText("ZIP/Postal code")]
		[EditMaskString(EditMaskKeys.AlphaNum)]
		public string ZipCode
		{
			get
			{
				return zipcode;
			}
			set
			{
				zipcode=value;
			}
		}

		[DescriptionText("Affiliate country")]
		[CommonCategory]
		[DisplayText("Country")]
		public TypesSelector Country
		{
			get
			{
				return country;
			}
			set
			{
				country=value;
			}
		}

		[CommonCategory]
		[DisplayText("Language")]
		public TypesSelector Language
		{
			get
			{
				return language;
			}
			set
			{
				language=value;
			}
		}

		/// <summary>
		/// Read-only twin of Language, used in GetOrderProperties in place of the editable one.
		/// </summary>
		[CommonCategory]
		[DisplayText("Language")]
		public TypesSelector LanguageReadonly
		{
			get
			{
				return language;
			}
		}

		/// <summary>
		/// Country and language choice lists. Both constructors that take a server fill them, and
		/// TLConverter.PrepareSelected turns them back into transport values.
		/// </summary>
		TypesSelector country;
		TypesSelector language;
		#endregion

		/// <summary>
		/// Copies each transport field into this object, rebuilding only the webmaster, campaign
		/// and selectors as business objects. info.language must be non-null, because Create is
		/// called on it.
		/// </summary>
		public BLWebmasterPersonal(TWebmasterPersonal info, IServer server)
		: base(info, server)
		{
			webmaster = TLConverter.GetWebmaster(info.webmaster, server);
			if (info.refCampaign != null)
			{
				refCampaign = new BLCampaign(info.refCampaign, server);
			}
			firstName=info.firstName;
			lastName=info.lastName;
			password=info.password;
			phone=info.phone;
			email=info.email;
			address=info.address;
			city=info.city;
			state=info.state;
			zipcode=info.zipcode;
			company=info.company;
			ip=info.ip;
			dnpAccount=info.dnpAccount;
			this.country=TLConverter.GetTypesSelector("SYNTH_COUNTRIES", server, info.country);
			this.language=TLConverter.GetTypesSelector<LanguageCode>("SYNTH_LANGUAGES", server,
				info.language.Create(), false);
		}

		/// <summary>
		/// Builds an empty record for a new affiliate. The campaign is created around the new
		/// webmaster, and country and language start at this server's session defaults from
		/// SessionDataCache. The text fields stay null, and the readonly ip and dnpAccount stay
		/// null permanently.
		/// </summary>
		protected BLWebmasterPersonal(IServer server)
			: base(server)
		{
			webmaster = new BLWebmaster(server);
			refCampaign = new BLCampaign(webmaster, server);
			var sesdata=SessionDataCache.Instance[server];

			country=TLConverter.GetTypesSelector("SYNTH_COUNTRIES", server, sesdata.Options.DefaultCountryId,true);
			language = TLConverter.GetTypesSelector<LanguageCode>("SYNTH_LANGUAGES", server,
				sesdata.Options.DefaultLanguageCode, false);
		}

		protected BLWebmasterPersonal()
		{
		}

		#region BLReportBaseWritable implementation
		public override string GetCaption()
		{
			return webmaster.GetCaption();	
		}
		
		/// <summary>
		/// Reverse of the transport constructor: when a field is added, both mappings need it.
		/// Selectors go back through PrepareSelected, and the language also goes through
		/// ConvertToTransport.
		/// </summary>
		protected override TWebmasterPersonal ConverToTransport()
		{
			TWebmasterPersonal info=new TWebmasterPersonal();
			info.webmaster=webmaster.CreateTransport();
			if (refCampaign != null)
				info.refCampaign=refCampaign.CreateTransport();
			info.firstName=firstName;
			info.lastName=lastName;
			info.dnpAccount=dnpAccount;
			info.password=password;
			info.phone=phone;
			info.email=email;
			info.address=address;
			info.city=city;
			info.state=state;
			info.zipcode=zipcode;
			info.country=TLConverter.PrepareSelected(country);
			info.company=company;
			info.ip=ip;
			info.language=TLConverter.PrepareSelected<LanguageCode>(language).ConvertToTransport();
			return info;
		}

		/// <summary>
		/// Properties are named as strings, so renaming one without updating this list detaches it.
		/// The list uses the read-only Login and Language views and omits Password, Company and the
		/// campaign properties.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[] {"LoginReadonly", "FirstName", "LastName",
				                 "Phone", "Email", "Address", "City", "State",
				                 "ZipCode", "Country", "IP", "LanguageReadonly"};
		}

		#endregion
	}

	/// <summary>
	/// Execute opens a blank BLNewWebmasterPersonal and registers this action as its saver, so
	/// saving that object comes to Save below.
	/// </summary>
	class CreateWebmasterAction : ServerTreeAction, ISaver
	{
		public override string GetCaption()
		{
			return "Create new affiliate";
		}

		protected override string Permission
		{
			get
			{
				return "Create new affiliate";
			}
		}

		protected override void Execute(IServer server)
		{
			BLNewWebmasterPersonal webmaster = new BLNewWebmasterPersonal(server);
			ActionManager.Instance.SaveAction.RegisterSaver(webmaster, this);
			OpenObjectManager.Instance.OpenObject(webmaster);
		}

		#region ISaver Members

		/// <summary>
		/// Sends the whole object as the only argument of a CREATE_W_MASTER service call and runs
		/// it; no result is read here.
		/// </summary>
		public void Save(BLBase obj)
		{
			BaseMethodCall msg = new CasinoServiceMethodCall(MethodIdCM.CREATE_W_MASTER,
				new object[] { obj }, obj.Server);
			msg.Call();
		}

		#endregion
	}

	/// <summary>
	/// Only supplies a caption, a permission name and UPDATE_W_MASTER as the save method; the
	/// saving itself is inherited.
	/// </summary>
	class EditAffiliatePersonalInfoAction : SaveOpenedObjectSingleAction
	{
		public override string GetCaption()
		{
			return "Edit personal information";
		}

		protected override string Permission
		{
			get
			{
				return "Edit affiliate personal info (Affiliate Explorer)";
			}
		}

		protected override MethodId SaveMethodId
		{
			get
			{
				return MethodIdCM.UPDATE_W_MASTER;
			}
		}
	}
}
