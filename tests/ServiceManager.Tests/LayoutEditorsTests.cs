/*
 * Drives the layout editors' GUI converters and two user controls as a user would: each sits on a
 * shown WinForms form, text goes straight into the DevExpress editor's MaskBox, and the value is
 * read back through the converter or control. Show prepares a converter's control this way and
 * hands the form to the caller, whose using block disposes it along with the control. The culture
 * test pins the thread culture and restores it in finally, so later tests on that thread keep
 * their own.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.RangeControls;
using DevExpress.XtraEditors;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    public class LayoutEditorsTests
    {
        [Fact]
        public void StringEditorShowsItsValueAndReturnsTypedTextWithBlankAsNull()
        {
            // As GUIConvertersFactory makes it for an editable string property.
            IGUIConverter converter = new StringGUIConverter(new ValidityData("[a-z ]*", 20), false);
            // The handler only counts raises; the check is that at least one happened, not how
            // many a single text change causes.
            int changes = 0;
            converter.EditValueChanged += (sender, e) => changes++;

            using (var form = Show(converter))
            {
                converter.Value = "first";
                var edit = (TextEdit)converter.Control;
                Assert.Equal("first", edit.Text);

                // Setting MaskBox.Text acts like typing and skips the Value setter, so the Value
                // read next comes from the editor's own text.
                edit.MaskBox.Text = "second";
                Assert.Equal("second", converter.Value);
                Assert.True(changes > 0);

                // Text of only spaces counts as blank, so Value is null rather than an empty or
                // padded string.
                edit.MaskBox.Text = "   ";
                Assert.Null(converter.Value);
            }
        }

        [Fact]
        public void NumericEditorReturnsTypedNumberAsThePropertyType()
        {
            IGUIConverter converter = new NumericGUIConverter(new ValidityData("[0-9]*", 9), typeof(int), true);

            using (Show(converter))
            {
                var edit = (TextEdit)converter.Control;
                // With typeof(int) as the property type, the text "42" comes back as a boxed int,
                // which is what Assert.Equal(42, ...) compares against.
                edit.MaskBox.Text = "42";
                Assert.Equal(42, converter.Value);

                // A nullable number cleared by the user is null, not zero.
                edit.MaskBox.Text = "";
                Assert.Null(converter.Value);
            }
        }

        [Fact]
        public void NumericEditorKeepsTheGroupSeparatorsOfATypedNumber()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // Under en-US the comma is the group separator and the dot the decimal point, so
            // "1,234.5" must read as the double 1234.5.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                IGUIConverter converter = new NumericGUIConverter(new ValidityData("[0-9,.]*", 12), typeof(double), true);
                using (Show(converter))
                {
                    ((TextEdit)converter.Control).MaskBox.Text = "1,234.5";
                    Assert.Equal(1234.5, converter.Value);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void LabelledMoneyEditorLeftEmptyGivesNoAmount()
        {
            // As GUIConvertersFactory makes it for a LabelledMoney filter field, e.g. "Actual spend is more than".
            var type = typeof(NumericGUIConverter).Assembly.GetType(typeof(NumericGUIConverter).Namespace + ".LabelledMoneyGUIConverter");
            // The type is found by name in NumericGUIConverter's namespace and built from the
            // validity data alone; GetType returns null for an unknown name, and CreateInstance
            // then throws.
            var converter = (IGUIConverter)Activator.CreateInstance(type, new ValidityData("[0-9]*", 9));

            using (Show(converter))
            {
                // A null amount with a currency label must read back with Money still null, not
                // zero.
                converter.Value = new LabelledMoney(null, "USD");
                Assert.Null(((LabelledMoney)converter.Value).Money);
            }
        }

        [Fact]
        public void ARangeBoundClearedByTheUserReadsAsNoBound()
        {
            var range = new NumericRangeControl();
            using (var form = new Form())
            {
                form.Controls.Add(range);
                form.Show();
                range.From = 5;
                // From is set through its property and To is cleared through its text box; the 5
                // given to From reads back as the decimal 5m.
                range.ToTextEdit.MaskBox.Text = "";

                Assert.Null(range.To);
                Assert.Equal(5m, range.From);
            }
        }

        [Fact]
        public void AFacesListSetToNoFacesOpensWithNothingTicked()
        {
            // As AllowedFacesConverter fills it for a promotion that has no allowed faces yet.
            var faces = new GroupedCheckedComboBoxEdit();
            using (var form = new Form { Controls = { faces } })
            {
                form.Show();
                faces.AddItems(new Dictionary<string, IReadOnlyList<string>> { ["main"] = new[] { "red", "blue" } });
                // Null is passed as the selection, then the popup is opened and closed, so the
                // check covers the state after that round trip.
                faces.SetSelectedItems<string>(null);

                faces.ShowPopup();
                faces.ClosePopup();

                Assert.Empty(faces.GetSelectedItems<string>());
            }
        }

        private static Form Show(IGUIConverter converter)
        {
            var form = new Form();
            form.Controls.Add(converter.Control);
            form.Show();
            // DoEvents processes the messages queued by Show before the caller starts writing text
            // into the control.
            Application.DoEvents();
            return form;
        }
    }
}
