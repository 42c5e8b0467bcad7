/*
 * Holds a tile row's desktop and mobile icon bytes with no colour settings; the row has an icon
 * when either array is set.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.View;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags.View
{
    class WindfallTileAppearanceViewModel : AppearanceViewModel
    {
        public byte[] DesktopIconData { get; set; }

        public byte[] MobileIconData { get; set; }

        public override bool HasIcon()
        {
            return DesktopIconData != null || MobileIconData != null;
        }

        /// <summary>
        /// Copies only the two icon arrays, sharing them by reference; the source must be this same
        /// type.
        /// </summary>
        public override void CopyState(AppearanceViewModel obj)
        {
            var sourceTag = (WindfallTileAppearanceViewModel)obj;
            DesktopIconData = sourceTag.DesktopIconData;
            MobileIconData = sourceTag.MobileIconData;
        }
    }
}
