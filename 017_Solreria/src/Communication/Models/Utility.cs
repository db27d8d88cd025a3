/*
 * Default Newtonsoft.Json settings write CommunicationType as its number, HART_MODEM 0 through
 * Phoenix 15, so inserting or reordering members changes what sent values mean.
 */
namespace Communication.Models {
    public class Utility {
                
        public enum CommunicationType {
            
            HART_MODEM,
            HART_MUX,
            FIELDBUS,
            AMS_OPC,
            PIA,
            PKS_OPC,
            AMS_HART,
            AMS_FF,
            PRM_HART,
            PRM_FF,
            PKS_HART,
            PKS_FF,
            MARK6E_HART,
            MARK6E_FF,
            HART_WIRELESS,
            Phoenix,
        }

    }
}
