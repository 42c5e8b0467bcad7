/*
 * Opens the casino game-room wizard form on a server, either to create a new room or to edit an
 * existing one, and sends the result back with SET_GAME_ROOM_FROM_WIZARD. Both public entry points
 * build a bean of casino games from the session data cached per server and create a GameRoomForm.
 * InitGeneralGameRoomControl then fills the form's general control and wires its handlers. A Save
 * handler copies the control and settings pages into a BLGameRoomWizard before sending it. In
 * create mode, choosing a game loads that game's parameter wizard asynchronously. In edit mode,
 * the room's stored wizard is fetched first, and its parameter level is applied only after the
 * settings pages are initialised.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.Utils;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms {

    internal static class GameRoomsWizardHelper {
        /// <summary>
        /// Builds the game list from casino games whose categories match machine lobby or room
        /// lobby, and passes gameName to the combo builder together with that dictionary. The name
        /// dictionary is built with the same filter.
        /// </summary>
        private static GameRoomsWizardBean CreateBean(IServer server, string gameName)
        {
            GameRoomsWizardBean bean = new GameRoomsWizardBean();

            BLSessionData sessionData = GetSessionData(server);
            BLGamesConfig gamesConfig = sessionData.GamesConfig;
            ServerConstants.BLGamesConfigOptions gamesConfigOptions = sessionData.Constants.GamesConfigOptions;

            // Both dictionaries use this one filter array, so the combo items and the name lookup
            // cover the same set of games.
            BLBaseGUID[] typesToGetCategories = new BLBaseGUID[] { gamesConfigOptions.MachineLobby, gamesConfigOptions.RoomLobby };

            IDictionary<string, BLBaseGame> gamesDictionary = gamesConfig.GetGamesDictionary(GameMetaType.Casino, typesToGetCategories);

            bean.Games = ComboHelper.CreateComboDictionaryItems(gamesDictionary, gameName);

            bean.GameNameDictionary = gamesConfig.GetGameNameDictionary(GameMetaType.Casino, typesToGetCategories);

            return bean;
        }
        private static BLSessionData GetSessionData(IServer server)
        {
            return SessionDataCache.Instance[server];
        }
        private static ServerConstants.BLUsedGameParameters GetUsedGameParameters(IServer server)
        {
            return GetSessionData(server).Constants.UsedGameParameters;
        }

        /// <summary>
        /// isEditMode decides whether the game can be changed. ChangeGame is installed only in
        /// create mode. ChangeParameter and the three parameter levels are registered in both
        /// modes.
        /// </summary>
        private static void InitGeneralGameRoomControl(GameRoomForm form, BLGameRoomWizard gameRoomWizard, bool isEditMode)
        {
            GeneralGameRoomControl control = form.GeneralGameRoomControl;

            control.NumberMask = LocalValidityMasks.Integer3;

            IServer server = gameRoomWizard.Server;

            control.CreateAautomatically = gameRoomWizard.CreateGameMachinesAutomatically;
            control.Number = gameRoomWizard.GameMachinesNumber;

            control.CoinValueMask = LocalValidityMasks.Currency;

            control.MinCoinValue = GameMachineConsts.MIN_COIN_VALUE;
            control.MaxCoinValue = GameMachineConsts.MAX_COIN_VALUE;

            control.CoinValue = gameRoomWizard.CoinValue.Value;
            control.RoomName = gameRoomWizard.Name;

            if (!isEditMode)
            {
                // Runs on each game selection. It refreshes coin value visibility and the shown
                // pages, then fetches the game's parameter wizard by its GUID. The settings pages
                // are filled only when that call completes.
                control.ChangeGame = () =>
                {
                    string gameName = GetGameName(control);

                    InitCoinValueEditor(control, server);
                    GameSettingsHelper.ShowPages(form, server, gameName);

                    BLBaseGUID gameId = GetGameId(control);

                    BaseMethodCall call = new CasinoServiceMethodCall(MethodIdCM.GET_GAME_PARAMETERS_WIZARD_DATA, new object[] { gameId }, server);
                    call.CallCompleted += sender =>
                    {
                        BLGameParametersWizard gameParametersWizard = (BLGameParametersWizard)sender.ReturnedObjects[0];

                        GameSettingsHelper.InitGameSettingsForm(form, gameParametersWizard, gameName);

                        form.EnableSaving = true;

                        // A parameter level is defaulted from the wizard only if none is chosen
                        // yet, so switching games keeps a level the user already picked.
                        if (control.SelectedParameter == null)
                        {
                            control.SelectedParameter = gameRoomWizard.UsedGameParameters.Selected;
                        }
                    };
                    call.StartAsync();
                };
            }

            ServerConstants.BLUsedGameParameters usedGameParameters = GetUsedGameParameters(server);

            // The GUIDs are the item values, and ChangeParameter casts SelectedParameter back to
            // BLBaseGUID to compare them.
            control.AddParameter(usedGameParameters.Game, "Use general Game parameters");
            control.AddParameter(usedGameParameters.Room, "Use Room-specific parameters");
            control.AddParameter(usedGameParameters.Machine, "Use specific parameters for each Game Machine");

            // Game or Room level enables the math pages. Autocontrol also needs autocontrol or
            // comfort play to be editable, and jackpots needs jackpots to be editable, in the
            // selected game's wizard config. Example: Machine level disables all three. Room level
            // with JackpotsEditable false enables math but not jackpots.
            control.ChangeParameter = () =>
            {
                BLBaseGUID parameter = (BLBaseGUID)control.SelectedParameter;

                bool roomOrGameParameter = parameter.Equals(usedGameParameters.Game) || parameter.Equals(usedGameParameters.Room);

                BLGameParametersWizardConfig config = GetSessionData(server).GetCasinoGameWizardConfigs(GetGameName(control));

                form.GameMathSettingsEnabled = roomOrGameParameter;
                form.AutocontrolControlSettingsEnabled = roomOrGameParameter && (config.AutocontrolEditable || config.ComfortPlayEditable);
                form.JackpotsSettingsEnabled = roomOrGameParameter && config.JackpotsEditable;
                // The chained assignment sets EditingEnabled and ShowWarning to the same value,
                // true only for the Room level.
                form.ShowWarning = form.EditingEnabled = parameter.Equals(usedGameParameters.Room);
            };

            if (isEditMode)
            {
                // ChangeGame is not wired in edit mode, so coin value visibility is set once here
                // for the room's stored game.
                InitCoinValueEditor(control, server);

                // The stored level is selected by the caller once the settings pages are loaded,
                // since ChangeParameter sets which pages are enabled.
                control.IsEditMode = true;
            }
            else {
                control.EnableSettings = false;
            }
        }

        /// <summary>
        /// Reads the game currently selected in the combo, not the wizard's GameName, so it
        /// reflects the latest selection.
        /// </summary>
        private static void InitCoinValueEditor(GeneralGameRoomControl control, IServer server)
        {
            string gameName = GetGameName(control);
            BLGameParametersWizardConfig gameWizardConfig = GetSessionData(server).GetCasinoGameWizardConfigs(gameName);

            control.ShowCoinValue = gameWizardConfig.CoinValueEditable;
        }

        /// <summary>
        /// Copies the general control into the wizard and wraps the coin value in a new Money. Both
        /// save handlers call this after FillGameParametersWizard.
        /// </summary>
        private static void FillGeneralGameRoomData(BLGameRoomWizard gameRoomWizard, GeneralGameRoomControl control)
        {
            gameRoomWizard.CreateGameMachinesAutomatically = control.CreateAautomatically;
            gameRoomWizard.GameMachinesNumber = control.Number;
            gameRoomWizard.Name = control.RoomName;
            gameRoomWizard.CoinValue = new Money(control.CoinValue);
            gameRoomWizard.GameName = GetGameName(control);
            gameRoomWizard.UsedGameParameters.Selected = control.SelectedParameter;
        }

        private static string GetGameName(GeneralGameRoomControl control)
        {
            return control.SelectedGame;
        }
        private static BLBaseGUID GetGameId(GeneralGameRoomControl control)
        {
            return control.SelectedGameId;
        }

        /// <summary>
        /// A fresh BLGameRoomWizard supplies the game name used as the combo's initial value.
        /// </summary>
        public static void ShowCreateGameRoomParameters(IServer server, string caption){
            BLGameRoomWizard gameRoomWizard = new BLGameRoomWizard(server);
            GameRoomsWizardBean bean = CreateBean(server, gameRoomWizard.GameName);            
            GameRoomForm form = new GameRoomForm(bean);
            form.Text = caption;

            InitGeneralGameRoomControl(form, gameRoomWizard, false);

            // Rejects a room name that is empty after trimming. Game parameters are copied from
            // the pages only when the level is not Machine.
            form.Save += delegate {
                if (StringUtils.IsTrimmedEmptyString(form.GeneralGameRoomControl.RoomName))
                {
                    MessageHelper.ShowErrorMessage(Resources.NAME_CANT_BE_EMPTY);
                    return;
                }

                if (!form.GeneralGameRoomControl.SelectedParameter.Equals(GetUsedGameParameters(server).Machine))
                {
                    GameSettingsHelper.FillGameParametersWizard(form, gameRoomWizard, GetGameName(form.GeneralGameRoomControl));
                }
                FillGeneralGameRoomData(gameRoomWizard, form.GeneralGameRoomControl);
                

                BaseMethodCall call = new CasinoServiceMethodCall(MethodIdCM.SET_GAME_ROOM_FROM_WIZARD, new object[] { gameRoomWizard }, server);
                call.CallCompleted += call1 => form.Close();
                call.CallFailed += call1 => form.EnableSaving = true;
                call.StartAsync();

                // Saving is turned off right after the call starts, so a second Save cannot send a
                // duplicate while it runs. CallFailed turns it back on, and CallCompleted closes
                // the form.
                form.EnableSaving = false;
            };

            form.Show();
        }

        /// <summary>
        /// The form opens at once, while the room's stored wizard is fetched by the room GUID. The
        /// general control and pages are initialised when that fetch returns.
        /// </summary>
        public static void ShowEditGameRoomParameters(BLGameRoom gameRoom, string caption)
        {
            GameRoomsWizardBean bean = CreateBean(gameRoom.Server, gameRoom.GameName);
            GameRoomForm form = new GameRoomForm(bean);

            IServer server = gameRoom.Server;
            string gameName = gameRoom.GameName;

            BaseMethodCall call = new CasinoServiceMethodCall(MethodIdCM.GET_GAME_ROOM_WIZARD_DATA, new object[] { gameRoom.Guid }, server );
            // Captured by both the completion handler and Save. It stays null until the fetch
            // completes, which is also when saving gets enabled.
            BLGameRoomWizard gameRoomWizard = null;
            call.CallCompleted += sender =>
            {
                gameRoomWizard = (BLGameRoomWizard)sender.ReturnedObjects[0];

                InitGeneralGameRoomControl(form, gameRoomWizard, true);

                // The room name can be edited only while the room is inactive, and the warning
                // below is shown only for an active room.
                form.GeneralGameRoomControl.EnableRoomNameEditing = !gameRoom.Active;

                GameSettingsHelper.InitGameSettingsForm(form, gameRoomWizard, gameName);

                // Selecting the stored level raises ChangeParameter, which reads the loaded
                // settings pages, so it comes after InitGameSettingsForm.
                form.GeneralGameRoomControl.SelectedParameter = gameRoomWizard.UsedGameParameters.Selected;

                form.EnableSaving = true;
            };
            call.StartAsync();

            form.GeneralGameRoomControl.WarningVisible = gameRoom.Active;
            form.Text = caption;

            // Uses the same validation as create, but closes the form as soon as the save call
            // starts, without waiting for its result.
            form.Save = () =>
            {
                if (StringUtils.IsTrimmedEmptyString(form.GeneralGameRoomControl.RoomName))
                {
                    MessageHelper.ShowErrorMessage(Resources.NAME_CANT_BE_EMPTY);
                    return;
                }

                if (!form.GeneralGameRoomControl.SelectedParameter.Equals(GetUsedGameParameters(server).Machine))
                {
                    GameSettingsHelper.FillGameParametersWizard(form, gameRoomWizard, GetGameName(form.GeneralGameRoomControl));
                }
                FillGeneralGameRoomData(gameRoomWizard, form.GeneralGameRoomControl);

                BaseMethodCall call1 = new CasinoServiceMethodCall(MethodIdCM.SET_GAME_ROOM_FROM_WIZARD, new object[] { gameRoomWizard }, server);
                call1.StartAsync();

                form.Close();
            };

            form.Show();

            // Pages are shown for the room's stored game after the form is displayed. The game
            // stays fixed in edit mode.
            GameSettingsHelper.ShowPages(form, server, gameName);
        }
    }
}
