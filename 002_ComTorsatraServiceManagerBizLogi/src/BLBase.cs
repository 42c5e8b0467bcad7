/*
 * Base for business objects that holds an identifier, a server reference and a status, and can
 * fill them from a transport object; the verification and validity hooks return null unless a
 * subclass overrides them.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.TransportLayer;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    public abstract class BLBase : IBizObjectVerificator, IValidity
    {
        protected const String CantBeEmpty = " can't be empty";

        /// <summary>
        /// Leaves Server, Guid and StatusState at their defaults.
        /// </summary>
        protected BLBase()
        {
        }

        protected BLBase(IServer server)
        {
            Server = server;
            Guid = new BLGUID(server);
        }

        protected BLBase(TBaseTransportObject transport, IServer server)
        {
            // Only identifiable transports set Guid and StatusState; a null guid or an objState of
            // 0 keeps the default value.
            switch (transport)
            {
                case TIdentifiableTransportObject idObject:
                    if (idObject.guid != null)
                        Guid = new BLGUID(idObject.guid, server);
                    if (idObject.objState != 0)
                        StatusState = (ObjectStatus)idObject.objState;
                    break;
            }
            Server = server;
        }

        public BLGUID Guid { get; set; }

        public IServer Server { get; }

        [System.ComponentModel.ReadOnly(true)]
        public ObjectStatus StatusState { get; set; }

        /// <summary>
        /// The base returns null rather than an empty collection, so callers must handle null.
        /// </summary>
        public virtual ICollection<string> Verify()
        {
            return null;
        }

        public virtual ValidityData GetValidityData(EditMaskKeys key)
        {
            return null;
        }

        public virtual void UpdateProperties(TIdentifiableTransportObject baseObj)
        {
        }
    }
}
