/*
 * Collects the criteria for the player award report and turns them into a TPlayerAwardListFilter.
 * Date range, player login, short ID, medal name and grantee are editable properties. Player and
 * medal GUID lists come in through the IGUIDListFilter Ids property and SetMedals, and
 * GetOrderProperties does not list them. GetTransport creates the transport object and InitFilter
 * fills it before handing it to the base class.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
	using System;

	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.TransportLayer;
	using Com.Torsatra.ServiceManager.Reports.Base;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
	using Registrators;

	using Logging;

	/// <summary>
	/// Фильтр наград игрока
	/// </summary>
	[ClassVersion("1.3")]
	[Serializable]
	[Paging]
	internal class BLPlayerAwardFilter : BLReportBaseFilter, IGUIDListFilter
	{
		#region Поля

		private BLDateRange dateRange;

		/// <summary>
		/// Login and short ID are UploadFilterData values. InitFilter copies each one into its own
		/// transport object through SetUploadFilterData instead of passing a single string.
		/// </summary>
		[QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
		private UploadFilterData<string> playerLogin;

		[QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
		private UploadFilterData<int?> playerShortId;

		private string medalName;
		
		private string grantee;

		/// <summary>
		/// Both GUID lists are excluded from serialization, so they are not kept when the filter is
		/// saved and restored and have to be set again afterwards.
		/// </summary>
		[NonSerialized]
		private BLGUIDList playerIds;

		[NonSerialized]
		private BLGUIDList medalIds;
		#endregion

		#region Конструкторы

		/// <summary>
		/// Конструктор, разрешающий создавать объект по умолчанию.
		/// </summary>
		protected BLPlayerAwardFilter()
		{
		}

		/// <summary>
		/// Обычный конструктор
		/// </summary>
		protected BLPlayerAwardFilter(IServer server)
			: base(server)
		{
		}

		/// <summary>
		/// Конструктор десериализации
		/// </summary>
		protected BLPlayerAwardFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
			: base(si, ctx)
		{
		}

		#endregion

		#region Реализация интерфейса IPropertiesImplementator

		/// <summary>
		/// Возвращает диапазон по времени наград
		/// </summary>
		[FilterCategory]
		[DisplayText("Date")]
		public BLDateRange DateRange
		{
			get
			{
				return this.dateRange;
			}
			set
			{
				this.dateRange = value;
			}
		}

		/// <summary>
		/// Возвращает маску по логину игрока
		/// </summary>
		[FilterCategory]
		[DisplayText("Player")]
		[EditMaskString(EditMaskKeys.InitialGreatCapital)]
		[UploadFilterDataText("logins")]
		public UploadFilterData<string> PlayerLogin
		{
			get
			{
				return this.playerLogin;
			}
			set
			{
				this.playerLogin = value;
			}
		}

		/// <summary>
		/// Возвращает маску по короткому id игрока
		/// </summary>
		[FilterCategory]
		[DisplayText("Short ID")]
		[Feature(FeatureKeys.SHORT_ID)]
		[EditMaskString(EditMaskKeys.UnsignedInteger)]
		[UploadFilterDataText("short IDs")]
		public UploadFilterData<int?> PlayerShortId
		{
			get
			{
				return this.playerShortId;
			}
			set
			{
				this.playerShortId = value;
			}
		}

		/// <summary>
		/// Возвращает название награды
		/// </summary>
		[FilterCategory]
		[DisplayText("Medal name")]
		[EditMaskString(EditMaskKeys.InitialGreatCapital)]
		public string MedalName
		{
			get
			{
				return this.medalName;
			}
			set
			{
				this.medalName = value;
			}
		}

		/// <summary>
		/// Возвращает имя получателя
		/// </summary>
		[FilterCategory]
		[DisplayText("Grantee")]
		[EditMaskString(EditMaskKeys.InitialGreatCapital)]
		public string Grantee
		{
			get
			{
				return this.grantee;
			}
			set
			{
				this.grantee = value;
			}
		}

		#endregion

		#region Члены Реализация IGUIDListFilter

		/// <summary>
		/// Список id игроков
		/// </summary>
		public BLGUIDList Ids
		{
			// Ids exposes only the player list; medal GUIDs have no getter here and are set
			// through SetMedals.
			get { return this.playerIds; }
			set { this.playerIds = value; }
		}

		/// <summary>
		/// Устанавливает список id медалей
		/// </summary>
		public void SetMedals(BLGUIDList medalIds)
		{
			// Replaces any earlier list rather than adding to it.
			this.medalIds = medalIds;
		}
		#endregion

		#region Реализация BLReportBaseFilter

		/// <summary>
		/// Получить транспортный объект
		/// </summary>
		public override object GetTransport()
		{
			Logger.WriteStart();

			TPlayerAwardListFilter result = new TPlayerAwardListFilter();

			// InitFilter fills the transport in place; its return value is not used here.
			this.InitFilter(result);

			Logger.WriteEnd();
			return result;
		}

		/// <summary>
		/// Инициализация транспортного объекта фильтра
		/// </summary>
		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			Logger.WriteStart();

			TPlayerAwardListFilter typedFilter = (TPlayerAwardListFilter)baseFilter;

			typedFilter.date = TLConverter.PrepareDateRange(this.dateRange, false);
			typedFilter.medalNameMask = TLConverter.PrepareString(this.medalName);
			typedFilter.granteeNameMask = TLConverter.PrepareString(this.grantee);
			// Both lists are passed on as they stand, including the null they hold after
			// deserialization until set again.
			typedFilter.concretePlayerIds = TLConverter.PrepareGUIDArray(this.playerIds);
			typedFilter.concreteMedalIds = TLConverter.PrepareGUIDArray(this.medalIds);

			// A new TPlayerLogin is assigned before SetUploadFilterData runs, so that call always
			// has an object to write into.
			typedFilter.login = new TPlayerLogin();
			SetUploadFilterData(this.PlayerLogin, typedFilter.login);

			// The short ID criterion follows the same pattern with its own transport type.
			typedFilter.shortId = new TPlayerShortId();
			SetUploadFilterData(this.PlayerShortId, typedFilter.shortId);

			Logger.WriteEnd();
			// Base fields are filled last, and the base result is returned.
			return base.InitFilter(baseFilter);
		}

		/// <summary>
		/// Возвращает порядок вывода свойств
		/// </summary>
		public override string[] GetOrderProperties()
		{
			// Entries equal the editable property names; the GUID lists have no entry because they
			// have no editable property.
			return new string[]
				{
					"DateRange",
					"PlayerLogin",
					"PlayerShortId",
					"MedalName",
					"Grantee"
				};
		}
		#endregion
	}
}
