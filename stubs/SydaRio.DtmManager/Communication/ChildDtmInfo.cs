// Stand-in for SydaRio.DtmManager.Communication.ChildDtmInfo<T> of the outside DTM framework: what a communication DTM keeps
// about one child: its system tag, channel and bus address, written to and read from a binary
// stream; the address is read back only as one of the safe known types.

using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using SydaRio.DtmManager.Security;

namespace SydaRio.DtmManager.Communication
{
    public class ChildDtmInfo<T> where T : class
    {
        private readonly ISafeKnownTypes _safeKnownTypes;

        public ChildDtmInfo(ISafeKnownTypes safeKnownTypes)
        {
            _safeKnownTypes = safeKnownTypes;
        }

        public ChildDtmInfo(Guid dtmSystemTag, string channelId, T deviceAddress, ISafeKnownTypes safeKnownTypes)
            : this(safeKnownTypes)
        {
            DtmSystemTag = dtmSystemTag;
            ChannelId = channelId;
            DeviceAddress = deviceAddress;
        }

        public Guid DtmSystemTag { get; set; }

        public string ChannelId { get; set; }

        public T DeviceAddress { get; set; }

        public virtual void Load(BinaryReader reader)
        {
            DtmSystemTag = new Guid(reader.ReadBytes(16));
            ChannelId = reader.ReadBoolean() ? reader.ReadString() : null;
            DeviceAddress = null;
            if (reader.ReadBoolean())
            {
                byte[] data = reader.ReadBytes(reader.ReadInt32());
                using (var stream = new MemoryStream(data))
                {
                    DeviceAddress = (T)CreateSerializer().ReadObject(stream);
                }
            }
        }

        public virtual void Save(BinaryWriter writer)
        {
            writer.Write(DtmSystemTag.ToByteArray());
            writer.Write(ChannelId != null);
            if (ChannelId != null)
            {
                writer.Write(ChannelId);
            }

            writer.Write(DeviceAddress != null);
            if (DeviceAddress != null)
            {
                using (var stream = new MemoryStream())
                {
                    CreateSerializer().WriteObject(stream, DeviceAddress);
                    writer.Write((int)stream.Length);
                    writer.Write(stream.ToArray());
                }
            }
        }

        private DataContractSerializer CreateSerializer()
        {
            var knownTypes = _safeKnownTypes != null ? _safeKnownTypes.KnownTypes.ToList() : new System.Collections.Generic.List<Type>();
            return new DataContractSerializer(typeof(T), knownTypes);
        }
    }
}
