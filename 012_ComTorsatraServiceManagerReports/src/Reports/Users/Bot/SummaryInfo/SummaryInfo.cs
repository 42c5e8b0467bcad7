/*
 * Presents a bot list report row and its filter, and defines lock and unlock actions on a selected
 * row. BLBotsList is built from a TBotSummaryInfo transport. It wraps the bot's personal data in
 * BLBotPerson and turns the status id into a selector over the DYID_BOT_SETTINGS_STATUS
 * dictionary. BLBotsListFilter collects a nickname, an opened-session range and status choices,
 * and converts them into a TBotsFilter. The four concrete actions only fix the lock direction,
 * permission name and caption. Both abstract bases route the check and the execution through
 * LockUnlockBotActionLogic, which reads the row's Status and sends SET_BOT_SETTINGS_STATUS to the
 * server.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo
{
    using System;
    using Base;
    using BaseUI;
    using BizLogic;
    using CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
    using Com.Torsatra.ServiceManager.Reports.Common.Languages;
    using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
    using ReportsBase;
    using ReportsBase.Selectors;
    using TransportLayer;

    /// <summary>
    /// Read-only view of a bot's personal data, copied out of a TBotPersonal transport once at
    /// construction; BLBotsList uses it for the nickname link and the personal data text.
    /// </summary>
    internal class BLBotPerson : BLBaseSMObject
    {
        public BLBotPerson(TBotPersonal transport, IServer server)
            : base(transport, server)
        {
            city = transport.city;
            // Country and language go through TLConverter selectors built against the server's
            // SYNTH_COUNTRIES and SYNTH_LANGUAGES dictionaries, while city and the name fields are
            // copied as plain strings.
            country = 
                TLConverter.GetTypesSelector(
                    "SYNTH_COUNTRIES",
                    server,
                    transport.country);
            language =
                TLConverter.GetTypesSelector<LanguageCode>(
                    "SYNTH_LANGUAGES",
                    server,
                    transport.language.Create(),
                    false);

            firstName = transport.firstName;
            
            lastName = transport.lastName;
            nickName = transport.nickName;
        }

        public string City 
        { 
            get 
            { 
                return city; 
            } 
        }

        public TypesSelector Country 
        { 
            get 
            { 
                return country; 
            } 
        }

        public string FirstName 
        { 
            get 
            { 
                return firstName; 
            } 
        }

        public TypesSelector Language 
        { 
            get 
            { 
                return language; 
            } 
        }

        public string LastName 
        { 
            get 
            { 
                return lastName; 
            } 
        }

        public string NickName 
        { 
            get 
            { 
                return nickName; 
            } 
        }

        private readonly string city;
        private readonly TypesSelector country;
        private readonly string firstName;
        private readonly TypesSelector language;
        private readonly string lastName;
        private readonly string nickName;
    }

    /// <summary>
    /// One row of the bot list report; all values are captured from the transport in the
    /// constructor and the properties only read them back, so a row does not change after loading.
    /// </summary>
    [Serializable]
    [ClassVersion("1.1")]
    internal class BLBotsList :
        BLReportBase
    {
        protected BLBotsList(TBotSummaryInfo transport, IServer server) 
            : base(transport, server)
        {
            botPerson = new BLBotPerson(transport.botPerson, server);
            openedSessions = transport.openedGameSessions;
            // Status is a selector over DYID_BOT_SETTINGS_STATUS;
            // LockUnlockBotActionLogic.CheckState compares its Selected value with the cached
            // Online and Locked constants.
            status = TLConverter.GetTypesSelector("DYID_BOT_SETTINGS_STATUS", server, transport.botStatus);
        }

        #region SERIALIZATION

        /// <summary>
        /// Parameterless constructor for serialization; it leaves all fields at their defaults, so
        /// botPerson stays null until serialization restores it.
        /// </summary>
        protected BLBotsList()
        {
        }

        #endregion

        [CommonCategory]
        [ShowLinkButton]
        [DisplayText("Nickname")]
        public BotExplorerLink Nickname 
        {
            // A new link object is built on every read, and it wraps the whole person record
            // rather than only the nickname string.
            get { return new BotExplorerLink(botPerson); }
        }
        
        [CommonCategory]
        [MemoString]
        [EditMaskString(EditMaskKeys.Memo)] // For personal data
        [DisplayText("Personal data")]
        public string PersonalData
        {
            // Joins country and city with a comma: a Country selector whose string form is "X" and
            // a City of "Y" yield "X, Y", and a null City yields "X, " with a trailing space.
            get { return string.Format("{0}, {1}", botPerson.Country, botPerson.City); }
        }

        [CommonCategory]
        [DisplayText("Opened sessions")]
        public int OpenedSessions
        {
            get { return openedSessions; }
        }

        [CommonCategory]
        [DisplayText("Status")]
        public TypesSelector Status 
        { 
            get { return status; } 
        }

        public override string GetCaption()
        {
            return "Bot";
        }

        /// <summary>
        /// Returns the property names in the order Nickname, PersonalData, OpenedSessions, Status;
        /// nameof keeps the entries in step if a property is renamed.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(Nickname),
                nameof(PersonalData),
                nameof(OpenedSessions),
                nameof(Status),
            };
        }

        private readonly BLBotPerson botPerson;
        private readonly int openedSessions;
        private readonly TypesSelector status;
    }
    
    /// <summary>
    /// Filter for the bot list; its three user-editable values live in fields and are turned into a
    /// transport only when GetTransport is called.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.3")]
    internal class BLBotsListFilter :
        BLReportBaseFilter
    {
        protected BLBotsListFilter(IServer server)
            : base(server)
        {
        }

        #region SERIALIZATION

        protected BLBotsListFilter() 
        {
        }

        /// <summary>
        /// Deserialization constructor; all restoring of state is passed on to the base class.
        /// </summary>
        protected BLBotsListFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx)
        {
        }

        #endregion

        public override object GetTransport()
        {
            // Each field is converted with its own helper: the nickname as a string, opened
            // sessions as a range filter and the selected statuses as a GUID array.
            TBotsFilter transport = new TBotsFilter()
            {
                nickname = nickname.PrepareString(),
                openedGameSessions = openedSessions.PrepareInRangeFilter(),
                botStatuses = status.PrepareGUIDArray(false)
            };

            // The transport is handed to the base class's InitFilter before it is returned, so the
            // caller receives it after both this class and the base have filled it in.
            InitFilter(transport);

            return transport;
        }

        [FilterCategory]
        [DisplayText("Nickname")]
        [EditMaskString(EditMaskKeys.Nickname)]
        public string Nickname
        {
            get
            {
                return nickname;
            }

            set
            {
                nickname = value;
            }
        }

        [FilterCategory]
        [DisplayText("Opened sessions")]
        [EditMaskString(EditMaskKeys.IntegerRange)]
        public BLIntRangeFilter OpenedSessions
        {
            get
            {
                return openedSessions;
            }

            set
            {
                openedSessions = value;
            }
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Status
        {
            get
            {
                return status;
            }

            set
            {
                status = value;
            }
        }

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(Nickname),
                nameof(OpenedSessions),
                nameof(Status),
            };
        }

        private string nickname;
        private BLIntRangeFilter openedSessions;
        /// <summary>
        /// Binds the status list to the same DYID_BOT_SETTINGS_STATUS dictionary that BLBotsList
        /// uses for its Status column.
        /// </summary>
        [DictionarySelector("DYID_BOT_SETTINGS_STATUS", true)]
        private ListSelector status;
    }

    /// <summary>
    /// Lock bot.
    /// </summary>
    internal class LockBotAction :
        LockUnlockBotAction
    {
        /// <summary>
        /// Passing true selects the lock direction, so CheckState requires Online and Call sends
        /// false.
        /// </summary>
        public LockBotAction() : base(true)
        {
        }

        protected override string Permission 
        {
            get { return "Lock bot"; }
        }
        
        public override string GetCaption()
        {
            return "Lock bot";
        }
    }

    /// <summary>
    /// Lock bot for bot.
    /// </summary>
    internal class LockBotForBotAction :
        LockUnlockBotForBotAction
    {
        /// <summary>
        /// Same lock setup as LockBotAction, but built on LockUnlockBotForBotAction, whose check
        /// and execute steps call the same LockUnlockBotActionLogic.
        /// </summary>
        public LockBotForBotAction() : base(true)
        {
        }

        protected override string Permission 
        {
            get { return "Lock bot"; }
        }
        
        public override string GetCaption()
        {
            return "Lock bot";
        }
    }

    /// <summary>
    /// Shared base for LockBotAction and UnlockBotAction; the lockBot flag fixed by the subclass
    /// decides which status enables the action and which value is sent to the server.
    /// </summary>
    internal abstract class LockUnlockBotAction : SingleSelectionAction
    {
        protected LockUnlockBotAction(bool lockBot)
        {
            this.lockBot = lockBot;
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast assumes the single selected object is a BLBotsList row; any other type
            // throws InvalidCastException.
            return LockUnlockBotActionLogic.CheckState((BLBotsList)selectedObject, this.lockBot);
        }

        protected override void Execute(BLBase selectedObject)
        {
            // A fresh logic object is created for each execution, and Call only starts the request
            // asynchronously.
            LockUnlockBotActionLogic executeLogic = new LockUnlockBotActionLogic(
                (BLBotsList)selectedObject, this.lockBot);
            executeLogic.Call();
        }

        private readonly bool lockBot;
    }

    internal class LockUnlockBotActionLogic
    {
        /// <summary>
        /// Decides whether the action may run: lock is enabled only when the row's status is
        /// Online, and unlock only when it is Locked, using the status constants cached per server
        /// in SessionDataCache.
        /// </summary>
        public static bool CheckState(BLBotsList bot, bool lockBot)
        {
            BLBotSettingsStatus botSettingsStatus = SessionDataCache.Instance[bot.Server].Constants.BotSettingsStatus;

            // for lock: mast be [Online]
            // for unlock: mast be [Locked]
            var requieredStatus = lockBot ? botSettingsStatus.Online : (BLBaseGUID)botSettingsStatus.Locked;
            // Equality is checked on the selected value, so any other status disables the action;
            // for example, a row already Locked cannot be locked again.
            return bot.Status.Selected.Equals(requieredStatus);
        }

        public LockUnlockBotActionLogic(BLBotsList bot, bool lockBot)
        {
            this.bot = bot;
            this.lockBot = lockBot;
        }

        public void Call()
        {
            // Sends the bot's Guid and the negated flag: a lock request (lockBot true) sends
            // false, and an unlock request sends true.
            CasinoServiceMethodCall methodCall = new CasinoServiceMethodCall(
                MethodIdCM.SET_BOT_SETTINGS_STATUS,
                new object[] { this.bot.Guid, !lockBot }, // bool unlock
                this.bot.Server);
            // The request is only started; the row's Status is not changed here, so it keeps its
            // old value until the data is loaded again.
            methodCall.StartAsync();
        }

        private readonly BLBotsList bot;
        private readonly bool lockBot;
    }
    
    /// <summary>
    /// Base for the "for bot" actions; its check and execute steps call the same
    /// LockUnlockBotActionLogic as LockUnlockBotAction, so the two hierarchies behave alike.
    /// </summary>
    internal abstract class LockUnlockBotForBotAction : SingleSelectionAction
    {
        protected LockUnlockBotForBotAction(bool lockBot)
        {
            this.lockBot = lockBot;
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            return LockUnlockBotActionLogic.CheckState((BLBotsList)selectedObject, this.lockBot);
        }

        protected override void Execute(BLBase selectedObject)
        {
            LockUnlockBotActionLogic executeLogic = new LockUnlockBotActionLogic(
                (BLBotsList)selectedObject, this.lockBot);
            executeLogic.Call();
        }

        private readonly bool lockBot;
    }

    /// <summary>
    /// Unlock bot.
    /// </summary>
    internal class UnlockBotAction :
        LockUnlockBotAction
    {
        /// <summary>
        /// Passing false selects the unlock direction, so CheckState requires Locked and Call sends
        /// true.
        /// </summary>
        public UnlockBotAction() : base(false)
        {
        }

        protected override string Permission 
        {
            get { return "Unlock bot"; }
        }
        
        public override string GetCaption()
        {
            return "Unlock bot";
        }
    }

    /// <summary>
    /// Unlock bot for bot.
    /// </summary>
    internal class UnlockBotForBotAction :
        LockUnlockBotForBotAction
    {
        /// <summary>
        /// Passing false selects the unlock direction, exactly as in UnlockBotAction.
        /// </summary>
        public UnlockBotForBotAction() : base(false)
        {
        }

        protected override string Permission 
        {
            get { return "Unlock bot"; }
        }
        
        public override string GetCaption()
        {
            return "Unlock bot";
        }
    }
}
