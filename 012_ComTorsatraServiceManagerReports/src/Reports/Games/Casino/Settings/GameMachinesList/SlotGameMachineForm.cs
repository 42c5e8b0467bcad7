/*
 * Dialog that edits a slot game machine on a "General" page inside the base game settings form.
 * The public constructor initializes the general control from the wizard bean and hooks the base
 * Save event so that saving writes that control's data. EnableSaving runs on the UI thread through
 * Invoke. While AlwaysDisableSaving is set, requests to enable saving are ignored, but requests to
 * disable still apply.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using System.ComponentModel;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
	internal class SlotGameMachineForm : BaseGameSettingsForm
	{
		bool alwaysDisableSaving;
		private readonly GameMachineGeneralControl gameMachineGeneralControl;
		private System.ComponentModel.IContainer components;

		private SlotGameMachineForm()
		{
			InitializeComponent();
			gameMachineGeneralControl = new GameMachineGeneralControl();
		}

		public SlotGameMachineForm(SlotGameMachineWizardBean bean) : this()
		{
			gameMachineGeneralControl.Init(bean);
			Save += SaveData;
		}

		protected override void AddPages()
		{
			// The general page is added before whatever the base AddPages adds.
			base.AddPage(gameMachineGeneralControl, "General");
			base.AddPages();
		}

		public GameMachineGeneralControl GameMachineGeneralControl 
		{ 
			get { return this.gameMachineGeneralControl; } 
		}

		public bool EnableSaving
		{
			set
			{
				Invoke(new MethodInvoker(() => 
				{ 
					if (value)
					{
						if (!alwaysDisableSaving)
						{
							base.EnableSaving = true;
						}
					}
					else
					{
						base.EnableSaving = false;
					}
				}));
			}
		}

		public bool AlwaysDisableSaving 
		{
			get => alwaysDisableSaving;
			set 
			{
				alwaysDisableSaving = value; 
			}
		}

		private void SaveData()
		{
			gameMachineGeneralControl.Save();
		}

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
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.SuspendLayout();
			// 
			// warningLabel
			// 
			this.warningLabel.Appearance.ForeColor = System.Drawing.Color.Black;
			this.warningLabel.Appearance.Options.UseForeColor = true;
			this.warningLabel.Location = new System.Drawing.Point(12, 354);
			this.warningLabel.Size = new System.Drawing.Size(337, 0);
			// 
			// prevButton
			// 
			this.prevButton.Location = new System.Drawing.Point(680, 354);
			// 
			// nextButton
			// 
			this.nextButton.Location = new System.Drawing.Point(761, 354);
			// 
			// saveButton
			// 
			this.saveButton.Location = new System.Drawing.Point(858, 354);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(939, 354);
			// 
			// tabControl
			// 
			this.tabControl.Location = new System.Drawing.Point(12, 12);
			this.tabControl.Size = new System.Drawing.Size(1002, 331);
			// 
			// SlotGameMachineForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "SlotGameMachineForm";
			this.Text = "BaseGameMachineForm";
			this.ClientSize = new System.Drawing.Size(1022, 389);
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
