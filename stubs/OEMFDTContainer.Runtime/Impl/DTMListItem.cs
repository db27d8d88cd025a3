// Stand-in for the OEM FDT container runtime's implementation of IDTMListItem: one DTM instance of
// a project; opening it starts the DTM's COM object through its ProgId.
using System;
using System.Drawing;
using OEMFDTContainer.Runtime.Exceptions;

namespace OEMFDTContainer.Runtime.Impl
{
    internal class DTMListItem : IDTMListItem
    {
        private readonly DTMList _list;
        private readonly CustomAttributes _customAttributes = new CustomAttributes();
        private Fdt12xDTMProxy _proxy;
        private string _tag;

        public DTMListItem(DTMList list, string dtmId, string tag, TypeInfoProvider typeInfo)
        {
            _list = list;
            DTMID = dtmId;
            _tag = tag;
            DTMTypeInfo = typeInfo;
            _customAttributes.Changed = MarkChanged;
        }

        public string DTMID { get; private set; }

        public string TAG
        {
            get { return _tag; }
            set
            {
                _tag = value;
                MarkChanged();
            }
        }

        public DTMStateEnum DTMState
        {
            get { return _proxy == null ? DTMStateEnum.Loaded : _proxy.DTMState; }
        }

        public Icon DeviceIcon
        {
            get { return null; }
        }

        public TypeInfoProvider DTMTypeInfo { get; internal set; }

        /// <summary>The DTM's data set, as it came with an import (FDT 1.2 XML).</summary>
        internal string Dataset { get; set; }

        public ICustomAttributes CustomAttributes
        {
            get { return _customAttributes; }
        }

        internal CustomAttributes Attributes
        {
            get { return _customAttributes; }
        }

        internal bool IsRunning
        {
            get { return _proxy != null; }
        }

        public IDTMProxy OpenDTM()
        {
            if (_proxy != null)
            {
                return _proxy;
            }
            var fdt12TypeInfo = DTMTypeInfo as Fdt12xTypeInfoProvider;
            if (fdt12TypeInfo == null || string.IsNullOrEmpty(fdt12TypeInfo.DtmProgId))
            {
                throw new DTMStartException(DTMID, "The DTM type of '" + _tag + "' names no DTM to start.");
            }
            Type dtmType = Type.GetTypeFromProgID(fdt12TypeInfo.DtmProgId);
            var dtm = dtmType == null ? null : Activator.CreateInstance(dtmType) as Jigfdt.Fdt100.IDtm;
            if (dtm == null)
            {
                throw new DTMStartException(DTMID, "The DTM '" + fdt12TypeInfo.DtmProgId + "' is not installed.");
            }
            _proxy = new Fdt12xDTMProxy(this, dtm);
            return _proxy;
        }

        internal void ReleaseProxy(Fdt12xDTMProxy proxy)
        {
            if (_proxy == proxy)
            {
                _proxy = null;
            }
        }

        internal void CloseProxy()
        {
            if (_proxy != null)
            {
                _proxy.Dispose();
            }
        }

        internal void OnStateChanged(DTMStateEnum state)
        {
            _list.Events.OnDTMStateChanged(this, DTMID, state, null);
        }

        internal void MarkChanged()
        {
            _list.Events.OnDTMChanged(this, DTMID);
        }
    }
}
