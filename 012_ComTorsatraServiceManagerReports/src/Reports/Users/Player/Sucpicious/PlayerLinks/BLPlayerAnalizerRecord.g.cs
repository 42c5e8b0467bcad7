using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.SuspiciousPlayers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.PlayerLinks
{
	[ClassVersion("1.10")]
	internal class BLPlayerAnalizerRecord : BLSuspiciousPlayerBase
	{
		protected BLPlayerAnalizerRecord(
			TransportLayer.TPlayerAnalizerRecord record, 
			IServer server) : 
			base(record, server)
		{
			RegistrationDate = TLConverterBase.GetDateTime(record.registrationDate);
			Bonus = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(record.bonus, false);
			Balance = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(record.balance, false);
			player = new BLPlayer(record.player, server);
			conflictPlayer = 
				Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetPublicPlayerInfo(record.conflictPlayer, server);
			AddSuspicions(record.suspicionsId);
		}

		protected BLPlayerAnalizerRecord()
		{
		}

		#region Properties

		[CommonCategory]
		[DisplayText("Player")]
		public String PlayerName
		{
			get
			{
				return player.IdentifyName;
			}
		}

		[CommonCategory]
		[DisplayText("Conflict player")]
		[ShowLinkButton]
		public PlayerExplorerLink ConflictPlayer
		{
			get
			{
				if (conflictPlayer == null)
				{
					return null;
				}
				return new PlayerExplorerLink(conflictPlayer, true);
			}
		}

		public new String PlayerAccount
		{
			get
			{
				return base.PlayerAccount.ToString();
			}
		} 

		#endregion Properties

		public override string[] GetOrderProperties()
		{
			return new string[] {
				"PlayerName", "ConflictPlayer", 
				"RegistrationDate", "Balance", "Bonus", 
				"FNPP", "IPP", "DPP", "APP"};
		}

		#region Fields

		private readonly BLPublicPlayerInfo conflictPlayer;

		#endregion Fields
	}
}
