/*
 * A quick-seat block whose type is fixed to DirectLink and whose banners are direct-link banners
 * held per language. It exposes them as plain banners through Banners, and GetLinks projects their
 * internal links.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink.Banner;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;

#nullable enable
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink
{
    
    internal class DirectLinkQuickSeatBlock : QuickSeatBlock
    {
        private readonly MultiLanguageContent<DirectLinkQuickSeatBanner> banners;


        public DirectLinkQuickSeatBlock(BLBaseGUID id, string name, QuickSeatBlockStatus status, IReadOnlyList<DirectLinkQuickSeatBanner> quickSeatBanners) 
            : base(id, name, QuickSeatBlockType.DirectLink, status)
        {
            // MultiLanguageContent wraps the given banners, and both Banners and GetLinks read its
            // LocalizedContent.
            banners = new MultiLanguageContent<DirectLinkQuickSeatBanner>(quickSeatBanners);
        }
        
         
        public override IReadOnlyList<QuickSeatBanner> Banners => banners.LocalizedContent;


        public IReadOnlyList<InternalLink> GetLinks()
        {
            // Yields one entry per banner, in LocalizedContent order.
            return banners.LocalizedContent.Select(banner => banner.InternalLink).ToList();
        }
    }
}
