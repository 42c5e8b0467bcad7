/*
 * For each filter named in EditorFilters, checks that ReflectionManager's descriptor collection
 * for a server lists the filter's properties in the order GetOrderProperties gives. Any ordered
 * property the collection leaves out must carry FeatureAttribute. Filter types are loaded by full
 * name from the assembly that holds BizObjectFactoryInitializer.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Initializers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    public class RequestedReportWizardTests
    {
        /// <summary>
        /// Namespace prefix shared by the filters. Each EditorFilters entry is appended to it to
        /// form a full type name.
        /// </summary>
        private const string Filters = "Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.";

        /// <summary>The filters the wizard shows through the generic property editor.</summary>
        private static readonly string[] EditorFilters =
        {
            "PlayerExclusions.BLPlayerExclusionsFilter",
            "PlayersBalanceTurnoverPerFace.BLPlayersBalanceTurnoverPerFaceFilter",
            "PlayersStackInActiveTournaments.BLPlayersStackInActiveTournamentsFilter",
            "RakesForStakes.BLRakesForStakesFilter",
            "RevenueFromMicrogamingBingo.BLRevenueFromMicrogamingBingoFilter",
            "RevenuePerClientFromClubFilter.BLRevenuePerClientFromClubFilter",
            "RevenuePerClientFromClubByDaysFilter.BLRevenuePerClientFromClubByDaysFilter",
            "RevenuePerClientType.BLRevenuePerClientTypeFilter",
            "RevenuePerCountry.BLRevenuePerCountryFilter",
            "RevenuePerFace.BLRevenuePerFaceFilter",
            "RevenuePerFaceByDays.BLRevenuePerFaceByDaysFilter",
            "TransactionsReport.BLTransactionsReportFilter"
        };

        [Fact]
        public void TheGenericEditorShowsEachFilterWithoutAControlInTheFiltersOrder()
        {
            // As MainManager.CompleteInit sets it.
            ReflectionManager.SetObjectsPropertiesExtractorFactory((IObjectsPropertiesExtractorFactory)Activator.CreateInstance(
                typeof(MainManager).Assembly.GetType("Com.Torsatra.ServiceManager.ReportsBase.ObjectsPropertiesExtractorFactory")));
            var server = new ServerConnect { ServerName = "Main", Url = "http://127.0.0.1:9001" };
            var reports = typeof(BizObjectFactoryInitializer).Assembly;

            foreach (var name in EditorFilters)
            {
                // Passing true makes GetType throw, rather than return null, when a listed name
                // does not resolve.
                var type = reports.GetType(Filters + name, true);
                // nonPublic true also allows a filter whose parameterless constructor is not
                // public. The instance is used only to read its order.
                var order = ((IViewObject)Activator.CreateInstance(type, true)).GetOrderProperties();
                var shown = ReflectionManager.GetPropertyDescriptorCollection(type, new[] { server })
                    .Cast<PropertyDescriptor>().Select(property => property.Name).ToList();

                // A server without a feature leaves out the properties that need it; the others
                // come in the filter's order.
                Assert.NotEmpty(shown);
                // Example: with order A, B, C and B needing a feature the server lacks, shown must
                // be A, C. A shown property that is missing from the order makes the sequences
                // differ, so it fails too.
                Assert.Equal(order.Where(shown.Contains), shown);
                // Each ordered property the collection omits must declare FeatureAttribute,
                // directly or inherited.
                Assert.All(order.Except(shown), left => Assert.True(type.GetProperty(left).IsDefined(typeof(FeatureAttribute), true)));
            }
        }
    }
}
