/*
 * Holds a language's required code and display name, both fixed when the object is built.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Common.Languages
{
    public class Language
    {
        public Language(LanguageCode code, string name)
        {
            // A null code throws here, so the comparers can read Code without a null check.
            Code = code ?? throw new ArgumentNullException();
            Name = name;
        }

        public LanguageCode Code { get; }

        public string Name { get; }
    }
}
