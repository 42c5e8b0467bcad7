/*
 * Filters the round list by a set of session GUIDs. Assigning SessionIds replaces the list's
 * contents. IsAppliable reports whether any id is present. GetTransport builds a TIdListFilter,
 * puts the ids into it and lets the base filter add its own fields. The id list is marked
 * NonSerialized, so formatter serialization does not write it.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RoundsList
{
	[Serializable]
	[Paging]
	internal class BLGameRoundFilter : BLReportBaseFilter
	{
		#region Variables

		[NonSerialized]
		private readonly BLGUIDList sessionIds = new BLGUIDList();
		#endregion

		#region Constructors

		protected BLGameRoundFilter() { }

		protected BLGameRoundFilter(IServer server) : base(server) { }

		protected BLGameRoundFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
		#endregion

		#region BLReportBaseFilter implementation

		/// <summary>
		/// With no session ids the filter reports it cannot be applied.
		/// </summary>
		public override bool IsAppliable()
		{
			return !sessionIds.IsEmpty();
		}

		public override object GetTransport()
		{
			return InitFilter(new TIdListFilter());
		}

		/// <summary>
		/// The cast throws if a filter of another type is passed in; GetTransport always supplies a
		/// TIdListFilter. The ids are set before the base call so the base fills in its common
		/// fields on the same object.
		/// </summary>
		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			var idListFilter = (TIdListFilter)baseFilter;
			idListFilter.idList = TLConverter.PrepareGUIDArray(sessionIds);
			return base.InitFilter(idListFilter);
		}
		#endregion

		#region Properties

		public BLGUIDList SessionIds
		{
			get => sessionIds;
			// Clears and refills the existing list instead of swapping the reference, so the
			// readonly field always holds the same instance.
			set
			{
				sessionIds.Clear();
				sessionIds.Add(value);
			}
		}
		#endregion

		public override string[] GetOrderProperties()
		{
			// The filter exposes no ordered properties.
			return new string[] { };
		}
	}
}
