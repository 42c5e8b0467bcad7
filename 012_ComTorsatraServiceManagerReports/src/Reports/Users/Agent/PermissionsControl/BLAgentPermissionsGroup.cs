/*
 * Represents one agent permissions group row. The constructor copies the change information, the
 * default flag, the name and the agent count from a TPermissionsGroup transport, and converts its
 * permission values into BLPermissionValue objects. The delete and make-default actions read
 * DefaultGroup, Name, Guid and Server from these rows.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.PermissionsGroup;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl
{
    [ClassVersion("1.3")]
    class BLAgentPermissionsGroup : BLReportBase
    {
        private readonly DateTime changeDate;
        private readonly string changerLogin;
        private readonly bool defaultGroup;
        private readonly string name;
        private readonly NumericLinkValue usersNumberLink;

        private readonly ICollection<BLPermissionValue> values;

        protected BLAgentPermissionsGroup(TPermissionsGroup transport, IServer server) : base(transport, server)
        {
            changeDate = TLConverterBase.GetDateTime(transport.changeDate);
            changerLogin = transport.changerLogin;
            defaultGroup = transport.defaultGroup;
            name = transport.name;
            var usersNumber = transport.usersNumber;
            // The second argument is true only for a positive count. For example, 3 agents gives
            // true and 0 gives false.
            usersNumberLink = new NumericLinkValue(usersNumber, usersNumber > 0);

            // With no transport values, the values field stays null instead of empty, so callers
            // of Values must handle null.
            if (!CollectionUtils.IsEmpty(transport.values))
            {
                // The list is sized to the transport array length before it is filled.
                values = new List<BLPermissionValue>(transport.values.Length);

                foreach (var permissionValue in transport.values)
                {
                    values.Add(new BLPermissionValue(permissionValue));
                }
            }
        }

        protected BLAgentPermissionsGroup()
        {
        }

        #region Columns

        [CommonCategory]
        [DisplayText("Last change date")]
        [DisplayFormatString("G")]
        public DateTime ChangeDate => changeDate;

        [CommonCategory]
        [DisplayText("Last change admin")]
        public string ChangerLogin => changerLogin;

        [CommonCategory]
        [DisplayText("Default")]
        public bool DefaultGroup => defaultGroup;

        [CommonCategory]
        [DisplayText("Group name")]
        public string Name => name;

        [CommonCategory]
        [DisplayText("Agents")]
        [ShowLinkButton("AGENTS_LINK")]
        [Summary(SummaryType.Sum)]
        public NumericLinkValue UsersNumberLink => usersNumberLink;

        #endregion

        #region Fields

        public ICollection<BLPermissionValue> Values => values;

        #endregion

        public override string GetCaption()
        {
            // The caption is the group's name.
            return name;
        }

        public override string[] GetOrderProperties()
        {
            return new[]
                   {
                           nameof(Name),
                           nameof(UsersNumberLink),
                           nameof(DefaultGroup),
                           nameof(ChangeDate),
                           nameof(ChangerLogin)
                   };
        }
    }
}
