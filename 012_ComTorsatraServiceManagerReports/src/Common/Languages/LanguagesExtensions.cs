/*
 * Converts language data between the transport layer's TLangCode and TLanguage types and the local
 * LanguageCode and Language types, and sorts language sequences with the two comparers. Array
 * conversions keep the element order. A null incoming array becomes an empty array, while a null
 * outgoing list stays null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.Languages
{
    internal static class LanguagesExtensions
    {
        public static LanguageCode Create(this TLangCode transport) => new LanguageCode(transport.code);

        /// <summary>
        /// Fills the transport code field through the implicit string conversion of LanguageCode.
        /// </summary>
        public static TLangCode ConvertToTransport(this LanguageCode code) => new TLangCode {code = code};

        public static LanguageCode[] Create(this TLangCode[]? transport) =>
            transport == null ? Array.Empty<LanguageCode>() : transport.Select(Create).ToArray();
        public static TLangCode[]? ConvertToTransport(this IEnumerable<LanguageCode>? list) =>
            list == null ? null : list.Select(ConvertToTransport).ToArray();

        public static Language Create(this TLanguage transport) => new Language(transport.code.Create(), transport.name);

        /// <summary>
        /// OrderBy is a stable sort, so languages the comparer treats as equal keep their input
        /// order; sorting waits until the result is enumerated. A new comparer is made for each
        /// call.
        /// </summary>
        public static IEnumerable<Language> OrderByName(this IEnumerable<Language> languages,
            LanguageCode defaultLanguageCode) =>
            languages.OrderBy(language => language, new LanguageNameComparer(defaultLanguageCode));

        public static IEnumerable<Language> OrderByCode(this IEnumerable<Language> languages,
            LanguageCode defaultLanguageCode) =>
            languages.OrderBy(language => language, new LanguageCodeComparer(defaultLanguageCode));
    }
}
