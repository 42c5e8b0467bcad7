using Com.Torsatra.ServiceManager.Helpers;
using DevExpress.LookAndFeel;
using DevExpress.Xpf.Core;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    public class SkinManagerTests
    {
        [Fact]
        public void InitAppliesTheSkinsWithoutTheirAssemblies()
        {
            // No SmSkin.dll nor SmTheme assembly here: WinForms falls back to the stock skin, WPF
            // keeps the theme name.
            SkinManager.Init();
            WPFSkinManager.Init();

            Assert.Equal("VS2010", UserLookAndFeel.Default.SkinName);
            Assert.True(DevExpress.Skins.SkinManager.FormSkinsEnabled);
            Assert.Equal("SmTheme", ApplicationThemeHelper.ApplicationThemeName);
            Assert.False(WPFSkinManager.Instance.HasSkins);
        }
    }
}
