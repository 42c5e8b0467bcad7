/*
 * Orders languages so that the configured default code comes first, English second, and the rest
 * by ordinal comparison of their code strings. A null language sorts before any language.
 */
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Common.Languages
{
    public class LanguageCodeComparer : IComparer<Language>
    {
        private readonly LanguageCode defaultLanguageCode;

        public LanguageCodeComparer(LanguageCode defaultLanguageCode)
        {
            this.defaultLanguageCode = defaultLanguageCode;
        }

        public int Compare(Language? first, Language? next)
        {
            if (ReferenceEquals(first, next))
            {
                return 0;
            }

            if (first == null)
            {
                return -1;
            }

            if (next == null)
            {
                return 1;
            }

            // The default is checked before English. With default "FR", the list EN, DE, FR sorts
            // to FR, EN, DE: comparing DE with EN reaches the English check on next and returns 1.
            if (first.Code.Equals(defaultLanguageCode))
            {
                return -1;
            }

            if (next.Code.Equals(defaultLanguageCode))
            {
                return 1;
            }

            if (first.Code.Equals(LanguageCode.English))
            {
                return -1;
            }

            if (next.Code.Equals(LanguageCode.English))
            {
                return 1;
            }

            // The comparison is ordinal, so case matters: "de" sorts after "FR" because 'd' has a
            // higher char value than 'F'.
            return string.Compare(first.Code, next.Code, StringComparison.Ordinal);
        }
    }
}
