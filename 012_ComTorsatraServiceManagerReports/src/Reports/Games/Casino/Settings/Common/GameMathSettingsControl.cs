/*
 * A DevExpress user control for editing a game's math settings. Payout percent is entered either
 * in a free-value horizontal settings control or in a predefined dropdown, and a radio-style pair
 * chooses between natural game and payout percent. A preset combo has Apply, Delete and Add
 * buttons that call the public handler fields, and a layout group is filled with per-setting
 * vertical controls. All setters and mutating methods go through the private Invoke, so callers on
 * any thread update controls on the UI thread; getters read the controls directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    public partial class GameMathSettingsControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The dropdown starts hidden, so the free-value payout editor shows by default, and the
        /// preset and probability areas stay hidden until a caller sets ProbabilityMeasuresVisible.
        /// </summary>
        public GameMathSettingsControl()
        {
            InitializeComponent();

            payoutSettingsControl.Caption = "Payout %";

            payoutComboBoxEdit.Visible = false;

            ProbabilityMeasuresVisible = false;

            DevExpressControlHelper.IncludeBarManager(this);
        }

        public object SelectedPreset
        {
            get { return presetEdit.SelectedItem; }
        }

        public HorizontalSettingsControl PayoutSettingsControl
        {
            get { return payoutSettingsControl; }
        }

        /// <summary>
        /// The dropdown's visibility is the stored mode. Setting true hides the free-value editor,
        /// so the two payout editors are never shown together after a set.
        /// </summary>
        public bool PredefinedPayoutPercents
        {
            get { return payoutComboBoxEdit.Visible; }
            set
            {
                Invoke(delegate
                {
                    payoutSettingsControl.Visible = !value;
                    payoutComboBoxEdit.Visible = value;
                });
            }
        }

        /// <summary>
        /// Items are appended rather than replaced, so assigning twice leaves both lists in the
        /// dropdown.
        /// </summary>
        public double[] AllowedPayoutPercents
        {
            set
            {
                Invoke(delegate { payoutComboBoxEdit.Properties.Items.AddRange(value); });
            }
        }

        /// <summary>
        /// The getter casts the selected item to double, which matches items supplied through
        /// AllowedPayoutPercents. The setter writes to whichever editor the current mode shows, so
        /// set PredefinedPayoutPercents first.
        /// </summary>
        public double PayoutPercent
        {
            get
            {
                return PredefinedPayoutPercents ? (double)payoutComboBoxEdit.SelectedItem : payoutSettingsControl.Value;
            }
            set
            {
                Invoke(delegate
                {
                    if (PredefinedPayoutPercents)
                    {
                        payoutComboBoxEdit.SelectedItem = value;
                    }
                    else
                    {
                        payoutSettingsControl.Value = value;
                    }
                });
            }
        }

        /// <summary>
        /// The same mask goes to both editors, so validation is identical in either mode.
        /// </summary>
        public ValidityData PayoutPercentValueMask
        {
            set
            {
                Invoke(delegate
                {
                    DevExpressControlHelper.SetTextEditMask(payoutComboBoxEdit, value);
                    payoutSettingsControl.ValueMask = value;
                });
            }
        }

        /// <summary>
        /// One flag shows or hides both the preset panel and the settings layout together.
        /// </summary>
        public bool ProbabilityMeasuresVisible
        {
            set { Invoke(delegate { presetControl.Visible = layoutControl.Visible = value; }); }
        }

        /// <summary>
        /// Replaces the whole list and selects the first entry; an empty list leaves nothing
        /// selected.
        /// </summary>
        public void AddPresets(IList presets)
        {
            Invoke(
                delegate
                    {
                        presetEdit.Properties.Items.Clear();
                        presetEdit.Properties.Items.AddRange(presets);
                        if (presetEdit.Properties.Items.Count > 0)
                        {
                            presetEdit.SelectedIndex = 0;
                        }
                    });
        }

        /// <summary>
        /// BeginUpdate and EndUpdate sit in try/finally so the item list leaves update mode even if
        /// Add throws.
        /// </summary>
        public void AddPreset(object preset)
        {
            Invoke(delegate
                {
                    presetEdit.Properties.Items.BeginUpdate();
                    try
                    {
                        presetEdit.Properties.Items.Add(preset);
                    }
                    finally
                    {
                        presetEdit.Properties.Items.EndUpdate();
                    }
                });
        }

        /// <summary>
        /// After removal the last remaining item is selected; for example, deleting one of three
        /// items selects index 1.
        /// </summary>
        public void DeletePreset(object preset)
        {
            Invoke(delegate
            {
                presetEdit.Properties.Items.BeginUpdate();
                try
                {
                    presetEdit.Properties.Items.Remove(preset);
                    int count = presetEdit.Properties.Items.Count;
                    if (count > 0)
                    {
                        presetEdit.SelectedIndex = count - 1;
                    }
                }
                finally
                {
                    presetEdit.Properties.Items.EndUpdate();
                }
            });
        }

        /// <summary>
        /// These are plain delegate fields, not events, so assigning with = replaces any earlier
        /// handler. Each button click calls its handler only when one is set.
        /// </summary>
        public SimpleHandler Apply;

        private void applyButton_Click(object sender, EventArgs e)
        {
            if (Apply != null)
            {
                Apply();
            }
        }

        public SimpleHandler Delete;

        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (Delete != null)
            {
                Delete();
            }
        }

        public SimpleHandler Add;

        private void addButton_Click(object sender, EventArgs e)
        {
            if (Add != null)
            {
                Add();
            }
        }

        /// <summary>
        /// Hides Control.Invoke for MethodInvoker. On a non-UI thread it blocks until the UI thread
        /// has run the delegate; on the UI thread it runs the delegate directly.
        /// </summary>
        private void Invoke(MethodInvoker methodToInvoke)
        {
            if (InvokeRequired)
            {
                base.Invoke(methodToInvoke);
            }
            else
            {
                methodToInvoke();
            }
        }

        /// <summary>
        /// Items are copied out first because the group's collection is cleared before each hosted
        /// control and its layout item are disposed.
        /// </summary>
        public void ClearSettings()
        {
            Invoke(delegate
                {
                    var controls = new List<LayoutControlItem>();

                    foreach (LayoutControlItem item in this.layoutControlGroup.Items)
                    {
                        controls.Add(item);
                    }

                    layoutControlGroup.Items.Clear();

                    foreach (LayoutControlItem item in controls)
                    {
                        item.Control.Dispose();
                        item.Dispose();
                    }
                });
        }

        public void BeginUpdateGameMathSettings()
        {
            Invoke(delegate { this.layoutControl.BeginUpdate(); });
        }

        public void EndUpdateGameMathSettings()
        {
            Invoke(delegate
                {
                    this.layoutControl.EndUpdate();
                    DevExpressControlHelper.IncludeBarManager(layoutControl);
                });
        }

        /// <summary>
        /// Each new item is moved to the right of the last one, so the settings form a single row;
        /// the first item is added to the group directly. Width is held between 80 and 90 pixels,
        /// and the 0 heights leave height unconstrained. The caption text is hidden.
        /// </summary>
        public void AddGameMathSettings(VerticalSettingsControl gameSettingsControl)
        {
            Invoke(delegate
            {
                int count = layoutControlGroup.Items.Count;
                VerticalSettingsControl settingsControl = new VerticalSettingsControl();
                settingsControl.Name = "control" + count;
                var layoutControlItem = new DevExpress.XtraLayout.LayoutControlItem(layoutControlGroup, false);                
                if (count != 0)
                {
                    layoutControlItem.Move(layoutControlGroup.Items[count - 1], DevExpress.XtraLayout.Utils.InsertType.Right);
                }
                else
                {
                    layoutControlGroup.AddItem(layoutControlItem);
                }
                layoutControlItem.Control = gameSettingsControl;
                layoutControlItem.Text = "Name";
                layoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
                layoutControlItem.MinSize = new System.Drawing.Size(80, 0);
                layoutControlItem.MaxSize = new System.Drawing.Size(90, 0);
                layoutControlItem.TextVisible = false;
            });
        }

        /// <summary>
        /// j follows the order of AddGameMathSettings calls since the last ClearSettings, because
        /// each call appends one item.
        /// </summary>
        public VerticalSettingsControl GetGameSettingControl(int j)
        {
            var control = (VerticalSettingsControl)((DevExpress.XtraLayout.LayoutControlItem)this.layoutControlGroup.Items[j]).Control;
            return control;
        }

        /// <summary>
        /// Keeps the radio pair exclusive, but only when payout percent is supported. Checking
        /// natural sets payout to false; payout's handler then writes natural = true, which is
        /// already set, so the exchange stops.
        /// </summary>
        private void naturalGameCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (SupportsPayoutPercent)
            {
                payoutPercentCheck.Checked = !naturalGameCheck.Checked;
            }
        }

        /// <summary>
        /// The mirror of the natural-game handler, applied only when natural game is supported.
        /// </summary>
        private void payoutPercentCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (SupportsNaturalGame)
            {
                naturalGameCheck.Checked = !payoutPercentCheck.Checked;
            }
        }

        /// <summary>
        /// Turning support off also makes the check read-only.
        /// </summary>
        public bool SupportsNaturalGame
        {
            get { return naturalGameCheck.Enabled; }
            set
            {
                Invoke(delegate
                {
                    naturalGameCheck.Enabled = value;

                    if (!value)
                    {
                        naturalGameCheck.Properties.ReadOnly = true;
                    }
                });
            }
        }

        /// <summary>
        /// Also enables or disables the free-value payout editor, and turning support off makes the
        /// check read-only.
        /// </summary>
        public bool SupportsPayoutPercent
        {
            get { return payoutPercentCheck.Enabled; }
            set
            {
                Invoke(delegate
                {
                    payoutPercentCheck.Enabled = value;
                    payoutSettingsControl.Enabled = value;

                    if (!value)
                    {
                        payoutPercentCheck.Properties.ReadOnly = true;
                    }
                });
            }
        }

        /// <summary>
        /// Sets both checks directly. The change handlers still fire but only write the same values
        /// back.
        /// </summary>
        public bool UsePayoutPercent
        {
            get { return payoutPercentCheck.Checked; }
            set
            {
                Invoke(delegate
                {
                    payoutPercentCheck.Checked = value;
                    naturalGameCheck.Checked = !value;
                });
            }
        }
    }
}
