/*
 * Holds descriptive values about a device and its DTM for use by the controls. The constructor
 * fills every property from its arguments, and each property stays settable afterwards. Nothing
 * here validates or derives values; it only stores what callers pass in.
 */
using System.Drawing;
using OEMFDTContainer.Runtime;

namespace OEMFDTContainer.Controls
{
    public class DeviceProperties
    {
        /// <summary>
        /// Each argument is stored without checks, so null strings, a null icon or a null help
        /// array pass straight through. deviceInformation comes last in the argument list but is
        /// assigned among the device fields.
        /// </summary>
        public DeviceProperties(string deviceDate, string deviceName, string deviceVendor, string deviceVersion, string deviceClassification,
                                Runtime.HelpInfo[] availableHelpInfos, Icon deviceIcon, string dtmDate, string dtmName, string dtmVendor, string dtmVersion, string fdtVersion,
                                bool isBtm, string deviceInformation)
        {
            this.DeviceDate = deviceDate;
            this.DeviceName = deviceName;
            this.DeviceVendor = deviceVendor;
            this.DeviceVersion = deviceVersion;
            this.DeviceClassification = deviceClassification;
            this.DeviceInformation = deviceInformation;
            // Only the array reference is stored, so later changes to the caller's array show up
            // here.
            this.AvailableHelp=availableHelpInfos;
            this.DeviceIcon=deviceIcon;
            
            this.DtmDate = dtmDate;
            this.DtmName = dtmName;
            this.DtmVendor = dtmVendor;
            this.DtmVersion = dtmVersion;
            this.FdtVersion = fdtVersion;
            this.IsBtm = isBtm;
        }
        
        public string DeviceDate
        {get;set;}
        public string DeviceName
        { get; set; }
        public string DeviceVendor
        { get; set; }
        public string DeviceVersion
        { get; set; }
        public string DeviceClassification
        { get; set; }
        public string DeviceInformation
        { get; set; }

        public string DtmDate
        { get; set; }
        public string DtmName
        { get; set; }


        public string DtmVendor
        { get; set; }
        public string DtmVersion
        { get; set; }
        public string FdtVersion
        { get; set; }

        /// <summary>
        /// The Icon object is shared with the caller, so disposing it elsewhere also affects this
        /// instance.
        /// </summary>
        public Icon DeviceIcon
        {get;set;}
        public HelpInfo[] AvailableHelp
        {get;set;}

        public bool IsBtm
        {get;set;}
    }
}
