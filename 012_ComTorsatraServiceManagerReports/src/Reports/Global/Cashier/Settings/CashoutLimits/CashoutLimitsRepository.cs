/*
 * Wraps the server calls for cashout limits: reading default and per-player limits, writing them,
 * resetting personal limits, counting players with personal limits and reading a player's current
 * state. Every method goes through SimplifiedServiceCall.AsyncCallTask with a method id, optional
 * arguments and a result type. Read methods cast the returned objects to transport converters and
 * unwrap them. A failed read returns the Empty or EmptyList result instead of throwing. Write and
 * reset methods return the raw call args for the caller to check.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits.Transport;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits;

public class CashoutLimitsRepository : BaseRepository
{
    public CashoutLimitsRepository(IServer server) : base(server)
    {
    }

    /// <summary>
    /// Yields one CashoutLimits per returned converter, in the order the server sends them.
    /// </summary>
    public async Task<ListCallResult<CashoutLimits>> GetCashoutLimits()
    {
        AsyncCallEventArgs cashoutLimitsCallArgs =
            await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_CASHOUT_LIMITS, server,
                typeof(CashoutLimitsTransportConverter));
        return cashoutLimitsCallArgs.IsLoaded
            ? new ListCallResult<CashoutLimits>(cashoutLimitsCallArgs.Objects.Cast<CashoutLimitsTransportConverter>()
                .Select(transportConverter => transportConverter.CashoutLimits)
                .ToList())
            : ListCallResult<CashoutLimits>.EmptyList;
    }

    /// <summary>
    /// Each tuple pairs the player's personal limits (first) with the default limits (second) taken
    /// from the same converter.
    /// </summary>
    public async Task<ListCallResult<(CashoutLimits, CashoutLimits)>> GetPersonalCashoutLimits(BLBaseGUID playerId)
    {
        AsyncCallEventArgs cashoutLimitsCallArgs = await SimplifiedServiceCall.AsyncCallTask(
            MethodIdCM.GET_PERSONAL_CASHOUT_LIMITS_FOR_EDIT,
            server, new object[] { playerId },
            typeof(CashoutLimitsTransportConverter));
        return cashoutLimitsCallArgs.IsLoaded
            ? new ListCallResult<(CashoutLimits, CashoutLimits)>(cashoutLimitsCallArgs.Objects
                .Cast<CashoutLimitsTransportConverter>()
                .Select(transportConverter => (transportConverter.PlayerCashoutLimits, transportConverter.CashoutLimits))
                .ToList())
            : ListCallResult<(CashoutLimits, CashoutLimits)>.EmptyList;
    }

    /// <summary>
    /// The whole list is converted into one transport argument, so all wallet types are sent in a
    /// single call.
    /// </summary>
    public Task<AsyncCallEventArgs> SetCashoutLimits(IReadOnlyList<CashoutLimits> cashoutLimitsSettings)
    {
        return SimplifiedServiceCall.AsyncCallTask(
            MethodIdCM.SET_CASHOUT_LIMITS,
            server,
            new object[] { CashoutLimitsTransportConverter.ConvertToTransport(cashoutLimitsSettings) },
            typeof(CashoutLimitsReport));
    }

    /// <summary>
    /// args builds its own transport object, and the call expects PlayerCashoutLimitsReport objects
    /// back.
    /// </summary>
    public Task<AsyncCallEventArgs> SetPersonalCashoutLimits(SetPersonalCashoutLimitsArgs args)
    {
        return SimplifiedServiceCall.AsyncCallTask(
            MethodIdCM.SET_PERSONAL_CASHOUT_LIMITS,
            server,
            new object[] { args.CreateTransport() },
            typeof(PlayerCashoutLimitsReport));
    }

    /// <summary>
    /// Takes no player argument, unlike ResetPersonalCashoutLimits below.
    /// </summary>
    public Task<AsyncCallEventArgs> ResetAllPersonalCashoutLimits()
    {
        return SimplifiedServiceCall.AsyncCallTask(
            MethodIdCM.RESET_ALL_PERSONAL_CASHOUT_LIMITS, server,
            typeof(CashoutLimits));
    }

    public Task<AsyncCallEventArgs> ResetPersonalCashoutLimits(BLBaseGUID playerId)
    {
        return SimplifiedServiceCall.AsyncCallTask(
            MethodIdCM.RESET_PERSONAL_CASHOUT_LIMITS, server,
            new object[] { playerId },
            typeof(CashoutLimits));
    }

    /// <summary>
    /// The count arrives as a decimal list inside the first converter. A list [12] gives 12, and an
    /// empty list gives zero.
    /// </summary>
    public async Task<CallResult<decimal>> GetNumberOfPersonalCashoutLimits()
    {
        AsyncCallEventArgs countCallArgs =
            await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_NUMBER_OF_PLAYERS_WITH_PERSONAL_CASHOUT_LIMITS, server,
                typeof(DecimalsListTransportConverter));
        if (!countCallArgs.IsLoaded)
        {
            return CallResult<decimal>.Empty;
        }

        var decimals = countCallArgs.Objects.Cast<DecimalsListTransportConverter>().First().Value;        
        return new CallResult<decimal>(decimals.Any() ? decimals.First() : decimal.Zero);
    }

    /// <summary>
    /// SingleOrDefault yields a null state when the server returns no object.
    /// </summary>
    public async Task<CallResult<CashoutLimitsState>> GetCashoutLimitsState(BLBaseGUID playerId, BLBaseGUID walletType)
    {
        AsyncCallEventArgs callArgs =
            await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_CASHOUT_LIMITS_STATE,
                server, new object[] { playerId, walletType },
                typeof(CashoutLimitsStateTransportConverter));

        return callArgs.IsLoaded
            ? new CallResult<CashoutLimitsState>(callArgs.Objects.Cast<CashoutLimitsStateTransportConverter>()
                .Select(transportConverter => transportConverter.State).SingleOrDefault())
            : CallResult<CashoutLimitsState>.Empty;
    }
}
