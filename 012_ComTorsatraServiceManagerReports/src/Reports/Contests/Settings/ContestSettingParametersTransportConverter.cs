/*
 * Maps contest parameters in both directions between the transport layer and the report-side model
 * by switching on the runtime type. GetParameters reads the parameters of a TContestSettingsWizard
 * and hands each of nine transport types to the Create method of its matching converter.
 * CreateTransport does the reverse for nine ContestSettingParameters subclasses. A contest type
 * needs an arm in both switches, or loading or saving it throws ArgumentOutOfRangeException.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.AccumulateLbpParameters.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDrop;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDrop.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.PokerHighHandBonusParameters;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.PokerHighHandBonusParameters.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SessionBased;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SessionBased.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SpecificCombination.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.TournamentsLbpTable.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    internal static class ContestSettingParametersTransportConverter
    {
        /// <summary>
        /// The server is forwarded only to the converters whose Create takes it: those for
        /// THclParameters, TLotteryParameters, TTltParameters, TCashDropParameters,
        /// TCashDropV2Parameters and TMbParameters. The others convert from the transport object
        /// alone.
        /// </summary>
        public static ContestSettingParameters GetParameters(TContestSettingsWizard transport, IServer server)
        {
            var parameters = transport.parameters;
            // Switch arms are tested top to bottom, so a type matching more than one arm goes to
            // the first of them. Any transport type not listed falls to the default arm and
            // throws, with its runtime type in the message.
            return parameters switch
            {
                THhbParameters p => PokerHighHandBonusParametersTransportConverter.Create(p),
                THclParameters p => HighHandAccumulateLbpParametersTransportConverter.Create(p, server),
                TSclParameters p => SpecificCombinationContestSettingParametersTransportConverter.Create(p),
                TLotteryParameters p => LotteryParametersTransportConverter.Create(p, server),
                TTltParameters p => TournamentLbpTableParametersTransportConverter.Create(p, server),
                TSbParameters p => SessionBasedParametersTransportConverter.Create(p),
                TCashDropParameters p => CashDropParametersTransportConverter.Create(p, server),
                TCashDropV2Parameters p => CashDropV2ParametersTransportConverter.Create(p, server),
                TMbParameters p => MissionBasedParametersTransportConverter.Create(p, server),
                _ => throw new ArgumentOutOfRangeException("contestSettingParameters", $"Unsupported type: {parameters.GetType()}")
            };
        }

        /// <summary>
        /// BLConstants is used only by the CashDrop, CashDropV2 and MissionBased converters; the
        /// other six arms ignore it.
        /// </summary>
        public static TAbstractContestSettingParameters CreateTransport(
            ContestSettingParameters contestSettingParameters,
            BLConstants constants)
        {
            // As in GetParameters, a subclass not listed here reaches the default arm and throws
            // ArgumentOutOfRangeException naming its concrete type.
            return contestSettingParameters switch
            {
                PokerHighHandBonusContestSettingParameters p => PokerHighHandBonusParametersTransportConverter.CreateTransport(p),
                Lottery.LotteryContestSettingParameters p => LotteryParametersTransportConverter.CreateTransport(p),
                AccumulateLbpParameters.HighHandAccumulateLbpContestSettingParameters p => HighHandAccumulateLbpParametersTransportConverter.CreateTransport(p),
                CashDropContestSettingParameters p => CashDropParametersTransportConverter.CreateTransport(p, constants),
                CashDropV2ContestSettingParameters p => CashDropV2ParametersTransportConverter.ConvertToTransport(p, constants),
                TournamentsLbpTable.TournamentLbpTableContestSettingParameters p => TournamentLbpTableParametersTransportConverter.CreateTransport(p),
                SpecificCombination.SpecificCombinationContestSettingParameters p => SpecificCombinationContestSettingParametersTransportConverter.CreateTransport(p),
                MissionBased.MissionBasedContestSettingParameters p => MissionBasedParametersTransportConverter.CreateTransport(p, constants),
                SessionBasedContestSettingParameters p => SessionBasedParametersTransportConverter.CreateTransport(p),
                _ => throw new ArgumentOutOfRangeException(nameof(contestSettingParameters), $"Unsupported type: {contestSettingParameters.GetType()}")
            };
        }
    }
}
