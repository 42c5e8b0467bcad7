/*
 * Shows one check box that turns on special settings for a face, with an info icon beside it. A
 * caller passes the face name to Init, reads or sets Checked, and subscribes to two events: one
 * told of every check change, and one that can refuse an uncheck. When no face is given, the whole
 * row is hidden.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Common
{
    internal partial class UseFaceSettingsControl : XtraUserControl
    {
        public delegate void OnCheckChanged();
        public delegate bool ValidatingTagSwitchCheckEdit();
        
        public UseFaceSettingsControl()
        {
            InitializeComponent();
        }
        
        public void Init(string face)
        {
            // A null or empty face hides both the check box and the icon, and their captions keep
            // the designer text.
            if (string.IsNullOrEmpty(face))
            {
                enabledFlowLayoutPanel.Visible = false;
                return;
            }

            enabledCheckEdit.Text = string.Format(Properties.Resources.USE_SPECIAL_SETTINGS_FOR_FACE, face);
            enabledPictureEdit.ToolTip = string.Format(Properties.Resources.USE_SPECIAL_SETTINGS_FOR_FACE_TOOLTIP, face);
        }

        public bool Checked
        {
            get => enabledCheckEdit.Checked;
            set => enabledCheckEdit.Checked = value;
        }

        public event OnCheckChanged OnCheckedChanged;
        private void enabledCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (OnCheckedChanged != null) {
                OnCheckedChanged();
            }
        }

        public event ValidatingTagSwitchCheckEdit ValidatedTagSwitchCheckEdit;
        private void enabledCheckEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Checking always goes through; only unchecking is passed to the validator.
            if((bool)e.NewValue) { return; }
            // With no subscriber the null-conditional gives null, which is not equal to false, so
            // the uncheck is allowed; only an explicit false from the handler cancels it.
            if (ValidatedTagSwitchCheckEdit?.Invoke() == false)
            {
                e.Cancel = true;
            }
        }
    }
}
