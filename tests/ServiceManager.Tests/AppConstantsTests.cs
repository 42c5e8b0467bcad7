/*
 * Reads the application icon from AppConstants and checks that it comes out as a 16 by 16 pixel
 * image.
 */
using Com.Torsatra.ServiceManager.General;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    public class AppConstantsTests
    {
        [Fact]
        public void AppIconLoadsFromTheEmbeddedResource()
        {
            var icon = AppConstants.AppIcon;

            Assert.Equal(16, icon.Width);
            Assert.Equal(16, icon.Height);
        }
    }
}
