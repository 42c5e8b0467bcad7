using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    /// <summary>The HTML that the message editors keep from a text the user pastes.</summary>
    public class HtmlEditorTests
    {
        [Fact]
        public void AStyleBlockOfPastedMailIsDroppedWithItsRules()
        {
            Assert.Equal("<b>Hello</b>", HTMLTools.FilterTags("<html><head><style>p { color: red; }</style></head><body><b>Hello</b></body></html>"));
        }
    }
}
