/*
 * Record that wraps a language code string; two codes are equal when their Value strings match,
 * and a code converts implicitly to that string.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common.Languages
{
    public record LanguageCode(string Value)
    {
        public static LanguageCode English => new LanguageCode("EN");

        public static implicit operator string(LanguageCode code) => code.Value;

        public override string ToString() => this;
    }
}
