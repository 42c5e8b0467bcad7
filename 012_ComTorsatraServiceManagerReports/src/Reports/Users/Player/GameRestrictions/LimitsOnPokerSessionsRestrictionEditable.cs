using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions;

/// <summary>
/// Poker-session loss limit as the server sends it; it is only shown and removed, so the values
/// are read once and CreateTransport sends the base fields.
/// </summary>
internal class LimitsOnPokerSessionsRestrictionEditable : BaseGameRestrictionEditable
{
    public LimitsOnPokerSessionsRestrictionEditable(TLimitsOnPokerSessionsGameRestriction transport, IServer server)
        : base(transport, server)
    {
        LossAmount = TLConverter.GetMoneyNullable(transport.lossAmount);
        LossPeriod = transport.lossPeriod;
        CooldownPeriod = transport.cooldownPeriod;
        LossAmountLeft = TLConverter.GetMoneyNullable(transport.lossAmountLeft);
        LossPeriodLeft = transport.lossPeriodLeft;
        CooldownPeriodLeft = transport.cooldownPeriodLeft;
        Cooldown = transport.cooldown;
        SetOnDate = transport.setOnDate;
    }

    public Money? LossAmount { get; }
    public long? LossPeriod { get; }
    public long? CooldownPeriod { get; }

    public Money? LossAmountLeft { get; }
    public long? LossPeriodLeft { get; }
    public long? CooldownPeriodLeft { get; }

    /// <summary>
    /// True while the cooldown period runs.
    /// </summary>
    public bool Cooldown { get; }

    public DateTime? SetOnDate { get; }
}
