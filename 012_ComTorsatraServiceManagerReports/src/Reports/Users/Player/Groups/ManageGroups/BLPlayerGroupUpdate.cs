/*
 * Models one player group as an editable object: its name, two condition strings for automatic
 * inclusion and exclusion, and two ordered lists of trigger actions run when a player is included
 * or excluded. The transport constructor formats the condition strings and turns each transport
 * action into its business-logic counterpart by runtime type, and CreateTransport maps everything
 * back. Clone copies the group and clones each action, and Equals compares GUID, name, both
 * conditions and both action lists. GetHashCode always throws, so instances cannot be hashed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.Parser;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups
{
  internal class BLPlayerGroupUpdate : BLBaseIdentifiableObject<TPlayerGroup>, ICloneable<BLPlayerGroupUpdate>, ITransportable<TPlayerGroupUpdate>
  {
    /// <summary>
    /// Exposed only as read-only views; the Set and Clear methods change the contents but keep the
    /// same list objects.
    /// </summary>
    private List<BLPlayerGroupTriggerAction> actionsOnExclude;
    private List<BLPlayerGroupTriggerAction> actionsOnInclude;

    /// <summary>
    /// Builds a group with only a name: both condition strings stay null and both action lists
    /// start empty.
    /// </summary>
    public BLPlayerGroupUpdate(string name)
    {
      this.Name = name;
      this.actionsOnExclude = new List<BLPlayerGroupTriggerAction>();
      this.actionsOnInclude = new List<BLPlayerGroupTriggerAction>();
    }

    /// <summary>
    /// A null action array in the transport gives an empty list, not null, so the list fields are
    /// never null after construction.
    /// </summary>
    public BLPlayerGroupUpdate(TPlayerGroup transport, IServer server)
      : base(transport)
    {
      this.Name = transport.name;
      this.AutoExclusionConditions = ConditionsUtils.Format(transport.autoexclusionConditions);
      this.AutoInclusionConditions = ConditionsUtils.Format(transport.autoinclusionConditions);
      this.actionsOnExclude = BLPlayerGroupUpdate.CreateActions(transport.actionsOnExclude, server);
      this.actionsOnInclude = BLPlayerGroupUpdate.CreateActions(transport.actionsOnInclude, server);
    }

    public string Name { get; set; }

    public string AutoExclusionConditions { get; set; }

    public string AutoInclusionConditions { get; set; }

    public IReadOnlyList<BLPlayerGroupTriggerAction> ActionsOnExclude
    {
      get
      {
        // AsReadOnly wraps the live list, so a view taken earlier also shows later Set and Clear
        // calls.
        return this.actionsOnExclude.AsReadOnly();
      }
    }

    public IReadOnlyList<BLPlayerGroupTriggerAction> ActionsOnInclude
    {
      get
      {
        return this.actionsOnInclude.AsReadOnly();
      }
    }

    public void SetActionsOnExclude(
      IReadOnlyList<BLPlayerGroupTriggerAction> playerGroupTriggerActions)
    {
      this.SetActions(this.actionsOnExclude, playerGroupTriggerActions);
    }

    public void ClearActionsOnExclude()
    {
      this.actionsOnExclude.Clear();
    }

    public void SetActionsOnInclude(
      IReadOnlyList<BLPlayerGroupTriggerAction> playerGroupTriggerActions)
    {
      this.SetActions(this.actionsOnInclude, playerGroupTriggerActions);
    }

    public void ClearActionsOnInclude() => this.actionsOnInclude.Clear();

    private void SetActions(
      List<BLPlayerGroupTriggerAction> actions,
      IReadOnlyList<BLPlayerGroupTriggerAction> newActions)
    {
      // The check runs before Clear, so a null argument throws and leaves the current actions as
      // they were.
      if (newActions == null)
        throw new ArgumentNullException(nameof (newActions));
      // The contents are replaced in place rather than the field being reassigned, which keeps the
      // read-only views valid.
      actions.Clear();
      actions.AddRange(newActions);
    }

    /// <summary>
    /// Collects the BonusesSetting of every give-bonus action, include list first and then exclude
    /// list, and skips every other action type. For example, include [bonus A, notification] and
    /// exclude [bonus B] give [A, B]. With no bonus actions the result is empty.
    /// </summary>
    public IReadOnlyList<BLBaseBonusSetting> GetBonusSettings()
    {
      List<BLBaseBonusSetting> bonusSettings = new List<BLBaseBonusSetting>();
      foreach (BLGiveBonusPlayerGroupTriggerAction groupTriggerAction in this.actionsOnInclude.OfType<BLGiveBonusPlayerGroupTriggerAction>())
        bonusSettings.Add(groupTriggerAction.BonusesSetting);
      foreach (BLGiveBonusPlayerGroupTriggerAction groupTriggerAction in this.actionsOnExclude.OfType<BLGiveBonusPlayerGroupTriggerAction>())
        bonusSettings.Add(groupTriggerAction.BonusesSetting);
      return bonusSettings;
    }

    private static List<BLPlayerGroupTriggerAction> CreateActions(
      TPlayerGroupTriggerAction[] tActions,
      IServer server)
    {
      // A null array gives an empty list; otherwise each element is converted in order.
      return tActions?.Select(tPlayerGroupTriggerAction => BLPlayerGroupUpdate.CreatePlayerGroupTriggerAction(tPlayerGroupTriggerAction, server)).ToList() ?? new List<BLPlayerGroupTriggerAction>();
    }

    private static BLPlayerGroupTriggerAction CreatePlayerGroupTriggerAction(
      TPlayerGroupTriggerAction tPlayerGroupTriggerAction,
      IServer server)
    {
      // Only the give-bonus, include-to-group and exclude-from-group actions receive the server. A
      // null element matches no type pattern and falls to the default branch, which throws.
      switch (tPlayerGroupTriggerAction)
      {
        case TSetStatusPlayerGroupTriggerAction includeActionTransport:
          return new BLSetStatusPlayerGroupTriggerAction(includeActionTransport);
        case TNotificationPlayerGroupTriggerAction includeActionTransport:
          return new BLNotificationPlayerGroupTriggerAction(includeActionTransport);
        case TGiveBonusPlayerGroupTriggerAction includeActionTransport:
          return new BLGiveBonusPlayerGroupTriggerAction(includeActionTransport, server);
        case TIncludeToGroupPlayerGroupTriggerAction includeActionTransport:
          return new BLIncludeToGroupPlayerGroupTriggerAction(includeActionTransport, server);
        case TExcludeFromGroupPlayerGroupTriggerAction includeActionTransport:
          return new BLExcludeFromGroupPlayerGroupTriggerAction(includeActionTransport, server);
        case TResetCurrentCpCountersTriggerAction includeActionTransport:
          return new BLResetCpCountersPlayerGroupTriggerAction(includeActionTransport);
        default:
          throw new TorsatraException(string.Format("Unsupported type: {0}", tPlayerGroupTriggerAction));
      }
    }

    /// <summary>
    /// The GUID is copied into a new BLBaseGUID and each action is cloned through its own Clone, so
    /// changing the copy's action lists leaves this group's lists alone.
    /// </summary>
    public BLPlayerGroupUpdate Clone()
    {
      return new BLPlayerGroupUpdate(this.Name)
      {
        Guid = new BLBaseGUID(this.Guid),
        actionsOnInclude = this.actionsOnInclude.Select(playerGroupTriggerAction => playerGroupTriggerAction.Clone()).ToList(),
        actionsOnExclude = this.actionsOnExclude.Select(playerGroupTriggerAction => playerGroupTriggerAction.Clone()).ToList(),
        AutoInclusionConditions = this.AutoInclusionConditions,
        AutoExclusionConditions = this.AutoExclusionConditions
      };
    }

    /// <summary>
    /// A subclass instance never equals a base instance because the runtime types must match
    /// exactly. The GUIDs are compared with object.Equals, so two null GUIDs count as equal.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      if (object.ReferenceEquals(this, obj))
        return true;
      if (obj.GetType() != this.GetType())
        return false;
      BLPlayerGroupUpdate blPlayerGroupUpdate = (BLPlayerGroupUpdate) obj;
      return object.Equals(blPlayerGroupUpdate.Guid, this.Guid) && blPlayerGroupUpdate.Name == this.Name && this.CheckAutoInclusionExclusionConditions(blPlayerGroupUpdate) && CollectionUtils.AreIdentical<BLPlayerGroupTriggerAction>((IReadOnlyCollection<BLPlayerGroupTriggerAction>) blPlayerGroupUpdate.actionsOnInclude, (IReadOnlyCollection<BLPlayerGroupTriggerAction>) this.actionsOnInclude) && CollectionUtils.AreIdentical<BLPlayerGroupTriggerAction>((IReadOnlyCollection<BLPlayerGroupTriggerAction>) blPlayerGroupUpdate.actionsOnExclude, (IReadOnlyCollection<BLPlayerGroupTriggerAction>) this.actionsOnExclude);
    }

    /// <summary>
    /// Compares the strings with ==, which is an exact, case-sensitive match in which null and an
    /// empty string differ.
    /// </summary>
    public bool CheckAutoInclusionExclusionConditions(BLPlayerGroupUpdate playerGroup)
    {
      return playerGroup.AutoExclusionConditions == this.AutoExclusionConditions && playerGroup.AutoInclusionConditions == this.AutoInclusionConditions;
    }

    /// <summary>
    /// Returns true only when both condition strings are null or empty, meaning the group has no
    /// automatic conditions.
    /// </summary>
    public bool CheckAutoInclusionExclusionConditions()
    {
      return string.IsNullOrEmpty(this.AutoExclusionConditions) && string.IsNullOrEmpty(this.AutoInclusionConditions);
    }

    /// <summary>
    /// Because this throws, the group cannot be used as a key in a Dictionary or HashSet;
    /// BLSetPlayerGroupsArgs keys by BLBaseGUID instead.
    /// </summary>
    public override int GetHashCode() => throw new NotSupportedException();

    /// <summary>
    /// The condition strings are sent as held, not reformatted, and the actions keep their list
    /// order.
    /// </summary>
    public TPlayerGroupUpdate CreateTransport()
    {
      return new TPlayerGroupUpdate()
      {
        guid = TLConverter.PrepareGuid(this.Guid),
        name = this.Name,
        autoexclusionConditions = this.AutoExclusionConditions,
        autoinclusionConditions = this.AutoInclusionConditions,
        actionsOnInclude = this.actionsOnInclude.Select(action => action.CreateTransport()).ToArray(),
        actionsOnExclude = this.actionsOnExclude.Select(action => action.CreateTransport()).ToArray()
      };
    }
  }
}
