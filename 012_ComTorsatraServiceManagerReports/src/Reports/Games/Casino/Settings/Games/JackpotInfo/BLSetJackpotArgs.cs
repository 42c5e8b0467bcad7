/*
 * Pairs an already converted TJackpot with a comment and packs both into TSetJackpotArgs.
 * EditContestJackpotActionLogic.Save sends this as the argument of the SET_JACKPOT call.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    public class BLSetJackpotArgs : ITransportable<TSetJackpotArgs>
    {
        private readonly string comment;
        /// <summary>
        /// This is already a transport type, so CreateTransport passes it through without
        /// conversion.
        /// </summary>
        private readonly TJackpot jackpot;

        public BLSetJackpotArgs(TJackpot jackpot, string comment)
        {
            this.comment = comment;
            this.jackpot = jackpot;
        }

    public TSetJackpotArgs CreateTransport()
        {
            return new TSetJackpotArgs()
            {
                comment = comment,
                jackpot = jackpot
            };
        }
    }
}
