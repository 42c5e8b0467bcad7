/*
 * Turns an advertisement transport record into a read-only report row for the players' chat
 * advertisements list. The constructor copies each value once into readonly fields and fills gaps
 * with defaults: a missing click or view count becomes 0, and a missing enabled flag reads as
 * Unpublished. GetUser merges the creation stamp and the publish stamp with their logins into
 * two-line text. The attributed properties expose those fields, GetCaption titles the row by name,
 * and GetOrderProperties gives the property names in display order.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.Advertisements
{
    [ClassVersion("1.1")]
    internal class BLAdvertisement : BLReportBase
    {
        private readonly string creator;
        private readonly string publisher;
        private readonly string face;
        private readonly ImageData image;
        private readonly string name;
        private readonly int clicksNumber;
        private readonly int viewsNumber;
        private readonly string status;
        /// <summary>
        /// Short date pattern, then "by" and the user on a second line; used only by GetUser.
        /// </summary>
        private const string FORMAT = "{0:d}\nby {1}";

        protected BLAdvertisement(TAdvertisement transport, IServer server) :
                base(transport, server)
        {
            // Only the preview image bytes are wrapped for display; the full-size image is not
            // read here.
            image = new ImageData(transport.previewImageValue);
            name = transport.name;
            clicksNumber = transport.clickNumber.GetValueOrDefault();
            viewsNumber = transport.viewNumber.GetValueOrDefault();
            status = transport.enabled.GetValueOrDefault() ? "Published" : "Unpublished";
            creator = GetUser(transport.creationDate, transport.creatorLogin);
            publisher = GetUser(transport.publishDate, transport.publisherLogin);
            face = transport.face;
        }

        /// <summary>
        /// Returns null when there is no date, so a login is never shown on its own. Otherwise it
        /// returns the short date, a line break, and "by" with the login, falling back to the HOUSE
        /// resource text when the login is null.
        /// </summary>
        private static string GetUser(DateTime? date, string login)
        {
            if (!date.HasValue)
            {
                return null;
            }
            string user = login ?? Resources.HOUSE;
            return string.Format(FORMAT, date, user);
        }

        [CommonCategory]
        [DisplayText("Creator")]
        [MemoString]
        public string Creator
        {
            get { return creator; }
        }

        [CommonCategory]
        [DisplayText("Picture")]
        public ImageData Image
        {
            get { return image; }
        }

        [CommonCategory]
        [DisplayText("Advertisement name")]
        public string Name
        {
            get { return name; }
        }

        [CommonCategory]
        [DisplayText("Clicks")]
        public int ClicksNumber
        {
            get { return clicksNumber; }
        }

        [CommonCategory]
        [DisplayText("Views")]
        public int ViewsNumber
        {
            get { return viewsNumber; }
        }

        [CommonCategory]
        [DisplayText("Status")]
        public string Status
        {
            get { return status; }
        }

        [CommonCategory]
        [DisplayText("Last published")]
        [MemoString]
        public string Publisher
        {
            get { return publisher; }
        }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face
        {
            get { return face; }
        }

        public override string GetCaption()
        {
            return string.Format("Advertisement: {0}", name);
        } 

        public override string[] GetOrderProperties()
        {
            // The strings must match the property names declared above; a renamed property is not
            // caught by the compiler here.
            return new string[] { "Image", "Status", "Publisher", "Face", "Name", "ClicksNumber", "ViewsNumber", "Creator" };
        }

        protected BLAdvertisement()
        {
        }
    }
}
