/*
 * Sets up how two properties of referred-player rows are shown. Last revenue and referring info
 * are each rendered as memo text by their own formatter. Both formatters convert stored times to
 * local time before printing them.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
	class AgentReferredPlayerReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLAgentReferredPlayer>
	{
		#region ReportObjectPropertiesDescriptor Members

		public override void Configure()
		{
			WithProperty(agentReferredPlayer => agentReferredPlayer.LastRevenue)
				.HasValueFormatter(FormatLastRevenue)
				.AsMemo();
			WithProperty(agentReferredPlayer => agentReferredPlayer.ReferringInfo)
				.HasValueFormatter(FormatReferringInfo)
				.AsMemo();
		}

		#endregion

		/// <summary>
		/// Gross-revenue campaigns, online or offline, show only the local date when one exists.
		/// Pay-per-acquisition campaigns show the date plus a second line with the short deposit id
		/// and the amount, but only when both the deposit id and the date exist. Every other case
		/// returns null, including a gross-revenue row without a date. The amount is formatted with
		/// the row's server format provider.
		/// </summary>
		static string FormatLastRevenue(LastRevenueDetails lastRevenueDetails, BLAgentReferredPlayer context)
		{
			var lastRevenueDate = lastRevenueDetails.LastRevenueDate;
			var types = context.Constants.CampaignTypes;
			var campaignTypeId = context.CampaignTypeId;
			if (campaignTypeId.Equals(types.AgentGrossRevenueOnline) || campaignTypeId.Equals(types.AgentGrossRevenueOffline))
			{
				if (lastRevenueDate.HasValue)
				{
					return FormatLastRevenueDate(lastRevenueDate.Value);
				}
			}

			if (campaignTypeId.Equals(types.AgentPayPerAcquisition))
			{
				var depositId = lastRevenueDetails.DepositId;
				if (depositId != null && lastRevenueDate.HasValue)
				{
					return string.Format(
							context.ServerFormatProvider,
							"{0}\r\nDeposit: {1}, {2}",
							FormatLastRevenueDate(lastRevenueDate.Value),
							depositId.ToShortString(),
							lastRevenueDetails.DepositAmount
					);
				}
			}

			return null;
		}

		/// <summary>
		/// "g" is the current culture's short date plus short time pattern.
		/// </summary>
		static string FormatLastRevenueDate(System.DateTime lastRevenueDate)
		{
			return GetLocalDateTime(lastRevenueDate).ToString("g");
		}

		/// <summary>
		/// Promo code "SUMMER" gives "Referred via SUMMER", while a null or empty promo code gives
		/// "Referred by " plus the initiator login. A referring date adds a second line in local
		/// time, in day.month.year hours:minutes:seconds form.
		/// </summary>
		static string FormatReferringInfo(ReferringInfo referringInfo)
		{
			var builder = new System.Text.StringBuilder("Referred");
			var promoCode = referringInfo.PromoCode;
			builder.Append(!string.IsNullOrEmpty(promoCode)
					? " via " + promoCode
					: " by " + referringInfo.InitiatorLogin);

			var referringDate = referringInfo.ReferringDate;
			if (referringDate.HasValue)
			{
				builder.AppendLine();
				builder.Append(GetLocalDateTime(referringDate.Value).ToString("dd.MM.yyyy HH:mm:ss"));
			}

			return builder.ToString();
		}
	}
}
