/*
 * Windfall game parameters for standard poker games. Adds the blind structure selection and a Teen
 * Patti maximum settings panel to the shared level structure and game speed handling. GameChanged
 * sets IsTeenPatti by comparing the game type id with the bean's Teen Patti id, so the bean must
 * be stored by Init first.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game.TeenPattiSettingMaximum;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common.View.General.Game;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels;

using BizLogic;
using General;

internal class WindfallPokerGameParametersViewModel : WindfallGameParametersViewModel
{
    private WindafallGameSpeedPokerViewModel windfallGameSpeedPokerViewModel;
    private bool                                    isTeenPatti;

    public WindfallPokerGameParametersViewModel(
        PokerLevelsStructureSingleSelectionViewModel  levelsStructureItemsViewModel, 
        WindafallGameSpeedPokerViewModel gameSpeedViewModel, WebDocPageUrl webDocPageUrl) : 
        base(levelsStructureItemsViewModel, gameSpeedViewModel)
    {
        // Typed reference for binding; the base holds the same object as its game speed model.
        WindfallGameSpeedPokerViewModel     = gameSpeedViewModel;
        TeenPattiSettingMaximum             = new TeenPattiSettingMaximumViewModel(webDocPageUrl);
    }

    public WindafallGameSpeedPokerViewModel WindfallGameSpeedPokerViewModel { get => windfallGameSpeedPokerViewModel; set => SetPropertyValue(ref windfallGameSpeedPokerViewModel, value, () => WindfallGameSpeedPokerViewModel); }
    public TeenPattiSettingMaximumViewModel TeenPattiSettingMaximum { get; }

    public bool IsTeenPatti { get => isTeenPatti; set => SetPropertyValue(ref isTeenPatti, value, () => IsTeenPatti); }

    public override void SetSettings(PokerWindfallSetting windfallSetting)
    {
        base.SetSettings(windfallSetting);

        // Poker keeps its level structure in BlindStructureId.
        LevelsStructureSingleSelectionViewModel.SelectedKey = windfallSetting.BlindStructureId;

        TeenPattiSettingMaximum.SetSettings(windfallSetting.TeenPattiGameParams);
    }

    public override void SetDefault()
    {
        base.SetDefault();

        TeenPattiSettingMaximum.SetDefault();
    }

    public override void Save(PokerWindfallSetting windfallSetting)
    {
        base.Save(windfallSetting);

        windfallSetting.BlindStructureId            = LevelsStructureSingleSelectionViewModel.SelectedKey;
        // Teen Patti parameters are written whatever the current game type, since IsTeenPatti is
        // not checked here.
        windfallSetting.TeenPattiGameParams         = TeenPattiSettingMaximum.GetSettings();
    }

    public void GameChanged(BLBaseGUID gameType)
    {
        // IsTeenPatti is true only when gameType equals the bean's Teen Patti id.
        IsTeenPatti = bean.ClubGameTypes.TeenPatti.Equals(gameType);
    }
}
