// Stand-in for the OEM FDT container runtime's implementation of IDTMListItem: one DTM instance of
// a project; opening it starts the DTM: an FDT 1.2 DTM's class by its ProgId, an FDT 2 DTM through
// the Common Component.
using System;
using System.Drawing;
using OEMFDTContainer.Runtime.Exceptions;

namespace OEMFDTContainer.Runtime.Impl
{
    internal class DTMListItem : IDTMListItem
    {
        private readonly DTMList _list;
        private readonly CustomAttributes _customAttributes = new CustomAttributes();
        private DTMProxy _proxy;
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

        internal DTMProxy RunningProxy
        {
            get { return _proxy; }
        }

        public IDTMProxy OpenDTM()
        {
            if (_proxy != null)
            {
                return _proxy;
            }
            if (DTMTypeInfo is Fdt2TypeInfoProvider)
            {
                _proxy = new Fdt2DTMProxy(this, _list);
            }
            else
            {
                var fdt12TypeInfo = DTMTypeInfo as Fdt12xTypeInfoProvider;
                if (fdt12TypeInfo == null || string.IsNullOrEmpty(fdt12TypeInfo.DtmProgId))
                {
                    throw new DTMStartException(DTMID, "The DTM type of '" + _tag + "' names no DTM to start.");
                }
                Type dtmType = ComClasses.FindDtmClass(fdt12TypeInfo.DtmProgId);
                if (dtmType == null)
                {
                    throw new DTMStartException(DTMID, "The DTM '" + fdt12TypeInfo.DtmProgId + "' is not installed.");
                }
                _proxy = new Fdt12xDTMProxy(this, (Jigfdt.Fdt100.IDtm)Activator.CreateInstance(dtmType), _list.UserInfo);
            }
            try
            {
                _proxy.Start();
            }
            catch (Exception e)
            {
                _proxy = null;
                throw e as DTMStartException ?? new DTMStartException(DTMID, "The DTM '" + _tag + "' did not start: " + e.Message);
            }
            return _proxy;
        }

        internal void ReleaseProxy(DTMProxy proxy)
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
