/*
 * Ties the Flipout option of a Windfall tournament setting to the setting's single Flipout flag
 * and keeps it in step with other options through a shared messenger.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels
{
	class FlipoutAdditionalViewModel : WindfallOptionViewModel
	{
		readonly IMessenger messenger;

		public FlipoutAdditionalViewModel(IMessenger messenger) : base(WindfallOptionType.Flipout)
		{
			this.messenger = messenger;
			// Both handlers are inherited; OptionEnabledMessage carries the no-limit Hold'em flag
			// that GameViewModel sends when a game is chosen.
			messenger.Register<OptionEnabledMessage>(this, OnOptionEnabledMessage);
			messenger.Register<AllInOrFoldOptionCheckedMessage>(this, OnOptionCheckedMessage);
		}

		protected override WebDocPage DocPage => WebDocPages.DOCS_URL_FLIPOUT;

		protected override bool CalcCheckOption(PokerWindfallSetting windfallSetting)
		{
			return windfallSetting.Flipout;
		}

		protected override void SaveInternal(PokerWindfallSetting windfallSetting)
		{
			windfallSetting.Flipout = OptionChecked;
		}

		protected override void Reset(PokerWindfallSetting windfallSetting)
		{
			windfallSetting.Flipout = false;
		}

		protected override void OnCheckOption(bool optionChecked)
		{
			// Announces every change of this box to other view models on the same messenger.
			messenger.Send(new FlipoutOptionCheckedMessage(optionChecked));
		}
	}
}
