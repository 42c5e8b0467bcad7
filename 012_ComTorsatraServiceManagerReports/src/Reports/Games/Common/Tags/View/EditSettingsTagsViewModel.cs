/*
 * Base view model for editing tags on one or more settings at once. Init collects each setting's
 * tags and marks each tag as present on all settings (true) or on only some (null). It passes
 * these states to the tag selector and fills Tags with used tags not yet on any setting, as
 * suggestions. AddTag moves a typed tag into the selector. Save writes the selector's states back
 * into the stored SettingTags and hands them to the subclass's SaveCall. Init must run before
 * Save, because it stores the list that Save updates.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags.View;

internal abstract class EditSettingsTagsViewModel : AsyncSaveViewModel
{
    protected readonly UsedTagsRepository usedTagsRepository;
    protected readonly SessionContext sessionContext;

    /// <summary>
    /// The same objects are changed in place by UpdateTags and then sent by SaveCall.
    /// </summary>
    private IReadOnlyList<SettingTags> settingTagsList;
    
    private string settingName;
    private int settingsCount;
    private SettingType settingType;
    private string selectedTag;

    protected EditSettingsTagsViewModel(UsedTagsRepository usedTagsRepository, SessionContext sessionContext)
    {
        this.usedTagsRepository = usedTagsRepository;
        this.sessionContext = sessionContext;

        OpenDocCommand = new DelegateCommand(OpenDoc);
        AddTagCommand = new DelegateCommand(AddTag);
        TagsSelectorViewModel = new TagsSelectorViewModel();
        Tags = new ObservableCollection<string>();
    }

    public ICommand OpenDocCommand { get; }
        
    public ICommand AddTagCommand { get; }
        
    public TagsSelectorViewModel TagsSelectorViewModel { get; }
        
    public ObservableCollection<string> Tags { get; }
    
    public string SelectedTag
    {
        get => selectedTag;
        set => SetPropertyValue(ref selectedTag, value);
    }

    public string SettingName
    {
        get => settingName;
        private set => SetPropertyValue(ref settingName, value);
    }

    public int SettingsCount
    {
        get => settingsCount;
        private set => SetPropertyValue(ref settingsCount, value);
    }
    
    public SettingType SettingType
    {
        get => settingType;
        private set => SetPropertyValue(ref settingType, value);
    }

    protected abstract WebDocPage WebDocPage { get; }

    protected abstract Task<AsyncCallEventArgs> SaveCall(IReadOnlyList<SettingTags> settingTagsList);

    /// <summary>
    /// Counts how many settings each tag occurs in, then maps that count to a state. With three
    /// settings holding {a,b}, {a} and {a,c}, a counts 3 and becomes true, while b and c count 1
    /// and become null. Settings with null tags are skipped when counting but still included in the
    /// total.
    /// </summary>
    private static IReadOnlyDictionary<string, bool?> GetTagsStates(IReadOnlyList<IReadOnlyList<string>> tagsBySettings)
    {
        var dictionary = new Dictionary<string, int>();
            
        foreach (var settingTags in tagsBySettings.Where(settingTags => settingTags != null))
        {
            foreach (var tag in settingTags)
            {
                if (dictionary.ContainsKey(tag))
                {
                    dictionary[tag]++;
                }
                else
                {
                    dictionary.Add(tag, 1);
                }
            }
        }

        return dictionary
            .OrderBy(pair => pair.Key)
            .ToDictionary(pair => pair.Key, pair => ConvertIntToBool(pair.Value, tagsBySettings.Count));
    }
        
    private static bool? ConvertIntToBool(int count, int allCount)
    {
        return count == allCount ? true : null;
    }

    protected async Task Init(IReadOnlyList<SettingTags> settingTagsList, SettingType settingType, string settingName)
    {
        this.settingTagsList = settingTagsList;
        SettingType = settingType;
            
        SettingsCount = settingTagsList.Count;
        // With several settings no single name applies, so SettingName keeps its previous value.
        if (SettingsCount == 1)
        {
            SettingName = settingName;
        }
            
        var tagsStates = GetTagsStates(settingTagsList.Select(settingTags => settingTags.Tags).ToList());
            
        TagsSelectorViewModel.SetTags(tagsStates);
            
        // Cleared before the await, so suggestions from an earlier Init don't remain if loading
        // fails.
        Tags.Clear();

        var usedTagsCall = await usedTagsRepository.LoadUsedTags();
        if (usedTagsCall.IsLoaded)
        {
            foreach (var tag in usedTagsCall.Value)
            {
                if (!tagsStates.ContainsKey(tag))
                {
                    Tags.Add(tag);
                }
            }
        }
    }

    private void OpenDoc()
    {
        WebDocPage.Open(sessionContext.WebDocPageUrl);
    }

    /// <summary>
    /// A null selection does nothing, and a blank one is just cleared. Otherwise the tag goes to
    /// the selector and leaves the suggestion list, so it can't be picked from there again.
    /// </summary>
    private void AddTag()
    {
        if (SelectedTag == null)
        {
            return;
        }

        if (string.IsNullOrWhiteSpace(SelectedTag))
        {
            SelectedTag = null;
            return;
        }

        TagsSelectorViewModel.InsertTag(SelectedTag);
        
        if (Tags.Contains(SelectedTag))
        {
            Tags.Remove(SelectedTag);
        }

        SelectedTag = null;
    }

    private void UpdateTags()
    {
        var tagsStates = TagsSelectorViewModel.GetTagsStates();
        
        // True adds the tag to every setting and false removes it from every setting. Null leaves
        // each setting as it was, so a mixed tag stays mixed.
        foreach (var (tag, state) in tagsStates)
        {
            foreach (var settingTags in settingTagsList)
            {
                if (state == true)
                {
                    settingTags.AddTag(tag);
                }
                else if (state == false)
                {
                    settingTags.RemoveTag(tag);
                }
            }
        }
    }
    
    protected override async Task Save()
    {
        // Must run first, because SaveCall sends the list that these updates change.
        UpdateTags();
        
        var args = await SaveCall(settingTagsList);
        
        OnSave(args.IsLoaded);
    }
}
