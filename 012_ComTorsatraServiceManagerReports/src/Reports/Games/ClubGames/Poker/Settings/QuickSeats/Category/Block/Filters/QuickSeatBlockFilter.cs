/*
 * Base for quick-seat block filters. It holds a free-form tag and a map from attribute id to a
 * three-state flag: true, false or null. Callers read the map through a read-only view, and
 * SetAttributes is the only way to change it, replacing the whole set at once.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters
{
    internal abstract class QuickSeatBlockFilter
    {
        private readonly Dictionary<BLBaseGUID, bool?> attributes;

        protected QuickSeatBlockFilter()
        {
            attributes = new Dictionary<BLBaseGUID, bool?>();
        }

        public string Tag { get; set; }

        public IReadOnlyDictionary<BLBaseGUID, bool?> Attributes => attributes;

        public void SetAttributes(IReadOnlyDictionary<BLBaseGUID, bool?> attributes)
        {
            // The null check runs before Clear, so a null argument leaves the current attributes
            // in place.
            if (attributes == null)
            {
                throw new ArgumentNullException(nameof(attributes));
            }
            this.attributes.Clear();
            foreach (KeyValuePair<BLBaseGUID, bool?> pair in attributes)
            {
                AddAttribute(pair.Key, pair.Value);
            }
        }

        /// <summary>
        /// Null ids are rejected explicitly. A repeated id raises TorsatraException rather than the
        /// dictionary's own ArgumentException.
        /// </summary>
        private void AddAttribute(BLBaseGUID attribtuteId, bool? enadled)
        {
            if (attribtuteId is null)
            {
                throw new ArgumentNullException(nameof(attribtuteId));
            }
            if (attributes.ContainsKey(attribtuteId))
            {
                throw new TorsatraException("An item with the same key has already been added.");
            }
            attributes.Add(attribtuteId, enadled);
        }
    }
}
