/*
 * Builds the tree of operation types that users pick from in the transaction history filter. The
 * tree's shape comes from the session's cached filter items, player or agent, chosen by the
 * selector attribute. The labels come from a server dictionary named by the same attribute. The
 * constructor validates the attribute, looks up the dictionary, reads the session data and then
 * builds the tree once through Init. Clone goes through a private copy constructor that copies the
 * player flag and shares the dictionary reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.TreeItems;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.DetailedTransactionHistory
{
    public class OperationTypesTreeMultiSelector : TreeMultiSelector<BLBaseGUID>, IBaseMultiSelector
    {
        private const string ALL_OPERATIONS = "All operations";
        private const string GAME_OPERATIONS = "Games";
        private const string NON_GAME_OPERATIONS = "Operations";

        private readonly bool isPlayer;
        private readonly IDictionary<BLBaseGUID, string> operationTypesDictionary;

        /// <summary>
        /// The copy constructor copies the player flag and shares the dictionary reference with the
        /// source selector, so both instances look up labels in the same dictionary object.
        /// </summary>
        private OperationTypesTreeMultiSelector(OperationTypesTreeMultiSelector selector)
        {
            isPlayer = selector.isPlayer;
            operationTypesDictionary = selector.operationTypesDictionary;
        }

        public OperationTypesTreeMultiSelector(SelectorParameters parameters)
        {
            // Only an OperationTypeSelectorAttribute carries the dictionary id and player flag
            // needed here. Any other attribute, or none, raises TorsatraException.
            var attribute = parameters.Attribute as OperationTypeSelectorAttribute;
            if (attribute == null)
            {
                throw new TorsatraException("Wrong selector attribute. Use OperationTypeSelectorAttribute");
            }

            var serverDictionaries = AllDictionaries.Instance.GetDictionaries(parameters.Server);
            operationTypesDictionary = serverDictionaries.GetDictionary(attribute.DictionaryId);

            isPlayer = attribute.IsPlayer;

            var sessionData = SessionDataCache.Instance[parameters.Server];
            Init(sessionData);
        }

        private void Init(BLSessionData sessionData)
        {
            // The isPlayer flag alone decides which cached set of filter items from the session
            // shapes the tree.
            var filterItems = isPlayer ? sessionData.PlayerTransactionHistoryFilter : sessionData.AgentTransactionHistoryFilter;

            var items = new List<TreeItem>();

            // There is always a single "All operations" root. The Games and Operations branches
            // are added under it only when their group lists are non-null, which Convert
            // guarantees means non-empty.
            var allItem = new GroupTreeItem(ALL_OPERATIONS);
            items.Add(allItem);

            if (filterItems.GameGroups != null)
            {
                allItem.Items.Add(GetItems(GAME_OPERATIONS, filterItems.GameGroups));
            }

            if (filterItems.NonGameGroups != null)
            {
                allItem.Items.Add(GetItems(NON_GAME_OPERATIONS, filterItems.NonGameGroups));
            }

            Init(items, true);
        }

        private GroupTreeItem GetItems(string caption, IReadOnlyList<BLTransactionHistoryGroup> groups)
        {
            // Builds three levels: the caption node, one node per group name, and a leaf
            // KeyTreeItem per operation type id, labelled from the dictionary. The dictionary
            // indexer is used directly, so an id missing from the dictionary throws. For example,
            // group "Deposits" with ids A and B yields a "Deposits" node with two leaves labelled
            // from the dictionary entries for A and B.
            return new GroupTreeItem(caption,
                (from transactionHistoryGroup in groups 
                    select new GroupTreeItem(transactionHistoryGroup.Name,
                        (from operationTypeId in transactionHistoryGroup.OperationTypes 
                            select new KeyTreeItem<BLBaseGUID>(operationTypeId, operationTypesDictionary[operationTypeId])).Cast<TreeItem>().ToList())).Cast<TreeItem>().ToList());
        }

        public override object Clone()
        {
            return new OperationTypesTreeMultiSelector(this);
        }
    }
}
