/*
 * Holds one language's pair of banner image URLs, horizontal and vertical, and will not store
 * either one if it is null, empty or only whitespace. The constructor assigns both values through
 * the property setters. A TorsatraException can therefore be thrown during construction, and no
 * instance ever holds a blank URL.
 */
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.OrientedBanner
{
    internal class LocalizedOrientedBannerNewsContent : LocalizedContent
    {
        private string horizontalSourceUrl;
        private string verticalSourceUrl;
        
        public LocalizedOrientedBannerNewsContent(LanguageCode languageCode,
            string horizontalSourceUrl, string verticalSourceUrl) : base(languageCode)
        {
            // Assigning through the properties rather than the fields applies the blank check here
            // as well. Horizontal is checked first, so when both values are blank, the horizontal
            // message is the one thrown.
            HorizontalSourceUrl = horizontalSourceUrl;
            VerticalSourceUrl = verticalSourceUrl;
        }
        
        public string HorizontalSourceUrl
        {
            get => horizontalSourceUrl;
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    throw new TorsatraException( "HorizontalSourceUrl cant be empty or null");
                }
                
                horizontalSourceUrl = value;
            }
        }
       
        public string VerticalSourceUrl
        {
            get => verticalSourceUrl;
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    throw new TorsatraException("VerticalSourceUrl cant be empty or null");
                }
                
                verticalSourceUrl = value;
            }
        }
    }
}
