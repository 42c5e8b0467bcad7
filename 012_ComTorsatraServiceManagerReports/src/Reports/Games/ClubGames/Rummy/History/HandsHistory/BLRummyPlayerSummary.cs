/*
 * Reduces a transport player summary to the nickname and three money values, splitting the stake
 * into buy-in and rake by the transport fee.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

using TLConverter = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
    internal class BLRummyPlayerSummary
    {
        /// <summary>
        /// The fee is converted twice, once for the subtraction and once for Rake, so both use the
        /// same conversion.
        /// </summary>
        public BLRummyPlayerSummary(TRummyPlayerSummary transport)
        {
            this.player = transport.nickname;
            // The buy-in is stake minus fee, and the fee itself becomes the rake; for example,
            // stake 10 and fee 1 give BuyIn 9 and Rake 1.
            this.buyIn = TLConverter.GetMoney(transport.stake) - TLConverter.GetMoney(transport.fee);
            this.rake = TLConverter.GetMoney(transport.fee);
            // All values are converted once here, and the fields are readonly, so the summary
            // never changes afterwards.
            this.win = TLConverter.GetMoney(transport.win);
        }
        
        /// <summary>
        /// Ник игрока
        /// </summary>
        public string Player
        {
            get
            {
                return this.player;
            }
        }
        
        /// <summary>
        /// Сумма стэйка без рейка
        /// </summary>
        public Money BuyIn
        {
            get
            {
                return this.buyIn;
            }
        }
        
        /// <summary>
        /// Сумма рейка
        /// </summary>
        public Money Rake
        {
            get
            {
                return this.rake;
            }
        }
        
        /// <summary>
        /// Выигрыш игрока за все раунды сочетания раздачи и столика
        /// </summary>
        public Money Win
        {
            get
            {
                return this.win;
            }
        }
        
        #region Fields

        private readonly string player;
        private readonly Money buyIn;
        private readonly Money rake;
        private readonly Money win;

        #endregion //Fields
    }
}
