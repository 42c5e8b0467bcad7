/*
 * Supplies the jackpot behaviour for a windfall option through overrides of the
 * WindfallOptionViewModel hooks. The option counts as checked when the setting has a jackpot id.
 * Saving stores the selected key, resetting clears it, and toggling the check sends a
 * JackpotOptionCheckedMessage. SetData must fill the selectable jackpots before InitCheckedOption,
 * which only selects a key that is among them.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Jackpot;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels;
internal class JackpotAdditionalViewModel : WindfallOptionViewModel
{
   /// <summary>
   /// May be null; OnCheckOption then sends nothing.
   /// </summary>
   private readonly IMessenger messenger;
   public JackpotAdditionalViewModel(IMessenger messenger, JackpotNavigationService jackpotNavigationService) : base(WindfallOptionType.TournamentJackpot)
   {
      this.messenger = messenger;
      JackpotSingleSelectionViewModel = new JackpotSingleSelectionViewModel(jackpotNavigationService);
   }
   public JackpotSingleSelectionViewModel JackpotSingleSelectionViewModel { get; }

   protected override WebDocPage DocPage => WebDocPages.DOCS_URL_CREATE_WINDFALL_ADDITIONAL_OPTIONS;

   public void SetData(IReadOnlyList<BLEntityItem> jackpots)
   {
      // Replaces the selectable items but does not change the current selection.
      JackpotSingleSelectionViewModel.Items = ComboUtils.GetGuidItemViewModels(jackpots);
   }
   protected override bool CalcCheckOption(PokerWindfallSetting windfallSetting)
   {
      return windfallSetting.JackpotId != null;
   }
   protected override void SaveInternal(PokerWindfallSetting windfallSetting)
   {
      windfallSetting.JackpotId = JackpotSingleSelectionViewModel.SelectedKey;
   }
   protected override void Reset(PokerWindfallSetting windfallSetting)
   {
      windfallSetting.JackpotId = null;
   }

   protected override void OnCheckOption(bool optionChecked)
   {
      messenger?.Send(new JackpotOptionCheckedMessage(optionChecked));
   }

   protected override void InitCheckedOption(PokerWindfallSetting windfallSetting)
   {
      // If the stored id matches no item, the selection is left as it was rather than set to an
      // unknown key.
      BLBaseGUID jackpotId = windfallSetting.JackpotId;
      if (JackpotSingleSelectionViewModel.Items.Any(item => item.Key.Equals(jackpotId)))
      {
         JackpotSingleSelectionViewModel.SelectedKey = jackpotId;
      }
   }


}
