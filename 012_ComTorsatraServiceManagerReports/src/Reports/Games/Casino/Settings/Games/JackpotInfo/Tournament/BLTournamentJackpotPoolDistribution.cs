/*
 * Pairs a seat count with a list of percents for a tournament jackpot pool, and converts both to
 * and from their transport form through TLConverter. The values are stored as given, and their
 * setters can replace them at any time.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament
{
    internal class BLTournamentJackpotPoolDistribution : ITransportable<TTournamentJackpotPoolDistribution>
    {
        public BLTournamentJackpotPoolDistribution(int seats, IList<decimal> percents)
        {
            Seats = seats;
            Percents = percents;
        }

        public BLTournamentJackpotPoolDistribution(TTournamentJackpotPoolDistribution transport)
        {
            Seats = transport.seats;
            Percents = TLConverter.GetDecimalArray(transport.percents);
        }

        public int Seats { get; set; }

        /// <summary>
        /// When this list is filled from a C# array, as the default settings do, it has a fixed
        /// size and Add or Remove throws.
        /// </summary>
        public IList<decimal> Percents { get; set; }

        public TTournamentJackpotPoolDistribution CreateTransport()
        {
            return new TTournamentJackpotPoolDistribution()
            {
                seats = Seats,
                percents = TLConverter.PrepareDecimalArray(Percents)
            };
        }
    }
}
