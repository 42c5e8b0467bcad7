/*
 * Holds one tag row's appearance for both desktop and mobile clients: text colour, weight key,
 * background colour and icon bytes for each. The row reports an icon when either client has one.
 * It can copy all eight settings from another row of the same type, leaving its own type and name
 * untouched.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.View;

using DevExpress.XtraEditors.Repository;

using System.Drawing;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags.View
{
    class ClientsTagAppearanceRowViewModel : AppearanceViewModel
    {
        #region Color

        public Color DesktopColor { get; set; }

        public string DesktopWeight { get; set; }

        public Color DesktopBackgroundColor { get; set; }

        #endregion Color

        #region Image
        public byte[] DesktopIconData { get; set; }
        #endregion Image


        #region Color

        public Color MobileColor { get; set; }

        public string MobileWeight { get; set; }

        public Color MobileBackgroundColor { get; set; }

        #endregion Color


        #region Image

        public byte[] MobileIconData { get; set; }

        #endregion Image

        public override bool HasIcon()
        {
            return DesktopIconData != null || MobileIconData != null;
        }

        /// <summary>
        /// The source must be this same type, or the cast throws InvalidCastException. Icon arrays
        /// are shared by reference rather than cloned, and the base class state is not copied.
        /// </summary>
        public override void CopyState(AppearanceViewModel obj)
        {
            var sourceTag = (ClientsTagAppearanceRowViewModel)obj;
            DesktopColor = sourceTag.DesktopColor;
            DesktopWeight = sourceTag.DesktopWeight;
            DesktopBackgroundColor = sourceTag.DesktopBackgroundColor;
            DesktopIconData = sourceTag.DesktopIconData;
            MobileColor = sourceTag.MobileColor;
            MobileWeight = sourceTag.MobileWeight;
            MobileBackgroundColor = sourceTag.MobileBackgroundColor;
            MobileIconData = sourceTag.MobileIconData;
        }

    }
}
