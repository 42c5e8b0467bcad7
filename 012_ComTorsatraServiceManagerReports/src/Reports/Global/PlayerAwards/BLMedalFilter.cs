/*
 * Holds the search criteria for the medal list report and turns them into a TMedalsListFilter for
 * the server. The four properties are edited through the filter UI. GetTransport creates the
 * transport object and hands it to InitFilter, which copies each criterion across and then lets
 * the base class fill in its own part. GetOrderProperties names the same four properties.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
	using System;
	using System.Runtime.Serialization;

	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.CommManagers;
	using Com.Torsatra.ServiceManager.Helpers;
	using Com.Torsatra.ServiceManager.ReportsBase;
	using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
	using Com.Torsatra.ServiceManager.TransportLayer;
	using Com.Torsatra.ServiceManager.Reports.Base;
	using Com.Torsatra.ServiceManager.Reports.Common;

	using Logging;

	/// <summary>
	/// Фильтр медалей
	/// </summary>
	[ClassVersion("1.1")]
	[Serializable]
	[Paging]
	internal class BLMedalFilter : BLReportBaseFilter
	{
		#region Поля

		private string medalName;

		/// <summary>
		/// Type choices come from the dictionary keyed SYNTH_MEDAL_TYPES, the same key
		/// BLMedalListItem uses to resolve its type column, so the filter and the list work from
		/// one set of types.
		/// </summary>
		[DictionarySelector("SYNTH_MEDAL_TYPES", false)]
		private ListSelector types;

		/// <summary>
		/// The field initializer runs ahead of every constructor body in this class, including the
		/// deserialization one, so WeightRange starts with an object unless a caller later assigns
		/// null through the setter.
		/// </summary>
		private BLIntRangeFilter weightRange = new BLIntRangeFilter();

		[BooleanSelector("Active", "Inactive")]
		private BooleanSelector status;

		#endregion

		#region Конструктор

		public BLMedalFilter(IServer server)
			: base(server)
		{
		}

		/// <summary>
		/// Конструктор десериализации
		/// </summary>
		protected BLMedalFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		#endregion

		#region Реализация интерфейса IPropertiesImplementator

		/// <summary>
		/// Возвращает название медали
		/// </summary>
		[FilterCategory]
		[DisplayText("Name")]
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
		/// Возвращает типы
		/// </summary>
		[FilterCategory]
		[DisplayText("Type")]
		public ListSelector Types
		{
			get
			{
				return this.types;
			}
			set
			{
				this.types = value;
			}
		}

		/// <summary>
		/// Возвращает диапазон весов
		/// </summary>
		[FilterCategory]
		[DisplayText("Weight")]
		[MinMax(-100000000L, 100000000L)]
		[EditMaskString(EditMaskKeys.Integer)]
		public BLIntRangeFilter WeightRange
		{
			get
			{
				return this.weightRange;
			}
			set
			{
				this.weightRange = value;
			}
		}

		/// <summary>
		/// Возвращает статус медали
		/// </summary>
		[FilterCategory]
		[DisplayText("Status")]
		public BooleanSelector Status
		{
			get
			{
				return this.status;
			}
			set
			{
				this.status = value;
			}
		}

		#endregion

		#region Реализация BLReportBaseFilter

		/// <summary>
		/// Получить транспортный объект
		/// </summary>
		public override object GetTransport()
		{
			Logger.WriteStart();

			TMedalsListFilter result = new TMedalsListFilter();

			// InitFilter fills result in place and its return value is not used here.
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

			TMedalsListFilter typedFilter = (TMedalsListFilter)baseFilter;

			typedFilter.medalName = TLConverter.PrepareString(this.MedalName);
			typedFilter.types = TLConverter.PrepareGUIDArray(this.types);
			typedFilter.weight = TLConverter.PrepareInRangeFilter(this.weightRange);
			// Status is read through the selector's Selected value, so status must have been
			// assigned before this runs; unlike weightRange, this class gives it no initial
			// object.
			typedFilter.status = this.status.Selected;

			Logger.WriteEnd();
			// Base fields are set after the medal-specific ones, and the base result becomes this
			// method's result.
			return base.InitFilter(baseFilter);
		}

		/// <summary>
		/// Возвращает порядок вывода свойств
		/// </summary>
		public override string[] GetOrderProperties()
		{
			// Entries equal the property names declared above, so renaming a property needs the
			// same change here.
			return new[]
			{
				"MedalName",
				"Types",
				"WeightRange",
				"Status"
			};
		}

		#endregion

		protected BLMedalFilter()
		{ }
	}
}
