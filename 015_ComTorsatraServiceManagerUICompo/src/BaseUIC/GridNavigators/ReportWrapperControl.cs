/*
 * Hosts one report control below a bar manager and rebuilds a shared popup menu from context tool
 * items; after each rebuild the report control receives the bar manager and menu, so both use the
 * same menu.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems;
using Com.Torsatra.ServiceManager.UIComponents.Properties;
using DevExpress.Utils;
using DevExpress.XtraBars;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    public partial class ReportWrapperControl : BaseInvokeControl
    {
        private readonly BaseReportControl reportControl;

        private IContainer components;
        private PopupMenu popupMenu;
        private BarManager barManager;
        private ImageCollection barImageCollection;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;

        public ReportWrapperControl(BaseReportControl reportControl)
        {
            this.InitializeComponent();

            this.barManager.ForceLinkCreate();

            DevExpressControlHelper.SetMouseDownEvent(this);

            this.reportControl = reportControl;
            // The report control fills the area left over by the bar dock controls.
            this.Controls.Add(reportControl);
            reportControl.Dock = DockStyle.Fill;
        }

        public void SetContextToolItems(IReadOnlyList<BaseToolItemViewModel> toolItems)
        {
            ToolItemManager.RefreshToolItems(toolItems);
            // Existing links are cleared before adding, so repeated calls replace the menu rather
            // than append to it; the items are refreshed first.
            RemoveContextToolItems();
            ToolItemManager.AddItems(toolItems, popupMenu);
            
            this.reportControl.SetMenu(barManager, popupMenu);
        }

        private void RemoveContextToolItems()
        {
            popupMenu.ItemLinks.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // The components container owns the bar manager, image collection and popup menu,
                // so disposing it releases them.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportWrapperControl));
            this.barManager = new BarManager(this.components);
            this.barImageCollection = new ImageCollection(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.popupMenu = new PopupMenu(this.components);
            ((ISupportInitialize)(this.barManager)).BeginInit();
            ((ISupportInitialize)(this.barImageCollection)).BeginInit();
            ((ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AutoSaveInRegistry = true;
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Images = this.barImageCollection;
            this.barManager.MaxItemId = 2;
            // 
            // barImageCollection
            // 
            this.barImageCollection.ImageSize = new System.Drawing.Size(24, 24);
            this.barImageCollection.ImageStream = ((ImageCollectionStreamer)(resources.GetObject("barImageCollection.ImageStream")));
            this.barImageCollection.InsertImage(Resources.Card, "Card", typeof(Resources), 0);
            this.barImageCollection.Images.SetKeyName(0, "Card");
            this.barImageCollection.InsertImage(Resources.OpenInExplorer, "OpenInExplorer", typeof(Resources), 1);
            this.barImageCollection.Images.SetKeyName(1, "OpenInExplorer");
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(150, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 150);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(150, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 150);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(150, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 150);
            // 
            // popupMenu
            // 
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // ReportWrapperControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ReportWrapperControl";
            ((ISupportInitialize)(this.barManager)).EndInit();
            ((ISupportInitialize)(this.barImageCollection)).EndInit();
            ((ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
