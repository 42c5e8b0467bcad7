/*
 * Carries the Teen Patti limits to and from the transport type TTeenPattiGameParams. The second
 * constructor reads a transport object and CreateTransport builds one, with each decimal passing
 * through TLConverter in both directions.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game.TeenPattiSettingMaximum
{
    internal class TeenPattiGameParams : ITransportable<TTeenPattiGameParams>
    {
        public TeenPattiGameParams() { }

        public TeenPattiGameParams(TTeenPattiGameParams teenPattiGameParams)
        {
            // A null transport leaves every value at zero, the same as the parameterless
            // constructor.
            if (teenPattiGameParams == null)
                return;

            MaxBlindRounds = teenPattiGameParams.maxBlindRounds;
            MaxChaalRate = TLConverter.GetDecimal(teenPattiGameParams.maxChaalRate);
            MaxPotRate = TLConverter.GetDecimal(teenPattiGameParams.maxPotRate);
            BootAmount = TLConverter.GetDecimal(teenPattiGameParams.bootAmount);
        }

        public int MaxBlindRounds { get; set; }

        public decimal MaxChaalRate { get; set; }

        public decimal MaxPotRate { get; set; }

        public decimal BootAmount { get; set; }


        /// <summary>
        /// The two rates go through PrepareDecimal, BootAmount goes through PrepareMoney, and
        /// MaxBlindRounds is copied unchanged.
        /// </summary>
        public TTeenPattiGameParams CreateTransport() =>
            new TTeenPattiGameParams
            {
                maxChaalRate = TLConverter.PrepareDecimal(MaxChaalRate),
                maxPotRate = TLConverter.PrepareDecimal(MaxPotRate),
                maxBlindRounds = MaxBlindRounds,
                bootAmount = TLConverter.PrepareMoney(BootAmount)
            };
    }
}
