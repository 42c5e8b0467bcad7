/*
 * Paints the icon for the custom text edit after the standard text content. Before each paint, the
 * repository item's OnIconSelection is raised with the view info's image list and index, and
 * handlers may change the index. A null list or an index of -1 paints a white box over the icon
 * area instead.
 */
using System;
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomIconTextEdit
{
    class CustomIconTextEditPainter : TextEditPainter
    {
        protected override void DrawContent(ControlGraphicsInfoArgs info)
        {
            base.DrawContent(info);
            DrawIcon(info);
        }

        protected virtual void DrawIcon(ControlGraphicsInfoArgs infoArgs) 
        {
            var viewInfo = (CustomIconTextEditViewInfo)infoArgs.ViewInfo;
            OnIconSelectionEventArgs ev = new OnIconSelectionEventArgs(viewInfo.ImageList, viewInfo.ImageIndex);
            viewInfo.Item.RaiseOnIconSelection(ev);
            // The selection event is raised on every paint, so the index handlers choose can
            // differ from one paint to the next.
            if (ev.ImageList != null && ev.ImageIndex != -1)
                infoArgs.Cache.Paint.DrawImage(infoArgs.Cache, ev.ImageList, ev.ImageIndex, viewInfo.IconRectangle, true);
            else
                infoArgs.Graphics.FillRectangle(infoArgs.Cache.GetSolidBrush(Color.White), viewInfo.IconRectangle);
        }
    }

    /// <summary>
    /// The image list is fixed at construction; only ImageIndex can be changed by handlers.
    /// </summary>
    public class OnIconSelectionEventArgs : EventArgs
    {
        private int imageIndex;
        private readonly object imageList;

        public OnIconSelectionEventArgs(object imageList, int imageIndex)
        {
            this.imageList = imageList;
            this.imageIndex = imageIndex;
        }

        public virtual int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; }
        }

        public virtual object ImageList
        {
            get { return imageList; }
        }
    }
}
