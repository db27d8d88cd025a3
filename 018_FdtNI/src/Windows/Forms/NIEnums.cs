using System;

namespace Fdt.NI.Windows.Forms
{
    /// <summary>
    /// Byte Index enum used to indicate a section of a 2-byte short integer
    /// </summary>
    public enum ByteIndex { All, First, Second };

    /// <summary>
    /// Class type of a task.  This is a different definition from SchedulerClassTypes
    /// which is defined in the Fieldbus Specification.
    /// </summary>
    public enum ClassType
    {
        /// <summary>
        /// reserved
        /// </summary>
        Reserved = 0,
        /// <summary>
        /// Numbering starts at 1 so that 0 stays Reserved. Casting an integer outside 0 to 3 gives
        /// an unnamed ClassType value rather than an error.
        /// </summary>
        Class_1 = 1,
        Class_2 = 2,
        Class_3 = 3
    }

    /// <summary>
    /// Describes who wrote the multidomain state parameter
    /// </summary>
    public enum WriteResponse { NOT_RETURNED, RETURNED };

    /// <summary>
    /// Domain descriptor commands
    /// </summary>
    public enum DomainDescrCommand
    {
        /// <summary>
        /// reserved
        /// </summary>
        RESERVED = 0x00,
        /// <summary>
        /// directs the device to prepare for transfer
        /// </summary>
        PREPARE_FOR_DWNLD = 0x01,
        /// <summary>
        /// directs the device to activate the new configuration
        /// </summary>
        ACTIVATE = 0x02,
        /// <summary>
        /// directs the device to cancel a download in progress
        /// </summary>
        CANCEL_DWNLD = 0x03,
        /// <summary>
        /// directs the device to suspend the download and accept a different domain download
        /// </summary>
        RESUME_DWNLD = 0X04
    };

    /// <summary>
    /// The state of a domain descriptor
    /// </summary>
    public enum DomainDescrState
    {
        /// <summary>
        /// reserved
        /// </summary>
        RESERVED = 0x00,
        /// <summary>
        /// device not ready to download
        /// </summary>
        DWNLD_NOT_READY = 0x01,
        /// <summary>
        /// performing requisite preparations for transfer
        /// </summary>
        DWNLD_PREPARING = 0x02,
        /// <summary>
        /// device ready to accept domain download
        /// </summary>
        DWNLD_READY = 0x03,
        /// <summary>
        /// download and verification completed sucessfully
        /// </summary>
        DWNLD_OK = 0x04,
        /// <summary>
        /// device is accepting a download
        /// </summary>
        DOWNLOADING = 0x05,
        /// <summary>
        /// download completed, but checksum failed
        /// </summary>
        CHECKSUM_FAIL = 0x06,
        /// <summary>
        /// error occurred in the file management services
        /// </summary>
        FMS_DOWNLOAD_FAIL = 0x07,
        /// <summary>
        /// download process terminated before completion
        /// </summary>
        DWNLD_INCOMPLETE = 0x08,
        /// <summary>
        /// error occurred with VCRs
        /// </summary>
        VCR_FAIL = 0x09,
        /// <summary>
        /// exception condition not otherwise defined
        /// </summary>
        OTHER = 0x0A
    };

    /// <summary>
    /// Error codes from domain descriptor activation
    /// </summary>
    public enum DomainDescrErrorCode
    {
        /// <summary>
        /// The new configuration has been successfully activated and any pre-existing configuration has been retained
        /// </summary>
        SuccessConfigRetained,
        /// <summary>
        /// The new configuration has been successfully activated and requires the previous one to be overwritten
        /// </summary>
        SuccessConfigNecessary
    };

    /// <summary>
    /// Multidomain commands
    /// </summary>
    public enum MultidomainCommand
    {
        /// <summary>
        /// reserved
        /// </summary>
        RESERVED = 0x00,
        /// <summary>
        /// read-only
        /// idle command states that the downloading has completed and the device is operating under new configuration(s)
        /// </summary>
        IDLE = 0x01,
        /// <summary>
        /// direction to transition the device to prepare for download
        /// </summary>
        BEGIN = 0x02,
        /// <summary>
        /// initiates parameter cache validation and direction to go online
        /// </summary>
        END = 0x03,
        /// <summary>
        /// direction to abort any download that is in progress and revert to pre-download state
        /// </summary>
        ABORT = 0x04
    };

    /// <summary>
    /// Multidomain state
    /// Read only state will indicate when downloading is in progress
    /// </summary>
    public enum MultidomainState
    {
        /// <summary>
        /// Download executed, and the device has transitioned to online operational mode under new configuration(s)
        /// </summary>
        NOT_DOWNLOADING = 0,
        /// <summary>
        /// Downloading is in process
        /// </summary>
        DOWNLOADING
    }

    /// <summary>
    /// Multidomain error codes
    /// </summary>
    public enum MultidomainErrorCode
    {
        /// <summary>
        /// No error
        /// </summary>
        NO_ERROR,
        /// <summary>
        /// One or more domain downloads failed
        /// </summary>
        DOWNLOAD_FAIL,
        /// <summary>
        /// Activation failed for a reason other than a corrupt download - see domain status
        /// for further information
        /// </summary>
        GENERAL_ACTIVATION_FAILURE
    };
}
