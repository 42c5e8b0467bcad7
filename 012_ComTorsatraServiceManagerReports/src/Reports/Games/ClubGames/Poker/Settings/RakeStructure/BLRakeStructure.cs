/*
 * Holds a poker rake structure as a name plus rake settings kept in a sorted dictionary keyed by
 * each setting's Range. Update, Insert, Remove and AddNew change From and To on the range objects
 * held as keys. They reach a range's neighbours through a linked-list copy of the keys, so
 * adjacent ranges stay contiguous. A To of -1 marks an open-ended range. The structure converts to
 * and from its transport form by pairing ranges and rakes by index, and Clone gives a separate
 * copy for editing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure;

class BLRakeStructure : BLBaseLogicTransportable<TRakeStructure>, IBizObjectVerificator, ICloneable
{
    private string name;
    
    private readonly SortedDictionary<BaseRange<int>, BLRakeSettings> rakeSettingsDictionary;

    public BLRakeStructure()
    {
        // A new structure starts with one setting covering 2 upward with no upper bound, the same
        // range AddNew makes when none is left.
        var initialRange = new BLIntRangeFilter(2, -1, true);
        var initialSetting = new BLRakeSettings(initialRange);
        rakeSettingsDictionary = new SortedDictionary<BaseRange<int>, BLRakeSettings>
        {
            { initialSetting.Range, initialSetting }
        };
    }

    protected BLRakeStructure(TRakeStructure transport, IServer server) : base(transport)
    {
        name = transport.name;
        var rangeIndex = 0;
        rakeSettingsDictionary = new SortedDictionary<BaseRange<int>, BLRakeSettings>();
        // rakes[i] is paired with ranges[i]; a duplicate range makes Add throw.
        foreach (var tRakeSetting in transport.rakes)
        {
            var setting = new BLRakeSettings(transport.ranges[rangeIndex++], tRakeSetting);
            rakeSettingsDictionary.Add(setting.Range, setting);
        }
    }

    public string Name
    {
        get => name;
        set => name = value;
    }

    /// <summary>
    /// Returns a fresh list, so callers can't add or remove settings through it.
    /// </summary>
    public ICollection<BLRakeSettings> RakeSettings => new List<BLRakeSettings>(rakeSettingsDictionary.Values);

    private LinkedList<BaseRange<int>> GetKeys()
    {
        var keys = new LinkedList<BaseRange<int>>(rakeSettingsDictionary.Keys);
        return keys;
    }

    private LinkedListNode<BaseRange<int>> GetCurrentNode(BaseRange<int> range)
    {
        // Find matches by equality over a snapshot of the keys; the node's Previous and Next give
        // the neighbouring ranges in sorted order.
        var currentNode = GetKeys().Find(range);
        return currentNode;
    }

    /// <summary>
    /// Moves range's upper bound to to and shifts the next range's From to to+1. For example, with
    /// 2-3 and 4..open, Update(2-3, 5) gives 2-5 and 6..open; if the next range were 4-8, to=8 is
    /// refused because it reaches that range's bounded To. Errors are shown to the user and leave
    /// everything unchanged.
    /// </summary>
    public void Update(BaseRange<int> range, int to)
    {
        if (to < range.From)
        {
            MessageHelper.ShowErrorMessage(Resources.RANGE_CONDITIONS_FROM_VALUE);
            return;
        }

        var keys = GetKeys();
        var currentNode = keys.Find(range);
        // A single range or the last range has no neighbour to adjust.
        if (keys.Count != 1 && currentNode.Next != null)
        {
            var nextNode = currentNode.Next.Value;
            if (to >= nextNode.To && nextNode.To != -1)
            {
                MessageHelper.ShowErrorMessage(Resources.RANGE_CONDITIONS_TO_VALUE);
                return;
            }

            nextNode.From = to + 1;
        }

        range.To = to;

    }

    /// <summary>
    /// Builds a range from range.To+1 up to to and moves the next range's From to to+1; range must
    /// have a following range. For example, with 2-3 and 4..open, Insert(2-3, 6) returns 4-6 and
    /// the next range becomes 7..open. Returns null after an error message when to doesn't exceed
    /// the next range's From or reaches its bounded To.
    /// </summary>
    public BaseRange<int> Insert(BaseRange<int> range, int to)
    {
        var nextNode = GetCurrentNode(range).Next.Value;

        if (to <= nextNode.From)
        {
            MessageHelper.ShowErrorMessage(Resources.INSERT_RANGE_CONDITIONS_FROM_VALUE);
            return null;
        }

        if (to >= nextNode.To && nextNode.To != -1)
        {
            MessageHelper.ShowErrorMessage(Resources.INSERT_RANGE_CONDITIONS_TO_VALUE);
            return null;
        }

        var result = new BLIntRangeFilter();

        nextNode.From = to + 1;
        result.To = to;
        result.From = range.To + 1;

        return result;
    }

    /// <summary>
    /// The next range takes over the removed range's From, so no gap is left; when the last range
    /// goes, the previous one takes over its To.
    /// </summary>
    public void Remove(BaseRange<int> range)
    {
        // Neighbours are read before removal, while the range is still among the keys.
        var currentNode = GetCurrentNode(range);
        var nextNode = currentNode.Next?.Value;
        var previousNode = currentNode.Previous?.Value;

        rakeSettingsDictionary.Remove(range);
        if (nextNode != null)
            nextNode.From = range.From;
        else if (previousNode != null)
            previousNode.To = range.To;
    }

    /// <summary>
    /// Closes the current last range at From+1 and appends a new open-ended range after it. For
    /// example, 2..open becomes 2-3, and the new range is 4..open. With no range left, the new one
    /// is 2..open, as in a new structure.
    /// </summary>
    public BaseRange<int> AddNew()
    {
        var lastRange = GetKeys().Last?.Value;
        if (lastRange != null)
            lastRange.To = lastRange.From + 1;

        var range = new BLIntRangeFilter()
                    {
                        UseValueAndMoreToStringFormat = true,
                        AndMoreValue = -1,
                        From = lastRange?.To + 1 ?? 2,
                        To = -1,
                    };
        var setting = new BLRakeSettings(range);
        rakeSettingsDictionary.Add(range, setting);
        return range;
    }

    public ICollection<BaseRange<int>> GetRanges()
    {
        // Unlike RakeSettings, this returns the dictionary's live key view, so later edits show
        // through it.
        return rakeSettingsDictionary.Keys;
    }

    protected override TRakeStructure ConverToTransport()
    {
        // Ranges and rakes are both read in the dictionary's sorted order, so index i of each
        // array belongs together, as the transport constructor expects.
        return new TRakeStructure()
               {
                   name = name,
                   ranges = rakeSettingsDictionary.Keys.Select(TLConverter.PrepareInRangeFilter).ToArray(),
                   rakes = rakeSettingsDictionary.Values.Select(setting => setting.CreateTransport()).ToArray()
               };
    }

    public ICollection<string> Verify()
    {
        // An empty list means the name and every setting passed.
        var result = new List<string>();
        if (StringUtils.IsTrimmedEmptyString(name))
            result.Add(Resources.RAKE_STRUCTURE_NAME_CANT_BE_EMPTY);
        foreach (var rakeSetting in RakeSettings)
        {
            result.AddRange(rakeSetting.Verify());
        }

        return result;
    }

    public object Clone()
    {
        var newRakeStructure = 
            new BLRakeStructure
            {
                Guid = Guid != null ? new BLBaseGUID(Guid) : null,
                name = name
            } ;
        // The parameterless constructor seeded a default 2..open setting, which must go before the
        // copies are added.
        newRakeStructure.rakeSettingsDictionary.Clear();
        foreach (var pair in rakeSettingsDictionary)
        {
            // Each setting is cloned and re-keyed by its own Range so the copy's keys and settings
            // stay paired.
            var setting = (BLRakeSettings)pair.Value.Clone();
            newRakeStructure.rakeSettingsDictionary.Add(setting.Range, setting);
        }

        return newRakeStructure;
    }
}
