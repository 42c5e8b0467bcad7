/*
 * Shows CSV validation errors as red, read-only rows in a layout group. At most ten rows are
 * shown, and a "See all..." link opens a memo window with the full list. The public AddErrors
 * formats (line, text) pairs into (caption, text) pairs and keeps all of them for the link. It
 * then passes up to the first ten to the private overload, which adds one layout item per pair. UI
 * changes run through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile
{
	public class ErrorsControl : BaseInvokeControl
	{
		/// <summary>
		/// Holds the full formatted error list. It is replaced on each public AddErrors call and
		/// read by the link handler. It stays null until the first call.
		/// </summary>
		private List<Tuple<string, string>> allErrorsPairs;
		private const int MAX_ERRORS_COUNT = 10;

		private IContainer components;
		private LayoutControl layoutControl;
		private LayoutControlGroup layoutControlGroup;
		private HyperLinkEdit allErrorsHyperLinkEdit;
		private LayoutControlItem showAllErrorsLayoutControlItem;
		private LayoutControlGroup errorsLayoutControlGroup;
		private EmptySpaceItem emptySpaceItem;

		public ErrorsControl()
		{
			InitializeComponent();

			// The link stays hidden until a batch has more than MAX_ERRORS_COUNT errors.
			ShowAllErrorsHyperLink(false);
		}

		private void AddError(string name, string text)
		{
			var errorColor = Color.Red;
			var layoutItem = new LayoutControlItem();
			// Item and editor names are numbered by the count of items already in the layout
			// control.
			var index = layoutControl.Items.Count;
			layoutItem.Name = $"errorLayoutItem{index}";
			var textEdit = new TextEdit();
			textEdit.Name = $"errorTextEdit{index}";
			textEdit.Properties.ReadOnly = true;
			textEdit.Properties.BorderStyle = BorderStyles.NoBorder;
			layoutItem.Control = textEdit;
			// Both the caption (the line label) and the editor text are painted red.
			layoutItem.AppearanceItemCaption.ForeColor = errorColor;
			textEdit.ForeColor = errorColor;
			textEdit.Text = text;
			layoutItem.Text = name;
			layoutItem.TextVisible = true;
			// No padding, and the client area is trimmed to the editor, so the error rows stack
			// tightly.
			layoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
			layoutItem.TrimClientAreaToControl = true;
			layoutItem.SizeConstraintsType = SizeConstraintsType.Default;
			errorsLayoutControlGroup.AddItem(layoutItem);
		}

		private void AddErrors(IEnumerable<Tuple<string, string>> pairs)
		{
			Invoke(new MethodInvoker(
				delegate
				{
					// Wrapping the additions in BeginUpdate/EndUpdate lets the group lay out once
					// for the whole batch instead of once per row.
					errorsLayoutControlGroup.BeginUpdate();
					foreach (var pair in pairs)
					{
						AddError(pair.Item1, pair.Item2);
					}
					errorsLayoutControlGroup.EndUpdate();
				}));
		}

		public void Clear()
		{
			Invoke(new MethodInvoker(
				delegate
				{
					// Only the displayed rows are removed. The stored full list and the link's
					// visibility are left as they are.
					errorsLayoutControlGroup.Clear();
				}));
		}

		public void AddErrors(ICollection<Tuple<int, string>> pairs)
		{
			Invoke(new MethodInvoker(
				delegate
				{
					// This replaces any earlier list rather than appending to it. The shown rows
					// are added to the group, though, so callers clear the control first if old
					// rows must go.
					allErrorsPairs = new List<Tuple<string, string>>(pairs.Count);
					foreach (var pair in pairs)
					{
						allErrorsPairs.Add(new Tuple<string, string>($" - Line {pair.Item1}: ", pair.Item2));
					}

					// With 15 errors, rows for the first 10 are shown and the link appears. With
					// exactly 10, all of them are shown and the link is hidden.
					if (pairs.Count > MAX_ERRORS_COUNT)
					{
						AddErrors(allErrorsPairs.GetRange(0, MAX_ERRORS_COUNT));
						ShowAllErrorsHyperLink(true);
					}
					else
					{
						AddErrors(allErrorsPairs);
						ShowAllErrorsHyperLink(false);
					}
				}));
		}

		private void ShowAllErrorsHyperLink(bool visible)
		{
			DevExpressControlHelper.ShowLayoutItem(showAllErrorsLayoutControlItem, visible);
		}

		public void AllignVerticalSize(Control control)
		{
			Invoke(new MethodInvoker(
				delegate
				{
					// The height alignment is delegated to the helper, measured against the root
					// layout group.
					DevExpressControlHelper.AlignVerticalSize(control, layoutControlGroup);
				}));
		}

		private void allErrorsHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
		{
			// Marking the event handled keeps the hyperlink editor from running its default open
			// action. The memo window is shown instead.
			e.Handled = true;
			var memoForm = new MemoForm(true, Resources.INCORRECT_DATA_FOUND);
			string text = string.Empty;
			foreach (var allErrorsPair in allErrorsPairs)
			{
				// Each line of the memo is one error, caption then text, so the window lists every
				// error, not only the first ten.
				text += allErrorsPair.Item1 + allErrorsPair.Item2 + Environment.NewLine;
			}
			memoForm.MemoText = text;
			memoForm.Show();
		}

		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit dispose, before the base
			// control releases its own resources.
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			layoutControl = new LayoutControl();
			allErrorsHyperLinkEdit = new HyperLinkEdit();
			layoutControlGroup = new LayoutControlGroup();
			errorsLayoutControlGroup = new LayoutControlGroup();
			showAllErrorsLayoutControlItem = new LayoutControlItem();
			emptySpaceItem = new EmptySpaceItem();
			((ISupportInitialize)layoutControl).BeginInit();
			layoutControl.SuspendLayout();
			((ISupportInitialize)allErrorsHyperLinkEdit.Properties).BeginInit();
			((ISupportInitialize)layoutControlGroup).BeginInit();
			((ISupportInitialize)errorsLayoutControlGroup).BeginInit();
			((ISupportInitialize)showAllErrorsLayoutControlItem).BeginInit();
			((ISupportInitialize)emptySpaceItem).BeginInit();
			SuspendLayout();
			layoutControl.AllowCustomization = false;
			layoutControl.Controls.Add(allErrorsHyperLinkEdit);
			layoutControl.Dock = DockStyle.Fill;
			layoutControl.Location = new Point(0, 0);
			layoutControl.Name = "layoutControl";
			layoutControl.Root = layoutControlGroup;
			layoutControl.Size = new Size(261, 116);
			layoutControl.TabIndex = 0;
			layoutControl.Text = "layoutControl1";
			allErrorsHyperLinkEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			allErrorsHyperLinkEdit.EditValue = "See all...";
			allErrorsHyperLinkEdit.Location = new Point(2, 96);
			allErrorsHyperLinkEdit.Name = "allErrorsHyperLinkEdit";
			allErrorsHyperLinkEdit.Properties.Appearance.BackColor = Color.Transparent;
			allErrorsHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
			allErrorsHyperLinkEdit.Properties.BorderStyle = BorderStyles.NoBorder;
			allErrorsHyperLinkEdit.Size = new Size(257, 18);
			allErrorsHyperLinkEdit.StyleController = layoutControl;
			allErrorsHyperLinkEdit.TabIndex = 4;
			allErrorsHyperLinkEdit.OpenLink += allErrorsHyperLinkEdit_OpenLink;
			layoutControlGroup.CustomizationFormText = "layoutControlGroup1";
			layoutControlGroup.GroupBordersVisible = false;
			layoutControlGroup.Items.AddRange(new BaseLayoutItem[] { errorsLayoutControlGroup, showAllErrorsLayoutControlItem });
			layoutControlGroup.Location = new Point(0, 0);
			layoutControlGroup.Name = "layoutControlGroup";
			layoutControlGroup.Size = new Size(261, 116);
			layoutControlGroup.TextVisible = false;
			errorsLayoutControlGroup.GroupBordersVisible = false;
			errorsLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] { emptySpaceItem });
			errorsLayoutControlGroup.Location = new Point(0, 0);
			errorsLayoutControlGroup.Name = "errorsLayoutControlGroup";
			errorsLayoutControlGroup.Size = new Size(261, 94);
			showAllErrorsLayoutControlItem.Control = allErrorsHyperLinkEdit;
			showAllErrorsLayoutControlItem.Location = new Point(0, 94);
			showAllErrorsLayoutControlItem.MaxSize = new Size(0, 22);
			showAllErrorsLayoutControlItem.MinSize = new Size(150, 22);
			showAllErrorsLayoutControlItem.Name = "showAllErrorsLayoutControlItem";
			showAllErrorsLayoutControlItem.Size = new Size(261, 22);
			showAllErrorsLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
			showAllErrorsLayoutControlItem.TextSize = new Size(0, 0);
			showAllErrorsLayoutControlItem.TextVisible = false;
			emptySpaceItem.AllowHotTrack = false;
			emptySpaceItem.Location = new Point(0, 0);
			emptySpaceItem.Name = "emptySpaceItem";
			emptySpaceItem.Size = new Size(261, 94);
			emptySpaceItem.TextSize = new Size(0, 0);
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(layoutControl);
			Name = "ErrorsControl";
			Size = new Size(261, 116);
			((ISupportInitialize)layoutControl).EndInit();
			layoutControl.ResumeLayout(false);
			((ISupportInitialize)allErrorsHyperLinkEdit.Properties).EndInit();
			((ISupportInitialize)layoutControlGroup).EndInit();
			((ISupportInitialize)errorsLayoutControlGroup).EndInit();
			((ISupportInitialize)showAllErrorsLayoutControlItem).EndInit();
			((ISupportInitialize)emptySpaceItem).EndInit();
			ResumeLayout(false);
		}
	}
}
