/*
 * Shows a default tab plus one tab per face, each editing its appearance through a
 * GameClientsFaceAppearanceControl, and saves through the bean. The bean reports loading and
 * saving through two delegates, and both handlers move onto the UI thread through Invoke. Changing
 * tabs or saving first validates the current tab. Saving writes every tab's content and then calls
 * bean.Save, and the form closes only when the bean reports success.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance;

internal partial class GameClientsAppearanceForm : BaseForm
{
    private readonly ChangeAppearanceBean bean;

    private GameClientsAppearanceForm()
    {
        InitializeComponent();
    }

    public GameClientsAppearanceForm(ChangeAppearanceBean bean) : this()
    {
        this.bean = bean;
        bean.OnDataLoaded = OnDataLoaded;
        // Assigning these delegates replaces any handler the bean already held.
        bean.OnSaveCompleted = OnSaveCompleted;

        // Save stays off until a control reports a change through OnValueChanged.
        saveButton.Enabled = false;
    }

    private void OnDataLoaded()
    {
        Invoke(new MethodInvoker(() =>
        {
            // The default tab comes first, then the faces in the dictionary's order.
            AddPage(bean.DefaultSettings, bean.LevelVisibilityTypes);
            foreach (var faceAppearance in bean.FaceSettingsList.Values)
            {
                AddPage(faceAppearance, bean.LevelVisibilityTypes);
            }
        }));
    }

    private void AddPage(BLGameClientAppearance faceAppearance, IDictionary<Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID, string> levelVisibilityTypes)
    {
        var tabPage = new ContentTabPage<GameClientsFaceAppearanceControl>
        {
            Text = faceAppearance.Face ?? "Default"
        };

        var control = new GameClientsFaceAppearanceControl(faceAppearance, bean.HasFeatureWindfall, bean.DefaultSettings,
            bean.PredefinedTags, bean.WebDocPageUrl, levelVisibilityTypes, tabPage.OnContentChanged);
        control.OnAppearancesChanged += OnValueChanged;
        tabPage.SetContent(control);

        facesTabControl.TabPages.Add(tabPage);
        // The tab whose Face equals bean.Face is selected.
        if (bean.Face == faceAppearance.Face)
            facesTabControl.SelectedTabPage = tabPage;
    }

    private void OnValueChanged(bool hasData)
    {
        // The hasData flag is ignored, so any change turns Save on.
        saveButton.Enabled = true;
    }

    private void facesTabControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
    {
        // Pages of any other type switch without validation.
        if (e.PrevPage is not ContentTabPage<GameClientsFaceAppearanceControl> prevPage ||
            e.Page is not ContentTabPage<GameClientsFaceAppearanceControl> newPage)
            return;

        // An invalid tab blocks the switch. A valid one hands its selected item to the new tab.
        if (prevPage.Content.ValidateAppearance())
            newPage.Content.SelectedItem = prevPage.Content.SelectedItem;
        else
            e.Cancel = true;
    }

    private void saveButton_Click(object sender, System.EventArgs e)
    {
        if (!((ContentTabPage<GameClientsFaceAppearanceControl>)facesTabControl.SelectedTabPage).Content.ValidateAppearance())
            return;

        facesTabControl.TabPages.Cast<ContentTabPage<GameClientsFaceAppearanceControl>>().ToList()
            .ForEach(tabPage => tabPage.Content.Save());

        bean.Save();

        // OnSaveCompleted turns Save back on if the bean reports failure.
        saveButton.Enabled = false;
    }

    private void OnSaveCompleted(bool saved)
    {
        Invoke(new MethodInvoker(() =>
        {
            if (saved)
                Close();
            else
                saveButton.Enabled = true;
        }));
    }

    private void cancelButton_Click(object sender, System.EventArgs e)
    {
        Close();
    }
}
