/*
 * Builds and runs the slot machine wizard form for creating or editing a casino machine.
 * ShowSlotGameMachineWizard fills the form's bean with casino games, looked up with the machine
 * and room lobby ids, and sets up the general control. It wires Save to validate the input, copy
 * the control values back into the wizard object and send that object to the server
 * asynchronously. The control's game, room and parameter callbacks reload rooms and enable the
 * room, game or machine settings groups according to the room's reference type. They also refresh
 * the tabs and fetch fresh parameter data. While a fetch or save is pending, saving is disabled.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
    internal class SlotMachineWizardHelper
    {
        private static string GetGameName(GameMachineGeneralControl control)
        {
            return control.SelectedGame;
        }

        private static BLBaseGUID GetGameId(GameMachineGeneralControl control)
        {
            return control.SelectedGameId;
        }

        /// <summary>
        /// Returns null for the "None" string that LoadRooms adds, because the as-cast yields null
        /// for anything that is not a dictionary item.
        /// </summary>
        private static BLBaseGUID GetRoomId(GameMachineGeneralControl control)
        {
            return (control.GameRoom as DictionaryItem<BLBaseGUID, string>)?.Key;
        }

        private static BLUsedGameParameters GetUsedGameParameters(IServer server)
        {
            return GetSessionData(server).Constants.UsedGameParameters;
        }

        private static BLSessionData GetSessionData(IServer server)
        {
            return SessionDataCache.Instance[server];
        }

        public static void ShowSlotGameMachineWizard(BLSlotMachineWizard machineWizard, string caption, bool isEdit,
            bool isEnabledMachine)
        {
            var editMachineWizardBean = new SlotGameMachineWizardBean();

            IServer server = machineWizard.Server;
            BLSessionData sessionData = GetSessionData(server);

            BLGamesConfig configGames = sessionData.GamesConfig;
            BLGamesConfigOptions gamesConfigConstants = sessionData.Constants.GamesConfigOptions;
            BLBaseGUID[] lobby = {gamesConfigConstants.MachineLobby, gamesConfigConstants.RoomLobby};

            var games = configGames.GetGamesDictionary(GameMetaType.Casino, lobby);
            // When the wizard already has a game name, the overload taking that name is used;
            // otherwise the plain overload is used.
            editMachineWizardBean.Games = machineWizard.GameName == null
                ? ComboHelper.CreateComboDictionaryItems(games)
                : ComboHelper.CreateComboDictionaryItems(games, machineWizard.GameName);

            editMachineWizardBean.GameNameDictionary = configGames.GetGameNameDictionary(GameMetaType.Casino, lobby);

            editMachineWizardBean.UsedGameParameters = SessionDataCache.Instance[server].Constants.UsedGameParameters;

            SlotGameMachineForm form = new SlotGameMachineForm(editMachineWizardBean)
            {
                Text = caption
            };

            InitSlotGameMachineGeneralControl(form, machineWizard, isEdit);

            // The settings pages are filled from the wizard before the form is shown, keyed by the
            // game currently selected in the control.
            GameSettingsHelper.InitGameSettingsForm(form, machineWizard, GetGameName(form.GameMachineGeneralControl));

            // Checks run in order: empty name first, then coin value if the selected game's config
            // makes it editable. A failed check shows a message and leaves the wizard object
            // untouched.
            form.Save += delegate
            {
                if (StringUtils.IsTrimmedEmptyString(form.GameMachineGeneralControl.MachineName))
                {
                    MessageHelper.ShowErrorMessage(Resources.NAME_CANT_BE_EMPTY);
                    return;
                }

                var gameName = GetGameName(form.GameMachineGeneralControl);

                if (GetSessionData(server).GetCasinoGameWizardConfigs(gameName).CoinValueEditable)
                {
                    // Zero or a negative value stops the save; when the coin value is not editable
                    // it is not checked at all.
                    if (form.GameMachineGeneralControl.CoinValue.Value <= 0)
                    {
                        MessageHelper.ShowErrorMessage(Resources.COIN_VALUE_MUST_BE_POSITIVE);
                        return;
                    }
                }
                
                // Game parameters and then general fields are written into machineWizard itself,
                // so after a failed call the object still holds the edited values.
                GameSettingsHelper.FillGameParametersWizard(form, machineWizard, GetGameName(form.GameMachineGeneralControl));

                FillGeneralGameRoomData(machineWizard, form.GameMachineGeneralControl);

                BaseMethodCall call = new CasinoServiceMethodCall(MethodIdCM.SET_SLOT_MACHINE_FROM_WIZARD, new object[]
                {
                    machineWizard
                }, server);

                // Success closes the form, while failure only re-enables saving so the user can
                // retry. Saving is disabled right after StartAsync to block a second submission
                // while the call is pending.
                call.CallCompleted += delegate { form.Close(); };
                call.CallFailed += delegate { form.EnableSaving = true; };
                call.StartAsync();
                form.EnableSaving = false;
            };

            // For an enabled machine the name editor is locked.
            form.GameMachineGeneralControl.MachineNameEnable = !isEnabledMachine;

            form.Show();

            // Pages are shown only when a game is selected; a new machine without a game has none
            // to show.
            if (GetGameName(form.GameMachineGeneralControl) != null)
            {
                GameSettingsHelper.ShowPages(form, server, GetGameName(form.GameMachineGeneralControl));
            }
        }

        private static void InitSlotGameMachineGeneralControl(SlotGameMachineForm form, BLSlotMachineWizard machineWizard,
            bool isEdit)
        {
            GameMachineGeneralControl control = form.GameMachineGeneralControl;
            control.IsEditMode = isEdit;
            // In create mode the controls start disabled; the ChangeGame callback turns them on
            // once a game is chosen.
            control.EnabledControls = isEdit;
            control.MachineName = machineWizard.Name;
            control.MachineNameMask = LocalValidityMasks.Chars50;
            control.CoinValue = machineWizard.CoinValue;
            control.CoinValueMask = LocalValidityMasks.Currency;
            control.SelectedParameter = machineWizard.UsedGameParameters.Selected;

            control.ChangeParameter = delegate { OnChangeParams(machineWizard, form); };
            control.ChangeGame = delegate
            {
                control.EnabledControls = true;
                OnGameChange(machineWizard, form);
            };
            control.ChangeRoom = delegate { OnRoomChange(machineWizard, form); };

            // LoadRooms selects the wizard's RoomID if it belongs to the game's rooms; otherwise
            // it selects "None" and re-evaluates the settings groups.
            LoadRooms(control, machineWizard);

            form.EnableSaving = true;
        }

        private static void OnChangeParams(BLSlotMachineWizard machineWizard, SlotGameMachineForm form)
        {
            GameMachineGeneralControl control = form.GameMachineGeneralControl;
            IServer server = machineWizard.Server;

            BLUsedGameParameters parameters = GetUsedGameParameters(server);
            var parameter = (BLBaseGUID) control.SelectedParameter;

            // Switching to room parameters with no room selected triggers OnRoomChange. That
            // re-evaluates the groups with no room, which moves the selection back to game
            // parameters.
            if (parameter.Equals(parameters.Room))
            {
                if (GetRoomId(control) == null)
                {
                    OnRoomChange(machineWizard, form);
                }
            }

            if (parameter.Equals(parameters.Game))
            {
                OnGameChange(machineWizard, form);
            }

            UpdateTabs(server, form);
        }

        private static void OnRoomChange(BLSlotMachineWizard machineWizard, SlotGameMachineForm form)
        {
            GameMachineGeneralControl control = form.GameMachineGeneralControl;
            IServer server = machineWizard.Server;
            // The selection is stored into the wizard immediately, so later LoadRooms calls
            // reselect this room.
            BLBaseGUID gameRoomId = machineWizard.RoomID = GetRoomId(control);

            RoomOrGameParamEnabled(control, server);

            if (gameRoomId == null)
            {
                return;
            }

            BLGameRoom gameRoom = RoomsStorage.Instance.GetRoom(server, gameRoomId);

            // An inactive room blocks saving persistently through AlwaysDisableSaving; picking an
            // active room clears that flag.
            if (!gameRoom.Active)
            {
                MessageHelper.ShowErrorMessage(Resources.SELECTED_ROOM_IS_NOT_ACTIVE);
                form.AlwaysDisableSaving = true;
                form.EnableSaving = false;
            }
            else
            {
                form.AlwaysDisableSaving = false;
                form.EnableSaving = true;
            }

            // Room settings are fetched only when room parameters are in use; otherwise the room
            // choice is just recorded.
            if (!GetUsedGameParameters(server).Room.Equals(control.SelectedParameter))
            {
                return;
            }

            var call = new CasinoServiceMethodCall(MethodIdCM.GET_GAME_ROOM_WIZARD_DATA, new object[]
            {
                gameRoomId.GetGuid()
            }, server);

            // The reply's first object is the room's parameter wizard, which replaces the settings
            // pages before saving is re-enabled.
            call.CallCompleted += delegate(BaseMethodCall sender)
            {
                BLBaseGameParametersWizard wizard = (BLBaseGameParametersWizard) sender.ReturnedObjects[0];
                GameSettingsHelper.InitGameSettingsForm(form, wizard, GetGameName(control));
                form.EnableSaving = true;
            };

            call.StartAsync();
            form.EnableSaving = false;
        }

        private static void RoomOrGameParamEnabled(GameMachineGeneralControl control, IServer server)
        {
            BLBaseGUID gameRoomId = GetRoomId(control);
            BLGameRoom gameRoom = RoomsStorage.Instance.GetRoom(server, gameRoomId);
            BLUsedGameParameters usedGameParameters = GetUsedGameParameters(server);
            BLBaseGUID game = usedGameParameters.Game;
            BLBaseGUID room = usedGameParameters.Room;


            // With no room, the || stops before gameRoom is read. No room or a machine-referenced
            // room allows game and machine settings and moves a room selection to game. A
            // game-referenced room allows only game settings and forces game. Any other room
            // allows only room settings and forces room.
            if (gameRoomId == null || usedGameParameters.Machine.Equals(gameRoom.GameReferenceType.Selected))
            {
                control.EnabledRoomSettings = false;
                control.EnabledGameSettings = true;
                control.EnabledMachineSettings = true;

                if (control.SelectedParameter.Equals(room))
                {
                    control.SelectedParameter = game;
                }
            }
            else if (game.Equals(gameRoom.GameReferenceType.Selected))
            {
                control.EnabledRoomSettings = false;
                control.EnabledMachineSettings = false;
                control.EnabledGameSettings = true;
                control.SelectedParameter = game;
            }
            else
            {
                control.EnabledRoomSettings = true;
                control.EnabledGameSettings = false;
                control.EnabledMachineSettings = false;
                control.SelectedParameter = room;
            }
        }

        private static void OnGameChange(BLSlotMachineWizard machineWizard, SlotGameMachineForm form)
        {
            GameMachineGeneralControl control = form.GameMachineGeneralControl;
            IServer server = machineWizard.Server;
            BLUsedGameParameters parameters = GetUsedGameParameters(server);

            LoadRooms(control, machineWizard);
            UpdateTabs(server, form);

            // Parameters are re-fetched only when game or machine parameters are in use; with room
            // parameters the room's data stays on the pages.
            if (control.SelectedParameter.Equals(parameters.Game) || control.SelectedParameter.Equals(parameters.Machine))
            {
                var gameName = GetGameName(control);
                BLBaseGUID gameId = GetGameId(control);
                // gameName is captured before the call, so the callback uses the game chosen at
                // request time even if the selection changes meanwhile.
                BaseMethodCall call = new CasinoServiceMethodCall(MethodIdCM.GET_GAME_PARAMETERS_WIZARD_DATA,
                    new object[] {gameId}, server);

                call.CallCompleted += delegate(BaseMethodCall sender)
                {
                    BLGameParametersWizard wizard = (BLGameParametersWizard) sender.ReturnedObjects[0];
                    GameSettingsHelper.InitGameSettingsForm(form, wizard, gameName);
                    form.EnableSaving = true;
                };

                // Saving stays disabled until the reply's CallCompleted handler turns it back on.
                form.EnableSaving = false;
                call.StartAsync();
            }
        }

        private static void UpdateTabs(IServer server, SlotGameMachineForm form)
        {
            GameMachineGeneralControl control = form.GameMachineGeneralControl;
            // There is nothing to update until a parameter type is chosen.
            if (control.SelectedParameter == null)
            {
                return;
            }

            var gameName = GetGameName(control);
            GameSettingsHelper.ShowPages(form, server, gameName);
            // The warning and editing of the settings pages are both turned on only for
            // machine-level parameters.
            bool canEditMachine = control.SelectedParameter.Equals(GetUsedGameParameters(server).Machine);
            form.ShowWarning = canEditMachine;

            BLGameParametersWizardConfig settingsConfig = GetSessionData(server).GetCasinoGameWizardConfigs(gameName);
            form.EditingEnabled = canEditMachine;
            // Whether the coin value is visible follows the selected game's wizard config.
            form.GameMachineGeneralControl.ShowCoinValue = settingsConfig.CoinValueEditable;
        }

        private static void LoadRooms(GameMachineGeneralControl control, BLSlotMachineWizard machineWizard)
        {
            control.ClearGameRooms();
            // "None" is always the first entry, and GetRoomId maps it to null.
            control.AddGameRoom("None");

            var game = GetGameName(control);
            var rooms = RoomsStorage.Instance.GetRoomsForGame(machineWizard.Server, game);
            // isNone becomes true once a room of the game matches the wizard's RoomID; while it
            // stays false, the selection falls back to "None".
            bool isNone = false;
            foreach (var room in rooms)
            {
                control.AddGameRoom(room);
                if (room.Key.Equals(machineWizard.RoomID))
                {
                    control.GameRoom = room;
                    isNone = true;
                }
            }

            // For example, after a game switch, a previous room not offered for the new game is
            // replaced by "None", and the groups are re-evaluated with no room.
            if (!isNone)
            {
                control.GameRoom = "None";
                RoomOrGameParamEnabled(control, machineWizard.Server);
            }
        }

        private static void FillGeneralGameRoomData(BLSlotMachineWizard machineWizard,
            GameMachineGeneralControl control)
        {
            machineWizard.Name = control.MachineName;

            // With "None", RoomID becomes null and RoomName keeps its previous value, because it
            // is only set when a room is chosen.
            machineWizard.RoomID = GetRoomId(control);

            if (machineWizard.RoomID != null)
            {
                machineWizard.RoomName = RoomsStorage.Instance.GetRoom(machineWizard.Server, machineWizard.RoomID).Name;
            }

            machineWizard.GameName = GetGameName(control);
            machineWizard.UsedGameParameters.Selected = control.SelectedParameter;
            machineWizard.CoinValue = control.CoinValue;

        }
    }
}
