/*
 * Filter for the remote games list. On top of the inherited period with time, it holds a currency
 * selector, a selector for remote and external games, and an enabled/disabled status, and turns
 * them into a TRemoteGamesFilter for the server. The Feature attributes tie the currency and game
 * selectors to feature keys, and GetOrderProperties fixes the order in which the selectors appear.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList;

[Serializable]
[ClassVersion("1.1")]
[Paging]
internal class RemoteGamesFilter : BLRepPeriodWithTimeFilter
{
    private RemoteAndExternalGamesFilter games;

    /// <summary>
    /// The selector's two choices carry these labels, and its Selected value becomes the
    /// transport's enabled flag.
    /// </summary>
    [BooleanSelector("Enabled", "Disabled")]
    private BooleanSelector status;

    [CurrencySelector(WalletAttribute.Accountable, GameMetaType.Remote)]
    private WalletGroupedMultiSelector wallets;

    protected RemoteGamesFilter(IServer server)
        : base(server)
    { }

    /// <summary>
    /// Deserialization constructor that hands the serialized data to the base, so a serialized
    /// filter can be restored.
    /// </summary>
    protected RemoteGamesFilter(SerializationInfo si, StreamingContext ctx)
        : base(si, ctx)
    { }

    protected RemoteGamesFilter()
    { }

    /// <summary>
    /// Gets or sets the currency selector.
    /// </summary>
    [FilterCategory]
    [DisplayText("Currency")]
    [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
    public WalletGroupedMultiSelector Wallets
    {
        get { return wallets; }

        set { wallets = value; }
    }

    /// <summary>
    /// Gets or sets the remote games selector.
    /// </summary>
    [FilterCategory]
    [DisplayText("Remote game")]
    [Feature(FeatureKeys.REMOTE_GAMES_BASE)]
    public RemoteAndExternalGamesFilter Games
    {
        get { return games; }
        set { games = value; }
    }

    /// <summary>
    /// Gets or sets the status.
    /// </summary>
    /// <value>The status.</value>
    [DisplayText("Status")]
    [FilterCategory]
    public BooleanSelector Status
    {
        get => status;
        set => status = value;
    }

    public override object GetTransport()
    {
        // Games is first reduced to an array of BLBaseGUID and then, like Wallets, converted to
        // transport GUIDs.
        var gamesGuids = TLConverter.PrepareArray<BLBaseGUID>(Games);
        // Reads the status field directly, so Status must be assigned before this call, or the
        // access throws.
        var transport = new TRemoteGamesFilter
        {
            wallets = TLConverter.PrepareGUIDArray(Wallets),
            remoteGameIds = TLConverter.PrepareGUIDArray(gamesGuids),
            enabled = status.Selected
        };
        // Lets the base class fill the fields it owns into the same transport object before it is
        // returned.
        InitFilter(transport);
        return transport;
    }

    public override string[] GetOrderProperties()
    {
        // Each entry must match a property name; the period entry belongs to the base class.
        return new[]
        {
            "ReportPeriodWithTime",
            "Wallets",
            "Status",
            nameof(Games)
        };
    }
}
