using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.Access {
	/// <summary>
	/// Фильтр для списка аккаунтов.
	/// </summary>
	[Serializable]
	[Paging]
	[ClassVersion("1.0")]
	internal class BLAffiliateAccessRulesFilter : Users.Common.Rules.BLAccessRulesFilter {
		/// <summary>
		/// Область действия.
		/// </summary>
		[DictionarySelector("SYNTH_AFFILIATE_ACCESS_AREA", true)]
		private ListSelector accessAreas;

		/// <summary>
		/// Пустой конструктор для сериализации.
		/// </summary>
		protected BLAffiliateAccessRulesFilter() {
		}

		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="server">Ссылка на сервер.</param>
		protected BLAffiliateAccessRulesFilter(BizLogic.IServer server)
			: base(server) {
		}

		/// <summary>
		/// Вторичный конструктор.
		/// </summary>
		/// <param name="si"></param>
		/// <param name="ctx"></param>
		protected BLAffiliateAccessRulesFilter(
			System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
			: base(si, ctx) {
		}

		/// <summary>
		/// Область доступа.
		/// </summary>
		public override ListSelector AccessAreas {
			// The dictionary selector attribute sits on this field, not the base member. The
			// override makes the base's AccessAreas read and write this field.
			get => accessAreas;
			set => accessAreas = value;
		}
	}
}
