/*
 * Converts remote game settings between transport records and models. Create turns the transport
 * game type into an enum using the server constants from the session cache. For the External type
 * it builds an ExternalRemoteGameSettings, otherwise a plain RemoteGameSettings that carries the
 * wallet's currency code. A second Create turns a remote-system listing into business objects. The
 * two ConvertToTransport overloads build set requests, and the external one also sends the name,
 * the remote system and the external game id.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.Transport
{
    public static class RemoteGameSettingsExtensions
    {
        public static RemoteGameSettings Create(this TRemoteGameSettings settings, IServer server)
        {
            RemoteGameType remoteGameType = new RemoteGameTypeEnumConverter(SessionDataCache.Instance[server].Constants.RemoteGameTypeIds).CreateEnum(settings.remoteGameType);
            BLBaseGUID walletTypeId = TLConverterBase.GetBaseGUID(settings.walletType);
            string currency = SessionDataCache.Instance[server].GetWalletCurrencyCode(walletTypeId);
            BLBaseGUID id = TLConverterBase.GetBaseGUID(settings.guid);
            BLBaseGUID remoteSystemId = TLConverterBase.GetBaseGUID(settings.remoteSystemId);

            // The external branch ignores the currency that was looked up. RemoteGameType is set
            // in the initializer because this constructor does not take it.
            if (remoteGameType == RemoteGameType.External)
            {
                return new ExternalRemoteGameSettings(id, settings.name, remoteSystemId, settings.externalGameId, settings.image, settings.enabled)
                {
                    RemoteGameType = remoteGameType
                };
            }

            return new RemoteGameSettings(id, settings.image, remoteGameType, remoteSystemId, settings.name, currency, settings.enabled);
        }

        public static IReadOnlyList<BLRemoteSystemGames> Create(this TExternalRemoteSystemGames transport, IServer server)
        {
            BLGameMetaTypes gameMetaTypes = SessionDataCache.Instance[server].Constants.GameMetaTypes;
            // If externalGames is null the result is null, not an empty list.
            return transport.externalGames?.Select(remoteSystem => new BLRemoteSystemGames(remoteSystem, gameMetaTypes)).ToList();
        }

        /// <summary>
        /// Extension overloads are chosen by static type, so an ExternalRemoteGameSettings held in
        /// a RemoteGameSettings variable ends up here and loses its external fields.
        /// </summary>
        public static TSetRemoteGame ConvertToTransport(this RemoteGameSettings settings)
        {
            return new TSetRemoteGame
            {
                guid = TLConverter.PrepareGuid(settings.Id),
                image = settings.Image,
                active = settings.Enable
            };
        }

        public static TSetExternalRemoteGame ConvertToTransport(this ExternalRemoteGameSettings settings)
        {
            return new TSetExternalRemoteGame
            {
                guid = TLConverter.PrepareGuid(settings.Id),
                image = settings.Image,
                name = settings.GameName,
                remoteSystemId = TLConverter.PrepareGuid(settings.RemoteSystemId),
                externalGameId = settings.ExternalGameId,
                active = settings.Enable
            };
        }
    }
}
