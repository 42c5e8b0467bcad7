/*
 * Shows a list of caption and message pairs as red label rows in a DevExpress layout group.
 * AddErrors, Clear and AllignVerticalSize wrap their work in Invoke, so the controls are touched
 * on the control's own thread whichever thread calls them. AddError builds one row and is called
 * only from inside AddErrors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Padding = DevExpress.XtraLayout.Utils.Padding;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Import
{
    internal partial class ErrorsControl    : BaseInvokeControl
    {
        public ErrorsControl()
        {
            InitializeComponent();
        }

        private void AddError(string name, string text)
        {
            Color color = Color.Red;

            LayoutControlItem layoutItem = new LayoutControlItem();
            // The current item count numbers the new names: with two items already in the layout,
            // the new ones are errorLayoutItem2 and errorLabel2.
            int itemsCount = layoutControl.Items.Count;

            layoutItem.Name = "errorLayoutItem" + itemsCount;

            LabelControl control = new LabelControl
            {
                Name = "errorLabel" + itemsCount
            };

            layoutItem.Control = control;
            layoutItem.AppearanceItemCaption.ForeColor = color;
            control.ForeColor = color;
            // The message (Item2 of the pair) becomes the label text and the caption (Item1) the
            // layout item text, both in red.
            control.Text = text;
            layoutItem.Text = name;
            layoutItem.TextVisible = true;
            layoutItem.Padding = new Padding(0);
            layoutItem.TrimClientAreaToControl = true;
            layoutItem.SizeConstraintsType = SizeConstraintsType.Default;
            layoutControlGroup.AddItem(layoutItem);
        }

        public void AddErrors(IEnumerable<Tuple<string, string>> pairs)
        {
            Invoke(new MethodInvoker(() =>
            {
                // BeginUpdate and EndUpdate bracket the loop so the layout is not recalculated
                // after each added row.
                layoutControl.BeginUpdate();

                foreach (Tuple<string, string> pair in pairs)
                {
                    AddError(pair.Item1, pair.Item2);
                }

                layoutControl.EndUpdate();
            }));
        }

        public void Clear()
        {
            Invoke(new MethodInvoker(() => { layoutControl.Clear(); }));
        }

        public void AllignVerticalSize(Control control)
        {
            Invoke(new MethodInvoker(() => { DevExpressControlHelper.AlignVerticalSize(control, layoutControlGroup); }));
        }
    }
}
