/*
 * Wraps an email template record from the server as a report row with display-ready Name, Type,
 * State and Language columns. The constructor reads the record once and derives every value, so
 * the displayed properties are read-only. State depends on the useFaces flag: when it is set,
 * per-face enablement is compared with SessionData.FacesDictionary, and otherwise the single
 * enabled flag is used. The language column is built the same way against SessionData.Languages.
 * It collapses to a short word when every known entry is covered and becomes a paginated comma
 * list otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates
{
    [ClassVersionAttribute("1.6")]
    class BLTemplate : BLReportBase
    {
        protected BLTemplate(TEmailTemplate template, IServer server)
            : base(template, server)
        {
            IsValid = template.valid;
            Name = template.name;
            Type = TLConverter.GetTypesSelector("SYNTH_TEMPLATE_TYPES", server, template.type);
            if ((template.useFaces))
            {
                UseFaces = true;
                if ((template.enabledOnFaces != null) &&  template.enabledOnFaces.Any())
                {
                    var faceses = SessionData.FacesDictionary;
                    enabledOnFaces = template.enabledOnFaces.ToList();

                    // Every known face must appear in the template's list, and extra names in the
                    // list do not matter. With known faces A and B, the list A, B, C gives
                    // "Enabled", while A alone gives "Enabled on: A". An empty face dictionary
                    // also counts as full coverage.
                    if (faceses.Keys.All(face => enabledOnFaces.Contains(face)))
                    {
                        State = "Enabled";
                    }
                    else
                    {
                        // The listed names are ordered with a comparer keyed by
                        // Options.DefaultFaceName and then joined with PAGE_ITEMS_COUNT as the
                        // page size.
                        var orderer = new OrderByFirstItem<string>(Options.DefaultFaceName);
                        var orderedFaces = enabledOnFaces.OrderBy(orderer.Order).ToList();

                        State = ENABLED_ON + StringUtils.GetPaginatedCommaSeparatedString(orderedFaces, PAGE_ITEMS_COUNT);
                    }
                }
                else
                {
                    State = "Disabled";
                    enabledOnFaces = new List<string>();
                }
            }
            else
            {
                // Without faces, enabledOnFaces keeps its empty initial list. A null Enabled reads
                // as false, so State becomes "Disabled".
                Enabled = template.enabled;
                State = Enabled.GetValueOrDefault() ? "Enabled" : "Disabled";
            }
            SystemNotification = template.systemNotification;
            LanguagesString = GetLanguages(template.languages);
        }

        /// <summary>
        /// Returns null when no language is set and ALL when every session language is present.
        /// Otherwise it returns the known codes as a paginated list, and codes absent from
        /// SessionData.Languages are dropped.
        /// </summary>
        private string GetLanguages(TLangCode[] tLanguages)
        {
            var languageCodes = tLanguages.Create();
            if (!languageCodes.Any())
            {
                return null;
            }
            // ToDictionary throws if SessionData.Languages holds the same code twice. The
            // ContainsKey filter below keeps the indexer from throwing on unknown codes.
            var allLanguages = SessionData.Languages.ToDictionary(language => language.Code);
            if(allLanguages.Keys.All(languageCode => languageCodes.Contains(languageCode)))
            {
                return ALL;
            }
            
            var languages = languageCodes
                .Where(languageCode => allLanguages.ContainsKey(languageCode))
                .Select(languageCode=>allLanguages[languageCode])
                .ToList();
            var defaultLanguageCode = Options.DefaultLanguageCode;
            return StringUtils.GetPaginatedCommaSeparatedString(languages.OrderByCode(defaultLanguageCode)
                .Select(language => language.Code.Value)
                .ToList(), PAGE_ITEMS_COUNT);
        }

        [CommonCategory]
        [DisplayText("Template")]
        public string Name { get; }

        [CommonCategory]
        [DisplayText("Type")]
        public TypesSelector Type { get; }

        [CommonCategory]
        [DisplayText("State")]
        [MemoString]
        public string State { get; }

        [CommonCategory]
        [DisplayText("Language")]
        [MemoString]
        public string LanguagesString { get; }

        public bool IsValid { get; }

        public bool? Enabled { get; }

        public bool SystemNotification { get; }

        private const string ENABLED_ON = "Enabled on: ";
        private const string ALL = "All";
        private const int PAGE_ITEMS_COUNT = 5; 

        public bool UseFaces { get; }
        
        public IReadOnlyList<string> EnabledOnFaces => enabledOnFaces.AsReadOnly();

        /// <summary>
        /// The field is initialized here so EnabledOnFaces never reads null, including through the
        /// parameterless constructor.
        /// </summary>
        private readonly List<string> enabledOnFaces = new List<string>();

        public override string GetCaption()
        {
            return "Message Templates";
        }

        public override string[] GetOrderProperties()
        {
            // These strings are the names of the four display-category properties, so renaming one
            // of those properties needs this list changed too.
            return new[] { "Name", "Type", "State", "LanguagesString" };
        }

        protected BLTemplate()
        {
        }
    }
}
