/*
 * Wraps one affiliate's email settings as a report row: two editable flags and the affiliate they
 * belong to, built from the server's transport object. EditAffiliateEmailSettingsAction reads the
 * flags and the webmaster GUID back out of this object when it saves.
 */
using System;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.EmailSettings
{
    [Serializable]
    class BLWebmasterMailSettings : BLReportBase
    {
        /// <summary>
        /// Set once from the transport and never replaced, so edits made through the grid can only
        /// change the two flags.
        /// </summary>
        private readonly BLWebmaster webmaster;
        private Boolean massSending;
        private Boolean systemSending;

        /// <summary>
        /// The transport's webmaster reference is turned into a BLWebmaster through TLConverter,
        /// while the flags are copied as they are.
        /// </summary>
        protected BLWebmasterMailSettings( TWebmasterMailSettings info, IServer server )
            : base( info, server )
        {
            this.webmaster = TLConverter.GetWebmaster( info.webmaster, server );
            this.massSending = info.massSending;
            this.systemSending = info.systemSending;
        }

        /// <summary>
        /// Leaves every field at its default, so webmaster is null here; Account handles that case
        /// but GetCaption and the save action do not.
        /// </summary>
        protected BLWebmasterMailSettings()
        {
        }

        [CommonCategory]
        [DisplayText( "Affiliate" )]
        public String Account
        {
            get
            {
                // Shows an empty string rather than failing when no webmaster was converted.
                return webmaster == null ? String.Empty : webmaster.IdentifyName;
            }
        }

        [DescriptionText( "Exclude affiliate email from mass mails" )]
        [CommonCategory]
        [DisplayText( "Mass sending" )]
        public Boolean MassSending
        {
            get { return massSending; }
            set { massSending = value; }
        }

        [DescriptionText( "Disable system email notifications" )]
        [CommonCategory]
        [DisplayText( "System sending" )]
        public Boolean SystemSending
        {
            get { return systemSending; }
            set { systemSending = value; }
        }

        public BLWebmaster Webmaster
        {
            get { return webmaster; }
        }

        public override String GetCaption()
        {
            // Dereferences webmaster without a null check, so it relies on the transport
            // constructor having produced one.
            return webmaster.GetCaption();
        }

        public override String[] GetOrderProperties()
        {
            // These strings must match the property names exactly, and their order sets the
            // display order.
            return new[] { "Account", "MassSending", "SystemSending" };
        }
    }
}
