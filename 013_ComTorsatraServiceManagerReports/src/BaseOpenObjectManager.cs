/*
 * Opens business objects in card windows, reusing the card already open for an object and
 * otherwise building one from the converters factory and format provider a subclass supplies.
 * Every public open call goes through the private three-argument OpenObject. Saving uses
 * SaveObject unless OpenServer passes its own handler. Closing a card unregisters its saver and
 * removes it from CardManager, so a later open builds a fresh card.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public abstract class BaseOpenObjectManager
    {
        protected abstract IGUIConvertersFactory CreateGuiConvertersFactory();
        protected abstract IFormatProvider GetFormatProvider(IServer server);

        private static void OnCardClose(object sender, EventArgs e)
        {
            var card = (CardForm)sender;
            ActionManager.Instance.SaveAction.UnRegisterSaver(card.DisplayedObject);
            CardManager.Instance.RemoveCardAt(card.DisplayedObject);
        }

        private void OnCardSave(object sender, EventArgs e)
        {
            var card = (CardForm)sender;
            SaveObject(card.DisplayedObject);
        }

        public void OpenObject(BLBase obj)
        {
            OpenObject(obj, false);
        }

        public void OpenServer(BLBase obj, EventHandler onCardSave)
        {
            OpenObject(obj, false, onCardSave);
        }

        public void OpenObject(BLBase obj, bool readOnly)
        {
            OpenObject(obj, readOnly, OnCardSave);
        }

        /// <summary>
        /// A null object is ignored. Handlers are attached only when a card is created, so
        /// reopening an existing card neither doubles them nor replaces onCardSave. An existing
        /// card is restored from minimized and brought to the front instead.
        /// </summary>
        private void OpenObject(BLBase obj, bool readOnly, EventHandler onCardSave)
        {
            if (obj == null)
            {
                return;
            }

            CardBaseForm cardForm = CardManager.Instance.GetCardByObject(obj);
            if (cardForm == null)
            {
                IGUIConvertersFactory factory = CreateGuiConvertersFactory();
                cardForm = new CardForm(obj, readOnly, GetFormatProvider(obj.Server), factory);
                cardForm.Show();
                cardForm.OnClose += OnCardClose;
                cardForm.OnSave += onCardSave;
            }
            else
            {
                cardForm.WindowState = FormWindowState.Normal;
                cardForm.Activate();
            }
            // Runs on both paths, so a reused card is stored again under the same object.
            CardManager.Instance.StoreCardWithObject(obj, cardForm);
        }

        public void SaveObject(object obj)
        {
            // The cast throws InvalidCastException when obj is not a BLBase; OnCardSave passes the
            // card's DisplayedObject.
            ActionManager.Instance.SaveAction.DoSave((BLBase)obj);
        }

        public void OpenObjectAsync(BLBase obj, bool readOnly)
        {
            MainManager.Invoke(() => { OpenObject(obj, readOnly); });
        }
    }
}
