/*
 * One checkable game row. It holds the game id, name and remote flag for saving, a checked state
 * seeded from the setting's release flag, and a display label built from caption and currency.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse.ViewModel
{
    using UIComponents.WPF;

    using BizLogic;

    internal class BonusItemViewModel : BaseViewModel
    {
        private bool isChecked;
        private string gameCaptionAndCurrency;

        public BonusItemViewModel(BLBaseGUID id, string gameCaption, string gameCurrency, string gameName, bool remote, bool isCheched, string remoteSystemName)
        {
            this.Id = id;
            this.IsChecked = isCheched;
            // Remote games also show the remote system name. Example: caption "Slots", system
            // "Sys" and currency "EUR" give "Slots (Sys) for EUR", and a non-remote game gives
            // "Slots for EUR".
            this.GameCaptionAndCurrency = remote 
                ? $"{gameCaption} ({remoteSystemName}) for {gameCurrency}" 
                : $"{gameCaption} for {gameCurrency}";
            this.GameName = gameName;
            this.Remote = remote;
        }

        public bool IsChecked
        {
            get => this.isChecked;
            set => this.SetPropertyValue(ref this.isChecked, value);
        }

        public string GameCaptionAndCurrency
        {
            get => this.gameCaptionAndCurrency;
            set => this.SetPropertyValue(ref this.gameCaptionAndCurrency, value);
        }

        public BLBaseGUID Id { get; }

        public string GameName { get; }
        
        public bool Remote { get; }
    }
}
