/*
 * Backs the exchange dialog. It holds the bonus ids, the pre-formatted total amount text and an
 * editable comment. Save packs the comment and the ids into ExchangeGameBonusesArgs, awaits the
 * repository call and reports success to the base class through OnSave.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus.ExchangeGameBonus
{
    class ExchangeGameBonusViewModel : AsyncSaveViewModel
    {
        private readonly List<BLBaseGUID> gameBonusIds;
        private readonly GameBonusRepository repository;

        private string comment;

        public ExchangeGameBonusViewModel(List<BLBaseGUID> gameBonusIds, string amount, GameBonusRepository repository)
        {
            this.gameBonusIds = gameBonusIds;
            this.repository = repository;
            Amount = amount;
            // The count is taken once here, so IsMultipleMode is true only when more than one id
            // was passed in.
            GameBonusIdsCount = gameBonusIds.Count;
        }

        public string Comment
        {
            get => comment;
            set => SetPropertyValue(ref comment, value, nameof(Comment));
        }

        public int GameBonusIdsCount { get; set; }

        public string Amount { get; set; }

        public bool IsMultipleMode => GameBonusIdsCount > 1;

        protected override async Task Save()
        {
            // All selected ids and the one comment go to the server together in a single request.
            var args = new ExchangeGameBonusesArgs(Comment, gameBonusIds);
            var result = await repository.ExchangeGameBonus(args);
            // The base class's OnSave is given the result's IsLoaded flag.
            OnSave(result.IsLoaded);
        }
    }
}
