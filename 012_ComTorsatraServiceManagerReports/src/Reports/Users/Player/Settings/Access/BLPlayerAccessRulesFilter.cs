/*
 * Narrows the shared access-rules filter to players by supplying the AccessAreas selector. Its
 * backing field carries a dictionary selector attribute that names the player access-area
 * dictionary. All three constructors only pass through to the base class.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Access
{
	using System;
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
	using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

	[ClassVersion("1.0")]
	[Serializable]
	[Paging]
	internal class BLPlayerAccessRulesFilter : BLAccessRulesFilter
	{
		[DictionarySelector("SYNTH_PLAYER_ACCESS_AREA", true)]
		private ListSelector accessAreas;

		protected BLPlayerAccessRulesFilter()
		{
		}

		protected BLPlayerAccessRulesFilter(IServer server) : base(server)
		{
		}

		protected BLPlayerAccessRulesFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
		{
		}

		public override ListSelector AccessAreas
		{
			get
			{
				return accessAreas;
			}
			set
			{
				accessAreas = value;
			}
		}
	}
}
