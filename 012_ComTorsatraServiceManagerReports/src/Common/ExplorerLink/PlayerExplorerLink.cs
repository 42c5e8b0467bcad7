/*
 * Builds links to "PlayerExplorer" from a GUID or from several player objects. The public GUID
 * constructor applies no face check. The object constructors pass the player's network or face
 * through the private constructor, so the admin's face rights also decide whether the link shows.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;

namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
	internal class PlayerExplorerLink : ExplorerLink
	{
		public PlayerExplorerLink(BLGUID guid, IComparable value, bool showLink = true) :
			base("PlayerExplorer", guid, value, showLink)
		{
		}

		/// <summary>
		/// Runs the face-admin check on the given face before link display is decided.
		/// </summary>
		private PlayerExplorerLink(BLGUID guid, IComparable value, string face, bool showLink) :
			base("PlayerExplorer", guid, value, face, showLink)
		{
		}

		/// <summary>
		/// Labels the link with the account and checks the player's network as the face.
		/// </summary>
		public PlayerExplorerLink(BLPlayer player) : this(player.Guid, player.Account, player.Network, true)
		{
		}

		public PlayerExplorerLink(BLPlayer player, IComparable value) :
			this(player.Guid, value, player.Network, true)
		{
		}

		public PlayerExplorerLink(PlayerPersonalReport player, IComparable value) : this(player.Guid, value, player.Face, true)
		{
		}

		/// <summary>
		/// Labels the link with the login, and showLink may be turned off by the caller.
		/// </summary>
		public PlayerExplorerLink(BLPublicPlayerInfo player, bool showLink = true) :
			this(player.Guid, player.Login, player.Face, showLink)
		{
		}
	}
}
