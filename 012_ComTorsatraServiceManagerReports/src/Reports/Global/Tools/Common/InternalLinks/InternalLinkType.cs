/*
 * Lists the kinds of internal link with fixed values 0 to 4. The attribute ties each one to the
 * integer of a member of the transport LinkType enum.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.TransportLayer.Systems.PromotionControl.ResourceId;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks
{
    using TransportType = TransportLayer.Systems.Tools.News.LinkType;

    /// <summary>
    /// Two entries differ in name from their transport members: TableSetting pairs with Setting,
    /// and TournamentSetting with SettingDesktop. Lookups across the two types therefore go through
    /// the attribute, not by name.
    /// </summary>
    public enum InternalLinkType
    {
        [EnumDescription("Internal Link Type_Web", (int)TransportType.Web)]
        Web = 0,

        [EnumDescription("Internal Link Type_Game", (int)TransportType.Game)]
        Game = 1,

        [EnumDescription("Internal Link Type_Table Setting", (int)TransportType.Setting)]
        TableSetting = 2,

        [EnumDescription("Internal Link Type_Tournament", (int)TransportType.Tournament)]
        Tournament = 3,

        [EnumDescription("Internal Link Type_Tournament Setting", (int)TransportType.SettingDesktop)]
        TournamentSetting = 4,
    }
}
