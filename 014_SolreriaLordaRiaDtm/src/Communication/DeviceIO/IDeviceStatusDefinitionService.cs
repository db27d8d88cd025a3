namespace Solreria.LordaRia.Dtm.Communication.DeviceIO
{
    /// <summary>
    /// Provides a service that reads device status definition xml and and maps it to local DeviceStatusDefinition which can be cross-referenced later
    /// </summary>
    public interface IDeviceStatusDefinitionService
    {
        /// <summary>
        /// Initialize the service, reads device status definition xml and populates the DeviceStatusDefinition
        /// </summary>
        /// <param name="ManufacturerId"></param>
        /// <param name="DeviceTypeId"></param>
        void Initialize           (string ManufacturerId, string DeviceTypeId);
        /// <summary>
        /// Get the Device Status Definition class, the source xml files were read and loaded into this class during Initialize
        /// </summary>
        /// <returns></returns>
        DeviceStatusDefinition GetDeviceStatusDefinition();
    }
}
