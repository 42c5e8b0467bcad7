/*
 * Parses a rule holding a decimal literal with the Reports assembly's RuleParser under the German
 * culture. It prints the rule back through the node's Accept into a StringBuilder and expects the
 * exact original text.
 */
using System.Globalization;
using System.Text;
using System.Threading;
using Com.Torsatra.ServiceManager.Reports.Registrators.Initializers;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    /// <summary>The rule text that the conditions editors read from the server and write back.</summary>
    public class RuleTextTests
    {
        [Fact]
        public void ARuleWithAFractionIsWrittenBackAsReadWhateverTheUsersCulture()
        {
            const string rule = "player.isGreaterThan(balance*1.5) default false";
            var culture = Thread.CurrentThread.CurrentCulture;
            // German formatting writes 1.5 as 1,5, so any culture-dependent number formatting
            // would change the printed text.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // parse is static, hence the null target.
                var node = typeof(BizObjectFactoryInitializer).Assembly
                    .GetType("Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules.RuleParser", true)
                    .GetMethod("parse").Invoke(null, new object[] { rule });
                var text = new StringBuilder();
                node.GetType().GetMethod("Accept").Invoke(node, new object[] { text });

                Assert.Equal(rule, text.ToString());
            }
            finally
            {
                // Restored in finally, so a failed assertion does not leave later code on German
                // formatting.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
