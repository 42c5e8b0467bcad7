/*
 * Declares the contract for one section of a poker table group settings editor: load values from a
 * PokerTableGroupSetting, switch between default, preset and display modes, and write values back
 * through Save.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common
{
    internal abstract class BasePokerTableGroupViewModel : BaseValidateViewModel
    {
        public abstract void SetSettings(PokerTableGroupSetting pokerTableGroupSetting);

        public abstract void SetDefault();

        /// <summary>
        /// Presets, edit mode and boost mode are optional hooks that do nothing unless a subclass
        /// overrides them.
        /// </summary>
        public virtual void SetPreset(PokerTableGroupPresets presets) { }

        public virtual void SetEditMode() { }

        public abstract void SetViewMode();

        public virtual void SetBoostMode() { }

        public abstract void Save(PokerTableGroupSetting pokerTableGroupSetting);
    }
}
