/*
 * Builds a multi-select list of audit log operation types, grouped under their category names, for
 * one server. The constructor takes that server's session data, constants and dictionaries and
 * reads an optional category filter from the selector attribute. Init then filters and groups the
 * operations and passes the groups to the base class. Create and CopyTo let the base class clone
 * the selector.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
    using Com.Torsatra.ServiceManager.Reports.Common.GUI;
    using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
    using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

    internal class AuditLogOperationSelector : GroupedComboItemsMultiSelector<BLBaseGUID, string>
    {
        private BLSessionData sessionData;
        private ServerDictionaries serverDictionaries;
        private BLConstants constants;

        /// <summary>
        /// Used only by Create; its fields stay null until CopyTo fills them.
        /// </summary>
        private AuditLogOperationSelector()
        {
        }

        public AuditLogOperationSelector(SelectorParameters parameters)
        {
            IServer server = parameters.Server;
            sessionData = SessionDataCache.Instance[server];
            constants = sessionData.Constants;
            serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);
            // A null or differently typed attribute gives null categories, which Init treats as no
            // filter, so every operation type is offered.
            var auditLogOperationSelectorAttribute = parameters.Attribute as AuditLogOperationSelectorAttribute;
            Init(auditLogOperationSelectorAttribute?.Categories);
        }

        private void Init(IEnumerable<AuditLogOperationCategory> categoryIds)
        {
            var operations = sessionData.AuditLogOperationTypes.Values;
            var categoryNames = serverDictionaries.GetDictionary("DYID_AUDIT_LOG_OPERATION_CATEGORY");
            var operationNames = serverDictionaries.GetDictionary("DYID_AUDIT_LOG_OPERATION_TYPE");

            var categoryEnumConverter = new AuditLogOperationCategoryEnumConverter(constants.AuditLogOperationCategory);

            // Category enum values become server ids. A null input stays null, but an attribute
            // with no categories gives an empty list that no operation matches, so the selector
            // would be empty.
            var categories = categoryIds?.Select(categoryEnumConverter.CreateId).ToList();

            // Operations with no display name in either dictionary are dropped. Each group is
            // keyed by its category's display name, so two categories sharing a name would make
            // ToDictionary throw.
            var itemsByCategory = operations
                .Where(operation => categories == null || categories.Contains(operation.CategoryId))
                .Where(operation => operationNames.ContainsKey(operation.Id) && categoryNames.ContainsKey(operation.CategoryId))
                .GroupBy(operation => operation.CategoryId)
                .ToDictionary(
                    category => categoryNames[category.Key],
                    category => CreateItems(category, operationNames)
                );

            Init(itemsByCategory, true);
        }

        private static IReadOnlyList<ComboDictionaryItem<BLBaseGUID>> CreateItems(
            IEnumerable<BLAuditLogOperationType> operations,
            IDictionary<BLBaseGUID,string> operationNames)
        {
            return operations
                .Select(operation => new ComboDictionaryItem<BLBaseGUID>(operation.Id, operationNames[operation.Id]))
                .ToList();
        }

        #region Clonable

        protected override GroupedComboItemsMultiSelector<BLBaseGUID,string> Create()
        {
            return new AuditLogOperationSelector();
        }

        /// <summary>
        /// Copies base state first, then the server-bound references, so the clone reads the same
        /// session data, dictionaries and constants objects.
        /// </summary>
        protected override void CopyTo(GroupedComboItemsMultiSelector<BLBaseGUID, string> selector)
        {
            base.CopyTo(selector);
            var auditLogOperationSelector = (AuditLogOperationSelector)selector;
            auditLogOperationSelector.sessionData = sessionData;
            auditLogOperationSelector.serverDictionaries = serverDictionaries;
            auditLogOperationSelector.constants = constants;
        }

        #endregion
    }
}
