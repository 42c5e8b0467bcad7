/*
 * Carries the input of the game room wizard between the form and the server. A new wizard starts
 * with automatic machine creation on, zero machines, the minimum coin value and an empty name; the
 * transport constructor instead copies a TGameRoomWizard from the server. ConverToTransport first
 * lets the base class fill its part through InitTransport and then adds the room fields,
 * converting the coin value and the settings selection with TLConverter.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Game_Constants = Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms
{
    class BLGameRoomWizard : BLBaseGameParametersWizard
    {
        private bool createGameMachinesAutomatically;
        private string gameName;
        private int gameMachinesNumber;
        private Money coinValue;
        private string name;
        /// <summary>
        /// Readonly and exposed only through a getter, so callers always work with the one selector
        /// instance made in a constructor.
        /// </summary>
        private readonly TypesSelector usedGameParameters;

        public BLGameRoomWizard(IServer server)
            : base(server)
        {
            // Defaults for a new room; gameName is not set here and stays null until the GameName
            // setter is used.
            createGameMachinesAutomatically = true;
            gameMachinesNumber = 0;
            coinValue = Game_Constants.GameMachineConsts.MIN_COIN_VALUE;
            name = string.Empty;
            // Like the filter's selector on the same dictionary, it starts on the first entry.
            usedGameParameters = TLConverter.GetTypesSelector("DYID_USED_GAME_PARAMETERS", server);
        }

        protected BLGameRoomWizard(TGameRoomWizard transport, IServer server)
            : base(transport, server)
        {
            createGameMachinesAutomatically = transport.createGameMachinesAutomatically;
            gameMachinesNumber = transport.gameMachinesNumber;
            name = transport.name;
            coinValue = TLConverter.GetMoney(transport.coinValue);
            gameName = transport.gameName;
            // Rebuilds the selector over the shared dictionary with the server-side value
            // selected, as BLGameRoom does for its settings field.
            usedGameParameters = TLConverter.GetTypesSelector("DYID_USED_GAME_PARAMETERS", server, transport.usedGameParameters);
        }

        public bool CreateGameMachinesAutomatically
        {
            get { return createGameMachinesAutomatically; }
            set { createGameMachinesAutomatically = value; }
        }

        public string GameName
        {
            get { return gameName; }
            set { gameName = value; }
        }

        public int GameMachinesNumber
        {
            get { return gameMachinesNumber; }
            set { gameMachinesNumber = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public Money CoinValue
        {
            get { return coinValue; }
            set { coinValue = value; }
        }

        public TypesSelector UsedGameParameters
        {
            get { return usedGameParameters; }
        }

        protected override TAbstractGameParametersWizard ConverToTransport()
        {
            TGameRoomWizard transport = new TGameRoomWizard();
            // Base fields go in first; the room fields below are then set on the same object.
            InitTransport(transport);
            transport.createGameMachinesAutomatically = createGameMachinesAutomatically;
            transport.gameMachinesNumber = gameMachinesNumber;
            // Name is copied as is, while coinValue and the selector go through their TLConverter
            // prepare methods.
            transport.name = name;
            transport.coinValue = TLConverter.PrepareMoney(coinValue);
            transport.gameName = gameName;
            transport.usedGameParameters = TLConverter.PrepareSelected(usedGameParameters);
            return transport;
        }
    }
}
