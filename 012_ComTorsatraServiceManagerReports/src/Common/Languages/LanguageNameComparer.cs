/*
 * Orders languages so that the default code comes first and English second, then sorts the rest by
 * ordinal comparison of their display names rather than their codes. A null language sorts first.
 */
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Common.Languages
{
    public class LanguageNameComparer : IComparer<Language>
    {
        private readonly LanguageCode defaultLanguageCode;

        public LanguageNameComparer(LanguageCode defaultLanguageCode)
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

            // Priority is decided by Code, not Name, so an English entry ranks second whatever its
            // display name is.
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

            // The name comparison is case-sensitive and ignores culture; a null Name sorts before
            // any non-null name.
            return string.Compare(first.Name, next.Name, StringComparison.Ordinal);
        }
    }
}
