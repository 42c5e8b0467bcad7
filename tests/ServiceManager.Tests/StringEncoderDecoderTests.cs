using System;
using Com.Torsatra.ServiceManager.Utils;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    public class StringEncoderDecoderTests
    {
        [Fact]
        public void StoredValueDecodesOnlyWithTheLocalPassword()
        {
            // As MainManager stores a server's URL and GlobalLogin the account name.
            var stored = "http://127.0.0.1:8090".Encode("local password");

            Assert.NotEqual("http://127.0.0.1:8090", stored);
            Assert.Equal("http://127.0.0.1:8090", stored.Decode("local password"));
            // GlobalLogin.CheckPassword and MainManager.LoadServerList catch the exception.
            Assert.ThrowsAny<Exception>(() => StringEncoderDecoder.Decode(stored, "other password"));
            Assert.ThrowsAny<Exception>(() => stored.Decode(""));
        }

        [Fact]
        public void PaginatedStringEndsEveryLineButTheLastWithAComma()
        {
            var text = StringUtils.GetPaginatedCommaSeparatedString(new[] { 1, 2, 3, 4, 5 }, 2);

            Assert.Equal("1, 2,\r\n3, 4,\r\n5", text);
        }
    }
}
