using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList
{
    /// <summary> Data carrier for one single remote game </summary>
    internal class RemoteGameItem
    {
        public RemoteGameItem(BLBaseGUID guid, string caption, bool isExternalType)
        {
            // A null guid is rejected because Equals and GetHashCode depend on it.
            Guid = guid ?? throw new ArgumentNullException();
            Caption = caption;
            IsExternalType = isExternalType;
        }

        /// <summary> GUID for remote game </summary>
        public BLBaseGUID Guid { get; }

        /// <summary> Acts as caption in the selection component </summary>
        public string Caption { get; }


        /// <summary>
        /// Gets a value indicating whether the remote game is external type
        /// </summary>
        public bool IsExternalType { get; }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            RemoteGameItem other = obj as RemoteGameItem;
            // Equality uses Guid and Caption only; IsExternalType is ignored, so two items
            // differing only in type count as equal.
            return other != null &&
                   (Object.Equals(other.Guid, this.Guid)
                    && Object.Equals(other.Caption, this.Caption));
        }

        public override int GetHashCode()
        {

            // A null Caption passes the constructor but throws here, so items used as keys need a
            // caption.
            return Guid.GetHashCode() ^
                   Caption.GetHashCode();
        }
    }
}
