/*
 * Sets the two-way mapping between NewsIconType values and the string codes used in transport,
 * which the EnumConverter base uses.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.IconText.Transport
{
    internal class NewsIconTypeEnumConverter : EnumConverter<NewsIconType, string>
    {
        /// <summary>
        /// Nine values are mapped, and a NewsIconType value without an entry here cannot be
        /// converted. Note that Facebook maps to "FACE_BOOK", with an underscore.
        /// </summary>
        public NewsIconTypeEnumConverter() : base(new Dictionary<NewsIconType, string>
        {
            { NewsIconType.StandartInfo, "STANDART_INFO" },
            { NewsIconType.TimeBonus, "TIME_BONUS" },
            { NewsIconType.Construction, "CONSTRUCTION" },
            { NewsIconType.Info, "INFO" },
            { NewsIconType.Alert, "ALERT" },
            { NewsIconType.LargeWin, "LARGE_WIN" },
            { NewsIconType.SmallWin, "SMALL_WIN" },
            { NewsIconType.Facebook, "FACE_BOOK" },
            { NewsIconType.BreakingNews, "BREAKING_NEWS" }
        })
        {
        }
    }
}
