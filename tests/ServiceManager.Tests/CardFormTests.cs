/*
 * Drives the card form that opens a business object for editing. Table is a plain BLBase that, as
 * an IReportObject, gives its caption and the order of its editable properties, Name then Seats;
 * the tests find their editors as control0 and control1 in that order. The first test edits the
 * card directly and checks that saving writes the values back and closes it; the second opens the
 * object through an open-object manager twice and counts saves through the saver registered with
 * ActionManager. The property extractor factory, ActionManager.Instance and CardManager.Instance
 * are process-wide, so both tests set or use them before building cards.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using DevExpress.XtraEditors;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    public class CardFormTests
    {
        /// <summary>A business object as an explorer opens it in a card.</summary>
        public class Table : BLBase, IReportObject
        {
            public Table()
            {
            }

            public Table(IServer server) : base(server)
            {
            }

            [DisplayText("Name")]
            public string Name { get; set; }

            [DisplayText("Seats")]
            public int Seats { get; set; }

            public string[] GetCommonTopProperties() => new string[0];

            /// <summary>
            /// This order decides the editor names: Name gets control0 and Seats control1.
            /// </summary>
            public string[] GetOrderProperties() => new[] { nameof(Name), nameof(Seats) };

            public string[] GetCommonBottomProperties() => new string[0];

            /// <summary>
            /// Becomes the card's title, "Table Blackjack" in the first test.
            /// </summary>
            public string GetCaption() => "Table " + Name;
        }

        /// <summary>The base editors; the Reports part's factory adds only report types to them.</summary>
        private class Converters : GUIConvertersFactory
        {
        }

        [Fact]
        public void CardShowsTheObjectsPropertiesAndHandsTheEditedValuesBack()
        {
            // As MainManager.CompleteInit sets it.
            ReflectionManager.SetObjectsPropertiesExtractorFactory((IObjectsPropertiesExtractorFactory)Activator.CreateInstance(
                typeof(MainManager).Assembly.GetType("Com.Torsatra.ServiceManager.ReportsBase.ObjectsPropertiesExtractorFactory")));
            var table = new Table(new ServerConnect { ServerName = "Main", Url = "http://127.0.0.1:9001" }) { Name = "Blackjack", Seats = 7 };
            // Counts OnSave events; exactly one is expected.
            var saved = 0;

            var card = new CardForm(table, false, CultureInfo.InvariantCulture, new Converters());
            card.OnSave += (sender, e) => saved++;
            card.Show();
            // Pumps pending window messages after Show, before the editors are read.
            Application.DoEvents();

            Assert.Equal("Table Blackjack", card.Text);
            var name = (TextEdit)Find(card, "control0");
            var seats = (TextEdit)Find(card, "control1");
            Assert.Equal("Blackjack", name.Text);
            Assert.Equal("7", seats.Text);

            // Text is set on the editors' inner MaskBox.
            name.MaskBox.Text = "Roulette";
            seats.MaskBox.Text = "9";
            ((SimpleButton)Find(card, "saveButton")).PerformClick();

            // One click raises OnSave once, writes both values back, with "9" read as the int 9,
            // and closes the card, disposing it.
            Assert.Equal(1, saved);
            Assert.Equal("Roulette", table.Name);
            Assert.Equal(9, table.Seats);
            Assert.True(card.IsDisposed);
        }

        private class OpenObjects : BaseOpenObjectManager
        {
            /// <summary>
            /// The open-object manager builds its cards with the base editor factory and the
            /// invariant culture.
            /// </summary>
            protected override IGUIConvertersFactory CreateGuiConvertersFactory() => new Converters();

            protected override IFormatProvider GetFormatProvider(IServer server) => CultureInfo.InvariantCulture;
        }

        private class Saver : ISaver
        {
            /// <summary>
            /// Counts the saves that reach this saver.
            /// </summary>
            public int Saves;

            public void Save(BLBase obj) => Saves++;
        }

        [Fact]
        public void ATableOpenedTwiceIsSavedOnceWhenTheUserSavesItsCard()
        {
            ReflectionManager.SetObjectsPropertiesExtractorFactory((IObjectsPropertiesExtractorFactory)Activator.CreateInstance(
                typeof(MainManager).Assembly.GetType("Com.Torsatra.ServiceManager.ReportsBase.ObjectsPropertiesExtractorFactory")));
            var table = new Table(new ServerConnect { ServerName = "Main", Url = "http://127.0.0.1:9001" }) { Name = "Poker", Seats = 9 };
            var saver = new Saver();
            // Saves of this table go to the counting saver.
            ActionManager.Instance.SaveAction.RegisterSaver(table, saver);
            var manager = new OpenObjects();

            // The second open brings the same card forward.
            manager.OpenObject(table);
            manager.OpenObject(table);
            // The card is found by its object, which works because the two opens share one card.
            var card = CardManager.Instance.GetCardByObject(table);
            ((TextEdit)Find(card, "control1")).MaskBox.Text = "8";
            ((SimpleButton)Find(card, "saveButton")).PerformClick();

            // One save despite two opens, as only one card exists for the table.
            Assert.Equal(1, saver.Saves);
        }

        /// <summary>
        /// Searches the card's nested controls; Single fails the test if the name is missing or
        /// repeated.
        /// </summary>
        private static Control Find(Form card, string name) => card.Controls.Find(name, true).Single();
    }
}
