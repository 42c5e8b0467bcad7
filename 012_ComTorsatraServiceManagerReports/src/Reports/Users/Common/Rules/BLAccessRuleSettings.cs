/*
 * Editable settings of one access rule and their conversion to the TUserAccessRule transport. A
 * new rule starts inactive, while a loaded one copies name, code, area, user type, status and
 * denial messages from the transport. In both cases every language of the server session ends up
 * with a denial message, and missing ones are added with empty text. ConverToTransport sends all
 * of them. Status is readonly, so this class never changes it after construction and always sends
 * back the value it started with.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    internal class BLAccessRuleSettings : BLBaseLogicTransportable<TUserAccessRule>
    {
        private string name;
        private BLBaseGUID accessArea;
        private BLBaseGUID userType;
        /// <summary>
        /// Set once in a constructor: the cached Inactive constant for a new rule, or the
        /// transported status for a loaded one.
        /// </summary>
        private readonly BLBaseGUID status;
        private string ruleCode;
        /// <summary>
        /// Keyed by language code, so each language holds at most one message.
        /// </summary>
        private readonly IDictionary<LanguageCode, BLUserAccessRuleDenialMessage> denialMessagesDictionary;

        public BLAccessRuleSettings(IServer server)
        {
            status = SessionDataCache.Instance[server].Constants.UserAccessRuleStatuses.Inactive;
            denialMessagesDictionary = new Dictionary<LanguageCode, BLUserAccessRuleDenialMessage>();
            // Runs after the dictionary is created, because it adds entries to it.
            AddDefaultDenialMessages(server);
        }

        protected BLAccessRuleSettings(TUserAccessRule transport, IServer server)
            : base(transport)
        {
            ruleCode = transport.ruleCode;
            name = transport.name;
            accessArea = transport.accessArea.GetBaseGUID();
            userType = transport.userType.GetBaseGUID();
            status = transport.status.GetBaseGUID();
            denialMessagesDictionary = new Dictionary<LanguageCode, BLUserAccessRuleDenialMessage>();
            if (!transport.denialMessages.IsEmpty())
            {
                foreach (var denialMessage in transport.denialMessages)
                {
                    var message = new BLUserAccessRuleDenialMessage(denialMessage, server);
                    // Dictionary.Add throws if two transported messages share the same language
                    // code.
                    denialMessagesDictionary.Add(message.LanguageCode, message);
                }
            }

            // Runs after the transported messages are added, so only languages still without a
            // message get the empty default. For example, with session languages en and de and
            // only an en message transported, en keeps its text and an empty de message is added.
            AddDefaultDenialMessages(server);
        }

        private void AddDefaultDenialMessages(IServer server)
        {
            // A new SessionContext is built on each call, only to read the session's language
            // list.
            foreach (var languageCode in new SessionContext(server).SessionData.Languages.Select(a => a.Code))
            {
                if (!denialMessagesDictionary.ContainsKey(languageCode))
                {
                    denialMessagesDictionary.Add(languageCode, new BLUserAccessRuleDenialMessage(languageCode));
                }
            }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public BLBaseGUID AccessArea
        {
            get { return accessArea; }
            set { accessArea = value; }
        }

        public BLBaseGUID UserType
        {
            get { return userType; }
            set { userType = value; }
        }

        public string RuleCode
        {
            get { return ruleCode; }
            set { ruleCode = value; }
        }

        /// <summary>
        /// Сообщения об ошибках отказа доступа по языкам
        /// </summary>
        public IDictionary<LanguageCode, BLUserAccessRuleDenialMessage> DenialMessagesDictionary 
        { 
            get
            {
                return denialMessagesDictionary;
            } 
        }

        /// <summary>
        /// Every dictionary entry is sent, including default messages whose text is still empty.
        /// </summary>
        protected override TUserAccessRule ConverToTransport()
        {
            TUserAccessRule transport;
            transport = new TUserAccessRule
                            {
                                name = TLConverter.PrepareString(name), 
                                accessArea = TLConverter.PrepareGuid(accessArea), 
                                userType = TLConverter.PrepareGuid(userType), 
                                ruleCode = TLConverter.PrepareString(ruleCode),
                                status = TLConverter.PrepareGuid(status),
                                denialMessages = TLConverter.PrepareBizObjectListToTransportArray<TUserAccessRuleDenialMessage, BLUserAccessRuleDenialMessage>(denialMessagesDictionary.Values)
            };

            return transport;
        }

        /// <summary>
        /// A new rule has no name until one is set, so this returns null for it.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }
}
