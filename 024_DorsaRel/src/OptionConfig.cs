/*
 * Decodes a hex string of device option flags into public boolean fields and a 3-bit system
 * version. The first decoded byte holds the pressure, switch and retransmit bits, with the version
 * in its top three bits. The second byte holds the remaining flags. An empty string leaves every
 * field false and the version 0.
 */
using System;

using DorsaRel.Utils;

namespace DorsaRel
{
    public class OptionConfig
    {
        public bool OPTIONCFG_ATOM_PRESSURE;
        public bool OPTIONCFG_DI_USAGE;
        public bool OPTIONCFG_DIGITAL_INPUT;
        public bool OPTIONCFG_FACTORY_MODE;
        public bool OPTIONCFG_POSITION_RETRANSMIT;
        public bool OPTIONCFG_PRESSURE_SENSOR;
        public bool OPTIONCFG_PRESSURE_SENSOR_1;
        public bool OPTIONCFG_PRESSURE_SENSOR_2;
        public bool OPTIONCFG_PRESSURE_SUPPLY;
        public bool OPTIONCFG_PST_DISABLE_ATC;
        public bool OPTIONCFG_PV_INPUT;
        public bool OPTIONCFG_REMOTE_POSITION_SENSOR;
        public bool OPTIONCFG_SINGLE_ACTING;
        public bool OPTIONCFG_SWITCHES_OPTION;
        public int OPTIONCFG_SYSTEM_VERSION;
        public OptionConfig() { }
        public OptionConfig(string value, bool isSVI3, string pType) {
            string OptionConfig = value;
            // A null value throws here. A value that decodes to fewer than two bytes throws at the
            // second-byte reads, and nothing here catches either error.
            if (!OptionConfig.Equals(""))
            {
                byte[] tempByte = Utility.HexStringToByteArray(OptionConfig);
                // The int.Parse(ToString()) round trip only yields the byte's numeric value.
                // Example: byte 0 = 0x65 sets SENSOR_1 and SUPPLY and clears SENSOR_2, SWITCHES
                // and RETRANSMIT.
                OPTIONCFG_PRESSURE_SENSOR_1 = Convert.ToBoolean(int.Parse(tempByte[0].ToString()) & 0x01);
                OPTIONCFG_PRESSURE_SENSOR_2 = Convert.ToBoolean(int.Parse(tempByte[0].ToString()) & 0x02);
                // Mask 0x03 makes this true when either of the two sensor bits above is set.
                OPTIONCFG_PRESSURE_SENSOR = Convert.ToBoolean(int.Parse(tempByte[0].ToString()) & 0x03);
                OPTIONCFG_PRESSURE_SUPPLY = Convert.ToBoolean(int.Parse(tempByte[0].ToString()) & 0x04);
                OPTIONCFG_SWITCHES_OPTION = Convert.ToBoolean(int.Parse(tempByte[0].ToString()) & 0x08);
                OPTIONCFG_POSITION_RETRANSMIT = Convert.ToBoolean(int.Parse(tempByte[0].ToString()) & 0x10);
                OPTIONCFG_REMOTE_POSITION_SENSOR = Convert.ToBoolean(int.Parse(tempByte[1].ToString()) & 0x01);
                OPTIONCFG_SINGLE_ACTING = Convert.ToBoolean(int.Parse(tempByte[1].ToString()) & 0x02);
                if (isSVI3)
                {
                    // For SVI3 the bit read just above is overwritten: single acting is true
                    // unless pType converts to 20. A non-numeric pType throws.
                    OPTIONCFG_SINGLE_ACTING = !(Convert.ToInt32(pType) == 20);
                }
                OPTIONCFG_PV_INPUT = Convert.ToBoolean(int.Parse(tempByte[1].ToString()) & 0x04);
                OPTIONCFG_ATOM_PRESSURE = Convert.ToBoolean(int.Parse(tempByte[1].ToString()) & 0x08);
                OPTIONCFG_FACTORY_MODE = Convert.ToBoolean(int.Parse(tempByte[1].ToString()) & 0x10);
                OPTIONCFG_DIGITAL_INPUT = Convert.ToBoolean(int.Parse(tempByte[1].ToString()) & 0x20);
                OPTIONCFG_DI_USAGE = Convert.ToBoolean(int.Parse(tempByte[1].ToString()) & 0x40);
                OPTIONCFG_PST_DISABLE_ATC = Convert.ToBoolean(int.Parse(tempByte[1].ToString()) & 0x80);
                // Shift binds tighter than &, so this is (byte0 >> 5) & 0x07, a value from 0 to 7;
                // byte 0 = 0x65 gives 3.
                OPTIONCFG_SYSTEM_VERSION = int.Parse(tempByte[0].ToString()) >> 5 & 0x07;
            }
        }
        
    }
}
