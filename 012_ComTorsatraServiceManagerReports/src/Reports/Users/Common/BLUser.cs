/*
 * User model that merges agent and general user transports into one shape. Each constructor copies
 * names, type, status and ShortId, and then recomputes two derived strings. LongName joins login
 * and full name, and UserTypeString is read from the "DYID_USER_TYPE" dictionary. The setters for
 * Name, FullName, NickName and UserType recompute these strings, so the derived values follow
 * every later edit. CreateTransport turns the object back into a TUser, and Clone makes a copy
 * through a private constructor.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
    public class BLUser : BLBaseSMObject, ICloneable<BLUser>, ITransportable<TUser>
    {
        private string name;
        private BLBaseGUID userType;

        private string fullName;
        private DateTime regDate;
        private string nickName;

        /// <summary>
        /// Sets only an empty ShortId and leaves LongName and UserTypeString null until a setter
        /// runs. UserHelper's conversions depend on their object initializers calling those
        /// setters.
        /// </summary>
        public BLUser(IServer server) : base(server) => ShortId = new ShortId(null);

        public BLUser(TAgentInfo transport, IServer server) : base(transport, server)
        {
            name = transport.login;
            // Joins first and last name with a space. If both are empty the result is " ", which
            // UpdateLongName treats as blank, so LongName falls back to the login alone.
            fullName = transport.firstName + " " + transport.lastName;
            // Must run after both name and fullName are assigned, because LongName is built from
            // the two.
            UpdateLongName();
            // Agent transports carry no type, so the Agent constant from the session cache is
            // used. UpdateUserType then resolves its display text.
            userType = GetUserTypes(server).Agent;
            UpdateUserType();
            Status = TLConverterBase.GetBaseGUID(transport.status);
            Face = transport.network;
            ShortId = new ShortId(transport.shortId);
        }

        public BLUser(TUser transport, IServer server) : base(transport, server)
        {
            name = transport.login;
            Alias = transport.alias;
            fullName = transport.fullName;
            nickName = transport.nickName;
            UpdateLongName();
            regDate = TLConverterBase.GetDateTime(transport.regDate);
            userType = new BLBaseGUID(transport.type);
            UpdateUserType();
            Status = TLConverterBase.GetBaseGUID(transport.status);
            ShortId = new ShortId(transport.shortId);
            Face = transport.face;
        }

        public DateTime RegDate => regDate;

        public string Name
        {
            get => name;
            set
            {
                name = value;
                UpdateLongName();
            }
        }

        public string FullName
        {
            get => fullName;
            set
            {
                fullName = value;
                UpdateLongName();
            }
        }

        public string LongName { get; private set; }

        public string Alias { get; protected set; }

        public BLBaseGUID UserType
        {
            get => userType;
            set
            {
                userType = value;
                UpdateUserType();
            }
        }

        public string UserTypeString { get; private set; }

        /// <summary>
        /// IsAgent and IsPlayer read the session constants on every call and compare them with the
        /// current userType.
        /// </summary>
        public bool IsAgent => userType.Equals(GetUserTypes(Server).Agent);

        public bool IsPlayer => userType.Equals(GetUserTypes(Server).Player);

        public ShortId ShortId { get; }

        public string NickName
        {
            get => nickName;
            set
            {
                nickName = value;
                UpdateLongName();
            }
        }

        public BLBaseGUID Status { get; }

        public string Face { get; }

        #region BLBaseSMObject members

        public BLUser Clone() => new BLUser(this);

        /// <summary>
        /// Copies the GUID, type, type text, registration date, login, full name, LongName and the
        /// same ShortId instance. Alias, NickName, Status and Face are not copied and stay at their
        /// defaults in the clone.
        /// </summary>
        private BLUser(BLUser other) : base(other.Server)
        {
            Guid = new BLGUID(other.Guid);
            userType = new BLBaseGUID(other.userType);

            UserTypeString = other.UserTypeString;
            regDate = new DateTime(other.regDate.Ticks);

            name = other.name;
            fullName = other.fullName;
            LongName = other.LongName;
            ShortId = other.ShortId;
        }

        /// <summary>
        /// Only login, full name, GUID, type, status and ShortId are sent. Alias, nickname,
        /// registration date and face are not part of the transport.
        /// </summary>
        public TUser CreateTransport()
        {
            var transport = new TUser
            {
                login = name,
                fullName = fullName
            };
            // The cast throws InvalidCastException if Guid holds anything other than a BLBaseGUID.
            transport.guid = ((BLBaseGUID)Guid).GetGuid();
            transport.type = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareGuid(userType);
            transport.status = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareGuid(Status);
            transport.shortId = ShortId.Id;
            return transport;
        }

        private static BLUserTypes GetUserTypes(IServer server) => Com.Torsatra.ServiceManager.Reports.Common.SessionDataCache.Instance[server].Constants.UserTypes;

        private void UpdateUserType()
        {
            // The display text is found by indexing the user-type dictionary with the current
            // userType GUID.
            var bllUnitDictionary = AllDictionaries.Instance.GetDictionary("DYID_USER_TYPE", Server);
            UserTypeString = bllUnitDictionary[userType];
        }

        /// <summary>
        /// Example: name "jdoe" and fullName "John Doe" give "jdoe (John Doe)"; a null, empty or
        /// whitespace fullName gives just "jdoe".
        /// </summary>
        private void UpdateLongName() => LongName = string.IsNullOrWhiteSpace(fullName) ? name : name + " (" + fullName + ")";

        #endregion
    }
}
