namespace FF.FMS.NIFBUSDefinitions
{
    /// <summary>
    /// Summary description for Common.
    /// </summary>
    public abstract class Common
    {
        /// <summary>
        /// This constant represents the maximum length of an interface name.  
        /// The name is composed of User Defined strings, two separator characters,
        /// and the Interface ID.  This this the maximum possible length of the 
        /// NMS allocated part of that name.
        /// </summary>
        public const int NIF_NAME_LEN = 66;
        /// <summary>
        /// Device identifiers are carried in fixed buffers of this many characters plus one byte
        /// for the terminating null, as in the DEV_ID_SIZE + 1 layouts.
        /// </summary>
        public const int DEV_ID_SIZE = 32;

        /// <summary>
        /// Size of the constant buffer for the TAG_ID parameter.
        /// </summary>
        public const int TAG_SIZE = 32;
    }
}
