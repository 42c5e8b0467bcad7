/*
 * Checks that casino jackpot settings keep their percent when read from a transport, either
 * directly or through a jackpot info from the jackpot list, and how the bounty prize view model
 * handles deleting a selection and loading an empty prize list. The report types are found by full
 * name and built through reflection; the view model is driven only through its Prizes, Items and
 * SelectedItems properties and its delete command, as a view would drive it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Registrators.Initializers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty;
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
            // Percent 25 is the value checked after saving; the owner is an empty TGameOwner.
            var loaded = new TJackpot { guid = new TGuid { value = "0000000000000000000000000000002a" }, percent = 25, owner = new TGameOwner() };
            // Built from the transport and a null second argument, so no server is involved.
            var jackpot = (ITransportable<TJackpot>)Activator.CreateInstance(
                typeof(BizObjectFactoryInitializer).Assembly.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common.BLJackpotSettings", true),
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { loaded, null }, null);

            Assert.Equal(25, jackpot.CreateTransport().percent);
        }

        [Fact]
        public void AJackpotEditedFromTheJackpotListIsSavedWithItsPercent()
        {
            var server = new ServerConnect { ServerName = "Jackpots", Url = "http://127.0.0.1/jackpots" };
            ServedSessionData.CacheWithoutGames(server);
            // The jackpot type dictionary holds (0,1), the type the listed jackpot names below.
            AllDictionaries.Instance.GetDictionary("DYID_JACKPOT_TYPE", server).Add(new BLBaseGUID(0, 1), "Casino");
            // The GUIDs are given in the short form that BLBaseGUID parses.
            var listed = new TJackpot { guid = new TGuid { value = "0-2a" }, percent = 25, owner = new TGameOwner(), jackpotType = new TGuid { value = "0-1" }, moneyType = new TGuid { value = "0-1" } };
            var assembly = typeof(BizObjectFactoryInitializer).Assembly;
            // The jackpot info's constructor is non-public; it reads the listed jackpot with the
            // server.
            var info = Activator.CreateInstance(assembly.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.BLJackpotInfo", true),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { listed, server }, null);
            // The settings are built from the info through a public constructor, the path an edit
            // from the jackpot list takes.
            var jackpot = (ITransportable<TJackpot>)Activator.CreateInstance(
                assembly.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common.BLJackpotSettings", true), info);

            // The percent 25 survives the trip from list entry to info to settings to transport.
            Assert.Equal(25, jackpot.CreateTransport().percent);
        }

        [Fact]
        public void DeletingBountyPrizesPickedBottomUpSelectsTheRowAboveThem()
        {
            var type = typeof(BizObjectFactoryInitializer).Assembly.GetType(
                "Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty.View.PrizesViewModel", true);
            // The view model's parameterless constructor may be non-public, hence the second
            // argument.
            var prizes = Activator.CreateInstance(type, true);
            // Four prizes become four rows in Items.
            type.GetProperty("Prizes").SetValue(prizes, new List<BountyJackpotPrize>
                { new BountyJackpotPrize(10, 40), new BountyJackpotPrize(20, 30), new BountyJackpotPrize(30, 20), new BountyJackpotPrize(40, 10) });
            var items = (IList)type.GetProperty("Items").GetValue(prizes);
            var selected = (IList)type.GetProperty("SelectedItems").GetValue(prizes);
            // The top row, kept to compare with the selection after the delete.
            var first = items[0];

            // The user clicks the third row, then ctrl-clicks the second.
            selected.Clear();
            // The third row is selected first and the second added after it, so the selection is
            // not in row order.
            selected.Add(items[2]);
            selected.Add(items[1]);
            ((ICommand)type.GetProperty("DeleteSelectedItemsCommand").GetValue(prizes)).Execute(null);

            // Both selected rows go, leaving two of the four.
            Assert.Equal(2, items.Count);
            // The selection moves to the row just above the topmost deleted one, here the first
            // row, whatever order the rows were picked in.
            Assert.Equal(new[] { first }, selected);
        }

        [Fact]
        public void BountyPrizesLoadedEmptyLeaveAnEmptyList()
        {
            var type = typeof(BizObjectFactoryInitializer).Assembly.GetType(
                "Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty.View.PrizesViewModel", true);
            var prizes = Activator.CreateInstance(type, true);
            // One prize is loaded first, so the empty load that follows has to replace an existing
            // row.
            type.GetProperty("Prizes").SetValue(prizes, new List<BountyJackpotPrize> { new BountyJackpotPrize(10, 100) });

            type.GetProperty("Prizes").SetValue(prizes, new List<BountyJackpotPrize>());

            // After the empty load neither Items nor SelectedItems keeps the old row.
            Assert.Empty((IList)type.GetProperty("Items").GetValue(prizes));
            Assert.Empty((IList)type.GetProperty("SelectedItems").GetValue(prizes));
        }
    }
}
