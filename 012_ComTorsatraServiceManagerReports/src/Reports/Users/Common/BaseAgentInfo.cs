/*
 * Holds business objects for agents, gamers, players, player levels, and public player and user
 * info. Each is built from a transport record, and the editable ones convert back through
 * ConverToTransport or GetPlayer. Constructors copy transport fields and resolve ids through
 * TLConverter helpers, in some cases against per-server constants held in SessionDataCache.
 * BLPlayer has several constructors; the TPlayer one chains through its TUser form, so base user
 * fields are filled before player-only fields. BLPlayerLevelName orders levels by Priority but
 * treats them as equal by Guid, and BLPlayerLevelNames indexes them by Guid.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common;
    using PlayerAttributes;
    using ReportsBase;
    using ReportsBase.Selectors;
    using TransportLayer;

    /// <summary>
    /// Editable agent record; the server-only constructor creates an empty agent with just a Status
    /// selector, while the other constructor copies everything from a TAgentInfo.
    /// </summary>
    public class BLAgentInfo : BLBaseEditable<TAgentInfo>
    {
        public BLAgentInfo(IServer server)
            : base(server)
        {
            Status = TLConverter.GetTypesSelector("DYID_AGENT_STATUSES", server, true);
        }

        public BLAgentInfo(TAgentInfo agentInfo, IServer server)
            : base(agentInfo, server)
        {
            Network = agentInfo.network;
            Email = agentInfo.email;
            FirstName = agentInfo.firstName;
            LastName = agentInfo.lastName;
            Login = agentInfo.login;
            Status = TLConverter.GetTypesSelector("DYID_AGENT_STATUSES", server, agentInfo.status);
            AffiliateWallet = TLConverterBase.GetBaseGUID(agentInfo.affiliateWallet);
            PreferredWallet = TLConverterBase.GetBaseGUID(agentInfo.preferredWallet);
        }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Login { get; set; }

        public string Network { get; set; }

        public string Email { get; }

        /// <summary>
        /// Built on each read: FirstName "Ann" and LastName "Lee" give "Ann Lee", and a null part
        /// counts as empty, so a missing first name gives " Lee".
        /// </summary>
        public string FullName => FirstName + " " + LastName;

        public BLBaseGUID AffiliateWallet { get; set; }

        public BLBaseGUID PreferredWallet { get; set; }

        public TypesSelector Status { get; }

        /// <summary>
        /// Alias is filled from Login, so the sent alias always equals the login; Email has no
        /// setter and is sent back as it was read.
        /// </summary>
        protected override TAgentInfo ConverToTransport()
        {
            return new TAgentInfo
            {
                login = Login,
                firstName = FirstName,
                lastName = LastName,
                alias = Login,
                status = Status.PrepareSelected(),
                email = Email,
                network = Network.PrepareString(),
                preferredWallet = PreferredWallet.PrepareGuid(),
                affiliateWallet = AffiliateWallet.PrepareGuid()
            };
        }
    }

    /// <summary>
    /// Read-only gamer view built from a TGamer; the display Nickname may carry a bot marker, while
    /// transportNickname keeps the value as received for sending back.
    /// </summary>
    internal class BLGamer : BLBaseEditable<TGamer>
    {
        public BLGamer(TGamer obj, IServer server)
            : base(obj, server)
        {
            Nickname = obj.nickname;
            transportNickname = obj.nickname;
            // The bot user type comes from the per-server constants; when the gamer's UserType
            // equals it, the nickname gets the marker below.
            var botUserTypeGuid = SessionDataCache.Instance[server].Constants.UserTypes.Bot;
            UserType = TLConverterBase.GetBaseGUID(obj.userType);
            if (@botUserTypeGuid.Equals(UserType))
            {
                // Code point 164 is prepended to the nickname of bot users so they stand out in
                // lists; ConverToTransport sends the nickname as received, without the prefix.
                string botFlag = char.ConvertFromUtf32(164);
                Nickname = botFlag + Nickname;
            }

            // UserId is resolved through TLConverter with the server, unlike UserType, which uses
            // TLConverterBase.GetBaseGUID without one.
            UserId = TLConverter.GetGUID(server, obj.userId);
            Login = obj.login;
            ShortId = new ShortId(obj.shortId);
            Face = obj.face;
        }

        public string Nickname { get; }

        public BLGUID UserId { get; }

        public BLBaseGUID UserType { get; }

        public string Login { get; }

        public ShortId ShortId { get; }
        
        public string Face { get; }
        
        private readonly string transportNickname;

        /// <summary>
        /// Only the login, the unprefixed nickname and the user id are sent back; the other
        /// transport fields stay unset.
        /// </summary>
        protected override TGamer ConverToTransport()
        {
            return new TGamer
            {
                login = Login,
                nickname = transportNickname,
                userId = UserId.PrepareGuid()
            };
        }
    }

    /// <summary>
    /// Base business logic class for player entity.
    /// </summary>
    internal class BLPlayer : BLUser
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BLPlayer"/> class. 
        /// </summary>
        /// <param name="player">Transport player object.</param>
        /// <param name="server">Server.</param>
        public BLPlayer(TPlayer player, IServer server) : this((TUser)player, server)
        {
            // The this((TUser)player, server) chain runs first, so Account and Network are already
            // set from the base user's Name and Face when these player-only fields are copied.
            this.Email = player.email;
            this.Ssn = player.ssn;
            this.SsnVerified = player.ssnVerified;
            // CompPointsLevel stays null when the transport has no level, and GetPlayer then sends
            // a null level as well.
            if (player.compPointsLevel != null)
            {
                this.CompPointsLevel = new BLPlayerLevelName(player.compPointsLevel);
            }

            this.Sex = TLConverterBase.GetBaseGUID(player.sex);
            this.EmailConfirmed = player.emailConfirmed;
            this.ReactivateDate = player.reactivationDate;
            this.Trusted = player.trusted;
            this.PreferredWallet = TLConverterBase.GetBaseGUID(player.preferredWallet);
            // Each transport attribute becomes a PlayerAttribute; a null attribute array leaves
            // Attributes null rather than an empty list.
            this.Attributes = player.attributes?.Select(attribute => new PlayerAttribute(attribute, server)).ToList();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BLPlayer"/> class. 
        /// </summary>
        /// <param name="obj">Transport user object.</param>
        /// <param name="server">Server.</param>
        public BLPlayer(TUser obj, IServer server)
            : base(obj, server)
        {
            // Account and Network are derived from the base class's Name and Face after base
            // construction has filled them.
            Account = Name;
            Network = Face;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BLPlayer"/> class. 
        /// </summary>
        /// <param name="obj">User.</param>
        /// <param name="server">Server.</param>
        public BLPlayer(BLUser obj, IServer server)
            : base(server)
        {
            Account = obj.Name;
            Alias = obj.Alias;
            NickName = obj.NickName;
            FullName = obj.FullName;
            // Guid is copied only when the source has one; otherwise the value set up by
            // base(server) is kept.
            if (obj.Guid != null)
            {
                Guid = obj.Guid;
            }
        }
        /// <summary>
        /// Blank player: the strings are empty rather than null, and a new BLGUID is created for
        /// the server.
        /// </summary>
        public BLPlayer(IServer server) : base(server)
        {
            Account = string.Empty;
            Alias = string.Empty;
            FullName = string.Empty;
            NickName = string.Empty;
            Guid = new BLGUID(server);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BLPlayer"/> class.
        /// Convert from TAgentInfo.
        /// </summary>
        /// <param name="transport">The transport agent info.</param>
        /// <param name="server">Server.</param>
        public BLPlayer(TAgentInfo transport, IServer server)
            : base(transport, server)
        {
        }

        /// <summary>
        /// Gets account of Player.
        /// </summary>
        public string Account { get; set; }

        public string Email { get; }

        public string Ssn { get; set; }
        public bool SsnVerified { get; }

        /// <summary>
        /// Gets or sets the Face of user.
        /// </summary>
        public string Network { get; set; }

        /// <summary>
        /// Gets the identify name.
        /// </summary>
        public string IdentifyName => Account;

        public BLPlayerLevelName CompPointsLevel { get; }

        public bool EmailConfirmed { get; }

        public bool Trusted { get; }

        public BLBaseGUID Sex { get; set; }

        public DateTime? ReactivateDate { get; }

        public BLBaseGUID PreferredWallet { get; set; }

        public IReadOnlyList<PlayerAttribute> Attributes { get; }

        /// <summary>
        /// Convert the user to transport user.
        /// </summary>
        /// <returns>TPlayer instance with data of player.</returns>
        public TPlayer GetPlayer()
        {
            // A missing ShortId.Id becomes 0 through GetValueOrDefault, and a null CompPointsLevel
            // gives a null compPointsLevel rather than an exception.
            var tPlayer = new TPlayer
            {
                nickName = NickName,
                login = Account,
                alias = Alias,
                fullName = FullName,
                guid = Guid.GetGuid(),
                status = Status.PrepareGuid(),
                ssn = Ssn,
                face = Network.PrepareString(),
                sex = Sex.PrepareGuid(),
                shortId = ShortId.Id.GetValueOrDefault(),
                compPointsLevel = CompPointsLevel?.CreateTransport(),
                preferredWallet = PreferredWallet.PrepareGuid()
            };
            return tPlayer;
        }
        
        public override string GetCaption()
        {
            // The caption is "Player " followed by Account; for example, account "abc" gives
            // "Player abc".
            return "Player " + IdentifyName;
        }
    }

    /// <summary>
    /// Holds only the comp points level name copied from a TPlayerLevelInfo.
    /// </summary>
    internal class BLPlayerLevelInfo 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BLPlayerLevelInfo"/> class.
        /// </summary>
        /// <param name="playerLevelInfo">Transport player level info object.</param>
        public BLPlayerLevelInfo(TPlayerLevelInfo playerLevelInfo)
        {
            this.compPointsLevelName = playerLevelInfo.compPointsLevelName;
        }

        public string CompPointsLevelName => this.compPointsLevelName;

        private readonly string compPointsLevelName;
    }

    /// <summary>
    /// A level is ordered by Priority but identified by Guid, so two levels with the same Priority
    /// compare as 0 yet are unequal if their Guids differ.
    /// </summary>
    internal class BLPlayerLevelName 
        : BLBaseLogicTransportable<TPlayerLevelName>, IComparable, IComparable<BLPlayerLevelName>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BLPlayerLevelName"/> class. 
        /// </summary>
        /// <param name="transport">Transport player level name.</param>
        public BLPlayerLevelName(TPlayerLevelName transport)
            : base(transport)
        {
            this.Name = transport.name;
            this.Priority = transport.priority;
            this.Manual = transport.manual;
        }

        public string Name { get; }

        public int Priority { get; }

        public bool Manual { get; }

        protected override TPlayerLevelName ConverToTransport()
        {
            var transportPlayerLevelName = new TPlayerLevelName
                {
                    name = this.Name,
                    priority = this.Priority,
                    manual = this.Manual
                };
            return transportPlayerLevelName;
        }

        public int CompareTo(object obj)
        {
            // The cast throws InvalidCastException for an object that is not a level, and a null
            // argument throws NullReferenceException when Priority is read.
            return this.Priority.CompareTo(((BLPlayerLevelName)obj).Priority);
        }

        public int CompareTo(BLPlayerLevelName other)
        {
            return this.Priority.CompareTo(other.Priority);
        }

        public override int GetHashCode()
        {
            // Hashing uses only Guid, matching Equals below.
            return Guid.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var other = obj as BLPlayerLevelName;
            return other != null && Guid.Equals(other.Guid);
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Indexes comp points levels by their Guid and derives a Guid-to-name map from them.
    /// </summary>
    internal class BLPlayerLevelNames 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BLPlayerLevelNames"/> class. 
        /// </summary>
        /// <param name="transport">Transport player level names.</param>
        /// <param name="server">Server.</param>
        protected BLPlayerLevelNames(TPlayerLevelsNames transport, IServer server)
        {
            this.compPointsLevels = CreateDictionary(transport.compPointsLevels);
        }

        private static Dictionary<BLBaseGUID, BLPlayerLevelName> CreateDictionary(
            TPlayerLevelName[] playerLevelNames)
        {
            // A null or empty array yields a null dictionary rather than an empty one, so both
            // CompPointsLevels and CompPointsLevelNames are then null.
            if (playerLevelNames == null || !playerLevelNames.Any())
            {
                return null;
            }

            // ToDictionary throws ArgumentException if two levels share a Guid.
            return playerLevelNames.Select(
                compPointsLevel =>
                new BLPlayerLevelName(compPointsLevel)).ToDictionary(playerLevelName => playerLevelName.Guid);
        }

        private static IReadOnlyDictionary<BLBaseGUID, string> CreateDictionaryNames(
            IReadOnlyDictionary<BLBaseGUID, BLPlayerLevelName> playerLevelNames)
        {
            if (playerLevelNames == null || !playerLevelNames.Any())
            {
                return null;
            }

            return playerLevelNames.ToDictionary(pair => pair.Key, pair => pair.Value.Name);
        }

        public IReadOnlyDictionary<BLBaseGUID, BLPlayerLevelName> CompPointsLevels => this.compPointsLevels;

        /// <summary>
        /// A new name map is built on every read; for example, a level with Guid g and Name "Gold"
        /// gives the entry g to "Gold".
        /// </summary>
        public IReadOnlyDictionary<BLBaseGUID, string> CompPointsLevelNames => CreateDictionaryNames(this.compPointsLevels);

        private readonly Dictionary<BLBaseGUID, BLPlayerLevelName> compPointsLevels;
    }

    /// <summary>
    /// Public-facing player info; the status id is kept as StatusId and also mapped to a
    /// PlayerStatus value by a converter built from the per-server PlayerStatus constants.
    /// </summary>
    internal class BLPublicPlayerInfo 
        : BLBaseSMObject
    {
        public BLPublicPlayerInfo(TPublicPlayerInfo transport, IServer server)
            : base(transport, server)
        {
            Face = transport.face;
            Login = transport.login;
            Nickname = transport.nickname;
            StatusId = TLConverterBase.GetBaseGUID(transport.status);
            var playerStatusEnumConverter = new PlayerStatusEnumConverter(SessionDataCache.Instance[server].Constants.PlayerStatus);
            Status = playerStatusEnumConverter.CreateEnum(StatusId);
            ReactivationDate = TLConverterBase.GetDateTimeNullable(transport.reactivationDate);
            ShortId = new ShortId(transport.shortId);
        }

        public string Face { get; }

        public string Login { get; }

        public string Nickname { get; }

        public BLBaseGUID StatusId { get; }

        public PlayerStatus Status { get; }


        public DateTime? ReactivationDate { get; }

        public ShortId ShortId { get; }
    }

    /// <summary>
    /// Minimal public user info with face, login and a user type id; the setters are private, so
    /// the values change only inside this class.
    /// </summary>
    internal class BLPublicUserInfo : BLBaseSMObject
    {
        public BLPublicUserInfo(TPublicUserInfo transport, IServer server)
            : base(transport, server)
        {
            Face = transport.face;
            Login = transport.login;
            Type = TLConverterBase.GetBaseGUID(transport.type);
        }

        public string Face { get; private set; }

        public string Login { get; private set; }

        public BLBaseGUID Type { get; private set; }
    }
}
