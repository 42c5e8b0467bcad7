/*
 * Singleton registry from an object to the form opened for it. Callers look up an existing form
 * before opening a new one, store it once it opens, and remove it on close. Keys come from
 * GetKeyFromObject, so two BLBase instances with the same type and Guid resolve to the same form.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.UIComponents
{
    public class CardManager
    {
        #region Singleton Implementation

        private static CardManager _instance;
        private static readonly object _mutex = new object();

        /// <summary>
        /// Double-checked locking: the lock is taken only while no instance exists, and the second
        /// null check stops two racing threads from each creating one.
        /// </summary>
        public static CardManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_mutex)
                    {
                        if (_instance == null)
                        {
                            _instance = new CardManager();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion

        /// <summary>
        /// Keys are either the object itself or an int built from its Guid and type.
        /// </summary>
        protected Hashtable _openedForms = new Hashtable();

        private CardManager()
        {

        }

        #region Implementation

        public CardBaseForm GetCardByObject(object obj)
        {
            return GetFormByObject(obj) as CardBaseForm;
        }

        public XtraForm GetFormByObject(object obj)
        {
            // A missing key gives null from the Hashtable, and the as cast gives null for a
            // non-XtraForm value. A null obj becomes a null key, which the Hashtable indexer
            // rejects with ArgumentNullException.
            return _openedForms[GetKeyFromObject(obj)] as XtraForm;
        }

        public void StoreCardWithObject(object obj, CardBaseForm form)
        {
            StoreFormWithObject(obj, form);
        }

        public void StoreFormWithObject(object obj, XtraForm form)
        {
            StoreFormWithKey(GetKeyFromObject(obj), form);
        }

        public void RemoveCardAt(object obj)
        {
            RemoveFormAt(obj);
        }

        public void RemoveFormAt(object obj)
        {
            _openedForms.Remove(GetKeyFromObject(obj));
        }

        /// <summary>
        /// Linear scan by reference; only the first matching entry is removed. A stored key passed
        /// back to RemoveFormAt maps to itself, because an int or a non-BLBase object is returned
        /// unchanged.
        /// </summary>
        public void Remove(XtraForm form)
        {
            object key = null;
            foreach(DictionaryEntry entry in _openedForms)
            {
                if (entry.Value == form)
                {
                    key = entry.Key;
                    break;
                }
            }
            if (key != null)
            {
                RemoveFormAt(key);
            }
        }

        #endregion

        #region Private

        private object GetKeyFromObject(object obj)
        {
            BLBase blo = obj as BLBase;
            // A plain object, or a BLBase without a Guid, is keyed by the instance itself, so only
            // that same reference finds it again.
            if (blo == null || blo.Guid == null)
                return obj;
            // Two separate instances of the same class with the same Guid yield the same int here,
            // so reloading an object finds its already open card.
            return blo.Guid.GetHashCode() ^ obj.GetType().GetHashCode();
        }

        private void StoreFormWithKey(object key, XtraForm form)
        {
            // The first form stored for a key stays; a later store with the same key is ignored
            // rather than replacing it.
            if (!_openedForms.Contains(key))
                _openedForms.Add(key, form);
        }

        #endregion
    }
}
