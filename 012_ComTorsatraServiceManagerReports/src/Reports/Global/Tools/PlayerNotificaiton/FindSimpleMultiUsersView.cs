using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton

{   using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Reports.Common.FindObjects.Multi;
    using Reports.Common.FindObjects.User;

    /// <summary>
    /// The simple view for the find multiple users.
    /// </summary>
    internal class FindSimpleMultiUsersView : FindMultiObjectView<FoundUserRow>,
        IFindSimpleMultiUsersView
    {
        /// <summary>
        /// Initializes a new instance of <see cref="FindSimpleMultiUsersView" />.
        /// </summary>
        /// <param name="popupContainerEdit">The parent control.</param>
        public FindSimpleMultiUsersView(PopupContainerEdit popupContainerEdit)
            : base(popupContainerEdit)
        {
            // Allows HTML formatting in the tooltip that Selected fills in.
            popupContainerEdit.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;

            this.AddColumn("Name", Color.Black);
            this.AddColumn("Face", Color.Gray);
        }

        /// <summary>
        /// Gets or sets the search mask for the player name, face.
        /// </summary>
        public override string Mask
        {
            get => base.Mask;

            set
            {
                base.Mask = value;

                if (string.IsNullOrEmpty(value))
                {
                    // Clearing the mask also clears the tooltip of the previous selection. Invoke
                    // runs the change on the control's UI thread.
                    this.Invoke((MethodInvoker)(() => this.popupContainerEdit.ToolTip = string.Empty));
                }
            }
        }

        /// <summary>
        /// Sets the selected player’s name,face.
        /// </summary>
        public IReadOnlyList<FoundUserRow> Selected
        {
            set
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    // Names joined by ", ", e.g. users x and y give "x, y"; the tooltip lists each
                    // user on its own line.
                    this.Mask = string.Join(", ", value.Select(user => user.User.Name));

                    this.popupContainerEdit.ToolTip = string.Join(
                        Environment.NewLine,
                        value.Select(user => user.ToString(false)));

                    // Setting a selection always closes the popup.
                    this.popupContainerEdit.ClosePopup();
                }));
            }
        }

        /// <summary>
        /// Selects player.
        /// </summary>
        /// <param name="users">The found users to be added.</param>
        public void SetResultSelected(IReadOnlyList<FoundUserRow> users)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                var rows = ResultContent.GridView.RowCount;

                // Rows already selected stay selected; this loop only adds selections.
                for (var i = 0; i < rows; i++)
                {
                    var row = ResultContent.GridView.GetRow(i);

                    // The match relies on FoundUserRow equality between the given rows and the
                    // grid rows.
                    if (users.Contains(row))
                    {
                        ResultContent.GridView.SelectRow(i);
                    }
                }
            }));
        }
    }
}
