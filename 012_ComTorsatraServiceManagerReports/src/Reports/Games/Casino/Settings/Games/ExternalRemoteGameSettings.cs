/*
 * Adds an external game identifier to remote game settings and checks the required name, remote
 * system and external id at construction.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games
{
	public class ExternalRemoteGameSettings : RemoteGameSettings
	{
		/// <summary>
		/// Chains to the validating constructor first, then sets the id, which may not be null, and
		/// the enabled flag.
		/// </summary>
		public ExternalRemoteGameSettings(
			BLBaseGUID id,
			string gameName,
			BLBaseGUID remoteSystemId,
			string externalGameId,
			byte[] image,
			bool enable) : this(gameName, remoteSystemId, externalGameId, image)
		{
			Id = id ?? throw new ArgumentNullException();
			Enable = enable;
		}

		/// <summary>
		/// The game name or external id throws if null, empty or whitespace only, as does a null
		/// remote system id. Enable stays false and CurrencyCode stays null here.
		/// </summary>
		public ExternalRemoteGameSettings(
			string gameName,
			BLBaseGUID remoteSystemId,
			string externalGameId,
			byte[] image)
		{
			if (string.IsNullOrEmpty(gameName) || string.IsNullOrWhiteSpace(gameName))
			{
				throw new ArgumentNullException(nameof(gameName));
			}

			if (string.IsNullOrEmpty(externalGameId) || string.IsNullOrWhiteSpace(externalGameId))
			{
				throw new ArgumentNullException(nameof(externalGameId));
			}

			GameName = gameName;
			RemoteSystemId = remoteSystemId ?? throw new ArgumentNullException(nameof(remoteSystemId));
			ExternalGameId = externalGameId;
			Image = image;
		}

		public string ExternalGameId { get; }
	}
}
