/*
 * Converts a TClanTableSettings transport object into a ClanTableSettings once, in the
 * constructor, and exposes the result through Settings. Identifiers go through
 * TLConverterBase.GetBaseGUID, dates through GetDateTime, money amounts through
 * TLConverter.GetMoney with false as the second argument, and the creator through GetInitiator.
 * Strings, numbers and flags are copied as they are.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.History.Transport;

internal class ClanTableSettingsTransportConverter
{
    public ClanTableSettingsTransportConverter(TClanTableSettings transport, IServer server)
    {
        // Settings is computed once here and never reassigned.
        this.Settings = Create(transport, server);
    }

    public ClanTableSettings Settings { get; }

    /// <summary>
    /// Time values such as actionTimeout and the time banks are copied unscaled. The view model
    /// divides them by 1000.
    /// </summary>
    private static ClanTableSettings Create(TClanTableSettings transport, IServer server)
    {
        return new ClanTableSettings
        {
            AccessRuleId = TLConverterBase.GetBaseGUID(transport.accessRuleId),
            AccessRuleName = transport.accessRuleName,
            ActionTimeout = transport.actionTimeout,
            AdditionalTimeBank = transport.additionalTimeBank,
            Ante = TLConverter.GetMoney(transport.ante, false),
            BlindPosition = TLConverterBase.GetBaseGUID(transport.blindPosition),
            ChatAccessibility = TLConverterBase.GetBaseGUID(transport.chatAccessibility),
            ClanName = transport.clanName,
            CreationDate = TLConverterBase.GetDateTime(transport.creationDate),
            Creator = TLConverter.GetInitiator(transport.creator),
            DisconnectionProtection = transport.disconnectionProtection,
            ExpirationDate = TLConverterBase.GetDateTime(transport.expirationDate),
            GameName = transport.gameName,
            HighStake = TLConverter.GetMoney(transport.highStake, false),
            InitialTimeBank = transport.initialTimeBank,
            LowStake = TLConverter.GetMoney(transport.lowStake, false),
            MaxBuyIn = transport.maxBuyIn,
            MinBuyIn = transport.minBuyIn,
            Name = transport.name,
            Opened = transport.opened,
            Password = transport.password,
            RakeStructureId = TLConverterBase.GetBaseGUID(transport.rakeStructureId),
            RakeStructureName = transport.rakeStructureName,
            Seats = transport.seats
        };
    }
}
