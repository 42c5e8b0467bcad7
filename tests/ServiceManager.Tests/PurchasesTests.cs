using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common.Transport;
using Com.Torsatra.ServiceManager.Reports.Registrators.Initializers;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    public class PurchasesTests
    {
        [Fact]
        public void APurchaseRowOfTheServerIsReadAsThePurchasesReportAsks()
        {
            // As MainRegistrator.CompleteInit registers the business types at the start.
            BizObjectFactoryInitializer.RegisterAll();
            var purchaseReport = typeof(BizObjectFactoryInitializer).Assembly
                .GetType("Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Purchases.PurchaseReport", true);
            var server = new ServerConnect { ServerName = "Main", Url = "http://127.0.0.1:9001" };

            // The purchases list asks for its rows as PurchaseReport. A row the server reports with
            // changed properties is kept for that type without being built, so no session is needed.
            var row = BLObjectsFactory.Instance.CreateBlObject(purchaseReport,
                new TPurchase { objState = (int)ObjectStatus.ChangedProperties }, server);

            Assert.Equal(purchaseReport, Assert.IsType<ChangedPropertyContainer>(row).ReportObjectType);
        }

        [Fact]
        public void ADecimalTheServerAnswersIsReadAsThatDecimal()
        {
            BizObjectFactoryInitializer.RegisterAll();
            var server = new ServerConnect { ServerName = "Main", Url = "http://127.0.0.1:9001" };

            // A call without return types reads its answer as every type registered for it.
            var read = BLObjectsFactory.Instance.CreateBlObjects(new TDecimal { value = "12.5" }, server);

            Assert.NotEmpty(read);
            Assert.All(read, value => Assert.Equal(12.5m, Assert.IsType<DecimalTransportConverter>(value).Value));
        }
    }
}
