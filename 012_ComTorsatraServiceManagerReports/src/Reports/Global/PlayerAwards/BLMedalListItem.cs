/*
 * Wraps one TMedalsListItem row from the server as a read-only medal list entry. The protected
 * constructor copies each value out of the transport object once, and most properties just return
 * those copies. Status and AwardCountLink are computed on every read. Active has no display
 * attributes and is absent from GetOrderProperties, so it gives callers the raw flag that Status
 * turns into text.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.TransportLayer;
	using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
	using Com.Torsatra.ServiceManager.Reports.Base;
	using Com.Torsatra.ServiceManager.Reports.Common;

	using Logging;

	/// <summary>
	/// Объект списка медалей
	/// </summary>
	[ClassVersion("1.0")]
	internal class BLMedalListItem : BLReportBase
	{
		#region Поля

		private readonly string name;

		private readonly string description;

		private readonly ImageData smallImage;

		private readonly ImageData bigImage;

		private readonly bool active;

		private readonly int weight;

		private readonly TypesSelector medalType;

		/// <summary>
		/// Holds the transport's issuedCount and backs the Issued column through AwardCountLink.
		/// That link's second argument is true only when the count is above zero, so 0 gives false
		/// and 3 gives true.
		/// </summary>
		private readonly int awardCount;

		#endregion

		#region Конструкторы

		/// <summary>
		/// Конструктор обычный.
		/// </summary>
		protected BLMedalListItem(TMedalsListItem medal, IServer server)
			: base(medal, server)
		{
			this.name = medal.name;
			this.description = medal.description;
			// Each image is wrapped in a new ImageData, so both image properties are non-null for
			// objects built by this constructor, whatever the transport carries.
			this.smallImage = new ImageData(medal.smallimageData);
			this.bigImage = new ImageData(medal.bigimageData);
			this.active = medal.active;
			this.weight = medal.weight;
			this.awardCount = medal.issuedCount;
			// The transport's medalType is first turned into a BLBaseGUID and then resolved
			// against the SYNTH_MEDAL_TYPES dictionary of the same server. The medal filter uses
			// that key for its type choices.
			this.medalType = TLConverter.GetTypesSelector<BLBaseGUID>("SYNTH_MEDAL_TYPES", server, TLConverterBase.GetBaseGUID(medal.medalType), true);
		}

		/// <summary>
		/// Конструктор, разрешающий создавать объекты по умолчанию
		/// </summary>
		public BLMedalListItem()
		{
		}
	
		#endregion

		#region Реализация видимых свойств
		/// <summary>
		/// Признак активности медали
		/// </summary>
		public bool Active { get { return this.active; } }

		/// <summary>
		/// Название медали
		/// </summary>
		[CommonCategory]
		[DisplayText("Name")]
		public string Name { get { return this.name; } }

		/// <summary>
		/// Описание медали
		/// </summary>
		[CommonCategory]
		[DisplayText("Description")]
		[MemoString]
		public string Description { get { return this.description; } }

		/// <summary>
		/// Маленькое изображение медали
		/// </summary>
		[CommonCategory]
		[DisplayText("Small image")]
		[ImageSizeMode(ImageSizeMode.Original)]
		public ImageData SmallImage { get { return this.smallImage; } }

		/// <summary>
		/// Большое изображение медали
		/// </summary>
		[CommonCategory]
		[DisplayText("Big image")]
		[ImageSizeMode(ImageSizeMode.Original)]
		public ImageData BigImage { get { return this.bigImage; } }

		/// <summary>
		/// Статус (активна/неактивна) медали
		/// </summary>
		[CommonCategory]
		[DisplayText("Status")]
		public string Status
		{
			get
			{
				// Derived from the active flag: true gives Active and false gives Inactive, the
				// same two words that label the filter's status selector.
				return this.active ? "Active" : "Inactive";
			}
		}

		/// <summary>
		/// Вес медали
		/// </summary>
		[CommonCategory]
		[DisplayText("Weight")]
		public int Weight { get { return this.weight; } }

		/// <summary>
		/// Тип медали
		/// </summary>
		[CommonCategory]
		[DisplayText("Type")]
		public TypesSelector MedalType { get { return this.medalType; } }

		/// <summary>
		/// Количество выставленных медалей
		/// </summary>
		[CommonCategory]
		[DisplayText("Issued")]
		[ShowLinkButton("AWARD_COUNT_LINK")]
		public LinkValue AwardCountLink { get { return new LinkValue(this.awardCount, this.awardCount > 0); } }
		#endregion

		#region Реализация BLReportBase
		public override string GetCaption()
		{
			return "Medal";
		}

		/// <summary>
		/// Возвращает порядок вывода свойств
		/// </summary>
		public override string[] GetOrderProperties()
		{
			// Names are matched to the properties above, so a renamed property needs the same
			// change here. Active is not listed.
			return new string[]
				{
					"Name",
					"Description",
					"SmallImage",
					"BigImage",
					"Status",
					"Weight",
					"MedalType",
					"AwardCountLink",
				};
		}

		#endregion
	}
}
