/*
 * Report list item for one player permission, built from its transport object. It converts the
 * allowed and denied group arrays into BLPlayerGroupName lists. It also turns the default and
 * conflict-resolving booleans into selectors read from the "SYNTH_ALLOWED_DENIED" dictionary. The
 * display attributes, the caption and GetOrderProperties control how the report shows the five
 * properties.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using System.Collections.Generic;
using System.Linq;
using TLPlayerPermissionSettings = Com.Torsatra.ServiceManager.TransportLayer.TPlayerPermissionSettings;
using TLPlayerGroupName = Com.Torsatra.ServiceManager.TransportLayer.TPlayerGroupName;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.PlayerPermissions
{
    [ClassVersion("1.1")]
    internal class BLPlayerPermissionSettingsListItem : BLReportBase
    {
        /// <summary>
        /// GetGroupNames reads Server, which the base constructor has already set when this body
        /// runs.
        /// </summary>
        protected BLPlayerPermissionSettingsListItem(TLPlayerPermissionSettings transport, IServer server) : base(transport, server)
        {
            AllowedGroups = GetGroupNames(transport.allowedGroups);
            DeniedGroups = GetGroupNames(transport.deniedGroups);
            Name = transport.name;
            DefaultValue = TLConverter.GetBoolTypesSelector("SYNTH_ALLOWED_DENIED", server, transport.defaultValue);
            ConflictResolving = TLConverter.GetBoolTypesSelector("SYNTH_ALLOWED_DENIED", server,
                transport.conflictResolving);
        }

        /// <summary>
        /// Leaves all five properties at their default values.
        /// </summary>
        protected BLPlayerPermissionSettingsListItem()
        {
        }

        /// <summary>
        /// A null array stays null instead of becoming an empty list, so an absent group list can
        /// be told apart from an empty one.
        /// </summary>
        private IReadOnlyList<BLPlayerGroupName>? GetGroupNames(TLPlayerGroupName[]? transport)
        {
            if (transport == null)
                return null;
            return transport.Select(tGroup => new BLPlayerGroupName(tGroup, Server)).ToList();
        }

        [CommonCategory]
        [DisplayText("Permission name")]
        public string Name { get; }

        [CommonCategory]
        [DisplayText("Allowed for groups")]
        public IReadOnlyList<BLPlayerGroupName>? AllowedGroups { get; }

        [CommonCategory]
        [DisplayText("Conflict resolving value")]
        public TypesSelector ConflictResolving { get; }

        [CommonCategory]
        [DisplayText("Default value")]
        public TypesSelector DefaultValue { get; }

        [CommonCategory]
        [DisplayText("Denied for groups")]
        public IReadOnlyList<BLPlayerGroupName>? DeniedGroups { get; }

        public override string GetCaption()
        {
            return "Permissions";
        }

        /// <summary>
        /// The strings must match the property names exactly, because they set the column order by
        /// name.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { "Name", "AllowedGroups", "DeniedGroups", "DefaultValue", "ConflictResolving" };
        }
    }
}
