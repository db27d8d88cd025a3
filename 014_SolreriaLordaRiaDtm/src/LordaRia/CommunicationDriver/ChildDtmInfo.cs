using System;
using System.IO;
using Fdt.Dtm.Network.Hart;
using SydaRio.DtmManager.Communication;
using SydaRio.DtmManager.Security;

namespace LordaRia.CommunicationDriver
{
    /// <summary>
    /// Device Info Holder
    /// </summary>
    public class ChildDtmInfo : ChildDtmInfo<HartDeviceAddress>
    {
        #region Constructors
        /// <summary>
        /// Safe Creator
        /// </summary>
        /// <param name="safeKnownTypes"></param>
        public ChildDtmInfo(ISafeKnownTypes safeKnownTypes) : base(safeKnownTypes)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dtmSystemTag"></param>
        /// <param name="channelId"></param>
        /// <param name="tbDeviceAddress"></param>
        /// <param name="tag"></param>
        /// <param name="safeKnownTypes"></param>
        public ChildDtmInfo(Guid dtmSystemTag, string channelId, HartDeviceAddress tbDeviceAddress, string tag, ISafeKnownTypes safeKnownTypes ) : base(dtmSystemTag, channelId, tbDeviceAddress, safeKnownTypes)
        {
            Tag = tag;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Device Tag (based on Channel Topology)
        /// </summary>
        public string Tag { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Loads the Dtm from the Binary stream
        /// </summary>
        /// <param name="reader"></param>
        public override void Load(BinaryReader reader)
        {
            // Load must read fields in exactly the order Save writes them: base data first, then
            // the tag flag, then the tag. Reordering either side corrupts every stream.
            base.Load(reader);
            // The flag lets a null tag round-trip as null, while an empty string round-trips as an
            // empty string. Without it the two could not be told apart on load.
            var hasTag = reader.ReadBoolean();
            Tag = hasTag ? reader.ReadString() : null;
        }

        /// <summary>
        /// Saves the Dtm to the Binary Stream
        /// </summary>
        /// <param name="writer"></param>
        public override void Save(BinaryWriter writer)
        {
            base.Save(writer);
            // The boolean flag is written before the string because BinaryWriter.Write(string)
            // throws on null.
            if (Tag != null)
            {
                writer.Write(true);
                writer.Write(Tag);
            }
            else
                writer.Write(false);
        }
        #endregion
    }
}
