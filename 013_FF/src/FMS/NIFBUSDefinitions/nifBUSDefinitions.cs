using System.Runtime.InteropServices;

namespace FF.FMS.NIFBUSDefinitions
{
    /// <summary>
    /// The kinds of blocks that may be requested from a virtual field device.
    /// </summary>
    [System.Serializable]
    [System.Flags]
    public enum BlockTypeEnum
    {
        /// <summary>
        /// Values are single bits so that several block kinds can be requested at once;
        /// FUNCTION_BLOCK | RESOURCE_BLOCK gives 0x05.
        /// </summary>
        FUNCTION_BLOCK = 0x01,
        TRANSDUCER_BLOCK = 0x02,
        RESOURCE_BLOCK = 0x04,
    } // enum BlockTypeEnum


    /// <summary>
    /// This structure holds information about the objects contained with a block.
    /// </summary>
    [System.Serializable]
    public struct nifBlockInfo
    {
        /// <summary>
        /// The <c>bTag</c> is the tag name of the block.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32 + 1)]
        public string bTag;
        
        /// <summary>
        /// The <c>startIndex</c> is the virtual field device object index in the
        /// root list of the first object contained within the resource or 
        /// transducer block.  This value is also the index of the first object
        /// in the virtual field device's object dictionary.
        /// </summary>
        public ushort startIndex;
        
        /// <summary>
        /// The field order and widths of this structure must match the native layout exactly,
        /// because arrays of it are filled in place by nifGetBlockList; reordering or resizing any
        /// field shifts every field after it.
        /// </summary>
        public uint ddName;
        
        public uint ddItem;
        
        public ushort ddRev;
        public ushort profile;
        public ushort profileRev;
        public uint executionTime;
        public uint periodExecution;
        public ushort numParams;
        public ushort nextFb;
        public ushort startViewIndex;
        public byte numView3;
        public byte numView4;
        public ushort ordNum;
        /// <summary>
        /// Holds one block kind as a byte, in the same bit values as BlockTypeEnum.
        /// </summary>
        public byte blockType;
    } // struct nifBlockInfo


    /// <summary>
    /// Filled in place by nifGetDeviceList, so field order and sizes must stay as the native
    /// library lays them out.
    /// </summary>
    [System.Serializable]
    public struct nifDeviceInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32 + 1)]
        public string deviceID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32 + 1)]
        public string pdTag;
        public byte nodeAddress;
        public uint flags;
        /// <summary>
        /// A native pointer that is carried as is; the marshaller does not follow or copy what it
        /// points to.
        /// </summary>
        public System.IntPtr HseDeviceInfo;
    } // struct nifDeviceInfo


    /// <summary>
    /// One entry of the array filled by nifGetInterfaceList; the string widths fix the size of each
    /// element, so changing them misaligns every entry after the first.
    /// </summary>
    [System.Serializable]
    public struct nifInterfaceInfo
    {
        /// <summary>
        /// Unlike the other name fields this width has no extra byte added, so NIF_NAME_LEN already
        /// includes room for the terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Common.NIF_NAME_LEN)]
        public string interfaceName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Common.DEV_ID_SIZE + 1)]
        public string deviceID;

        /// <summary>
        /// Returns a string representation of this structure.
        /// </summary>
        public override string ToString() => interfaceName + "::" + deviceID;
    }

    /// <summary>
    /// Filled in place by nifGetVFDList, so field order and sizes must match the native layout.
    /// </summary>
    [System.Serializable]
    public struct nifVFDInfo
    {
        /// <summary>
        /// The <c>vfdTag</c> is the tagname of the virtual field device.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32 + 1)]
        public string vfdTag;
        /// <summary>
        /// The <c>vendor</c> is the process manufacturer name for the device.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32 + 1)]
        public string vendor;
        /// <summary>
        /// The <c>model</c> is the process manufacturer device number for the device.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32 + 1)]
        public string model;
        /// <summary>
        /// The <c>revision</c> is the process manufacturer device revision for the device.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32 + 1)]
        public string revision;

        /// <summary>
        /// The <c>ODVersion</c> is the current object dictionary version for the device.
        /// </summary>
        public short ODVersion;

        /// <summary>
        /// The per-kind counts describe the object dictionary of this device.
        /// </summary>
        public ushort numTransducerBlocks;
        public ushort numFunctionBlocks;
        public ushort numActionObjects;
        public ushort numLinkObjects;
        public ushort numAlertObjects;
        public ushort numTrendObjects;
        public ushort numDomainObjects;

        public ushort totalObjects;

        public uint flags;
    } // struct nifVFDInfo
} // namespace FF.FMS.NIFBUSDefinitions
