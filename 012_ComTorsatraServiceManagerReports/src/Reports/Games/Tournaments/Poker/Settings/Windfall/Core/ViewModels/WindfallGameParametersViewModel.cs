/*
 * Shared base for windfall game parameter panels. It holds the level structure selector and a game
 * speed view model, and forwards the settings bean, stored setting values and defaults to them.
 * Subclasses override Init, SetSettings, SetDefault and Save, call the base first, and then handle
 * their own fields, including which setting field stores the chosen level structure. The level
 * structure list is filled separately through SetLevelsStructures, and server errors for that list
 * go to the selector.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common.View.General.Game;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels;

internal abstract class WindfallGameParametersViewModel : BaseValidateViewModel
{
    /// <summary>
    /// Set in Init and read by subclasses; null before.
    /// </summary>
    protected PokerWindfallSettingsBean bean;
    private readonly GameSpeedWindfallViewModel gameSpeedWindfallViewModel;
    protected WindfallGameParametersViewModel(PokerLevelsStructureSingleSelectionViewModel  levelsStructureItemsViewModel, 
        GameSpeedWindfallViewModel gameSpeedWindfallViewModel)
    {
        LevelsStructureSingleSelectionViewModel = levelsStructureItemsViewModel;
        this.gameSpeedWindfallViewModel = gameSpeedWindfallViewModel;
    }

    public PokerLevelsStructureSingleSelectionViewModel LevelsStructureSingleSelectionViewModel { get; }

    public virtual void Init(PokerWindfallSettingsBean bean)
    {
        this.bean = bean;

        // The read-only state is copied to both children once, at the time Init runs.
        gameSpeedWindfallViewModel.IsReadOnly = IsReadOnly;
        LevelsStructureSingleSelectionViewModel.IsReadOnly = IsReadOnly;

    }

    public virtual void SetSettings(PokerWindfallSetting windfallSetting)
    {
        gameSpeedWindfallViewModel.SetSettings(windfallSetting);
    }

    public virtual void SetDefault()
    {
        gameSpeedWindfallViewModel.SetDefault();
        // Selects the first entry of whatever Items holds at that moment.
        LevelsStructureSingleSelectionViewModel.SelectFirst();
    }

    public void OnLevelStructureServerError(string error)
    {
        LevelsStructureSingleSelectionViewModel.SetServerError(error);
    }

    public void SetLevelsStructures(IReadOnlyList<PokerLevelsStructureDictionaryItem> levelsStructures)
    {
        // Replaces the whole Items collection with one item per dictionary entry, carrying its
        // Guid, name, zero-ante flag and editable flag.
        LevelsStructureSingleSelectionViewModel.Items = new ObservableCollection<PokerLevelsStructureItemViewModel>(levelsStructures
            .Select(levelsStructure => new PokerLevelsStructureItemViewModel(levelsStructure.Guid, levelsStructure.Name, levelsStructure.HasZeroAnteLevel, levelsStructure.Editable)));
    }

    public virtual void Save(PokerWindfallSetting windfallSetting)
    {
        // Only game speed is written here; each subclass writes the chosen level structure id to
        // its own field.
        gameSpeedWindfallViewModel.Save(windfallSetting);
    }
}
