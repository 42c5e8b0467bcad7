/*
 * Converts a ticket expiration reminder between its transport form and an editable object: the
 * constructor copies the period, turns the unit into a BLBaseGUID and wraps the template, and
 * CreateTransport reverses each step.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
	public class BLTicketExpirationReminderConfig : ITransportable<TTicketExpirationReminderConfig>
	{
		/// <summary>
		/// The config is read without a null check, so callers test it first.
		/// </summary>
		public BLTicketExpirationReminderConfig( TTicketExpirationReminderConfig config )
		{
			Period = config.period;
			PeriodType = TLConverterBase.GetBaseGUID( config.periodUnit );
			Template = new BLNamedEmailTemplate( config.template );
		}

		public BLNamedEmailTemplate Template { get; }

		/// <summary>
		/// Settable, unlike Template.
		/// </summary>
		public BLBaseGUID PeriodType { get; set; }
		
		public int Period { get; set; }

		public TTicketExpirationReminderConfig CreateTransport()
		{
			return new TTicketExpirationReminderConfig()
			{
				period = Period,
				periodUnit = TLConverter.PrepareGuid( PeriodType ),
				template = Template.CreateTransport()
			};
		}
	}
}
