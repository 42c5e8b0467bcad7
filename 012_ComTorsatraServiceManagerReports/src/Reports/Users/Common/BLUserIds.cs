/*
 * Holds a list of user GUIDs and one user type GUID. CreateTransport turns them into a TUserIds
 * through TLConverter's GUID preparation helpers.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	internal class BLUserIds : BLBaseTransportable<TUserIds>
	{
		private BLGUIDList userIds;
		private BLBaseGUID userType;

        /// <summary>
        /// Leaves both fields null until Ids and UserType are set.
        /// </summary>
        public BLUserIds() { }
        public BLUserIds(BLBaseGUID userId, BLBaseGUID userType)
        {
            userIds = new BLGUIDList(userId);
            this.userType = userType;
        }

        #region Properties

        public BLGUIDList Ids
		{
			get => userIds;
            set => userIds = value;
        }

		/// <summary>
		/// Write-only; the value is read back only when CreateTransport prepares it.
		/// </summary>
		public BLBaseGUID UserType
		{
            set => userType = value;
        }

        #endregion

        public override TUserIds CreateTransport()
		{
			return new TUserIds
			{
				userType = TLConverter.PrepareGuid(userType),
				userIds = TLConverter.PrepareGUIDArray(userIds)
			};
		}
	}
}
