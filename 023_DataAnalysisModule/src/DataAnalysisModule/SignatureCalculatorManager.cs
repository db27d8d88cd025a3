/*
 * Maps a manufacturer id and device type id, both fixed at construction, to a new signature
 * calculator. CreateCalculator checks the same manufacturer and device-type groups as
 * ImporterManager, in a different order, and returns a fresh calculator for the first match.
 * Unlike the importer factory it never returns null: unmatched pairs, including null ids, get the
 * calculator of the second group.
 */
using hv;
using DataAnalysisInterface;

namespace DataAnalysisModule
{
    public class SignatureCalculatorManager
    {
        private readonly string manufacturerId;
        private readonly string deviceTypeId;
        public SignatureCalculatorManager(string manufacturerId, string deviceTypeId)
        {
            this.manufacturerId = manufacturerId;
            this.deviceTypeId = deviceTypeId;
        }

        /// <summary>
        /// String equality is ordinal and case-sensitive, so ids that differ only in case fall
        /// through to the default.
        /// </summary>
        public ISignatureCalculator CreateCalculator()
        {
            if (manufacturerId == Credential.HV_MANUFACTURER_ID
                && (this.deviceTypeId == Credential.HARTMANN_DEVICE_TYPE_ID || this.deviceTypeId == Credential.GU_DEVICE_TYPE_ID || this.deviceTypeId == Credential.KARL_DEVICE_TYPE_ID || deviceTypeId == Credential.ACTUATOR_DEVICE_TYPE_ID))
            {
                return new SVI2APSignatureCalculator();
            }

            if (manufacturerId == Credential.HV_MANUFACTURER_ID && (this.deviceTypeId == Credential.I2P_DEVICE_TYPE_ID || deviceTypeId == Credential.SVI3_DEVICE_TYPE_ID))
            {
                return new SVI3SignatureCalculator();
            }

            if (manufacturerId == Credential.KK_MANUFACTURER_ID && this.deviceTypeId == Credential.USER_DEVICE_TYPE_ID)
            {
                return new SVIFFSignatureCalculator();
            }

            if (manufacturerId == Credential.AS_MANUFACTURER_ID)
            {
                if (this.deviceTypeId == Credential.KOSO_DEVICE_TYPE_ID || this.deviceTypeId == Credential.EMERSON_DEVICE_TYPE_ID)
                {
                    return new FVPSignatureCalculator();
                }
            }

            if (manufacturerId == Credential.HV_MANUFACTURER_ID)
            {
                if (this.deviceTypeId == Credential.SVI1000_DEVICE_TYPE_ID ||
                    this.deviceTypeId == Credential.SAMSON_DEVICE_TYPE_ID || this.deviceTypeId == Credential.REG_LUG_DEVICE_TYPE_ID)
                {
                    return new SVI1KSignatureCalculator();
                }
            }

            // Default for every pair not matched above.
            return new SVI3SignatureCalculator();
        }
    }
}
