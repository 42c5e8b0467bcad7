/*
 * Wraps one game's appearance settings for display, deriving an enabled flag and a game-type label
 * from the appearance type. The label is Category for Casino games, RemoteSystemName for Remote
 * games, and RemoteSystemName plus " (external)" for External games. Any other type makes the
 * constructor throw.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance.View
{
    internal class GameClientAppearanceSettingsViewModel : BaseViewModel
    {
        private CasinoGameClientAppearanceType gamesAppearanceType;
        private bool isEnable;
        private string gameType;
        private byte[] image;
        private string gameName;

        public GameClientAppearanceSettingsViewModel(GameClientAppearanceSettings settings)
        {
            Id = settings.Id;
            ReferenceId = settings.ReferenceId;
            
            GameName = settings.Name;
            Image = settings.Image;
            GamesAppearanceType = settings.Type;

            // Casino games always count as enabled; other types are enabled only when
            // settings.Enabled equals true.
            IsEnable = GamesAppearanceType == CasinoGameClientAppearanceType.Casino || settings.Enabled == true;

            // For example, an External game with RemoteSystemName "Alpha" shows "Alpha
            // (external)".
            GameType = GamesAppearanceType switch
            {
                CasinoGameClientAppearanceType.Casino => settings.Category,
                CasinoGameClientAppearanceType.Remote => settings.RemoteSystemName,
                CasinoGameClientAppearanceType.External => settings.RemoteSystemName + " (external)",
                _ => throw new ArgumentOutOfRangeException()
            };
        }

        public string Id { get; }
        public BLBaseGUID ReferenceId { get; }

        public string GameName
        {
            get => gameName;
            set => SetPropertyValue(ref gameName, value);
        }

        public byte[] Image
        {
            get => image;
            set => SetPropertyValue(ref image, value);
        }
        
        public string GameType
        {
            get => gameType;
            set => SetPropertyValue(ref gameType, value);
        }

        public bool IsEnable
        {
            get => isEnable;
            set => SetPropertyValue(ref isEnable, value);
        }

        public CasinoGameClientAppearanceType GamesAppearanceType
        {
            get => gamesAppearanceType;
            set => SetPropertyValue(ref gamesAppearanceType, value);
        }

        /// <summary>
        /// Only Id and the appearance type go back into the settings; name, image, label and
        /// enabled state are left out.
        /// </summary>
        public GameClientAppearanceSettings GetGameClientAppearanceSettings()
        {
            return new GameClientAppearanceSettings(Id, GamesAppearanceType);
        }
    }
}
