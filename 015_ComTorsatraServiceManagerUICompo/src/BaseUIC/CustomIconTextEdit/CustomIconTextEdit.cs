/*
 * A DevExpress text editor that draws an icon and reports clicks on it. Its static constructor
 * registers the editor type before first use. The view info locates the icon, and clicks inside it
 * are re-raised through the repository item with icon-relative coordinates. The IconClick event
 * only forwards to Properties.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomIconTextEdit
{
    public class CustomIconTextEdit : TextEdit
    {
        static CustomIconTextEdit()
        {
            RepositoryItemCustomIconTextEdit.RegisterCustomIconTextEdit();
        }

        public override String EditorTypeName
        {
            get
            {
                return "CustomIconTextEdit";
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCustomIconTextEdit Properties
        {
            get 
            {
                return (RepositoryItemCustomIconTextEdit)base.Properties;
            }
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs args)
        {
            // A click at (25, 8) with the icon at left 20, top 2 is re-raised as (5, 6). The base
            // handler still runs afterwards, so normal text-edit mouse handling is kept.
            var viewInfo = (CustomIconTextEditViewInfo)ViewInfo;
            if (viewInfo.IsIconClick(args.Location)) 
            {
                int x = args.X - viewInfo.IconRectangle.Left;
                int y = args.Y - viewInfo.IconRectangle.Top;
                System.Windows.Forms.MouseEventArgs iconArgs = new System.Windows.Forms.MouseEventArgs(args.Button, args.Clicks, x, y, args.Delta);
                Properties.RaiseIconClick(iconArgs);
            }
            base.OnMouseDown(args);
        }

        public event IconClickEventHandler IconClick
        {
            add { Properties.IconClick += value; }
            remove { Properties.IconClick -= value; }
        }
    }
}
