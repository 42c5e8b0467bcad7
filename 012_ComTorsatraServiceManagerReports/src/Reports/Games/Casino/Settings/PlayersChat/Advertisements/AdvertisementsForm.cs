/*
 * A DevExpress dialog for editing chat advertisements, with one tab per face taken from the bean.
 * A single shared panel, holding the advertisement list and the settings editors, is moved onto
 * whichever tab is selected, and the list shows only that face's advertisements in rotation order.
 * Editor values are written back to the selected advertisement after validation, when the tab or
 * the selection changes, and before saving. The bean supplies the data and receives the Save and
 * LoadImages requests, and it reports back through the OnLoad, OnLoadImages and OnSave callbacks
 * that the constructor assigns. A nested helper compares the editors with each advertisement's
 * initial snapshot to mark changed fields.
 */
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Linq;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using System.Drawing.Imaging;
using DevExpress.Utils.Menu;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Common;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;

using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.Advertisements
{
	/// <summary>
	/// The form and the bean are coupled both ways: the form holds the bean, and the bean holds
	/// delegates into the form.
	/// </summary>
	internal class AdvertisementsForm : BaseForm
	{
		/// <summary>
		/// Tooltip for the list's changed-value icon, shown when an advertisement differs from its
		/// initial snapshot.
		/// </summary>
		private const string TOOLTIP = "Advertisement has\nunsaved changes";

		private const string NEW_ADVERTISEMENT = "New Advertisement {0}";
		private const string ADVERTISEMENT_ALREADY_EXISTS = "Advertisement already exists";

		private const string IMAGE_TOOLTIP = "Large file size can make difficulties for players with poor internet connection";

		/// <summary>
		/// Width and height bounds passed to ImageUtils.Resize for the stored image, equal to the
		/// picture editor's size and its prompt text.
		/// </summary>
		private static readonly Size IMAGE_MAX_SIZE = new Size(348, 129);
		/// <summary>
		/// Bounds for the smaller copy stored in PreviewImage.
		/// </summary>
		private static readonly Size PREVIEW_IMAGE_MAX_SIZE = new Size(173, 64);

		private const string SIZE_IN_MB = "{0} MB";
		private const string SIZE_IN_KB = "{0} KB";

		private const string UPLOAD = "Upload";
		private const string CHANGE = "Change";

		private const string DELETE_QUESTION = "Do you really want to delete advertisement: '{0}'?";

		/// <summary>
		/// Colour for the size label once a picture reaches the megabyte warning threshold.
		/// </summary>
		private static readonly Color WARNING_LINK_COLOR = Color.FromArgb(255, 106, 0);

		/// <summary>
		/// Encoded bytes of the picture now shown, or null when none is shown; the download item
		/// and the ImageChanged comparison read it.
		/// </summary>
		private byte[] selectedImageBytes = null;

		private readonly AdvertisementsBean bean;
		private readonly AdvertisementChangedValueControlGroups changedValueControlGroups;

		/// <summary>
		/// Sets up state that does not depend on the bean; the public constructor chains here
		/// first, so the controls exist before the bean and the change tracker are attached.
		/// </summary>
		private AdvertisementsForm()
		{
			InitializeComponent();

			pictureEdit.Properties.Appearance.Font = new Font(pictureEdit.Properties.Appearance.Font, FontStyle.Bold);

			listBoxStyledTreeListControl.SetChangedValueIconTooTip(TOOLTIP);
			listBoxStyledTreeListControl.HideDeleteColumn();

			// A picture and a name are required before validation passes.
			dxValidationProvider.SetValidationRule(pictureEdit, new RequiredValidationRule());
			dxValidationProvider.SetValidationRule(advertisementNameTextEdit, new RequiredValidationRule());
			dxValidationProvider.SetValidationRule(showTimeTextEdit, new NullValidationRule());

			advertisementNameTextEdit.Properties.MaxLength = 50;
			urlTextEdit.Properties.MaxLength = 1024;

			// The ShowTime getter casts EditValue to int, while the designer leaves it as an empty
			// string, so an integer is stored here.
			showTimeTextEdit.SetTextEditMask(LocalValidityMasks.Integer6);
			ShowTime = 0;

			// Right-clicking the picture opens the Upload/Download popup.
			barManager.SetPopupContextMenu(pictureEdit, popupMenu);

			EnableDownloadMenu(false);
			// The panels stay disabled until an advertisement is initialized.
			ResetControls();
		}

		public AdvertisementsForm(AdvertisementsBean bean)
			: this()
		{
			this.bean = bean;
			this.bean.OnLoad = OnLoad;
			this.bean.OnLoadImages = OnLoadImages;
			this.bean.OnSave = OnSave;

			// Created last because its constructor reads the form's editors and labels.
			this.changedValueControlGroups = new AdvertisementChangedValueControlGroups(bean, this);
		}

		private string AdvertisementName
		{
			get { return (string)advertisementNameTextEdit.EditValue; }
			set { advertisementNameTextEdit.EditValue = value; }
		}

		private int ShowTime
		{
			get { return (int)showTimeTextEdit.EditValue; }
			set { showTimeTextEdit.EditValue = value; }
		}

		/// <summary>
		/// An empty field becomes null, so a blank URL compares equal to a null LinkUrl in
		/// LinkUrlChanged.
		/// </summary>
		private string Url
		{
			get { return !String.IsNullOrEmpty(urlTextEdit.Text) ? urlTextEdit.Text : null; }
			set { urlTextEdit.EditValue = value; }
		}

		/// <summary>
		/// The enabled state is kept only as the status text, and the hyperlink offers the opposite
		/// action.
		/// </summary>
		private bool AdvertisemenEnabled
		{
			get { return statusTextEdit.Text == "Published"; }
			set
			{
				statusTextEdit.Text = value ? "Published" : "Unpublished";
				statusHyperlink.Text = value ? "Unpublish" : "Publish";
			}
		}

		private void SetImage(Image image)
		{
			pictureEdit.Image = image;
		}

		private void EnableControls(bool enabled)
		{
			pagePanelControl.Enabled = enabled;
			settingsPanelControl.Enabled = enabled;
		}

		/// <summary>
		/// selectedImageBytes must be set beforehand, because SetImageSizeInfo reads its Length.
		/// </summary>
		private void ShowPictureControls()
		{
			SetImageSizeInfo(selectedImageBytes);
			ShowPictureSizePanel(true);

			uploadHyperLinkEdit.Text = CHANGE;

			EnableDownloadMenu(true);
		}

		private void HidePictureControls()
		{
			ShowPictureSizePanel(false);

			sizeLabelControl.Text = null;
			uploadHyperLinkEdit.Text = UPLOAD;

			EnableDownloadMenu(false);
		}

		/// <summary>
		/// Used while an image is still loading, so nothing can be edited until OnLoadImages runs.
		/// </summary>
		private void ResetControls()
		{
			EnableControls(false);
			EnableSave(false);

			SetImage(null);
			HidePictureControls();
		}

		private void ShowPictureSizePanel(bool show)
		{
			pictureSizePanelControl.Visible = show;
		}

		private void EnableDownloadMenu(bool enable)
		{
			downloadBarButtonItem.Enabled = enable;
		}

		private void EnableSave(bool enable)
		{
			saveSimpleButton.Enabled = enable;
		}

		/// <summary>
		/// Up is disabled at the first item and Down at the last; both are disabled when the list
		/// is empty.
		/// </summary>
		private void UpdateButtons()
		{
			if (!listBoxStyledTreeListControl.IsEmpty)
			{
				upBarButtonItem.Enabled = !listBoxStyledTreeListControl.FirstItemSelected;
				downBarButtonItem.Enabled = !listBoxStyledTreeListControl.LastItemSelected;
			}
			else
			{
				upBarButtonItem.Enabled = false;
				downBarButtonItem.Enabled = false;
			}
		}

		/// <summary>
		/// Bean callback, marshalled onto the form's thread through Invoke. It replaces the
		/// placeholder tab with one tab per face and selects the selected advertisement's face.
		/// </summary>
		private void OnLoad(bool loaded)
		{
			Invoke(new MethodInvoker(() =>
			{
				if (loaded)
				{
					tabControl.TabPages.Clear();
					foreach (string face in bean.Faces)
					{
						var xtraTabPage = tabControl.TabPages.Add(face);
						if (bean.SelectedAdvertisement != null && bean.SelectedAdvertisement.Face == face)
						{
							tabControl.SelectedTabPage = xtraTabPage;
						}
					}

					if (bean.OperationType == OperationType.Create)
					{
						AddAdvertisement();
					}
					else
					{
						Init(bean.SelectedAdvertisement);
						// Cleared after use, so later tab changes pass null rather than this
						// advertisement to AddValues.
						bean.SelectedAdvertisement = null;
					}

					// The handlers are attached only now, so page changes and list selections made
					// while the tabs are rebuilt do not trigger validation or Init.
					tabControl.SelectedPageChanging += tabControl_SelectedPageChanging;

					listBoxStyledTreeListControl.SelectedItemChanged = SelectedItemChanged;
					listBoxStyledTreeListControl.BeforeSelectItem = BeforeSelectItem;
				}
			}));
		}

		/// <summary>
		/// Called after bean.LoadImages. The editors are re-enabled even when loading failed, just
		/// without a picture.
		/// </summary>
		private void OnLoadImages(bool isLoaded, BLAdvertisementEditable advertisement)
		{
			Invoke(new MethodInvoker(() =>
			{
				if (isLoaded)
				{
					UploadImage(advertisement.Image);
				}

				EnableControls(true);

				UpdateButtons();
				EnableSave(true);
			}));
		}

		/// <summary>
		/// On success the dialog closes; on failure Save is re-enabled, since the click handler
		/// disabled it.
		/// </summary>
		private void OnSave(bool loaded)
		{
			Invoke(new MethodInvoker(() =>
			{
				if (loaded)
				{
					Close();
				}
				else
				{
					EnableSave(true);
				}
			}));
		}

		/// <summary>
		/// Checks the name only against the other items in the current tab's list, using
		/// ReferenceEquals to skip the selected item itself. The comparison is ordinal and
		/// case-sensitive. On success it clears every error on dxErrorProvider.
		/// </summary>
		private bool CheckAdvertisementName()
		{
			var advertisement = SelectedAdvertisement;
			var advertisements = GetAdvertisements();
			if (advertisement != null && !advertisements.IsEmpty())
			{
				foreach (BLAdvertisementEditable existingAdvertisement in advertisements)
				{
					if (!ReferenceEquals(existingAdvertisement, advertisement) && existingAdvertisement.Name == AdvertisementName)
					{
						dxErrorProvider.SetError(advertisementNameTextEdit, ADVERTISEMENT_ALREADY_EXISTS);
						return false;
					}
				}
			}

			dxErrorProvider.ClearErrors();
			return true;
		}

		/// <summary>
		/// An empty list has nothing to validate. Both checks always run, so both error markers can
		/// appear at once.
		/// </summary>
		private bool ValidateEditors()
		{
			if (listBoxStyledTreeListControl.IsEmpty)
			{
				return true;
			}

			int errorsCount = 0;
			if (!dxValidationProvider.Validate())
			{
				errorsCount++;
			}

			if (!CheckAdvertisementName())
			{
				errorsCount++;
			}

			return errorsCount == 0;
		}

		/// <summary>
		/// The picture is not copied here, because UploadImage writes Image and PreviewImage
		/// straight onto the advertisement.
		/// </summary>
		private void SaveSelectedAdvertisement()
		{
			var advertisement = SelectedAdvertisement;
			if (advertisement == null)
			{
				return;
			}

			advertisement.Name = AdvertisementName;
			advertisement.ShowTime = ShowTime;
			advertisement.LinkUrl = Url;
			advertisement.Enabled = AdvertisemenEnabled;

			listBoxStyledTreeListControl.UpdateItems();
		}

		/// <summary>
		/// Flushes the open editor, then fills in any missing previews across all faces. Save stays
		/// disabled until OnSave reports the result.
		/// </summary>
		private void saveSimpleButton_Click(object sender, EventArgs e)
		{
			if (!ValidateEditors())
			{
				return;
			}

			SaveSelectedAdvertisement();
			foreach (var advertisement in bean.Advertisements)
			{
				SetPreviewImageForOldAdvertisement(advertisement);
			}

			EnableSave(false);

			if (bean.Save != null)
			{
				bean.Save();
			}
		}

		private void cancelSimpleButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Whatever position change the list control makes, UpdateOrder then stores the list's new
		/// sequence into Order.
		/// </summary>
		private void upBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			listBoxStyledTreeListControl.SelectPreveItem();

			UpdateOrder();

			UpdateButtons();
		}

		private void downBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			listBoxStyledTreeListControl.SelectNextItem();

			UpdateOrder();

			UpdateButtons();
		}

		/// <summary>
		/// Renumbers the current tab's items by list position, so items A, B, C get Order 0, 1 and
		/// 2, and each face keeps its own sequence starting at 0.
		/// </summary>
		private void UpdateOrder()
		{
			var advertisements = listBoxStyledTreeListControl.GetValues<BLAdvertisementEditable>();
			int newOrder = 0;

			foreach (var advertisement in advertisements)
			{
				advertisement.Order = newOrder++;
			}

			listBoxStyledTreeListControl.UpdateItems();
		}

		private void SetImageSizeInfo(byte [] imageBytes)
		{
			// Reset first, so a warning from a previous picture does not carry over.
			sizeLabelControl.ForeColor = Color.Empty;
			sizeLabelControl.ToolTip = string.Empty;

			// Example: 500,000 bytes divided by 1024 gives 488.3, shown as "488 KB". Example:
			// 1,600,000 bytes gives 1562 KB, and 1562 / 1024 = 1.53 rounds to 2, so the label
			// shows "2 MB" in the warning colour. The warning starts at 1536 KB.
			int sizeKBytes = (int)Math.Round(imageBytes.Length / 1024.0);
			if (sizeKBytes >= 1024)
			{
				var sizeMBytes = (int)Math.Round(sizeKBytes / 1024.0);
				sizeLabelControl.Text = string.Format(SIZE_IN_MB, sizeMBytes);
				if (sizeMBytes > 1)
				{
					sizeLabelControl.ForeColor = WARNING_LINK_COLOR;
					sizeLabelControl.ToolTip = IMAGE_TOOLTIP;
				}
			}
			else
			{
				sizeLabelControl.Text = string.Format(SIZE_IN_KB, sizeKBytes);
			}
		}

		/// <summary>
		/// A saved advertisement (non-null Guid) without image bytes has its picture requested from
		/// the bean, with the editors disabled until OnLoadImages. With no advertisement, the
		/// fields are cleared and only the settings panel is disabled, so the list stays usable.
		/// The change styles are refreshed in every case.
		/// </summary>
		private void Init(BLAdvertisementEditable advertisement)
		{
			if (advertisement != null)
			{
				AdvertisementName = advertisement.Name;
				ShowTime = advertisement.ShowTime;
				Url = advertisement.LinkUrl;
				AdvertisemenEnabled = advertisement.Enabled;

				if (advertisement.Guid != null && advertisement.Image == null)
				{
					ResetControls();
					if (bean.LoadImages != null)
					{
						bean.LoadImages(advertisement.Guid);
					}
				}
				else
				{
					UploadImage(advertisement.Image);

					EnableControls(true);

					UpdateButtons();
					EnableSave(true);
				}
			}
			else
			{
				AdvertisementName = null;
				ShowTime = 0;
				Url = null;
				AdvertisemenEnabled = false;
				UploadImage(null);

				settingsPanelControl.Enabled = false;
			}

			changedValueControlGroups.CheckAndSetChangedValueStyles();
		}

		private ICollection<BLAdvertisementEditable> GetAdvertisements()
		{
			return listBoxStyledTreeListControl.GetValues<BLAdvertisementEditable>();
		}

		/// <summary>
		/// The generated name is unique within the current tab's list, and the new item belongs to
		/// the selected tab's face.
		/// </summary>
		private void AddAdvertisement()
		{
			string name = StringUtils.GenerateName(GetAdvertisements(), NEW_ADVERTISEMENT);

			var newAdvert = new BLAdvertisementEditable(tabControl.SelectedTabPage.Text, name);
			bean.Advertisements.Add(newAdvert);

			listBoxStyledTreeListControl.AddValue(newAdvert);
			UpdateOrder();
			Init(newAdvert);
		}

		/// <summary>
		/// The current item must be valid before another is added.
		/// </summary>
		private void addBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ValidateEditors())
			{
				return;
			}

			AddAdvertisement();
		}

		/// <summary>
		/// After removal the remaining items are renumbered and revalidated; when the list becomes
		/// empty, stale validation errors are cleared instead.
		/// </summary>
		private void deleteBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (MessageHelper.ShowQuestionMessage(string.Format(DELETE_QUESTION, SelectedAdvertisement.Name)) == DialogResult.No)
			{
				return;
			}

			bean.Advertisements.Remove(SelectedAdvertisement);

			listBoxStyledTreeListControl.DeleteSelectedItem();
			UpdateOrder();

			UpdateButtons();

			if (!listBoxStyledTreeListControl.IsEmpty)
			{
				ValidateEditors();
			}
			else
			{
				DevExpressControlHelper.ClearErrors(dxValidationProvider);
			}
		}

		/// <summary>
		/// Leaving a tab requires valid editors; otherwise the change is cancelled and the user
		/// stays on the current tab.
		/// </summary>
		private void tabControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
		{
			if (ValidateEditors())
			{
				SaveSelectedAdvertisement();
			}
			else
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Moves the shared panel onto the new page and loads that face's items sorted by Order.
		/// Items that are new (no Guid) or not Equal to their initial snapshot get the changed
		/// icon.
		/// </summary>
		private void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			if (e.Page == null)
			{
				return;
			}

			e.Page.Controls.Add(pagePanelControl);

			var advertisements = bean.Advertisements.Where(channel => channel.Face == e.Page.Text).ToList();
			advertisements.Sort(delegate (BLAdvertisementEditable first, BLAdvertisementEditable next)
			{
				return first.Order.CompareTo(next.Order);
			});

			listBoxStyledTreeListControl.AddValues(advertisements, bean.SelectedAdvertisement);
			UpdateButtons();

			foreach (var advertisement in advertisements)
			{
				if (advertisement.Guid != null)
				{
					var initialAdvertisement = bean.InitialAdvertisements[advertisement.Guid];
					if (advertisement.Equals(initialAdvertisement))
					{
						continue;
					}
				}

				listBoxStyledTreeListControl.ShowChangedValueIcon(advertisement);
			}
		}

		/// <summary>
		/// Delete is only enabled while an item is selected.
		/// </summary>
		private void SelectedItemChanged()
		{
			var advertisement = SelectedAdvertisement;
			Init(advertisement);

			deleteBarButtonItem.Enabled = advertisement != null;
			if (advertisement == null)
			{
				return;
			}

			UpdateButtons();
		}

		/// <summary>
		/// The list asks this before changing its selection, and returning false keeps the current
		/// item. A deleted item skips validation but is still flushed.
		/// </summary>
		private bool BeforeSelectItem(bool isDeletingItem)
		{
			if (isDeletingItem || ValidateEditors())
			{
				SaveSelectedAdvertisement();
				return true;
			}

			return false;
		}

		private BLAdvertisementEditable SelectedAdvertisement
		{
			get { return listBoxStyledTreeListControl.GetSelectedValue<BLAdvertisementEditable>(); }
		}

		/// <summary>
		/// Only toggles the editor; the advertisement changes when SaveSelectedAdvertisement runs.
		/// </summary>
		private void statusHyperlink_Click(object sender, EventArgs e)
		{
			AdvertisemenEnabled = !AdvertisemenEnabled;
		}

		private void textEdit_EditValueChanged(object sender, EventArgs e)
		{
			advertisementNameLabelControl.Text = AdvertisementName;
		}

		/// <summary>
		/// Fixes the designed size as the smallest allowed size.
		/// </summary>
		private void AdvertisementsForm_Load(object sender, EventArgs e)
		{
			MinimumSize = new Size(Width, Height);
		}

		/// <summary>
		/// Besides the required rule, a name is also checked for duplicates whenever it loses
		/// focus.
		/// </summary>
		private void advertisementNameTextEdit_Validated(object sender, EventArgs e)
		{
			dxValidationProvider.Validate((Control)sender);
			CheckAdvertisementName();
		}

		private void textEdit_Validated(object sender, EventArgs e)
		{
			dxValidationProvider.Validate((Control)sender);
		}

		private static Image GetImage(Image originalImage)
		{
			return ImageUtils.Resize(originalImage, IMAGE_MAX_SIZE.Width, IMAGE_MAX_SIZE.Height);
		}

		private static Image GetPreviewImage(Image originalImage)
		{
			return ImageUtils.Resize(originalImage, PREVIEW_IMAGE_MAX_SIZE.Width, PREVIEW_IMAGE_MAX_SIZE.Height);
		}

		/// <summary>
		/// Returns when the dialog yields no image. The original's RawFormat is kept so both
		/// encodings use the source format, and the preview is resized from the original, not from
		/// the already shrunk image. The resized image stays displayed, so only the original is
		/// disposed.
		/// </summary>
		private void UploadImage()
		{
			dxValidationProvider.RemoveControlError(pictureEdit);

			using (var originalImage = ImageUtils.OpenDialogImage())
			{
				if (originalImage == null)
				{
					return;
				}

				var advertisement = SelectedAdvertisement;
				ImageFormat format = originalImage.RawFormat;

				var image = GetImage(originalImage);
				selectedImageBytes = ImageUtils.ToByteArray(image, format);
				advertisement.Image = selectedImageBytes;

				using (var previewImage = GetPreviewImage(originalImage))
				{
					advertisement.PreviewImage = ImageUtils.ToByteArray(previewImage, format);
				}

				SetImage(image);
				ShowPictureControls();
			}
		}

		/// <summary>
		/// Shows stored bytes without re-encoding them, or clears the picture when there are none.
		/// </summary>
		private void UploadImage(byte[] imageBytes)
		{
			if (!imageBytes.IsEmpty())
			{
				selectedImageBytes = imageBytes;
				SetImage(ImageUtils.ToImage(selectedImageBytes));
				ShowPictureControls();
			}
			else
			{
				selectedImageBytes = null;
				SetImage(null);
				HidePictureControls();
			}
		}

		/// <summary>
		/// Fills in previews for advertisements that have an image but no preview, such as those
		/// loaded from storage without one.
		/// </summary>
		private void SetPreviewImageForOldAdvertisement(BLAdvertisementEditable advertisement)
		{
			if (advertisement.Image != null && advertisement.PreviewImage == null)
			{
				using (var originalImage = ImageUtils.ToImage(advertisement.Image))
				{
					using (var previewImage = GetPreviewImage(originalImage))
					{
						advertisement.PreviewImage = ImageUtils.ToByteArray(previewImage, originalImage.RawFormat);
					}
				}
			}
		}

		private void uploadHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			// Marks the event handled so the editor's default link handling does not run; the link
			// only triggers the upload.
			e.Handled = true;
			UploadImage();
		}

		private void uploadBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			UploadImage();
		}

		/// <summary>
		/// Reachable only while a picture is shown, because EnableDownloadMenu follows
		/// ShowPictureControls and HidePictureControls.
		/// </summary>
		private void downloadBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (var image = ImageUtils.ToImage(selectedImageBytes))
			{
				ImageUtils.SaveDialogImage(image, image.RawFormat);
			}
		}

		private void pictureEdit_MouseDown(object sender, MouseEventArgs e)
		{
			// A right click is left to the popup menu attached in the constructor.
			if (e.Button != MouseButtons.Left)
			{
				return;
			}

			UploadImage();
		}

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;
		private DevExpress.XtraEditors.SimpleButton saveSimpleButton;
		private DevExpress.XtraEditors.LabelControl showForLabelControl;
		private DevExpress.XtraEditors.LabelControl urlLabelControl;
		private DevExpress.XtraEditors.LabelControl nameLabelControl;
		private DevExpress.XtraEditors.LabelControl pictureLabelControl;
		private DevExpress.XtraEditors.PictureEdit pictureEdit;
		private DevExpress.XtraEditors.TextEdit urlTextEdit;
		private DevExpress.XtraEditors.TextEdit advertisementNameTextEdit;
		private DXValidationProvider dxValidationProvider;
		private DevExpress.XtraEditors.LabelControl secondsLabelControl;
		private ListBoxStyledTreeListControl listBoxStyledTreeListControl;
		private DXErrorProvider dxErrorProvider;
		private DevExpress.XtraEditors.HyperLinkEdit uploadHyperLinkEdit;
		private DevExpress.XtraEditors.LabelControl sizeLabelControl;
		private DevExpress.XtraEditors.LabelControl sizeTextLabelControl;
		private DevExpress.XtraBars.PopupMenu popupMenu;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem uploadBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem downloadBarButtonItem;
		private DevExpress.XtraEditors.PanelControl pictureSizePanelControl;
		private DevExpress.XtraEditors.TextEdit showTimeTextEdit;
		private DevExpress.XtraTab.XtraTabControl tabControl;
		/// <summary>
		/// A designer placeholder, removed when OnLoad clears the tabs.
		/// </summary>
		private DevExpress.XtraTab.XtraTabPage faceTabPage;
		/// <summary>
		/// The single panel that tabControl_SelectedPageChanged moves between pages.
		/// </summary>
		private DevExpress.XtraEditors.PanelControl pagePanelControl;
		private DevExpress.XtraBars.Bar mainMenu;
		private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
		private DevExpress.XtraBars.BarButtonItem addBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem upBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem downBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem deleteBarButtonItem;
		private DevExpress.XtraEditors.PanelControl settingsPanelControl;
		private DevExpress.XtraEditors.LabelControl advertisementNameLabelControl;
		private DevExpress.XtraEditors.LabelControl advertisementLabelControl;
		private DevExpress.XtraEditors.HyperlinkLabelControl statusHyperlink;
		private DevExpress.XtraEditors.TextEdit statusTextEdit;
		private DevExpress.XtraEditors.LabelControl statusLabelControl;
		private FlowLayoutPanel advertisementFlowLayoutPanel;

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
			this.components = new System.ComponentModel.Container();
			this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			this.saveSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.mainMenu = new DevExpress.XtraBars.Bar();
			this.addBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.upBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.downBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.deleteBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.uploadBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.downloadBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.listBoxStyledTreeListControl = new ListBoxStyledTreeListControl();
			this.showTimeTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.pictureSizePanelControl = new DevExpress.XtraEditors.PanelControl();
			this.sizeLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.sizeTextLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.uploadHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
			this.secondsLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.urlTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.advertisementNameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.nameLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
			this.showForLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.urlLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.pictureLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.dxValidationProvider = new DXValidationProvider(this.components);
			this.dxErrorProvider = new DXErrorProvider(this.components);
			this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.tabControl = new DevExpress.XtraTab.XtraTabControl();
			this.faceTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.pagePanelControl = new DevExpress.XtraEditors.PanelControl();
			this.settingsPanelControl = new DevExpress.XtraEditors.PanelControl();
			this.advertisementFlowLayoutPanel = new FlowLayoutPanel();
			this.advertisementLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.advertisementNameLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.statusHyperlink = new DevExpress.XtraEditors.HyperlinkLabelControl();
			this.statusTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.statusLabelControl = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.showTimeTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureSizePanelControl)).BeginInit();
			this.pictureSizePanelControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uploadHyperLinkEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.urlTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.advertisementNameTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.faceTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pagePanelControl)).BeginInit();
			this.pagePanelControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.settingsPanelControl)).BeginInit();
			this.settingsPanelControl.SuspendLayout();
			this.advertisementFlowLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusTextEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// cancelSimpleButton
			// 
			this.cancelSimpleButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.cancelSimpleButton.Location = new Point(613, 358);
			this.cancelSimpleButton.Name = "cancelSimpleButton";
			this.cancelSimpleButton.Size = new Size(75, 23);
			this.cancelSimpleButton.TabIndex = 4;
			this.cancelSimpleButton.Text = "Cancel";
			this.cancelSimpleButton.Click += new EventHandler(this.cancelSimpleButton_Click);
			// 
			// saveSimpleButton
			// 
			this.saveSimpleButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.saveSimpleButton.Location = new Point(532, 358);
			this.saveSimpleButton.Name = "saveSimpleButton";
			this.saveSimpleButton.Size = new Size(75, 23);
			this.saveSimpleButton.TabIndex = 3;
			this.saveSimpleButton.Text = "Save";
			this.saveSimpleButton.Click += new EventHandler(this.saveSimpleButton_Click);
			// 
			// barManager
			// 
			this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			this.mainMenu});
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.DockControls.Add(this.standaloneBarDockControl1);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.uploadBarButtonItem,
			this.downloadBarButtonItem,
			this.addBarButtonItem,
			this.upBarButtonItem,
			this.downBarButtonItem,
			this.deleteBarButtonItem});
			this.barManager.MainMenu = this.mainMenu;
			this.barManager.MaxItemId = 9;
			// 
			// mainMenu
			// 
			this.mainMenu.BarName = "Custom 2";
			this.mainMenu.DockCol = 0;
			this.mainMenu.DockRow = 0;
			this.mainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.mainMenu.FloatLocation = new Point(520, 181);
			this.mainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.addBarButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.upBarButtonItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.downBarButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.deleteBarButtonItem, true)});
			this.mainMenu.OptionsBar.AllowQuickCustomization = false;
			this.mainMenu.OptionsBar.DrawDragBorder = false;
			this.mainMenu.OptionsBar.MultiLine = true;
			this.mainMenu.OptionsBar.UseWholeRow = true;
			this.mainMenu.StandaloneBarDockControl = this.standaloneBarDockControl1;
			this.mainMenu.Text = "Custom 2";
			// 
			// addBarButtonItem
			// 
			this.addBarButtonItem.Caption = "Add new";
			this.addBarButtonItem.Glyph = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.advert_add;
			this.addBarButtonItem.Id = 5;
			this.addBarButtonItem.Name = "addBarButtonItem";
			this.addBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addBarButtonItem_ItemClick);
			// 
			// upBarButtonItem
			// 
			this.upBarButtonItem.Caption = "Move up in rotation queue";
			this.upBarButtonItem.Glyph = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.move_up;
			this.upBarButtonItem.Id = 6;
			this.upBarButtonItem.Name = "upBarButtonItem";
			this.upBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.upBarButtonItem_ItemClick);
			// 
			// downBarButtonItem
			// 
			this.downBarButtonItem.Caption = "Move down in rotation queue";
			this.downBarButtonItem.Glyph = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.move_down;
			this.downBarButtonItem.Id = 7;
			this.downBarButtonItem.Name = "downBarButtonItem";
			this.downBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.downBarButtonItem_ItemClick);
			// 
			// deleteBarButtonItem
			// 
			this.deleteBarButtonItem.Caption = "Delete";
			this.deleteBarButtonItem.Glyph = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.advert_delete;
			this.deleteBarButtonItem.Id = 8;
			this.deleteBarButtonItem.Name = "deleteBarButtonItem";
			this.deleteBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteBarButtonItem_ItemClick);
			// 
			// standaloneBarDockControl1
			// 
			this.standaloneBarDockControl1.CausesValidation = false;
			this.standaloneBarDockControl1.Location = new Point(3, 5);
			this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
			this.standaloneBarDockControl1.Size = new Size(237, 27);
			this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = DockStyle.Top;
			this.barDockControlTop.Location = new Point(0, 0);
			this.barDockControlTop.Size = new Size(697, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = DockStyle.Bottom;
			this.barDockControlBottom.Location = new Point(0, 393);
			this.barDockControlBottom.Size = new Size(697, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = DockStyle.Left;
			this.barDockControlLeft.Location = new Point(0, 0);
			this.barDockControlLeft.Size = new Size(0, 393);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = DockStyle.Right;
			this.barDockControlRight.Location = new Point(697, 0);
			this.barDockControlRight.Size = new Size(0, 393);
			// 
			// uploadBarButtonItem
			// 
			this.uploadBarButtonItem.Caption = UPLOAD;
			this.uploadBarButtonItem.Id = 3;
			this.uploadBarButtonItem.Name = "uploadBarButtonItem";
			this.uploadBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.uploadBarButtonItem_ItemClick);
			// 
			// downloadBarButtonItem
			// 
			this.downloadBarButtonItem.Caption = "Download";
			this.downloadBarButtonItem.Id = 4;
			this.downloadBarButtonItem.Name = "downloadBarButtonItem";
			this.downloadBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.downloadBarButtonItem_ItemClick);
			// 
			// listBoxStyledTreeListControl
			// 
			this.listBoxStyledTreeListControl.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
			this.listBoxStyledTreeListControl.Location = new Point(3, 30);
			this.listBoxStyledTreeListControl.Name = "listBoxStyledTreeListControl";
			this.listBoxStyledTreeListControl.Size = new Size(237, 270);
			this.listBoxStyledTreeListControl.TabIndex = 2;
			// 
			// showTimeTextEdit
			// 
			this.showTimeTextEdit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.showTimeTextEdit.EditValue = "";
			this.showTimeTextEdit.Location = new Point(70, 274);
			this.showTimeTextEdit.MenuManager = this.barManager;
			this.showTimeTextEdit.Name = "showTimeTextEdit";
			this.showTimeTextEdit.Size = new Size(45, 20);
			this.showTimeTextEdit.TabIndex = 12;
			// 
			// pictureSizePanelControl
			// 
			this.pictureSizePanelControl.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.pictureSizePanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pictureSizePanelControl.Controls.Add(this.sizeLabelControl);
			this.pictureSizePanelControl.Controls.Add(this.sizeTextLabelControl);
			this.pictureSizePanelControl.Location = new Point(70, 216);
			this.pictureSizePanelControl.Name = "pictureSizePanelControl";
			this.pictureSizePanelControl.Size = new Size(169, 26);
			this.pictureSizePanelControl.TabIndex = 5;
			// 
			// sizeLabelControl
			// 
			this.sizeLabelControl.Location = new Point(64, 6);
			this.sizeLabelControl.Name = "sizeLabelControl";
			this.sizeLabelControl.Size = new Size(18, 13);
			this.sizeLabelControl.TabIndex = 1;
			this.sizeLabelControl.Text = "size";
			// 
			// sizeTextLabelControl
			// 
			this.sizeTextLabelControl.Location = new Point(0, 6);
			this.sizeTextLabelControl.Name = "sizeTextLabelControl";
			this.sizeTextLabelControl.Size = new Size(58, 13);
			this.sizeTextLabelControl.TabIndex = 0;
			this.sizeTextLabelControl.Text = "Picture size:";
			// 
			// uploadHyperLinkEdit
			// 
			this.uploadHyperLinkEdit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.uploadHyperLinkEdit.EditValue = UPLOAD;
			this.uploadHyperLinkEdit.Location = new Point(374, 220);
			this.uploadHyperLinkEdit.Name = "uploadHyperLinkEdit";
			this.uploadHyperLinkEdit.Properties.Appearance.BackColor = Color.Transparent;
			this.uploadHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
			this.uploadHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.uploadHyperLinkEdit.Size = new Size(44, 18);
			this.uploadHyperLinkEdit.TabIndex = 6;
			this.uploadHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.uploadHyperLinkEdit_OpenLink);
			// 
			// secondsLabelControl
			// 
			this.secondsLabelControl.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.secondsLabelControl.Location = new Point(121, 277);
			this.secondsLabelControl.Name = "secondsLabelControl";
			this.secondsLabelControl.Size = new Size(39, 13);
			this.secondsLabelControl.TabIndex = 11;
			this.secondsLabelControl.Text = "seconds";
			// 
			// urlTextEdit
			// 
			this.urlTextEdit.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
			this.urlTextEdit.Location = new Point(70, 248);
			this.urlTextEdit.Name = "urlTextEdit";
			this.urlTextEdit.Size = new Size(348, 20);
			this.urlTextEdit.TabIndex = 8;
			// 
			// advertisementNameTextEdit
			// 
			this.advertisementNameTextEdit.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.advertisementNameTextEdit.Location = new Point(70, 55);
			this.advertisementNameTextEdit.Name = "advertisementNameTextEdit";
			this.advertisementNameTextEdit.Size = new Size(348, 20);
			this.advertisementNameTextEdit.TabIndex = 2;
			this.advertisementNameTextEdit.EditValueChanged += new EventHandler(this.textEdit_EditValueChanged);
			this.advertisementNameTextEdit.Validated += new EventHandler(this.advertisementNameTextEdit_Validated);
			// 
			// nameLabelControl
			// 
			this.nameLabelControl.Location = new Point(21, 58);
			this.nameLabelControl.Name = "nameLabelControl";
			this.nameLabelControl.Size = new Size(27, 13);
			this.nameLabelControl.TabIndex = 1;
			this.nameLabelControl.Text = "Name";
			// 
			// pictureEdit
			// 
			this.pictureEdit.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.pictureEdit.Location = new Point(70, 81);
			this.pictureEdit.MenuManager = this.barManager;
			this.pictureEdit.Name = "pictureEdit";
			this.pictureEdit.Properties.AllowFocused = false;
			this.pictureEdit.Properties.NullText = "Click to upload picture.\nPicture will be resized to 348x129";
			this.pictureEdit.Properties.ShowMenu = false;
			this.pictureEdit.Properties.ReadOnly = true;
			this.pictureEdit.Size = new Size(348, 129);
			this.pictureEdit.TabIndex = 4;
			this.pictureEdit.MouseDown += new MouseEventHandler(this.pictureEdit_MouseDown);
			this.pictureEdit.Validated += new EventHandler(this.textEdit_Validated);
			// 
			// showForLabelControl
			// 
			this.showForLabelControl.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.showForLabelControl.Location = new Point(21, 277);
			this.showForLabelControl.Name = "showForLabelControl";
			this.showForLabelControl.Size = new Size(43, 13);
			this.showForLabelControl.TabIndex = 9;
			this.showForLabelControl.Text = "Show for";
			// 
			// urlLabelControl
			// 
			this.urlLabelControl.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.urlLabelControl.Location = new Point(21, 251);
			this.urlLabelControl.Name = "urlLabelControl";
			this.urlLabelControl.Size = new Size(19, 13);
			this.urlLabelControl.TabIndex = 7;
			this.urlLabelControl.Text = "URL";
			// 
			// pictureLabelControl
			// 
			this.pictureLabelControl.Location = new Point(21, 84);
			this.pictureLabelControl.Name = "pictureLabelControl";
			this.pictureLabelControl.Size = new Size(33, 13);
			this.pictureLabelControl.TabIndex = 3;
			this.pictureLabelControl.Text = "Picture";
			// 
			// dxValidationProvider
			// 
			this.dxValidationProvider.ValidateHiddenControls = false;
			// 
			// dxErrorProvider
			// 
			this.dxErrorProvider.ContainerControl = this;
			// 
			// popupMenu
			// 
			this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.uploadBarButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.downloadBarButtonItem)});
			this.popupMenu.Manager = this.barManager;
			this.popupMenu.Name = "popupMenu";
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.tabControl.Location = new Point(12, 12);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabPage = this.faceTabPage;
			this.tabControl.Size = new Size(676, 331);
			this.tabControl.TabIndex = 9;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.faceTabPage});
			this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
			// 
			// faceTabPage
			// 
			this.faceTabPage.Controls.Add(this.pagePanelControl);
			this.faceTabPage.Name = "faceTabPage";
			this.faceTabPage.Size = new Size(670, 303);
			this.faceTabPage.Text = " ";
			// 
			// pagePanelControl
			// 
			this.pagePanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pagePanelControl.Controls.Add(this.settingsPanelControl);
			this.pagePanelControl.Controls.Add(this.listBoxStyledTreeListControl);
			this.pagePanelControl.Controls.Add(this.standaloneBarDockControl1);
			this.pagePanelControl.Dock = DockStyle.Fill;
			this.pagePanelControl.Location = new Point(0, 0);
			this.pagePanelControl.Name = "pagePanelControl";
			this.pagePanelControl.Size = new Size(670, 303);
			this.pagePanelControl.TabIndex = 2;
			// 
			// settingsPanelControl
			// 
			this.settingsPanelControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.settingsPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.settingsPanelControl.Controls.Add(this.advertisementFlowLayoutPanel);
			this.settingsPanelControl.Controls.Add(this.statusHyperlink);
			this.settingsPanelControl.Controls.Add(this.statusTextEdit);
			this.settingsPanelControl.Controls.Add(this.statusLabelControl);
			this.settingsPanelControl.Controls.Add(this.showTimeTextEdit);
			this.settingsPanelControl.Controls.Add(this.pictureEdit);
			this.settingsPanelControl.Controls.Add(this.nameLabelControl);
			this.settingsPanelControl.Controls.Add(this.pictureSizePanelControl);
			this.settingsPanelControl.Controls.Add(this.showForLabelControl);
			this.settingsPanelControl.Controls.Add(this.advertisementNameTextEdit);
			this.settingsPanelControl.Controls.Add(this.uploadHyperLinkEdit);
			this.settingsPanelControl.Controls.Add(this.urlLabelControl);
			this.settingsPanelControl.Controls.Add(this.secondsLabelControl);
			this.settingsPanelControl.Controls.Add(this.urlTextEdit);
			this.settingsPanelControl.Controls.Add(this.pictureLabelControl);
			this.settingsPanelControl.Location = new Point(246, 3);
			this.settingsPanelControl.Name = "settingsPanelControl";
			this.settingsPanelControl.Size = new Size(421, 297);
			this.settingsPanelControl.TabIndex = 14;
			// 
			// advertisementFlowLayoutPanel
			// 
			this.advertisementFlowLayoutPanel.AutoSize = true;
			this.advertisementFlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.advertisementFlowLayoutPanel.Controls.Add(this.advertisementLabelControl);
			this.advertisementFlowLayoutPanel.Controls.Add(this.advertisementNameLabelControl);
			this.advertisementFlowLayoutPanel.Location = new Point(3, 3);
			this.advertisementFlowLayoutPanel.Name = "advertisementFlowLayoutPanel";
			this.advertisementFlowLayoutPanel.Size = new Size(112, 19);
			this.advertisementFlowLayoutPanel.TabIndex = 18;
			// 
			// advertisementLabelControl
			// 
			this.advertisementLabelControl.Location = new Point(3, 3);
			this.advertisementLabelControl.Name = "advertisementLabelControl";
			this.advertisementLabelControl.Size = new Size(74, 13);
			this.advertisementLabelControl.TabIndex = 13;
			this.advertisementLabelControl.Text = "Advertisement:";
			// 
			// advertisementNameLabelControl
			// 
			this.advertisementNameLabelControl.Location = new Point(83, 3);
			this.advertisementNameLabelControl.Name = "advertisementNameLabelControl";
			this.advertisementNameLabelControl.Size = new Size(26, 13);
			this.advertisementNameLabelControl.TabIndex = 14;
			this.advertisementNameLabelControl.Text = "name";
			// 
			// statusHyperlink
			// 
			this.statusHyperlink.Cursor = Cursors.Hand;
			this.statusHyperlink.Location = new Point(158, 32);
			this.statusHyperlink.Name = "statusHyperlink";
			this.statusHyperlink.Size = new Size(31, 13);
			this.statusHyperlink.TabIndex = 17;
			this.statusHyperlink.Text = "Status";
			this.statusHyperlink.Click += new EventHandler(this.statusHyperlink_Click);
			// 
			// statusTextEdit
			// 
			this.statusTextEdit.EditValue = "Status";
			this.statusTextEdit.Location = new Point(70, 30);
			this.statusTextEdit.MenuManager = this.barManager;
			this.statusTextEdit.Name = "statusTextEdit";
			this.statusTextEdit.Properties.Appearance.BackColor = Color.Transparent;
			this.statusTextEdit.Properties.Appearance.Options.UseBackColor = true;
			this.statusTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.statusTextEdit.Properties.ReadOnly = true;
			this.statusTextEdit.Size = new Size(82, 18);
			this.statusTextEdit.TabIndex = 16;
			// 
			// statusLabelControl
			// 
			this.statusLabelControl.Location = new Point(21, 32);
			this.statusLabelControl.Name = "statusLabelControl";
			this.statusLabelControl.Size = new Size(31, 13);
			this.statusLabelControl.TabIndex = 15;
			this.statusLabelControl.Text = "Status";
			// 
			// AdvertisementsForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(697, 393);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.cancelSimpleButton);
			this.Controls.Add(this.saveSimpleButton);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.MaximizeBox = false;
			this.Name = "AdvertisementsForm";
			this.ShowIcon = false;
			this.SizeGripStyle = SizeGripStyle.Show;
			this.Text = "Advertisements";
			this.Load += new EventHandler(this.AdvertisementsForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.showTimeTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureSizePanelControl)).EndInit();
			this.pictureSizePanelControl.ResumeLayout(false);
			this.pictureSizePanelControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uploadHyperLinkEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.urlTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.advertisementNameTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.faceTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pagePanelControl)).EndInit();
			this.pagePanelControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.settingsPanelControl)).EndInit();
			this.settingsPanelControl.ResumeLayout(false);
			this.settingsPanelControl.PerformLayout();
			this.advertisementFlowLayoutPanel.ResumeLayout(false);
			this.advertisementFlowLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusTextEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Ties each editor to a change predicate and to the labels to highlight, and mirrors the
		/// overall result onto the selected list item's icon.
		/// </summary>
		private class AdvertisementChangedValueControlGroups
		{
			private readonly AdvertisementsForm form;
			private readonly ChangedValueControlGroups changedValueControlGroups;
			private readonly AdvertisementsBean bean;

			public AdvertisementChangedValueControlGroups(AdvertisementsBean bean, AdvertisementsForm form)
			{
				this.bean = bean;
				this.form = form;

				changedValueControlGroups = new ChangedValueControlGroups(new ChangedValueControlGroup(form.advertisementNameTextEdit, AdvertisementNameChanged, form.advertisementLabelControl, form.advertisementNameLabelControl, form.nameLabelControl),
					new ChangedValueControlGroup(form.pictureEdit, ImageChanged, form.pictureLabelControl),
					new ChangedValueControlGroup(form.urlTextEdit, LinkUrlChanged, form.urlLabelControl),
					new ChangedValueControlGroup(form.showTimeTextEdit, ShowTimeChanged, form.showForLabelControl, form.secondsLabelControl),
					new ChangedValueControlGroup(form.statusTextEdit, AdvertisemenEnabledChanged, form.statusLabelControl));

				changedValueControlGroups.ValueChanged = ValueChanged;
			}

			/// <summary>
			/// Returns null for a new advertisement (no Guid), which makes every predicate below
			/// report a change.
			/// </summary>
			private BLAdvertisementEditable GetSelectedInitialAdvertisement()
			{
				var advertisement = form.SelectedAdvertisement;
				return advertisement != null && advertisement.Guid != null ? bean.InitialAdvertisements[advertisement.Guid] : null;
			}

			/// <summary>
			/// For saved advertisements, a change is reported only when both images exist and their
			/// bytes differ; a missing image on either side counts as unchanged.
			/// </summary>
			private bool ImageChanged()
			{
				var initialAdvertisement = GetSelectedInitialAdvertisement();
				if (initialAdvertisement == null)
				{
					return true;
				}

				return initialAdvertisement.Image != null && form.selectedImageBytes != null && !initialAdvertisement.Image.AreIdentical(form.selectedImageBytes);
			}

			private bool AdvertisementNameChanged()
			{
				var initialAdvertisement = GetSelectedInitialAdvertisement();
				return initialAdvertisement == null || initialAdvertisement.Name != form.AdvertisementName;
			}

			private bool LinkUrlChanged()
			{
				var initialAdvertisement = GetSelectedInitialAdvertisement();
				return initialAdvertisement == null || initialAdvertisement.LinkUrl != form.Url;
			}

			private bool ShowTimeChanged()
			{
				var initialAdvertisement = GetSelectedInitialAdvertisement();
				return initialAdvertisement == null || initialAdvertisement.ShowTime != form.ShowTime;
			}

			private bool AdvertisemenEnabledChanged()
			{
				var initialAdvertisement = GetSelectedInitialAdvertisement();
				return initialAdvertisement == null || initialAdvertisement.Enabled != form.AdvertisemenEnabled;
			}

			private void ValueChanged(bool changed)
			{
				if (form.SelectedAdvertisement != null)
				{
					form.listBoxStyledTreeListControl.ShowChangedValueIcon(changed);
				}
			}

			/// <summary>
			/// With nothing selected, all highlights are cleared instead of compared.
			/// </summary>
			public void CheckAndSetChangedValueStyles()
			{
				if (form.SelectedAdvertisement != null)
				{
					changedValueControlGroups.CheckAndSetChangedValueStyles();
				}
				else
				{
					changedValueControlGroups.SetChangedValueStyles(false);
				}
			}
		}
	}
}
