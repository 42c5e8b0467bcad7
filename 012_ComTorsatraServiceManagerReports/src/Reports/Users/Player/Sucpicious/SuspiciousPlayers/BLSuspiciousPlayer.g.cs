using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.SuspiciousPlayers
{
	[ClassVersion("1.15")]
	internal class BLSuspiciousPlayer : BLSuspiciousPlayerBase
	{
		protected BLSuspiciousPlayer()
		{
		}

		protected BLSuspiciousPlayer(TransportLayer.TSuspiciousPlayer suspPlayer, IServer server) : base(suspPlayer, server)
		{
			RegistrationDate = TLConverterBase.GetDateTime(suspPlayer.registrationDate);
			Bonus = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(suspPlayer.bonus, false);
			Balance = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(suspPlayer.balance, false);
			player = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetPlayer(suspPlayer.player, server);
			Status = new PlayerStatusInfo(player.Status, player.ReactivateDate, suspPlayer.trusted, Constants, ServerDictionaries);
			
			AddSuspicions(suspPlayer.suspicionsId);
		}
		
		[CommonCategory]
		[DisplayText("Short ID")]
		[Feature(FeatureKeys.SHORT_ID)]
		public ShortId ShortId 
		{ 
			get 
			{
				return Player.ShortId;
			} 
		}

		[CommonCategory]
		[DisplayText("Status")]
		public PlayerStatusInfo Status { get; }

		[CommonCategory]
		[DisplayText("Player attributes")]
		public IReadOnlyList<PlayerAttribute> PlayerAttributes 
		{
			get
			{
				return Player.Attributes;
			}
		}

		[CommonCategory]
		[DisplayText("Face")]
		public String Network
		{
			get
			{
				if (player == null)
				{
					return String.Empty;
				}
				return player.Network;
			}
		} 

		public BLPlayer Player
		{
			get
			{
				return player;
			}
		}

		public override string[] GetOrderProperties()
		{
			return new String[] {
				"ShortId", "PlayerAccount", "Status", "PlayerAttributes", "Network", "RegistrationDate", "Balance", "Bonus", 
				"FNPP", "IPP", "DPP", "FDB", "BBP", 
				"FNPA", "EPA", "PB", 
				"APP", "APA"};
		}
	}
}
