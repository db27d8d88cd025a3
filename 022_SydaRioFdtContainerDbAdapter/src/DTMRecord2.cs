/*
 * Groups one DTM's stored data under its id. The engineering data and custom attributes belong to
 * the EngineeringDataRecord base and are reached here through the load and save forwarders. The
 * instance data lives in a DTMInstanceData created once in the constructor. Clearing the dirty
 * state covers both parts.
 */
using OEMFDTContainer.Runtime.Callbacks;

namespace SydaRio.FdtContainer.DbAdapter
{
    /// <summary>
    /// The stored data of one DTM: its engineering data, custom attributes and instance data.
    /// </summary>
    public class DTMRecord2 : EngineeringDataRecord, IDTMRecord2
    {
        private readonly DTMInstanceData _instanceData;

        internal DTMRecord2(string dtmId)
        {
            DTMID = dtmId;
            // Created once and never replaced, so InstanceData always returns the same non-null
            // object.
            _instanceData = new DTMInstanceData();
        }

        public string DTMID { get; private set; }

        public IDTMInstanceData InstanceData
        {
            get { return _instanceData; }
        }

        internal void SetEnigneeringDataOnLoad(byte[] data)
        {
            InternalSetEnigneeringData(data);
        }

        internal void SetCustomAttributesOnLoad(string xmlCustomAttributes)
        {
            InternalSetCustomAttributes(xmlCustomAttributes);
        }

        internal byte[] GetEnigneeringDataForSave()
        {
            return LoadEngineeringData();
        }

        internal string GetCustomAttributesForSave()
        {
            return LoadCustomAttributes();
        }

        internal override void InternalClearDirty()
        {
            // Resets the base first and then the instance data, so one call clears every part of
            // the record.
            base.InternalClearDirty();
            _instanceData.InternalClearDirty();
        }
    }
}
