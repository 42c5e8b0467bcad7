/*
 * Holds the state and callbacks for changing affiliate percents: the parameter list, a default
 * flag, the chosen kind of percents and a validity mask for values. OnLoad, Save and OnSave are
 * public delegate fields that callers assign; this class never invokes them.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring
{
    internal class ChangePercentsBean
    {
        private ICollection<IAffiliatePercentParameter> percents;
        private bool byDefault;
        private PercentsType selectedPercentsType;
        private ValidityData valueMask;

        /// <summary>
        /// Unassigned callbacks are null, so callers must check before invoking.
        /// </summary>
        public Action<bool> OnLoad;
        public Action Save;
        public Action<bool> OnSave;

        public ICollection<IAffiliatePercentParameter> Percents
        {
            get => percents;
            set => percents = value;
        }

        public bool ByDefault
        {
            get => byDefault;
            set => byDefault = value;
        }

        public PercentsType SelectedPercentsType
        {
            get => selectedPercentsType;
            set => selectedPercentsType = value;
        }

        public ValidityData ValueMask
        {
            get => valueMask;
            set => valueMask = value;
        }

        /// <summary>
        /// The kind of percents being edited: affiliate, default affiliate or agent.
        /// </summary>
        internal enum PercentsType
        {
            Affiliate,
            DefaultAffiliate,
            Agent
        }
    }
}
