/*
 * Base settings shared by remote games: image, enabled flag, remote game type, remote system, game
 * name and currency code.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games
{
	public class RemoteGameSettings : Entity
	{
		/// <summary>
		/// A null id throws. The type, remote system, name and currency stay unset with this
		/// overload.
		/// </summary>
		public RemoteGameSettings(BLBaseGUID id, byte[] image, bool enable)
		{
			Id = id ?? throw new ArgumentNullException();
			Image = image;
			Enable = enable;
		}

		public RemoteGameSettings(
			BLBaseGUID id,
			byte[] image,
			RemoteGameType remoteGameType,
			BLBaseGUID remoteSystemId,
			string gameName,
			string currencyCode,
			bool enable) : this(id, image, enable)
		{
			RemoteGameType = remoteGameType;
			RemoteSystemId = remoteSystemId;
			GameName = gameName;
			CurrencyCode = currencyCode;
		}

		/// <summary>
		/// Lets subclasses such as ExternalRemoteGameSettings set their own fields without an id.
		/// </summary>
		protected RemoteGameSettings()
		{
		}

		public byte[] Image { get; protected set; }

		public RemoteGameType RemoteGameType { get; set; }

		public BLBaseGUID RemoteSystemId { get; protected set; }

		public string GameName { get; protected set; }

		/// <summary>
		/// Get-only, so only the seven-argument constructor can set it.
		/// </summary>
		public string CurrencyCode { get; }

		public bool Enable { get; protected set; }
	}
}
