/*
 * Binds a tag filter to a DevExpress token editor. Setting Value stores the filter, shows its tags
 * as unique comma-joined text, and starts loading previously used tags as selectable tokens.
 * Reading Value parses the editor text back into that same filter object, so the setter must run
 * before the getter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;

internal class TagTokenGUIConverter : SimpleEditGUIConverter<TagTokenFilter, TokenEdit>
{
    private readonly UsedTagsRepository usedTagsRepository;

    private TagTokenFilter value;

    public TagTokenGUIConverter(UsedTagsRepository usedTagsRepository)
    {
        this.usedTagsRepository = usedTagsRepository;

        control = new TokenEdit();
        control.Properties.NullText = Properties.Resources.NULL_TEXT;
        
        control.InitTokenEdit();

        base.Init();
    }

    public override TagTokenFilter Value
    {
        get
        {
            // Edits made in the control reach the caller here: the text is split on commas,
            // trimmed, and written into the stored filter's Tags.
            value.Tags = control.EditText.SplitAndTrim(',');
            return value;
        }

        set
        {
            this.value = value;

            AddTokenItems();

            // An absent or empty tag list leaves EditValue null, so the editor shows its NullText.
            control.EditValue = value.Tags is not null && value.Tags.Any() 
                ? value.Tags.GetCommaSeparatedUniqueString()
                : null;
        }
    }

    /// <summary>
    /// The setter does not await this, so tokens arrive after it returns; load failures go to
    /// MessageHelper instead of the caller.
    /// </summary>
    private async void AddTokenItems()
    {
        try
        {
            CallResult<IReadOnlyList<string>> usedTagsCall = await usedTagsRepository.LoadUsedTags();
            if (usedTagsCall.IsLoaded)
            {
                DevExpressControlHelper.AddTokens(usedTagsCall.Value, control);
            }
        }
        catch (Exception e)
        {
            MessageHelper.ProcessError(e);
        }
    }
}
