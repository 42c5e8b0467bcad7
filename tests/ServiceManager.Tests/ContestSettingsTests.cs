using System;
using System.Reflection;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators.Initializers;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    /// <summary>The contest settings list and editor (the editor's views are WPF; its view models are not).</summary>
    public class ContestSettingsTests
    {
        private const string Settings = "Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.";

        [Fact]
        public void TheListShowsAnEmptyProgressBarForAContestWithAZeroPayoutLimit()
        {
            var pool = Create("ContestPrizePool", new Money(250m), new Money(0m), Enum.ToObject(Type("ContestSettingStatus"), 0));
            var formatter = (IValuePropertyFormatter<ProgressValue>)Get(Create("ContestPrizePoolPropertyDescriptor"), "ProgressValueFormatter");

            Assert.Equal(0m, formatter.Format(pool, null).Progress);
        }

        private static Type Type(string name) => typeof(BizObjectFactoryInitializer).Assembly.GetType(Settings + name, true);

        private static object Create(string type, params object[] args) =>
            Activator.CreateInstance(Type(type), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);

        private static object Get(object target, string property) => target.GetType().GetProperty(property).GetValue(target);
    }
}
