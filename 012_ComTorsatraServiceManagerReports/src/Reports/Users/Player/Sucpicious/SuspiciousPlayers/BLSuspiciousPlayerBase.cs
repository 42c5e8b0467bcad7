/*
 * Abstract base for the rows of the suspicious-player reports. Derived constructors call the base
 * constructor, fill the registration date, balance, bonus and player through protected setters,
 * and then pass the record's suspicion ids to AddSuspicions. Each bool column reports whether its
 * matching Constants.Suspicions id is in the collected set. The display reads the player and the
 * flags only after construction has finished.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.SuspiciousPlayers
{
	internal abstract class BLSuspiciousPlayerBase : BLReportBase
	{
		#region Fields

		/// <summary>
		/// Widths passed to ColumnWidth on the flag columns: 60 for the two full-name flags, 53 for
		/// most of the others, and 50 for PB.
		/// </summary>
		private const int COLUMN_WIDTH = 60;

		private const int COLUMN_WIDTH1 = 53;

		private const int COLUMN_WIDTH2 = 50;

		/// <summary>
		/// Suspicion ids for this row, filled only through AddSuspicions. It is a list, so
		/// duplicate ids are kept, and every flag property scans it with Contains.
		/// </summary>
		private readonly ICollection<BLBaseGUID> suspicionsIds = new List<BLBaseGUID>();

		private Money balance;

		private Money bonus;

		/// <summary>
		/// Protected so derived constructors can assign it after the base constructor runs;
		/// PlayerAccount and the derived classes read it.
		/// </summary>
		protected BLPlayer player;

		private DateTime registrationDate;

		#endregion Fields

		#region Constructor

		protected BLSuspiciousPlayerBase(TBaseTransportObject trObj, IServer server) : base(trObj, server)
		{
		}

		protected BLSuspiciousPlayerBase()
		{
		}

		/// <summary>
		/// Wraps each transport id in a BLBaseGUID and appends it. An empty sequence leaves every
		/// flag false, and a null one makes the foreach throw. Both derived constructors shown call
		/// this last, after the other fields are set.
		/// </summary>
		protected void AddSuspicions(IEnumerable<TGuid> suspicionsId)
		{
			foreach(TGuid id in suspicionsId)
			{
				suspicionsIds.Add(new BLBaseGUID(id));
			}
		}
		#endregion Constructor

		#region Properties
		
		[DescriptionText("Player account")]
		[CommonCategory]
		[DisplayText("Player")]
		[ShowLinkButton]
		public PlayerExplorerLink PlayerAccount
		{
			get
			{
				// A new link is built from the current player on every read, so it follows
				// whatever player the derived constructor assigned.
				return new PlayerExplorerLink(player);
			}
		}

		[CommonCategory]
		[DisplayText("Registration date")]
		[DisplayFormatString("G")]
		public DateTime RegistrationDate
		{
			get
			{
				return registrationDate;				
			}
			// Protected setters let only derived constructors fill these values from their
			// transport record.
			protected set
			{
				registrationDate = value;
			}
		}

		[CommonCategory]
		[DisplayText("Balance")]
		[EditMaskString(EditMaskKeys.Money | EditMaskKeys.AllowEmptyIfNull)]
		public Money Balance
		{
			get
			{
				return balance;
			}
			protected set
			{
				balance = value;
			}
		}
		
		[CommonCategory]
		[DisplayText("BM")]
		[EditMaskString(EditMaskKeys.Money | EditMaskKeys.AllowEmptyIfNull)]
		[Feature(FeatureKeys.BONUS_MONEY)]
		public Money Bonus
		{
			get
			{
				return bonus;
			}
			protected set
			{
				bonus = value;
			}
		}
		
		[CommonCategory]
		[DisplayText("FNPP (Full name between\n player and player)")]
		[ColumnWidth(COLUMN_WIDTH)]
		[Feature(FeatureKeys.SUSPICION_P2P_FULLNAME)]
		public bool FNPP
		{
			get
			{
				// True when an id equal to Constants.Suspicions.FNPP was added. Each flag below
				// follows the same pattern with its own constant, so an id present twice still
				// gives just true.
				return suspicionsIds.Contains(Constants.Suspicions.FNPP);
			}
		}

		[CommonCategory]
		[DisplayText("IPP (IP address between\n player and player)")]
		[ColumnWidth(COLUMN_WIDTH1)]
		[Feature(FeatureKeys.SUSPICION_P2P_IP)]
		public bool IPP
		{
			get
			{
				return suspicionsIds.Contains(Constants.Suspicions.IPP);
			}
		}

		[CommonCategory]
		[DisplayText("IDPP (Iovation device between\n player and player)")]
		[ColumnWidth(COLUMN_WIDTH1)]
		[Feature(FeatureKeys.SUSPICION_P2P_IOVATION_DEVICE)]
		public bool DPP
		{
			get
			{
				return suspicionsIds.Contains(Constants.Suspicions.DPP);
			}
		}


		[CommonCategory]
		[DisplayText("FDB (First deposit\n too big)")]
		[ColumnWidth(COLUMN_WIDTH1)]
		[Feature(FeatureKeys.SUSPICION_PLAYER_FIRSTDEPOSIT)]
		public bool FDB
		{
			get
			{
				return suspicionsIds.Contains(Constants.Suspicions.FDB);
			}
		}

		[CommonCategory]
		[DisplayText("BBP (Big\n payouts/bets)")]
		[ColumnWidth(COLUMN_WIDTH1)]
		[Feature(FeatureKeys.SUSPICION_PLAYER_BETPAYOUT)]
		public bool BBP
		{
			get
			{
				return suspicionsIds.Contains(Constants.Suspicions.BBP);
			}
		}

		[CommonCategory]
		[DisplayText("EPA (Email between\n player and affiliate)")]
		[ColumnWidth(COLUMN_WIDTH1)]
		[Feature(FeatureKeys.SUSPICION_P2A_EMAIL)]
		public bool EPA
		{
			get
			{
				return suspicionsIds.Contains(Constants.Suspicions.EPA);
			}
		}

		[CommonCategory]
		[DisplayText("PB (Player's personal information\n and black list record)")]
		[ColumnWidth(COLUMN_WIDTH2)]
		[Feature(FeatureKeys.SUSPICION_PLAYER_BLACKLIST)]
		public bool PB
		{
			get
			{
				return suspicionsIds.Contains(Constants.Suspicions.PB);
			}
		}

		[CommonCategory]
		[DisplayText("APP (Address between\n player and player)")]
		[ColumnWidth(COLUMN_WIDTH1)]
		[Feature(FeatureKeys.SUSPICION_P2P_ADDRESS)]
		public bool APP
		{
			get
			{
				return suspicionsIds.Contains(Constants.Suspicions.APP);
			}
		}

		[CommonCategory]
		[DisplayText("APA (Address between\n player and affiliate)")]
		[ColumnWidth(COLUMN_WIDTH1)]
		[Feature(FeatureKeys.SUSPICION_P2A_ADDRESS)]
		public bool APA
		{
			get
			{
				return suspicionsIds.Contains(Constants.Suspicions.APA);
			}
		}

		[CommonCategory]
		[DisplayText("FNPA (Full name between\n player and affiliate)")]
		[ColumnWidth(COLUMN_WIDTH)]
		[Feature(FeatureKeys.SUSPICION_P2A_FULLNAME)]
		public bool FNPA
		{
			get
			{
				return suspicionsIds.Contains(Constants.Suspicions.FNPA);
			}
		}


		#endregion Properties

		/// <summary>
		/// Fixed caption. Derived rows that do not override it, such as BLPlayerAnalizerRecord,
		/// show this text too.
		/// </summary>
		public override string GetCaption()
		{
			return "Suspicious Player";
		}
	}
}
