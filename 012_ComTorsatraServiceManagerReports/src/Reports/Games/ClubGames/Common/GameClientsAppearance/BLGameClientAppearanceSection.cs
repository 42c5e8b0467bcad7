/*
 * Base classes for the appearance sections. BLGameClientAppearanceSection carries the Enabled
 * flag, reads it from a transport in its constructor and writes it back in InitTransport.
 * BLGameClientTagAppearanceSection adds one list that holds tags of several TagType values.
 * Derived sections fill that list from transport arrays with GetTags and write it out one type at
 * a time with PrepareTags.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance;

abstract class BLGameClientAppearanceSection
{
    protected BLGameClientAppearanceSection()
    {
        
    }
    /// <summary>
    /// Copies only the enabled flag; any other section data is read by the derived class.
    /// </summary>
    protected BLGameClientAppearanceSection(TGameClientAppearanceSection transport)
    {
        Enabled = transport.enabled;
    }

    public bool Enabled
    {
        get;
        set;
    }

    /// <summary>
    /// Derived sections call this while building their transport so the enabled flag round-trips.
    /// </summary>
    protected void InitTransport(TGameClientAppearanceSection transport)
    {
        transport.enabled = Enabled;
    }

}

abstract class BLGameClientTagAppearanceSection: BLGameClientAppearanceSection
{
    /// <summary>
    /// Tags of all types share this list; each tag carries its TagType, which PrepareTags filters
    /// on.
    /// </summary>
    private readonly List<BLTagAppearanceWithIcon> tags;

    protected BLGameClientTagAppearanceSection()
    {
        tags = new List<BLTagAppearanceWithIcon>();
    }

    /// <summary>
    /// Starts with no tags even when built from a transport; tags are appended afterwards through
    /// GetTags.
    /// </summary>
    protected BLGameClientTagAppearanceSection(TGameClientAppearanceSection transport)
        : base(transport)
    {
        tags = new List<BLTagAppearanceWithIcon>();
    }

    /// <summary>
    /// Read-only wrapper over the live list, so it reflects later SetTags or GetTags calls.
    /// </summary>
    public IReadOnlyList<BLTagAppearanceWithIcon> Tags => tags.AsReadOnly();

    /// <summary>
    /// Replaces the whole list. Because the list is cleared before copying, passing this section's
    /// own Tags view leaves it empty.
    /// </summary>
    public void SetTags(IReadOnlyList<BLTagAppearanceWithIcon> tags)
    {
        this.tags.Clear();
        this.tags.AddRange(tags);
    }

    /// <summary>
    /// Appends rather than replaces, so several calls with different types build one mixed list. A
    /// null array adds nothing.
    /// </summary>
    protected void GetTags(TTagAppearanceWithIcon[] transport, TagType type)
    {
        if (transport == null)
        {
            return;
        }

        foreach (TTagAppearanceWithIcon tag in transport)
        {
            tags.Add(new BLTagAppearanceWithIcon(tag, type));
        }
    }

    /// <summary>
    /// Example: with two tags of one type and one of another, asking for the first type yields a
    /// two-element array in list order. A type with no tags yields an empty array.
    /// </summary>
    protected TTagAppearanceWithIcon[] PrepareTags(TagType type)
    {
        return tags
            .Where(tag => tag.Type == type)
            .Cast<ITransportable<TTagAppearanceWithIcon>>()
            .Select(tag => tag.CreateTransport()).ToArray();
    }

}
