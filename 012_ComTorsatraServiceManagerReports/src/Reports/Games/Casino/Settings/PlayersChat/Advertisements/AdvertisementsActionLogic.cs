/*
 * Drives the advertisement editor for one server. It fills an AdvertisementsBean, opens
 * AdvertisementsForm with it, and talks to the server through SimplifiedServiceCall. Call starts
 * loading the advertisement list and shows the form, and LoadCompleted fills the bean and reports
 * through OnLoad. The form requests images and saving through the bean's LoadImages and Save, and
 * results come back through OnLoadImages and OnSave. Cloned snapshots of each loaded
 * advertisement, kept by Guid, let Save pair every current item with its loaded state.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.Advertisements
{
    class AdvertisementsActionLogic
    {
        private readonly IServer server;
        private readonly AdvertisementsBean bean;
        private readonly BLBaseGUID advertisementId;

        /// <summary>
        /// Edit mode keeps its own BLBaseGUID copy of the id, which is used to preselect the
        /// matching advertisement once the list has loaded.
        /// </summary>
        public AdvertisementsActionLogic(BLBaseGUID advertisementId, IServer server) : this(OperationType.Edit, server)
        {
            this.advertisementId = new BLBaseGUID(advertisementId);
        }

        public AdvertisementsActionLogic(IServer server) : this(OperationType.Create, server)
        {
        }

        /// <summary>
        /// Both public constructors end here. The bean gets the face names from the server's
        /// session cache and the two private methods as callbacks.
        /// </summary>
        private AdvertisementsActionLogic(OperationType operationType, IServer server)
        {
            this.server = server;
            bean = new AdvertisementsBean()
            {
                OperationType = operationType,
                Faces = SessionDataCache.Instance[server].FacesDictionary.Keys,
                LoadImages = LoadImages,
                Save = Save
            };
        }

        public void Call()
        {
            var form = new AdvertisementsForm(bean);
            // The form is built with the bean before the list request starts, and it is shown
            // without waiting for the request to finish.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_ADVERTISEMENTS, server, typeof(BLAdvertisementEditable), LoadCompleted);
            form.Show();
        }

        private void LoadCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // On failure, the bean's lists stay as they were and OnLoad still reports false.
            if (eventArgs.IsLoaded)
            {
                var advertisements = eventArgs.Objects;
                if (advertisements.Any())
                {
                    // Both collections are rebuilt on each successful non-empty load. An empty
                    // result replaces only Advertisements, so InitialAdvertisements is left unset.
                    bean.InitialAdvertisements = new Dictionary<BLBaseGUID, BLAdvertisementEditable>(advertisements.Count);
                    bean.Advertisements = new List<BLAdvertisementEditable>(advertisements.Count);

                    foreach (BLAdvertisementEditable item in advertisements)
                    {
                        bean.Advertisements.Add(item);

                        // SelectedAdvertisement is set only in edit mode, and only when an item's
                        // Guid equals the id; with no match it keeps its previous value.
                        if (!(advertisementId is null) && advertisementId.Equals(item.Guid))
                        {
                            bean.SelectedAdvertisement = item;
                        }

                        // The clone is stored instead of the edited item, so later edits to the
                        // item leave the snapshot as it was loaded.
                        var initialAdvertisement = item.Clone();
                        bean.InitialAdvertisements.Add(initialAdvertisement.Guid, initialAdvertisement);
                    }
                }
                else
                {
                    bean.Advertisements = new List<BLAdvertisementEditable>();
                }
            }

            bean.OnLoad?.Invoke(eventArgs.IsLoaded);
        }

        private void LoadImages(BLBaseGUID selectedAdvertisementId)
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_ADVERTISEMENT_IMAGES, server, new object[] { selectedAdvertisementId }, typeof(BLAdvertisementImages), LoadAdvertisementImagesCompleted);
        }

        private void LoadAdvertisementImagesCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            BLAdvertisementEditable selectedAdvertisement = null;
            if (eventArgs.IsLoaded)
            {
                // Only the first returned object is used, and its Guid identifies the
                // advertisement it belongs to.
                BLAdvertisementImages advertisementImages = eventArgs.Objects.Cast<BLAdvertisementImages>().First();

                var imageId = advertisementImages.Guid;
                selectedAdvertisement = bean.Advertisements.First(item => item.Guid.Equals(imageId));
                selectedAdvertisement.Image = advertisementImages.Image;
                selectedAdvertisement.PreviewImage = advertisementImages.PreviewImage;

                // The images are copied into both the working item and its snapshot, so loading
                // images by itself leaves the two matching.
                BLAdvertisementEditable initialAdvertisement = bean.InitialAdvertisements[imageId];
                initialAdvertisement.Image = advertisementImages.Image;
                initialAdvertisement.PreviewImage = advertisementImages.PreviewImage;
            }

            // selectedAdvertisement stays null when the call failed.
            bean.OnLoadImages?.Invoke(eventArgs.IsLoaded, selectedAdvertisement);
        }

        private void Save()
        {
            var changingProperties = new List<BLAdvertisementArgs>(bean.Advertisements.Count);
            foreach (BLAdvertisementEditable item in bean.Advertisements)
            {
                BLAdvertisementEditable initialItem = null;
                // Items without a Guid, or with a Guid that has no snapshot, are paired with a
                // null initial item.
                if (!(item.Guid is null) && bean.InitialAdvertisements.ContainsKey(item.Guid))
                {
                    initialItem = bean.InitialAdvertisements[item.Guid];
                }
                changingProperties.Add(new BLAdvertisementArgs(item, initialItem));
            }

            // Every advertisement is sent, each paired with its snapshot, after conversion to the
            // transport array.
            var args = new TSetAdvertisementArgs
            {
                advertisements = TLConverter.PrepareBizObjectListToTransportArray<TAdvertisement, BLAdvertisementArgs>(changingProperties)
            };

            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_ADVERTISEMENTS, server, new object[] { args }, typeof(BLAdvertisement), SaveCompleted);
        }

        private void SaveCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // OnSave fires before any logic errors are shown.
            bean.OnSave?.Invoke(eventArgs.IsLoaded);

            if (eventArgs.LogicErrors.Any())
            {
                GUIUtils.ShowLogicErrorMessages(eventArgs.LogicErrors);
            }
        }
    }
}
