using GaltaVia.FrameInterface;

namespace GaltaVia.FrameFccExtension.Impl
{
    /// <summary>
    /// Names a DTM for error reports: by its item when it is in the list, else by its id alone.
    /// </summary>
    public class DTMItemDescriptor : IFrameObjectDescriptor
    {
        private readonly IDTMItem m_dtmItem;

        public DTMItemDescriptor(IDTMItem dtmItem)
        {
            m_dtmItem = dtmItem;
            Id = dtmItem.DTMID;
        }

        public DTMItemDescriptor(string dtmId)
        {
            Id = dtmId;
        }

        public string Id { get; private set; }

        public FrameObjectType Type
        {
            get { return FrameObjectType.DTM; }
        }

        public string Name
        {
            get { return m_dtmItem != null ? m_dtmItem.ToString() : Id; }
        }

        public bool Transient
        {
            get { return true; }
        }
    }
}
