/*
 * Base for report values that link to an explorer view. Each link holds the explorer name and
 * target GUID, and is shown only when the base permits it and the explorer name is non-empty.
 * Every constructor except the value-only one ends in the (explorer, guid, value, showLink)
 * constructor. The user-type constructors resolve the explorer name from the server's session
 * constants. The face constructors AND the requested showLink with a check of the server admin's
 * faces.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
	internal abstract class ExplorerLink : LinkValue, IExplorerLink
	{
		/// <summary>
		/// A plain value with no explorer or GUID and link display turned off.
		/// </summary>
		protected ExplorerLink(object value) : base(value, false)
		{
		}

		/// <summary>
		/// The chained constructor first assigns an empty explorer name, and this body then
		/// overwrites it. A user type with no matching explorer leaves the name empty, which makes
		/// Showlink false.
		/// </summary>
		protected ExplorerLink(BLBaseGUID userType, BLGUID guid, object value, bool showLink): this(string.Empty, guid, value, showLink)
		{
			Explorer = GetExplorerByUser(userType, guid.Server);
		}

		protected ExplorerLink(BLBaseGUID userType, BLGUID guid, object value, string userFace, bool showLink) :
			this(userType, guid, value, showLink && ShowLinkForFaceAdmin(userFace, guid.Server))
		{
		}

		protected ExplorerLink(string explorer, BLGUID guid, object value) : this(explorer, guid, value, true)
		{
		}

		protected ExplorerLink(string explorer, BLGUID guid, object value, string userFace, bool showLink):
			this(explorer, guid, value, showLink && ShowLinkForFaceAdmin(userFace, guid.Server))
		{
		}

		protected ExplorerLink(string explorer, BLGUID guid, object value, bool showLink) : base(value, showLink)
		{
			Explorer = explorer;
			Guid = guid;
		}

		private static string GetExplorerByUser(BLBaseGUID userType, IServer server)
		{
			BLUserTypes userTypes = SessionDataCache.Instance[server].Constants.UserTypes;

			if (userType.Equals(userTypes.Agent))
			{
				return "AgentExplorer";
			}

			if (userType.Equals(userTypes.Bot))
			{
				return "BotExplorer";
			}

			if (userType.Equals(userTypes.Player))
			{
				return "PlayerExplorer";
			}

			if (userType.Equals(userTypes.Webmaster))
			{
				return "WebmasterExplorer";
			}

			return string.Empty;
		}

		/// <summary>
		/// For example, a Player GUID whose type matched nothing keeps Explorer empty and shows no
		/// link, even if showLink was true.
		/// </summary>
		public override bool Showlink => base.Showlink && Explorer != string.Empty;

		public string Explorer { get; }

		public BLGUID Guid { get; }

		/// <summary>
		/// A missing admin hides the link. An admin who is not a faces admin sees every face. A
		/// faces admin sees only the faces in their list.
		/// </summary>
		private static bool ShowLinkForFaceAdmin(string userFace, IServer server)
		{
			var admin = ServerManager.Instance.GetServer(server).Admin;
			return admin != null && (!admin.IsFacesAdmin || admin.Faces.Contains(userFace));
		}
	}
}
