/*
 * Turns a hex string into a set of flags by testing bit masks on its first three bytes, plus one
 * small integer taken from the low bits of the second byte.
 */
using System;
using DorsaRel.Utils;

namespace DorsaRel
{
    public class ConfigFlags
    {
        public bool AIR_TO_OPEN;
        public bool BUMPLESS;
        public bool CLEAR_CHARACTERIZATION;
        public int CUSTOM;
        public bool LOCKS;
        public bool LOWER_LIMIT;
        public bool PRESERVE_LIMIT_IN_DIAG;
        public bool REZERO_PRES_OFF;
        public bool SINGLE_ACTING;
        public bool TIGHT_SHUTOFF;
        public bool UPPER_LIMIT;
        public bool FULL_OPENABOVE;

        /// <summary>
        /// Leaves every flag false and CUSTOM at zero.
        /// </summary>
        public ConfigFlags()
        {
        }

        public ConfigFlags(string value)
        {
            string s = value;

            // An empty string keeps the defaults; a null value throws at Equals, and fewer than
            // three decoded bytes throws when indexing.
            if (!s.Equals(""))
            {
	            byte[] bytes = Utility.HexStringToByteArray(s);

                // Each flag is true when any bit of its mask is set; the ToString and int.Parse
                // pair only widens the byte to int.
                AIR_TO_OPEN = Convert.ToBoolean(int.Parse(bytes[0].ToString()) & 2);
                SINGLE_ACTING = Convert.ToBoolean(int.Parse(bytes[0].ToString()) & 4);
                BUMPLESS = Convert.ToBoolean(int.Parse(bytes[0].ToString()) & 64);

                REZERO_PRES_OFF = Convert.ToBoolean(int.Parse(bytes[1].ToString()) & 1);
                PRESERVE_LIMIT_IN_DIAG = Convert.ToBoolean(int.Parse(bytes[1].ToString()) & 2);
                LOWER_LIMIT = Convert.ToBoolean(int.Parse(bytes[1].ToString()) & 4);
                UPPER_LIMIT = Convert.ToBoolean(int.Parse(bytes[1].ToString()) & 8);
                TIGHT_SHUTOFF = Convert.ToBoolean(int.Parse(bytes[1].ToString()) & 128);

                // Mask 3 covers two bits, so LOCKS is true if either of the two lowest bits is
                // set.
                LOCKS = Convert.ToBoolean(int.Parse(bytes[2].ToString()) & 3);
                FULL_OPENABOVE = Convert.ToBoolean(int.Parse(bytes[2].ToString()) & 16);

                // Overlaps the three lowest-bit flags above; for example, a second byte of 13
                // gives 13 & 7 = 5, with REZERO_PRES_OFF and LOWER_LIMIT true and
                // PRESERVE_LIMIT_IN_DIAG false.
                CUSTOM = int.Parse(bytes[1].ToString()) & 7;
            }
        }
    }
}
