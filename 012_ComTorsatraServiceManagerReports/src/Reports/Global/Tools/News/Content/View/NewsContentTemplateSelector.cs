/*
 * Chooses the data template for a per-language news content view model by its runtime type, with
 * one template property per content format. The properties are assigned by whoever creates the
 * selector, and the first matching type check wins.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Banner.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.IconText.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.OrientedBanner.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.ShortFull.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Text.View;
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.View
{
    public class NewsContentTemplateSelector : DataTemplateSelector
    {
        public DataTemplate BannerContentTemplate { get; set; }

        public DataTemplate IconTextContentTemplate { get; set; }

        public DataTemplate OrientedBannerContentTemplate { get; set; }

        public DataTemplate ShortFullContentTemplate { get; set; }

        public DataTemplate TextContentTemplate { get; set; }


        /// <summary>
        /// An item of none of these types, including null, falls through to the base selector. A
        /// template property left unset makes the method return null for its type.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is BannerNewsLocalizedContentViewModel)
                return BannerContentTemplate;

            if (item is IconTextNewsLocalizedContentViewModel)
                return IconTextContentTemplate;

            if (item is OrientedBannerNewsLocalizedContentViewModel)
                return OrientedBannerContentTemplate;

            if (item is ShortFullNewsLocalizedContentViewModel)
                return ShortFullContentTemplate;

            if (item is TextNewsLocalizedContentViewModel)
                return TextContentTemplate;

            return base.SelectTemplate(item, container);
        }
    }
}
