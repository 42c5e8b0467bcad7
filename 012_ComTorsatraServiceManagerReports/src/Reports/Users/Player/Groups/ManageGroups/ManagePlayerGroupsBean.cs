/*
 * Holds the state of a player-group management view in settable properties, and exposes public
 * delegate fields that other code assigns and invokes for loading, saving, opening links and
 * usages, and adding or editing trigger actions. The class runs no logic of its own, so the flow
 * is set entirely by whatever code wires and calls these delegates.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.Usages;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups
{
    internal class ManagePlayerGroupsBean
    {
        #region Properties
        public ValidityData LoginLike { get; set; }
        /// <summary>
        /// Typed as ICollection, so callers cannot rely on ordering or indexed access.
        /// </summary>
        public ICollection<BLPlayerGroup> PlayerGroups { get; set;}
        public BLPlayerGroup SelectedPlayerGroup { get; set; }
        public PlayerGroupData PlayerGroupData { get; set; }
        public BLPlayerGroupUsageType PlayerGroupUsageType { get; set; }
        public WebDocPageUrl WebDocPageUrl { get; set; }
        #endregion Properties

        #region Actions
        /// <summary>
        /// These are plain public fields rather than events, so any holder can replace or invoke
        /// them; each starts as null, and invoking an unassigned one throws NullReferenceException.
        /// </summary>
        public Action<bool> OnLoad;
        public Action Save;
        public Action<bool> OnSave;
        public Action<BLBaseGUID> TotalIncludedPlayersLink;
        public Action<BLBaseGUID> PermanentlyIncludedPlayersPlayersLink;
        public Action<BLBaseGUID> PermanentlyExcludedPlayersLink;
        public Action<BLPlayerGroup, BLPlayerGroupUsage, System.Windows.Forms.Control> OpenUsage;
        public Action<bool, IReadOnlyList<BLPlayerGroupUsage>> OnLoadUsages;
        public Action<System.Windows.Forms.Control> AddAction;
        public Action<PlayerGroupActionTriggerType, BLPlayerGroupTriggerAction> OnAddAction;
        public Action<BLPlayerGroupTriggerAction, PlayerGroupActionTriggerType, System.Windows.Forms.Control> EditAction;
        public Action<PlayerGroupActionTriggerType, BLPlayerGroupTriggerAction> OnEditAction;
        #endregion Actions
    }
}
