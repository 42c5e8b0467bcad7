/*
 * Holds the user's choices for the jackpot adjustments report and turns them into a
 * TGamePotAdjustmentFilter for the server. Each choice lives in a private field behind a plain
 * get/set property tagged for the filter tab. GetTransport reads those fields when it is called
 * and converts each one through TLConverter or SetUploadFilterData. It then lets the base class
 * complete the object through InitFilter. GetOrderProperties gives the property names as plain
 * strings, so they must stay in step with the properties themselves.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.JackpotAdjustments
{
	[ClassVersion("1.10")]
	[Paging]
	[Serializable]
	internal class BLJackpotAdjustmentsFilter : BLMultiCashTokensWalletFilter
	{
		#region Filter Tab

		#region Creator's login

		/// <summary>
		/// Starts null and is only filled through CreatorLogin. GetTransport does not assign it
		/// directly; it hands it to SetUploadFilterData together with a freshly created
		/// TGamerLogin.
		/// </summary>
		[QueryFilterSelector(QueryFilterTypeKey.GamerLogin)]
		private UploadFilterData<string> creatorLogin = null;

		#endregion

		#region Creator's short ID

		[QueryFilterSelector(QueryFilterTypeKey.GamerShortId)]
		private UploadFilterData<int?> creatorShortId = null;

		#endregion

		#region Date period

		/// <summary>
		/// Unassigned until DatePeriod is set, so it can still be null when GetTransport passes it
		/// to TLConverter.PrepareDateRange with false as the second argument.
		/// </summary>
		private BLDateTimeRange datePeriod;

		#endregion

		#region Faces

		private FaceFilter faceNames;

		#endregion

		#region Jackpot name

		private string jackpotName;

		#endregion

		#region Types

		/// <summary>
		/// Types and JackpotType are both ListSelector fields filled from different dictionaries,
		/// and GetTransport turns both into GUID arrays.
		/// </summary>
		[DictionarySelector("DYID_JACKPOT_ADJUSTMENT_TYPE", true)]
		private ListSelector types;

		#endregion

		#region Jackpot type

		[DictionarySelector("SYNTH_JACKPOT_TYPE", true)]
		private ListSelector jackpotType;

		#endregion

		#endregion

		#region Constructors

		/// <summary>
		/// None of the three constructors initialises this class's fields, so every filter value
		/// stays null until it is assigned through its property. The server and serialization
		/// overloads only forward their arguments to the base class.
		/// </summary>
		protected BLJackpotAdjustmentsFilter()
		{}

		protected BLJackpotAdjustmentsFilter(IServer server) : base(server)
		{}

		protected BLJackpotAdjustmentsFilter(
			System.Runtime.Serialization.SerializationInfo si, 
			System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
		{}

		#endregion

		#region Properties

		#region Filters' tabs
		
		#region Filters

		#region Face
		[FilterCategory]
		[DisplayText("Face")]
		public FaceFilter FaceNames
		{
			get
			{
				return faceNames;
			}
			set
			{
				faceNames = value;
			}
		}
		#endregion

		#region Jackpot name
		[FilterCategory]
		[DisplayText("Jackpot name")]
		[EditMaskString(EditMaskKeys.DEFAULT)]
		public string JackpotName
		{
			get
			{
				return jackpotName;
			}
			set
			{
				jackpotName = value;
			}
		}
		#endregion

		#region Types
		[FilterCategory]
		[DisplayText("Type operation")]
		public ListSelector Types
		{
			get
			{
				return types;
			}
			set
			{
				types = value;
			}
		}
		#endregion

		#region Player's login
		[FilterCategory]
		[DisplayText("User")]
		[EditMaskString(EditMaskKeys.DEFAULT)]
		[UploadFilterDataText("logins")]
		public UploadFilterData<string> CreatorLogin
		{
			get
			{
				return creatorLogin;
			}
			set
			{
				creatorLogin = value;
			}
		}
		#endregion

		#region Player's short ID
		[FilterCategory]
		[Feature(FeatureKeys.SHORT_ID)]
		[DisplayText("Short ID")]
		[EditMaskString(EditMaskKeys.INTEGER)]
		[UploadFilterDataText("short IDs")]
		public UploadFilterData<int?> CreatorShortId
		{
			get
			{
				return creatorShortId;
			}
			set
			{
				creatorShortId = value;
			}
		}
		#endregion

		#region Date period
		[FilterCategory]
		[DisplayText("Date period")]
		public BLDateTimeRange DatePeriod
		{
			get
			{
				return datePeriod;
			}
			set
			{
				datePeriod = value;
			}
		}
		#endregion

		#region Jackpot type
		[FilterCategory]
		[DisplayText("Jackpot type")]
		public ListSelector JackpotType
		{
			get
			{
				return jackpotType;
			}
			set
			{
				jackpotType = value;
			}
		}
		#endregion
		#endregion
		#endregion

		#endregion

		#region Methods

		public override object GetTransport()
		{
			// The two creator fields start as empty TGamerLogin and TGamerShortId objects. They
			// are passed, together with the upload filter data, to the SetUploadFilterData calls
			// just below. Every other field is converted here, at the moment the object is built.
			var transportFilter = new TGamePotAdjustmentFilter
				                      {
					                      creatorLogin = new TGamerLogin(),
					                      creatorShortId = new TGamerShortId(),
					                      dateRange = TLConverter.PrepareDateRange(datePeriod, false),
					                      faceNames = TLConverter.PrepareNetworkNamesArray(faceNames),
					                      name = TLConverter.PrepareString(jackpotName),
					                      types = TLConverter.PrepareGUIDArray(types),
					                      jackpotTypes = TLConverter.PrepareGUIDArray(jackpotType)
				                      };

			SetUploadFilterData(CreatorLogin, transportFilter.creatorLogin);
			SetUploadFilterData(CreatorShortId, transportFilter.creatorShortId);

			// Runs only after every field of transportFilter is set, and receives the same
			// instance that is returned, so anything it adds becomes part of the result.
			InitFilter(transportFilter);

			return transportFilter;
		}

		public override string[] GetOrderProperties()
		{
			// These are strings, not references to the properties, so renaming a property without
			// changing its entry here leaves the two out of step.
			return new[]
				{
					"DatePeriod",
					"Wallets",
					"FaceNames",
					"JackpotName",
					"JackpotType",
					"CreatorLogin",
					"CreatorShortId",
					"Types"
				};
		}

		#endregion
	}
}
