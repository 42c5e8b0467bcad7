/*
 * Turns the money fields of one tournament action into a display string and a list of summable
 * values, and gives the Amount column a sort order. The constructor reads the format provider and
 * constants from the session cache and stores the absolute cash, bonus, tournament money and
 * combined ticket amounts. It then calls GetAmount once, which builds the text and fills values
 * together. ToString returns that cached text. CompareTo orders by cash, bonus, tournament money
 * and ticket amount, then by the prize-ticket flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.ActionsHistory
{
	internal class TournamentActionAmount : ISummableValuesContainer, IComparable<TournamentActionAmount>, IComparable
	{
		private readonly IFormatProvider formatProvider;

		private readonly BLConstants constants;

		private readonly string text;

		private const string BM = "BM";

		private const string TM = "TM";

		private const string BY_TICKET = "by ticket";

		private readonly List<ISummableValue> values;

		private readonly Money cashAmount;

		private readonly Money tournamentMoneyAmount;

		private readonly Money bonusAmount;

		private readonly Money tournamentTicketAmount;

		private readonly bool wasPrizeTicket;

		public IReadOnlyList<ISummableValue> Values => values.AsReadOnly();

		public TournamentActionAmount(TTournamentAction transport, IServer server)
		{
			BLSessionData sessionData = SessionDataCache.Instance[server];
			formatProvider = sessionData.ServerFormatProvider;
			constants = sessionData.Constants;
			values = new List<ISummableValue>();
			cashAmount = TLConverter.GetMoney(transport.cashAmount, allowNull: false).Abs();
			bonusAmount = TLConverter.GetMoney(transport.bonusAmount, allowNull: false).Abs();
			tournamentMoneyAmount = TLConverter.GetMoney(transport.tournamentMoneyAmount, allowNull: false).Abs();
			// The three ticket amounts are summed before Abs is applied. For example, 5, -5 and 0
			// give 0, not 10.
			tournamentTicketAmount = (TLConverter.GetMoney(transport.ticketAmount, allowNull: false) + TLConverter.GetMoney(transport.tmTicketAmount, allowNull: false) + TLConverter.GetMoney(transport.liveTicketAmount, allowNull: false)).Abs();
			// A missing flag counts as false.
			wasPrizeTicket = transport.wasPrizeTicket.GetValueOrDefault();
			text = GetAmount(transport);
		}

		private string GetAmount(TTournamentAction transport)
		{
			// Each key is both the text suffix and the pocket selector. The empty key means cash
			// with no suffix. Segments are appended in this dictionary's enumeration order.
			Dictionary<string, Money> dictionary = new Dictionary<string, Money>
			{
				{
					string.Empty,
					cashAmount
				},
				{
					"BM",
					bonusAmount
				},
				{
					"TM",
					tournamentMoneyAmount
				},
				{
					"by ticket",
					tournamentTicketAmount
				}
			};
			// When every amount is zero, exactly one value and one segment are produced. A ticket
			// registration or a prize ticket shows the zero ticket amount "by ticket" with a
			// Ticket count of 1. Any other case shows a zero cash amount.
			if (dictionary.Values.All((Money money) => money.Value == 0m))
			{
				BLBaseGUID ticket = constants.TournamentRegistrationTypes.Ticket;
				BLBaseGUID registrationType = TLConverterBase.GetBaseGUID(transport.registrationType);
				if (ticket.Equals(registrationType))
				{
					values.Add(new SummableValue(SummableValueType.Ticket, 1));
					return FormatMoney(tournamentTicketAmount, "by ticket");
				}
				if (wasPrizeTicket)
				{
					values.Add(new SummableValue(SummableValueType.Ticket, 1));
					return FormatMoney(tournamentTicketAmount, "by ticket");
				}
				values.Add(GetValue(cashAmount, PocketType.Cash));
				return FormatMoney(cashAmount, string.Empty);
			}
			StringBuilder stringBuilder = new StringBuilder();
			foreach (KeyValuePair<string, Money> item in dictionary)
			{
				string key = item.Key;
				Money value = item.Value;
				if (!(value.Value == 0m))
				{
					if (stringBuilder.Length > 0)
					{
						stringBuilder.Append(" + ");
					}
					// A ticket segment counts as one Ticket unit rather than as money. Other
					// amounts are re-tagged with their pocket. For example, cash 10 and bonus 5
					// give two Money values tagged Cash and Bonus. The text is then the cash part,
					// " + ", and the bonus part followed by " BM".
					values.Add((key == "by ticket") ? (ISummableValue)new SummableValue(SummableValueType.Ticket, 1) : GetValue(value, GetPocketId(key)));
					stringBuilder.Append(FormatMoney(value, key));
				}
			}
			// A prize ticket with no ticket money adds a zero "by ticket" segment after any money
			// segments, so both the payment and the ticket are shown.
			if (wasPrizeTicket && tournamentTicketAmount.Value == 0m)
			{
				values.Add(new SummableValue(SummableValueType.Ticket, 1));
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(" + ");
				}
				stringBuilder.Append(FormatMoney(tournamentTicketAmount, "by ticket"));
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// The "by ticket" key gives null, but GetAmount handles ticket entries before calling this
		/// method.
		/// </summary>
		private static PocketType? GetPocketId(string type)
		{
			switch (type)
			{
			case "":
				return PocketType.Cash;
			case "BM":
				return PocketType.Bonus;
			case "TM":
				return PocketType.Tm;
			default:
				return null;
			}
		}

		private static Money GetValue(Money money, PocketType? pocket)
		{
			// Keeps the amount and wallet but replaces the pocket, so that the summed values can
			// be split by pocket.
			return new Money(money.Value, money.Wallet, pocket);
		}

		private string FormatMoney(Money value, string type)
		{
			// Uses the server session's format provider, so amounts follow the server's number
			// format.
			return string.Format(formatProvider, "{0} {1}", value, type);
		}

		public override string ToString()
		{
			return text;
		}

		/// <summary>
		/// other must not be null. The comparison is lexicographic: cash 10 sorts after cash 5
		/// whatever the bonus amounts are, and the prize-ticket flag breaks the final tie, with
		/// false before true.
		/// </summary>
		public int CompareTo(TournamentActionAmount other)
		{
			(ISummableValue, ISummableValue)[] amountPairs = new (ISummableValue, ISummableValue)[4]
			{
				(cashAmount, other.cashAmount),
				(bonusAmount, other.bonusAmount),
				(tournamentMoneyAmount, other.tournamentMoneyAmount),
				(tournamentTicketAmount, other.tournamentTicketAmount)
			};
			for (int i = 0; i < amountPairs.Length; i++)
			{
				var (amount, otherAmount) = amountPairs[i];
				int comparison = ((IComparable)amount).CompareTo(otherAmount);
				if (comparison != 0)
				{
					return comparison;
				}
			}
			return wasPrizeTicket.CompareTo(other.wasPrizeTicket);
		}

		public int CompareTo(object other)
		{
			// Any object that is not a TournamentActionAmount fails the cast and throws.
			return CompareTo((TournamentActionAmount)other);
		}
	}
}
