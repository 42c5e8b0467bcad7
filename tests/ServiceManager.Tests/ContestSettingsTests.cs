/*
 * Tests contest settings types that are reached only by name in the Reports assembly. The helpers
 * build objects through public or non-public constructors and read or set properties by
 * reflection. The first test formats a prize pool with a zero payout limit as a progress bar and
 * expects 0 progress. The second loads a session-based contest with one condition into its editor
 * view model. It expects no errors then, and an error once the conditions list is emptied.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Reflection;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators.Initializers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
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
            // The pool gets 250 and 0 as its two amounts, with status value 0 made through
            // Enum.ToObject.
            var pool = Create("ContestPrizePool", new Money(250m), new Money(0m), Enum.ToObject(Type("ContestSettingStatus"), 0));
            // The formatter is taken from the descriptor's ProgressValueFormatter property and
            // cast to its generic interface.
            var formatter = (IValuePropertyFormatter<ProgressValue>)Get(Create("ContestPrizePoolPropertyDescriptor"), "ProgressValueFormatter");

            Assert.Equal(0m, formatter.Format(pool, null).Progress);
        }

        [Fact]
        public void RemovingTheLastConditionOfALoadedSessionContestShowsTheMissingConditionError()
        {
            // The cast to BaseValidateViewModel gives access to HasErrors.
            var editor = (BaseValidateViewModel)Create("SessionBased.View.CasinoSessionBasedViewModel", null, null, null, "USD");
            // The menu items get an empty ObservableCollection of the nested IMenuItem type, built
            // with MakeGenericType because that type is known only at run time.
            Set(editor, "FormulaParameterMenuItems", Activator.CreateInstance(typeof(ObservableCollection<>)
                .MakeGenericType(Type("ExtendedConditionsControl.IMenuItem"))));
            // The loaded parameters hold one expression row with the values "x" and "1".
            editor.GetType().GetMethod("SetParameters").Invoke(editor, new[]
            {
                Create("SessionBased.SessionBasedContestSettingParameters", Create("SessionBased.SessionBasedExpressionRow", "x", "1"))
            });
            Assert.False(editor.HasErrors);

            ((IList)Get(editor, "Conditions")).Clear();

            Assert.True(editor.HasErrors);
        }

        /// <summary>
        /// throwOnError is true, so a missing type fails the test here with a clear exception.
        /// </summary>
        private static Type Type(string name) => typeof(BizObjectFactoryInitializer).Assembly.GetType(Settings + name, true);

        /// <summary>
        /// NonPublic is included, so internal or private constructors are found as well.
        /// </summary>
        private static object Create(string type, params object[] args) =>
            Activator.CreateInstance(Type(type), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);

        private static object Get(object target, string property) => target.GetType().GetProperty(property).GetValue(target);

        private static void Set(object target, string property, object value) => target.GetType().GetProperty(property).SetValue(target, value);
    }
}
