using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    /// <summary>
    /// The edit masks of a server's session: what the server sends replaces the local mask, a key it
    /// leaves out keeps the local one, and masks that are no regular expression are reported.
    /// </summary>
    public class EditMasksTests
    {
        [Fact]
        public void ServerMasksReplaceTheLocalOnesAndBadOnesAreReported()
        {
            var check = new BLExpressionsValidityCheck();
            var localPhone = BLExpressionsValidityCheck.GetValidityData(EditMaskKeys.Phone, check);
            Assert.NotNull(localPhone);
            Assert.Null(check.LoginLike);

            check.Init(new TExpressionsValidityCheck
            {
                login = new TValidityData { regExpMask = "^[a-z]{3,20}$", length = 20 },
                phone = new TValidityData { regExpMask = "[0-9]{5,12}", length = 12 },
                city = new TValidityData { regExpMask = "([a-z]", length = 10 },
                url = new TValidityData { length = 5 }
            });

            Assert.Equal("[0-9]{5,12}", BLExpressionsValidityCheck.GetValidityData(EditMaskKeys.Phone, check).RegExpMask);
            Assert.Same(localPhone, BLExpressionsValidityCheck.GetValidityData(EditMaskKeys.Phone, null));
            Assert.Same(BLExpressionsValidityCheck.GetValidityData(EditMaskKeys.Url, null), BLExpressionsValidityCheck.GetValidityData(EditMaskKeys.Url, check));
            Assert.Equal("[a-z]{1,20}", check.LoginLike.RegExpMask);
            Assert.Equal(new[] { "City: ([a-z]" }, check.ValidateMasks());
        }
    }
}
