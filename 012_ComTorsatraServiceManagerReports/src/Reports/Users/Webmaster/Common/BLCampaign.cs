/*
 * Editable campaign belonging to a webmaster. It is either loaded from a TCampaign or created new
 * for a given webmaster, with today's UTC date and a fresh type selector. Name, URL and type can
 * be edited, while the start date and webmaster are fixed. ConverToTransport writes the state back
 * into a TCampaign, and Verify lists validation messages. The ICollectionItem members let the
 * campaign appear in collections through its Guid and a "name (type)" description.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Common
{
    [Serializable]
    [ClassVersion("1.3")]
    internal class BLCampaign : BLReportBaseEditable<TCampaign>, ICollectionItem
    {
        private string name;
        private string url;
        private DateTime startDate;
        private readonly BLWebmaster webmaster;
        /// <summary>
        /// Both public constructors fill it from the same dictionary.
        /// </summary>
        private TypesSelector campaignTypeSelector;

        public BLCampaign(TCampaign campaign, IServer server)
            : base(campaign, server)
        {
            this.webmaster = TLConverter.GetWebmaster(campaign.webMaster, server);
            this.name = campaign.name;
            this.url = campaign.url;
            this.startDate = TLConverterBase.GetDateTime(campaign.startDate);
            // Preselects the campaign's stored type.
            this.campaignTypeSelector = TLConverter.GetTypesSelector("DYID_CAMPAIGN_PROGRAMM", server, campaign.type);
        }

        public BLCampaign(BLWebmaster master, IServer server)
            : base(server)
        {
            this.webmaster = master;
            // The start date of a new campaign is today in UTC; StartDate has no setter, so it
            // cannot be changed later.
            this.startDate = TimeZoneManager.Instance.GetUtcToday();
            this.campaignTypeSelector = TLConverter.GetTypesSelector("DYID_CAMPAIGN_PROGRAMM", server, true);
        }

        /// <summary>
        /// Leaves every field unset, webmaster included.
        /// </summary>
        protected BLCampaign()
        {
        }

        /// <summary>
        /// Marked required and ASCII, and edited with the new-login mask.
        /// </summary>
        [DescriptionText("Please use ONLY english letters, digits and punctuation marks")]
        [CommonCategory]
        [DisplayText("Campaign name")]
        [Required]
        [ASCII]
        [EditMaskString(EditMaskKeys.NEW_GEN_LOGIN_MASK)]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        [CommonCategory]
        [DisplayText("URL")]
        [EditMaskString(EditMaskKeys.URL_PART)]
        public string URL
        {
            get
            {   
                return this.url;
            }
            set
            {
                this.url = value;
            }
        }

        [DescriptionText("Campaign start date")]
        [CommonCategory]
        [DisplayText("Start date")]
        public DateTime StartDate
        {
            get
            {
                return this.startDate;
            }
        }

        [CommonCategory]
        [DisplayText("Campaign type")]
        public TypesSelector CampaignType
        {
            get
            {
                return this.campaignTypeSelector;
            }
            set
            {
                this.campaignTypeSelector = value;
            }
        }

        public BLWebmaster Webmaster
        {
            get
            {
                return this.webmaster;
            }
        }

        /// <summary>
        /// Copies every field back, including the fixed start date; it calls CreateTransport on
        /// `webmaster`, so it needs a webmaster to be set.
        /// </summary>
        protected override TCampaign ConverToTransport()
        {
            var campaign = new TCampaign();
            campaign.name = this.name;
            campaign.url = this.url;
            campaign.startDate = this.startDate;
            campaign.webMaster = this.webmaster.CreateTransport();
            campaign.type = TLConverter.PrepareSelected(this.campaignTypeSelector);
            return campaign;
        }

        /// <summary>
        /// An empty list means valid. A name that is null, empty or only whitespace adds one
        /// message, so a name of "   " yields one entry; URL and type are not checked.
        /// </summary>
        public override ICollection<String> Verify()
        {
            var result = new List<string>();

            if (StringUtils.IsTrimmedEmptyString(this.name))
                result.Add(Resources.W_NEW_CAMPAIGN_NAME_NULL);
            return result;
        }

        #region ICollectionItem Members

        /// <summary>
        /// Explicit implementation that returns the base Guid.
        /// </summary>
        BLBaseGUID ICollectionItem.Guid
        {
            get { return Guid; }
        }

        string ICollectionItem.GetDescription()
        {
            // A campaign named "Spring" gives "Spring (" followed by the selector's text and ")".
            return $"{this.name} ({CampaignType})";
        }

        #endregion

        #region BLReportBase overrides

        public override string GetCaption()
        {
            // A null name gives just "Campaign ".
            return "Campaign " + this.Name;
        }

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "Name",
                "CampaignType",
                "URL",
                "StartDate"
            };
        }

        #endregion
    }
}
