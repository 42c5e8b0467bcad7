/*
 * Holds the editable state of one medal as plain properties: the localized name and description
 * for each language code, a default language, an activation flag, a weight, two images, an
 * operation type, and a map of medal type identifiers to display strings with icon and selected
 * entries. No member validates or copies its input. Each property reads and writes its field
 * directly, so nulls are accepted and collections are shared with the caller. Save,
 * OnLoadCompleted and OnSaveCompleted are public delegate fields, and nothing here invokes them.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    class MedalBean
    {
        private IReadOnlyList<Language> languages;
        /// <summary>
        /// Keyed by language code; nothing checks that an entry exists for DefaultLanguageCode or
        /// for each item in Languages.
        /// </summary>
        private IDictionary<LanguageCode, LocalizedInfo> localizedInfos;
        private LanguageCode defaultLanguageCode;

        private bool activate;

        private int weight;

        private IDictionary<BLBaseGUID, string> types;
        private BLBaseGUID iconType;
        private BLBaseGUID selectedType;

        public IReadOnlyList<Language> Languages
        {
            get => languages;
            set => languages = value;
        }

        public IDictionary<LanguageCode, LocalizedInfo> LocalizedInfos
        {
            get => localizedInfos;
            set => localizedInfos = value;
        }

        public LanguageCode DefaultLanguageCode
        {
            get => defaultLanguageCode;
            set => defaultLanguageCode = value;
        }

        /// <summary>
        /// Name and description are set only through the constructor; as a struct,
        /// default(LocalizedInfo) has both values null.
        /// </summary>
        public struct LocalizedInfo
        {
            private readonly string name;
            private readonly string desciption;

            public LocalizedInfo(string name, string desciption)
            {
                this.name = name;
                this.desciption = desciption;
            }

            public string Name

            {
                get { return name; }
            }

            public string Desciption

            {
                get { return desciption; }
            }
        }

        public ImageData SmallImage { get; set; }
        public ImageData BigImage { get; set; }
        public int Weight
        {
            get => weight;
            set => weight = value;
        }
        public bool Activate
        {
            get => activate;

            set => activate = value;
        }

        public Com.Torsatra.ServiceManager.Reports.Common.GUI.OperationType OperationType { get; set; }

        public SimpleHandler Save;
        public BoolHandler OnLoadCompleted;
        public BoolHandler OnSaveCompleted;

        /// <summary>
        /// IconType and SelectedType are stored separately and are not checked against this map's
        /// keys.
        /// </summary>
        public IDictionary<BLBaseGUID, string> MedalTypes

        {
            get => types;
            set => types = value;
        }

        public BLBaseGUID IconType
        {
            get => iconType;
            set => iconType = value;
        }

        public BLBaseGUID SelectedType
        {
            get => selectedType;
            set => selectedType = value;
        }
    }
}
