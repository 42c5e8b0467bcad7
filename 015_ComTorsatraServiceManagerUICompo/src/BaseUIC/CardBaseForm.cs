/*
 * Base card dialog with a content panel and Save/Close buttons; subclasses shape its flow by
 * overriding ValidateData, Save and IsChanged. Clicking Save validates, raises OnBeforeSave,
 * OnSave and OnAfterSave in that order, then closes, and an exception from any step stops the
 * close and is shown according to its type. Closing an editable card that has changes asks for
 * confirmation before OnClose is raised.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.Properties;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
	public class CardBaseForm : BaseForm
	{
		private IContainer components = null;
		protected PanelControl panel;
		protected BarManager barManager;
		protected SimpleButton closeButton;
		protected SimpleButton saveButton;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;

		public event EventHandler OnSave;
		public event EventHandler OnClose;
		public event EventHandler OnBeforeSave;
		public event EventHandler OnAfterSave;

		/// <summary>
		/// Starts true, so Save raises no events until a subclass clears it.
		/// </summary>
		private bool isReadonly = true;

		public CardBaseForm()
		{
			InitializeComponent();
			Icon = AppIco.Icon;
		}

		protected bool IsReadonly
		{
			get => isReadonly;
			set => isReadonly = value;
		}

		/// <summary>
		/// The base form never reports changes, so closing never prompts unless a subclass
		/// overrides this.
		/// </summary>
		protected virtual bool IsChanged => false;

		protected virtual bool ValidateData()
		{
			return true;
		}


		protected virtual void Save()
		{
			// A read-only card returns silently here, yet saveButton_Click still closes the form
			// afterwards.
			if (isReadonly)
				return;
			// An exception from a handler skips the remaining events, so an OnBeforeSave handler
			// can veto the save by throwing.
			if (OnBeforeSave != null)
				OnBeforeSave(this, new EventArgs());
			if (OnSave != null)
				OnSave(this, new EventArgs());
			if (OnAfterSave != null)
				OnAfterSave(this, new EventArgs());
		}


		private void cardForm_Closing(object sender, CancelEventArgs e)
		{
			try
			{
				if ((!isReadonly) && IsChanged)
				{
					// Answering No cancels the close and skips OnClose; any other answer lets the
					// close proceed.
					if (MessageHelper.ShowQuestionMessage(Resources.Q_CARD_CLOSE) == DialogResult.No)
					{
						e.Cancel = true;
						return;
					}
				}
				if (OnClose != null)
					OnClose(this, new EventArgs());
			}
			catch (Exception ex)
			{
				MessageHelper.ProcessGUIError(ex);
			}
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			try
			{
				if (ValidateData())
				{
					Save();
					// Reached only when Save threw nothing; a failed ValidateData keeps the form
					// open without a message from here.
					Close();
				}
			}
			catch (LogicException ex)
			{
				MessageHelper.ProcessError(ex);
			}
			catch (InvalidUserInputDataException ex)
			{
				MessageHelper.ShowErrorMessage(ex.Message);
			}
			catch (ServerNameAlreadyExistException ex)
			{
				MessageHelper.ShowErrorMessage(ex.Message);
			}
			catch (Exception ex)
			{
				MessageHelper.ProcessGUIError(ex);
			}
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		#region Properties

		public bool EnableSave
		{
			set
			{
				// Routed through Invoke so the setter can be called from a worker thread.
				Invoke(new MethodInvoker(() => { saveButton.Enabled = value; }));
			}
			get { return saveButton.Enabled; }
		}

		#endregion

		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			panel = new DevExpress.XtraEditors.PanelControl();
			barManager = new DevExpress.XtraBars.BarManager();
			barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			closeButton = new DevExpress.XtraEditors.SimpleButton();
			saveButton = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize) (panel)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (barManager)).BeginInit();
			SuspendLayout();
			panel.Anchor =
				((AnchorStyles)
					(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
					  | System.Windows.Forms.AnchorStyles.Left)
					 | System.Windows.Forms.AnchorStyles.Right));
			panel.BorderStyle = BorderStyles.NoBorder;
			panel.Location = new System.Drawing.Point(0, 0);
			panel.Name = "panel";
			panel.Size = new System.Drawing.Size(350, 301);
			panel.TabIndex = 0;
			barManager.AllowCustomization = false;
			barManager.AllowQuickCustomization = false;
			barManager.AutoSaveInRegistry = true;
			barManager.DockControls.Add(barDockControlTop);
			barManager.DockControls.Add(barDockControlBottom);
			barManager.DockControls.Add(barDockControlLeft);
			barManager.DockControls.Add(barDockControlRight);
			barManager.Form = this;
			barManager.MaxItemId = 4;
			barDockControlTop.CausesValidation = false;
			barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			barDockControlTop.Location = new System.Drawing.Point(0, 0);
			barDockControlTop.Size = new System.Drawing.Size(350, 0);
			barDockControlBottom.CausesValidation = false;
			barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			barDockControlBottom.Location = new System.Drawing.Point(0, 350);
			barDockControlBottom.Size = new System.Drawing.Size(350, 0);
			barDockControlLeft.CausesValidation = false;
			barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			barDockControlLeft.Size = new System.Drawing.Size(0, 350);
			barDockControlRight.CausesValidation = false;
			barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			barDockControlRight.Location = new System.Drawing.Point(350, 0);
			barDockControlRight.Size = new System.Drawing.Size(0, 350);
			closeButton.Anchor =
				((AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			closeButton.Location = new System.Drawing.Point(259, 315);
			closeButton.Name = "closeButton";
			closeButton.Size = new System.Drawing.Size(75, 23);
			closeButton.TabIndex = 2;
			closeButton.Text = "Close";
			closeButton.Click += new System.EventHandler(closeButton_Click);
			saveButton.Anchor =
				((AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			saveButton.Location = new System.Drawing.Point(178, 315);
			saveButton.Name = "saveButton";
			saveButton.Size = new System.Drawing.Size(75, 23);
			saveButton.TabIndex = 1;
			saveButton.Text = "Save";
			saveButton.Click += new System.EventHandler(saveButton_Click);
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = closeButton;
			ClientSize = new System.Drawing.Size(350, 350);
			Controls.Add(closeButton);
			Controls.Add(saveButton);
			Controls.Add(panel);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			Name = "CardBaseForm";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "CardBaseForm";
			this.Closing += new CancelEventHandler(cardForm_Closing);
			((System.ComponentModel.ISupportInitialize) (panel)).EndInit();
			((System.ComponentModel.ISupportInitialize) (barManager)).EndInit();
			ResumeLayout(false);
		}

		#endregion
	}
}
