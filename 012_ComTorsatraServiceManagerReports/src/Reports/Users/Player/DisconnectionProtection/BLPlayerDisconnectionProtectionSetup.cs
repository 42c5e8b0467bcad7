/*
 * Editable report object for one game type's disconnection-protection setup. The constructor
 * resolves the game type id to an enum and looks up its display name in the session's games
 * config. It then copies the editable period and limits. GetTransport rebuilds the transport from
 * the current edited values. GetOrderProperties fixes the order in which the report shows the
 * properties.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.DisconnectionProtection
{
    [ClassVersion("1.3")]
    class BLPlayerDisconnectionProtectionSetup : BLReportBase, ITransportable
    {
        /// <summary>
        /// Display only; it is never sent back by GetTransport.
        /// </summary>
        [CommonCategory]
        [DisplayText("Game type")]
        public string GameMetaTypeName { get; }

        [CommonCategory]
        [DisplayText("Disconnection protection period, days")]
        [EditMaskString(EditMaskKeys.IntPositive)]
        public int Days { get; set; }
       
        [CommonCategory]
        [DisplayText("Disconnection protection limit")]
        [EditMaskString(EditMaskKeys.IntNumber)]
        public int ProtectionsLeft { get; set; }

        [CommonCategory]
        [DisplayText("Disconnection protection resets")]
        [EditMaskString(EditMaskKeys.IntNumber)]
        public int ResetsLeft { get; set; }

        /// <summary>
        /// Kept so GetTransport can turn the game type back into its id with the same converter.
        /// </summary>
        private readonly GameMetaType gameMetaType;

        public BLPlayerDisconnectionProtectionSetup(TPlayerDisconnectionProtectionSetup transport, IServer server) : base(transport, server)
        {
            gameMetaType = new GameMetaTypeEnumConverter(Constants.GameMetaTypes).CreateEnum(TLConverterBase.GetBaseGUID(transport.gameMetaType));
            IDictionary<GameMetaType, string> dictionary = SessionData.GamesConfig.GameMetaTypesDictionary;
            // A game type missing from the config shows as "Unknown" instead of failing the
            // lookup.
            GameMetaTypeName = dictionary.ContainsKey(gameMetaType) ? dictionary[gameMetaType] : "Unknown";
            Days = transport.days;
            ProtectionsLeft = transport.protectionsLeft;
            ResetsLeft = transport.resetsLeft;
        }

        /// <summary>
        /// Leaves gameMetaType at its default and every count at zero.
        /// </summary>
        protected BLPlayerDisconnectionProtectionSetup()
        {
        }

        public object GetTransport()
        {
            // Days, ProtectionsLeft and ResetsLeft are sent as edited; the game type id comes from
            // the stored enum, not from the display name.
            return new TPlayerDisconnectionProtectionSetup
            {
                days = Days,
                gameMetaType = TLConverter.PrepareGuid(new GameMetaTypeEnumConverter(Constants.GameMetaTypes).CreateId(gameMetaType)),
                protectionsLeft = ProtectionsLeft,
                resetsLeft = ResetsLeft
            };
        }

        public override string GetCaption()
        {
            return "Disconnection Protection";
        }

        /// <summary>
        /// Differs from the declaration order: Days is shown last.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                nameof(GameMetaTypeName),
                nameof(ProtectionsLeft),
                nameof(ResetsLeft),
                nameof(Days)
            };
        }
    }
}
