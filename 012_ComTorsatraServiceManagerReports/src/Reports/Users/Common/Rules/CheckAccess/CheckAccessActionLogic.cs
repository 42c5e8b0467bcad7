/*
 * Runs the check-user-access dialog through a shared CheckAccessBean. Call lists the user types
 * from the session's rule editor config and shows the form; the form calls back through the bean.
 * SelectUser loads that type's rules asynchronously, and LoadRulesCompleted stores them and raises
 * OnLoad. Check sends the Guids of the selected rules together with login and IP, and
 * CheckCompleted stores the results and raises OnCheck.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.BizObj;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.CheckAccess
{
    internal class CheckAccessActionLogic
    {
        private readonly IServer server;
        private readonly SessionContext sessionContext;
        private readonly CheckAccessBean bean;
        private readonly AccessRuleRepository accessRuleRepository;

        public CheckAccessActionLogic(IServer server)
        {
            this.server = server;
            sessionContext = new SessionContext(server);
            accessRuleRepository = new AccessRuleRepository(server);
            // The bean's SelectUser and Check delegates point to this object's private methods,
            // which is how the form reaches the repository.
            bean = new CheckAccessBean
            {
                SelectUser = SelectUser,
                Check = Check
            };
        }

        public void Call()
        {
            BLUserAccessRuleEditorConfig config = sessionContext.SessionData
                .AccessRuleEditorConfig;

            const string dictionaryId = "DYID_USER_TYPE";
            IReadOnlyDictionary<BLBaseGUID, string> dictionary =
                sessionContext.Dictionaries.GetDictionary(dictionaryId);
            bean.UserTypes = new Dictionary<BLBaseGUID, string>();
            // Only user types that have at least one access area in the config are offered.
            foreach (BLBaseGUID userType in config.TypeAreasDictionary.Keys)
            {
                // The empty Guid key is skipped and never offered as a choice.
                if (userType.Equals(BLBaseGUID.EmptyGuid))
                {
                    continue;
                }

                // Uses the indexer, so every non-empty type in the config needs an entry in the
                // DYID_USER_TYPE dictionary.
                string userTypeDescription = dictionary[userType];
                bean.UserTypes.Add(userType, userTypeDescription);
            }

            var form = new CheckUserAccessForm(bean);
            form.Show();
        }

        private void SelectUser(BLBaseGUID userType)
        {
            accessRuleRepository.LoadRules(userType)
                .HandledContinueWith(LoadRulesCompleted);
        }

        private void LoadRulesCompleted(DictionaryServiceResult<BLAccessRuleItem> result)
        {
            // On a failed load the previous rule list stays in the bean; OnLoad still fires, with
            // false.
            if (result.IsLoaded)
            {
                bean.AccessRuleForChecks = result
                    .Objects
                    .Select(accessRule => new BLAccessRuleForCheck(accessRule, server))
                    .ToList();
            }

            bean.OnLoad?.Invoke(result.IsLoaded);
        }

        private void Check(
            BLBaseGUID selectedUserType,
            string userLogin,
            string userIp)
        {
            // Check depends on AccessRuleForChecks having been filled by an earlier successful
            // load. If no rule is selected, the repository is called with an empty list.
            IReadOnlyList<BLBaseGUID> rules = bean.AccessRuleForChecks
                .Where(rule => rule.Selection)
                .Select(rule => rule.Guid)
                .ToList();
            accessRuleRepository.CheckAccess(selectedUserType, userLogin, userIp, rules)
                .HandledContinueWith(CheckCompleted);
        }

        private void CheckCompleted(AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                // Each returned object is cast to BLUserAccessRuleCheckResult, so any other type
                // here would throw an InvalidCastException.
                bean.UserAccessRuleCheckResults = eventArgs.Objects
                    .Cast<BLUserAccessRuleCheckResult>()
                    .ToList();
            }

            // The null-conditional call lets the logic run when no handler is attached.
            bean.OnCheck?.Invoke(eventArgs.IsLoaded);
        }
    }
}
