/*
 * Holds one caching row for binding in the WPF settings editor. CacheEnabled and CacheTime go
 * through the base class's SetPropertyValue. CacheTypeId is fixed at construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.IovationSettings
{
    internal class CachingSettingsViewModel : BaseViewModel
    {
        private int cacheTime;
        private bool cacheEnabled;

        public CachingSettingsViewModel(bool cacheEnabled, int cacheTime, BLBaseGUID cacheTypeId, string cacheTypeCaption)
        {
            CacheEnabled = cacheEnabled;
            CacheTime = cacheTime;
            CacheTypeId = cacheTypeId;
            CacheTypeCaption = cacheTypeCaption;
        }

        public bool CacheEnabled
        {
            get => cacheEnabled;
            set => SetPropertyValue(ref cacheEnabled, value, nameof(CacheEnabled));
        }

        public int CacheTime
        {
            get => cacheTime;
            set => SetPropertyValue(ref cacheTime, value, nameof(CacheTime));
        }

        public BLBaseGUID CacheTypeId { get; }

        /// <summary>
        /// This is a plain auto-property, so unlike CacheEnabled and CacheTime it does not go
        /// through SetPropertyValue.
        /// </summary>
        public string CacheTypeCaption { get; set; }
    }
}
