/*
 * Lists the icon kinds for icon-and-text news. Each has a fixed value from 0 to 8 and, through its
 * attribute, the integer of the same-named member of the transport IconType enum.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer.Systems.Tools.News.Content.IconText;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.IconText
{
    using TransportType = TransportLayer.Systems.Tools.News.Content.IconText.IconType;

    /// <summary>
    /// Own values are set explicitly, so reordering members keeps their numbers. StandartInfo is 0
    /// and is therefore the default, and its spelling matches the transport member and the key.
    /// </summary>
    internal enum NewsIconType
    {
        [EnumDescription("NewsIconType_StandartInfo", (int)TransportType.StandartInfo)]
        StandartInfo = 0,
        [EnumDescription("NewsIconType_TimeBonus", (int)TransportType.TimeBonus)]
        TimeBonus = 1,
        [EnumDescription("NewsIconType_Construction", (int)TransportType.Construction)]
        Construction = 2,
        [EnumDescription("NewsIconType_Info", (int)TransportType.Info)]
        Info = 3,
        [EnumDescription("NewsIconType_Alert", (int)TransportType.Alert)]
        Alert = 4,
        [EnumDescription("NewsIconType_LargeWin", (int)TransportType.LargeWin)]
        LargeWin = 5,
        [EnumDescription("NewsIconType_SmallWin", (int)TransportType.SmallWin)]
        SmallWin = 6,
        [EnumDescription("NewsIconType_Facebook", (int)TransportType.Facebook)]
        Facebook = 7,
        [EnumDescription("NewsIconType_BreakingNews", (int)TransportType.BreakingNews)]
        BreakingNews = 8,
    }
}
