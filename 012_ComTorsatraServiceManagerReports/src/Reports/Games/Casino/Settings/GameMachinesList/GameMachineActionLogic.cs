/*
 * Drives the form that creates or edits a slot machine. The constructors wrap the machine in a
 * BLNewGameMachine and fill a GameMachineBean with feature flags, the name mask and callbacks.
 * Call then builds a GameMachineForm from that bean and loads the machine's values into it. The
 * form calls GameChanged when the game selection changes, which refills weight tables and payout
 * percents. It calls Save, which copies the form values onto the machine, verifies them and sends
 * the machine to the server asynchronously, with the outcome reported through the bean's OnSave.
 * Call must run first, since both callbacks use the form it creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Utils;
using GamesSingleSelector = Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem.GamesSingleSelector;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
    ///<summary>
    /// Логика формы создания нового игорного автомата
    ///</summary>
    internal class GameMachineActionLogic
    {
        private readonly BLNewGameMachine machine;
        private readonly IServer server;
        private readonly string caption;
        /// <summary>
        /// Create mode: a new machine is built from the server.
        /// </summary>
        public GameMachineActionLogic(IServer server, string caption) : this(new BLNewGameMachine(server), caption, OperationType.Create, server)
        {
        }
        /// <summary>
        /// Edit mode: the existing machine is wrapped in a BLNewGameMachine, and the server is
        /// taken from it.
        /// </summary>
        public GameMachineActionLogic(BLGameMachine machine, string caption) : this(new BLNewGameMachine(machine), caption, OperationType.Edit, machine.Server)
        {
        }
        private GameMachineActionLogic(BLNewGameMachine machine, string caption, OperationType operationType, IServer server)
        {
            this.machine = machine;
            this.caption = caption;
            this.server = server;
            // The cached session data for this server supplies the games config, constants, weight
            // tables and faces used by every later step.
            sessionData = SessionDataCache.Instance[server];
            casinoGamesService = new ZalvivexCasinoGamesService(server);
            gameCategoriesService = new GameCategoriesService(sessionData.GamesConfig);
            // The bean is the link to the form: it carries the flags and the GameChanged and Save
            // delegates that the form invokes.
            bean = new GameMachineBean
            {
                JackpotEnabled = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.DANISH_SLOT_JACKPOT), server, null),
                DanishSlotEnabled = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.DANISH_SLOT), server, null),
                RegExpMask = sessionData.Constants.ExpValCheck.MachineName.RegExpMask,
                GameChanged = GameChanged,
                OperationType = operationType,
                Save = Save
            };
            
        }
        private readonly GameMachineBean bean;
        /// <summary>
        /// Assigned only in Call; GameChanged and Save dereference it, so they work only after Call
        /// has run.
        /// </summary>
        private GameMachineForm form;
        private readonly BLSessionData sessionData;
        private readonly ZalvivexCasinoGamesService casinoGamesService;
        private readonly GameCategoriesService gameCategoriesService;
        ///<summary>
        /// Отобразить форму создания нового игорного автомата
        ///</summary>
        public void Call()
        {
            bean.Faces = sessionData.FacesDictionary.Keys;
            bean.MachineDisabled = !machine.Enable;
            GamesSingleSelector games = new GamesSingleSelector(casinoGamesService.GetAllGames(), gameCategoriesService);
            // In edit mode the machine's game is preselected; when no game is set, the first game
            // in the list is selected instead.
            if (machine.GameName != null)
            {
                games.SelectItem(machine.GameName);
            }
            else
            {
                games.SelectFirstItem();
            }
            bean.Games = games;
            bean.AvailabilityTypes = AllDictionaries.Instance.GetDictionary("DYID_SLOT_MACHINE_AVAILABILITY_TYPE", server);
            form = new GameMachineForm(bean)
            {
            	Text = caption,
            	Face = machine.Face,
            	MachineNameMaxLength = LocalValidityMasks.Chars50.Length
            };
            // A stored weight table is resolved within the table set of the machine's own game;
            // with no table, the weight-table choice stays switched off.
            if (machine.WeightTable != null)
            {
                form.IsWeightTableSelect = true;
                form.WeightTable = GetGameWeightTable(machine.GameName).GetItem(machine.WeightTable);
            }
            else
            {
                form.IsWeightTableSelect = false;
            }
            form.MachineName = machine.MachineName;
            // BankAmount and CoinValue are read through Value, so the machine must already hold
            // Money objects here.
            form.BankAmount = machine.BankAmount.Value;
            form.UseJakpot = machine.UseJackpot;
            form.CoinValue = machine.CoinValue.Value;
            form.SelectedAvailabilityType = machine.AvailabilityType;
            // The form is shown modelessly, so Call returns at once and all further work happens
            // in the callbacks.
            form.Show();
        }
		///<summary>
        /// Обработчик изменения игры
        ///</summary>
        private void GameChanged()
        {
            // Tables from the previous game are removed first so two games' tables never mix; if
            // no game is selected, the list is left empty.
            form.ClearWeightTables();
            string gameName = bean.Games.SelectedGameName;
            if (gameName == null)
            {
        		return;
        	}
			foreach (var item in GetGameWeightTable(gameName).WeightTableItems)
			{
	            form.AddWeightTable(new BaseUI.DictionaryItem<BLBaseGUID, string>(item.Key, item.Value));
	        }
            // Looks the game up by name in the casino games dictionary, so the selected game must
            // exist in the config.
            BLBaseGame game = sessionData.GamesConfig.CasinoGamesDictionary[gameName];
            BLGamesConfigOptions gamesConfigOptions = sessionData.Constants.GamesConfigOptions;
            // WeightFree is true when the game's options include the WeightFree option from the
            // constants.
            bean.WeightFree = game.Options.Contains(gamesConfigOptions.WeightFree);
            form.AddPayoutPercents(GameMachinePayoutPercentsHelper.GetPayoutPercents(game, gamesConfigOptions));
            // In edit mode the stored payout percent is reapplied after the list is refilled; in
            // create mode the form keeps its own selection.
            if (bean.OperationType == OperationType.Edit)
            {
                form.PlayoutPercent = machine.BankPayoutPercent;
            }
        }
        ///<summary>
        /// Получении всех весовых таблиц для конкретной игры
        ///</summary>
        private BLWeightTable GetGameWeightTable(string gameName)
        {
        	return sessionData.WeightTables[gameName];
        }
        ///<summary>
        /// Выполняет проверку и сохранение
        ///</summary>
        private void Save()
        {
        	machine.Face = form.Face;
            machine.MachineName = form.MachineName;
            // The availability type is kept only when the Danish slot feature is on; otherwise it
            // is cleared to null.
            machine.AvailabilityType = bean.DanishSlotEnabled ? form.SelectedAvailabilityType : null;
            machine.BankPayoutPercent = form.PlayoutPercent;
            // The new bank amount keeps the wallet of the old amount, while the coin value is
            // created with no wallet.
            machine.BankAmount = new Money(form.BankAmount, machine.BankAmount.Wallet);
            machine.UseJackpot = form.UseJakpot;            
            machine.CoinValue = new Money(form.CoinValue, null);
            machine.GameName = bean.Games.SelectedGameName;
            // The selection is cast back to the DictionaryItem type that GameChanged added, and
            // its GUID key is stored.
            machine.WeightTable = form.IsWeightTableSelect ? ((BaseUI.DictionaryItem<BLBaseGUID, string>)form.WeightTable).Key : null;
            // If verification finds errors, they are joined into one message, OnSave gets false,
            // and nothing is sent to the server.
            ICollection<string> errors = machine.Verify();
            if (!errors.IsEmpty())
            {
            	MessageHelper.ShowErrorMessage(BLHelper.GetStringFromList(errors));
            	bean.OnSave?.Invoke(false);
            	return;
            }
            
            // Sends the machine with SET_SLOT_MACHINE, expecting a BLGameMachine back;
            // SavingCompleted runs when the call finishes.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_SLOT_MACHINE, server, new object[] { machine }, typeof(BLGameMachine), SavingCompleted);
     
        }
        ///<summary>
        /// Выполняет вызов метода вызываемого после окончания операции сохранения
        ///</summary>
        private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
        	// Passes the call's IsLoaded flag to OnSave, but only if a handler is attached.
        	if (bean.OnSave != null)
        	{
                bean.OnSave(eventArgs.IsLoaded);        		
        	}
        }
    }
}
