using System;
using System.Reflection;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Registrators.Initializers;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    /// <summary>Casino jackpot settings as the game settings editors load and save them.</summary>
    public class CasinoJackpotTests
    {
        [Fact]
        public void AJackpotIsSavedWithThePercentItWasLoadedWith()
        {
            var loaded = new TJackpot { guid = new TGuid { value = "0000000000000000000000000000002a" }, percent = 25, owner = new TGameOwner() };
            var jackpot = (ITransportable<TJackpot>)Activator.CreateInstance(
                typeof(BizObjectFactoryInitializer).Assembly.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common.BLJackpotSettings", true),
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { loaded, null }, null);

            Assert.Equal(25, jackpot.CreateTransport().percent);
        }
    }
}
