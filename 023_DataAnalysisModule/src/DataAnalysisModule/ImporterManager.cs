/*
 * Maps a manufacturer id and device type id, both fixed at construction, to a new signature
 * importer. CreateImporter tests the pair against fixed groups of Credential constants in order.
 * It returns a fresh importer from the first group that matches, or null when none matches, so
 * callers must check for null.
 */
using hv;
using DataAnalysisInterface;

namespace DataAnalysisModule
{
    public class ImporterManager
    {
        private readonly string manufacturerId;
        private readonly string deviceTypeId;
        public ImporterManager(string manufacturerId, string deviceTypeId)
        {
            this.manufacturerId = manufacturerId;
            this.deviceTypeId = deviceTypeId;
        }

        /// <summary>
        /// Comparisons use string equality, which is ordinal and case-sensitive, and a null id
        /// matches no constant. The first manufacturer constant is tested in three separate checks,
        /// each with its own set of device types.
        /// </summary>
        public ISignatureImporterCtrl CreateImporter()
        {
            if (manufacturerId == Credential.HV_MANUFACTURER_ID 
                && (this.deviceTypeId == Credential.HARTMANN_DEVICE_TYPE_ID
                    || this.deviceTypeId == Credential.GU_DEVICE_TYPE_ID
                    || this.deviceTypeId == Credential.KARL_DEVICE_TYPE_ID
                    || deviceTypeId == Credential.ACTUATOR_DEVICE_TYPE_ID))
            {
                return new SVI2APSignatureImporter();
            }

            if (manufacturerId == Credential.KK_MANUFACTURER_ID && this.deviceTypeId == Credential.USER_DEVICE_TYPE_ID)
            {
                return new SVIFFSignatureImporter();
            }

             if (manufacturerId == Credential.AS_MANUFACTURER_ID)
             {
                 if (this.deviceTypeId == Credential.KOSO_DEVICE_TYPE_ID || this.deviceTypeId == Credential.EMERSON_DEVICE_TYPE_ID)
                {
                    return new FVPSignatureImporter();
                }
             }

             if (manufacturerId == Credential.HV_MANUFACTURER_ID)
             {
                 if(this.deviceTypeId == Credential.SVI1000_DEVICE_TYPE_ID ||
                     this.deviceTypeId == Credential.SAMSON_DEVICE_TYPE_ID || this.deviceTypeId == Credential.REG_LUG_DEVICE_TYPE_ID)
                 {
                     return new SVI1KSignatureImporter();
                 }
             }

             if (manufacturerId == Credential.HV_MANUFACTURER_ID)
             {
                 if (this.deviceTypeId == Credential.I2P_DEVICE_TYPE_ID || deviceTypeId == Credential.SVI3_DEVICE_TYPE_ID)
                 {
                     return new SVI3SignatureImporter();
                 }
             }

            // Reached for every pair not listed above, including null ids.
            return null;
        }
    }
}
