/*
 * Shared state between AdvertisementsActionLogic and the form. It holds the loaded data and the
 * selection, the request callbacks set by the logic, and the result handlers that the logic
 * invokes only when they are set.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.Advertisements
{
    class AdvertisementsBean
    {
        public OperationType OperationType { get; set; }

        public ICollection<string> Faces { get; set; }

        /// <summary>
        /// Snapshots keyed by Guid and cloned at load time. Save uses them to pair each item with
        /// its loaded state.
        /// </summary>
        public IDictionary<BLBaseGUID, BLAdvertisementEditable> InitialAdvertisements { get; set; }

        public List<BLAdvertisementEditable> Advertisements { get; set; }

        public BLAdvertisementEditable SelectedAdvertisement { get; set; }

        public BoolHandler OnLoad { get; set; }

        public Action<BLBaseGUID> LoadImages { get; set; }

        public Action<bool, BLAdvertisementEditable> OnLoadImages { get; set; }

        public SimpleHandler Save { get; set; }

        public BoolHandler OnSave { get; set; }
    }
}
