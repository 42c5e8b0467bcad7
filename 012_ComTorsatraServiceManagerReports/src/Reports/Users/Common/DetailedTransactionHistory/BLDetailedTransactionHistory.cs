/*
 * Turns one server transport record of a user's transaction history into a read-only report row,
 * converting every amount with TLConverter.GetMoney. The constructor does all the work once, and
 * each value is kept in a get-only property. The attributed public properties carry the row's
 * display text, masks, formats and feature keys. The protected balances and user are left without
 * these attributes, so subclasses can build further values from them. Ticket figures are not
 * copied from a single field but summed from three transport fields.
 */
using System;

using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;

using Com.Torsatra.ServiceManager.Reports.Properties;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.DetailedTransactionHistory
{
  internal abstract class BLDetailedTransactionHistory : BLReportBase
  {
    protected BLDetailedTransactionHistory(TDetailedTransactionHistory transport, IServer server) :
      base(transport, server)
    {
      BonusAmount = TLConverter.GetMoney(transport.bonusAmount);
      GameBonusAmount = TLConverter.GetMoney(transport.gameBonusAmount);
      CashAmount = TLConverter.GetMoney(transport.cashAmount);
			Date = TLConverterBase.GetDateTime(transport.date);
			Details = StringUtils.ReplaceEndsOfLines(transport.details);
      InitialBalance = TLConverter.GetMoney(transport.initialBalance);
      InitialBonusBalance = TLConverter.GetMoney(transport.initialBonusBalance);
      // A transaction with no initiator object is shown under the Resources.SYSTEM label instead
      // of a name, so a null initiator never reaches the name lookup.
      Initiator = transport.initiator == null ? Resources.SYSTEM : transport.initiator.name;
      // The operation type is resolved against the server's "DYID_TRANSACTION_HISTORY_TYPE" types
      // dictionary, so the row holds a selector value rather than the raw transport id.
      OperationType = TLConverter.GetTypesSelector("DYID_TRANSACTION_HISTORY_TYPE", server, transport.operationType);
      User = TLConverter.GetUser(transport.user, server);
      InitialTournamentMoneyBalance = TLConverter.GetMoney(transport.initialTournamentMoneyBalance);
      // The ticket balance merges three separate transport balances through Money addition, for
      // example 5 + 2 + 0 gives 7.
      InitialTournamentTicketBalance = TLConverter.GetMoney(transport.initialTicketBalance) +
                                       TLConverter.GetMoney(transport.initialTmTicketBalance) +
                                       TLConverter.GetMoney(transport.initialLiveTicketBalance);
      TournamentMoneyAmount = TLConverter.GetMoney(transport.tournamentMoneyAmount);
      // The ticket amount of the operation is summed the same way as the initial ticket balance
      // above, so the two figures cover the same three kinds of ticket.
      TournamentTicketAmount = TLConverter.GetMoney(transport.ticketAmount) + TLConverter.GetMoney(transport.tmTicketAmount)
                               + TLConverter.GetMoney(transport.liveTicketAmount);
    }

    /// <summary>
    /// The parameterless constructor sets nothing, and because every property is get-only, an
    /// instance built this way keeps default values for good.
    /// </summary>
    protected BLDetailedTransactionHistory()
    {
    }

    [CommonCategory]
    [DisplayText(@"BM amount")]
		[EditMaskString(EditMaskKeys.CurrencyMask)]
    [Feature(FeatureKeys.BONUS_MONEY)]
    public Money BonusAmount { get; }

    [CommonCategory]
    [DisplayText(@"GB amount")]
		[EditMaskString(EditMaskKeys.CurrencyMask)]
    [Feature(FeatureKeys.GAME_BONUS)]
    public Money GameBonusAmount { get; }

    [CommonCategory]
		[EditMaskString(EditMaskKeys.CurrencyMask)]
		[DisplayText(@"Cash amount")]
    public Money CashAmount { get; }

    [CommonCategory]
    [DisplayText(@"Date")]
		[DisplayFormatString("G")]
    public DateTime Date { get; }

    [CommonCategory]
    [DisplayText(@"Details")]
    [MemoString]
    public string Details { get; }

    [CommonCategory]
    [DisplayText(@"Initial balance")]
		[EditMaskString(EditMaskKeys.CurrencyMask)]
    public Money InitialBalance { get; }

    /// <summary>
    /// This property and the three at the end have no display attributes. They are protected, so
    /// only subclasses read them.
    /// </summary>
    protected Money InitialBonusBalance { get; }

    [CommonCategory]
    [DisplayText(@"Initiator")]
    public string Initiator { get; }

    [CommonCategory]
    [DisplayText(@"Operation type")]
    public TypesSelector OperationType { get; }

    [CommonCategory]
    [DisplayText(@"TM amount")]
    [EditMaskString(EditMaskKeys.CurrencyMask)]
    [Feature(FeatureKeys.TOURNAMENT_MONEY)]
    public Money TournamentMoneyAmount { get; }

    [CommonCategory]
    [DisplayText(@"Ticket")]
    [EditMaskString(EditMaskKeys.CurrencyMask)]
    [Feature(FeatureKeys.TICKETS)]
    public Money TournamentTicketAmount { get; }
    protected Money InitialTournamentMoneyBalance { get; }
    protected Money InitialTournamentTicketBalance { get; }
    protected BLUser User { get; }

    public override string GetCaption()
		{
			return @"Detailed Transaction History";
		}
  }
}
