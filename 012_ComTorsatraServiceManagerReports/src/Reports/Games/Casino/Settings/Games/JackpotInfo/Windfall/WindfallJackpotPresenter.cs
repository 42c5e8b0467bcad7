/*
 * Moves data between the bean and the form. Load fills the form from the loaded jackpot and
 * remembers its amount. Save either closes the form when the amount is unchanged, or writes the
 * new amount and comment back and triggers the bean's Save. The constructor registers the
 * presenter's load and save callbacks on the bean.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall
{
    internal class WindfallJackpotPresenter
    {
        private readonly WindfallJackpotForm view;
        private readonly WindfallJackpotBean bean;
        private BLWindfallJackpot windfallJackpot;
        private decimal loadedAmount;

        public WindfallJackpotPresenter ( WindfallJackpotForm view, WindfallJackpotBean bean )
        {
            this.view = view;
            this.bean = bean;
            bean.OnLoad = OnLoad;
            bean.OnSave = OnSave;
        }

        public void Show ()
        {
            view.SetPresenter(this);
            view.Show();
        }

        public void ViewWindfallSettings ()
        {
            bean.EditPokerWindfallSettings?.Invoke();
            view.Close();
        }

        public void Load ()
        {
            windfallJackpot = bean.WindfallJackpot;
            view.UpdateWindfallSettingsLink(bean.WindfallSettingsEdited);
            view.SetJackpotName(windfallJackpot.Name);
            view.Amount = windfallJackpot.CurrentAmount;
            // Kept so that Save can tell whether the user changed the amount.
            loadedAmount = windfallJackpot.CurrentAmount;
            BLBaseGUID walletId = windfallJackpot.WalletId;
            // The jackpot's wallet must be one of the Games wallets in the bean, or these indexers
            // throw.
            view.SetWallet(bean.CurrencyCodes[walletId], bean.WalletTypes[walletId]);
        }

        private void OnLoad ( bool isLoaded )
        {
            view.OnLoad(isLoaded);
        }

        public void Save ()
        {
            decimal amount = view.Amount;
            // For example, a loaded amount of 100 that is entered again as 100 closes the form
            // with no server call, while an entry of 120 saves.
            if (amount == loadedAmount)
            {
                view.Close();
                return;
            }

            // This changes the jackpot object taken from the bean, which the action logic sends on
            // save. Comment must be set before Save runs, because the action logic reads it from
            // the bean.
            windfallJackpot.CurrentAmount = amount;
            bean.Comment = view.Comment;
            bean.Save?.Invoke();
        }

        private void OnSave ( bool isLoaded )
        {
            view.OnSave(isLoaded);
        }
    }
}
