/*
 * A medal definition: type id, active flag, weight, large and small images, and per-language names
 * and descriptions. The protected constructor copies all of these from a TMedal. The public one
 * starts with empty name and description dictionaries, so Names and Descriptions are never null.
 * ConverToTransport builds a new TMedal from the current field values.
 */
using System.Collections.Generic;
using System.Security.AccessControl;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    internal class BLMedal : BLBaseEditable<TransportLayer.TMedal>
    {
        private BLBaseGUID medalType;
        private bool active;
        private int weight;
        private ImageData bigImage;
        private ImageData smallImage;
        /// <summary>
        /// Readonly with no setter on the property, so names are added or changed in the dictionary
        /// itself.
        /// </summary>
        private readonly IDictionary<LanguageCode, string> names;
        private readonly IDictionary<LanguageCode, string> descriptions;

        /// <summary>
        /// Being protected, building from a transport record is open only to this class and its
        /// derived types.
        /// </summary>
        protected BLMedal(TransportLayer.TMedal medal, IServer server)
            : base(medal, server)
        {
            medalType = medal.medalType.GetBaseGUID();
            active = medal.active;
            weight = medal.weight;
            smallImage = new ImageData(medal.smallImageData);
            bigImage = new ImageData(medal.bigImageData);
            names = medal.names.GetLocalizedStrings();
            descriptions = medal.descriptions.GetLocalizedStrings();
        }

        /// <summary>
        /// For a new medal, medalType and both images stay null, weight is 0 and active is false
        /// until set.
        /// </summary>
        public BLMedal(IServer server)
            : base(server)
        {
            names = new Dictionary<LanguageCode, string>();
            descriptions = new Dictionary<LanguageCode, string>();
        }

        public BLBaseGUID MedalType
        {
            get { return medalType; }
            set { medalType = value; }
        }

        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        public int Weight
        {
            get { return weight; }
            set { weight = value; }
        }

        public ImageData BigImage
        {
            get { return bigImage; }
            set { bigImage = value; }
        }

        public ImageData SmallImage
        {
            get { return smallImage; }
            set { smallImage = value; }
        }

        public IDictionary<LanguageCode, string> Names
        {
            get { return names; }
        }

        public IDictionary<LanguageCode, string> Descriptions
        {
            get { return descriptions; }
        }

        protected override TransportLayer.TMedal ConverToTransport()
        {
            // The null-conditional operator sends null image data for an image never set, as on a
            // medal made with the public constructor.
            return new TransportLayer.TMedal
                       {
                           medalType = medalType.PrepareGuid(),
                           active = active,
                           weight = weight,
                           bigImageData = bigImage?.Content,
                           smallImageData = smallImage?.Content,
                           names = names.PrepareLocalizedStrings(),
                           descriptions = descriptions.PrepareLocalizedStrings()
                       };
        }
    }
}
