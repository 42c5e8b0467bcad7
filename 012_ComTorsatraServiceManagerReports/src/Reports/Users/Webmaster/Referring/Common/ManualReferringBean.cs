/*
 * Holds the state and callbacks shared by the manual referring form and the code that drives it.
 * The form subscribes to the update, finish and error delegates and calls Validate and
 * OnReferUser. The other side fills the campaign list, the referrer and referral texts and the
 * percents, then raises the matching delegate.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.Common
{
    internal class ManualReferringBean
    {
        /// <summary>
        /// Public delegate fields rather than events, so any holder can invoke or replace them. The
        /// form attaches its handlers with += and removes them in Dispose.
        /// </summary>
        public Action OnReferUser;
        public Func<bool> Validate;
        public Action OnCampaignsUpdated;
        public Action OnReferralUpdated;
        public Action<bool> OnReferFinished;
        public Action<string> OnErrorOccured;
        public Action OnAgentPercentsUpdated;
        private readonly List<CollectionItem<BLAgentCampaign>> campaigns = new List<CollectionItem<BLAgentCampaign>>();

        public FindUserView FindUserView { get; set; }

        public List<CollectionItem<BLAgentCampaign>> Campaigns => campaigns;

        public CollectionItem<BLAgentCampaign> SelectedCampaign { get; set; }

        public bool IsSubReffering { get; set; }

        public string ReferrerUserType { get; set; }

        public string ReferrerInfo { get; set; }

        public string ReferralUserType { get; set; }

        public string ReferralInfo { get; set; }

        public string AlreadyReferredInfo { get; set; }

        public bool ReferToItself { get; set; }

        public IDictionary<string, ReferringPercentContainer> PercentsDictionary { get; set; }

        /// <summary>
        /// Builds a new read-only snapshot of the dictionary values on each read.
        /// PercentsDictionary must be set before this is used.
        /// </summary>
        public ICollection<ReferringPercentContainer> Percents => new List<ReferringPercentContainer>(PercentsDictionary.Values).AsReadOnly();

        /// <summary>
        /// Resets exactly the three fields that the form's UpdateReferral checks, so the next
        /// update starts with no error and no referral.
        /// </summary>
        public void ClearReferral()
        {
            ReferralInfo = string.Empty;
            AlreadyReferredInfo = string.Empty;
            ReferToItself = false;
        }

        internal class ReferringPercentContainer
        {
            public string ProgramName { get; set; }

            public string Parameter { get; set; }

            public decimal Agent { get; set; }

            /// <summary>
            /// Nullable so that a percent row can carry an agent value with no sub-agent value.
            /// </summary>
            public decimal? SubAgent { get; set; }

            public string Id { get; set; }
        }
    }
}
