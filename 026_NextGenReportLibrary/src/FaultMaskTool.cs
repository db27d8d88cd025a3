/*
 * Turns a space-separated string of hex bytes into individual bits and returns translated labels
 * for the reported bits, joined by ";  ". GetFaultMaskString and GetFaultStatusString both call
 * GetFaultMaskStringImpl and differ only in the bReverse flag: the first reports cleared bits, the
 * second set bits. The implementation picks one of two static label maps by device family, then
 * rewrites a few entries of that map in place. For E_AP the rewrite depends on G_isDouble; for
 * E_SVI3 it depends on two caller flags. It then walks the decoded bits up to a limit taken from
 * the enum value. Because the maps are static and edited on each call, every call sees the entries
 * left by the previous one until they are rewritten.
 */
using System;
using System.Collections.Generic;

namespace NextGenReportLibrary
{
    class FaultMaskTool
    {
        /// <summary>
        /// Bits come out least significant first within each byte, byte after byte, so bit i of
        /// token k lands at index k*8+i. For example, "01 80" gives 16 entries, with only indexes 0
        /// and 15 true. If any token can't be parsed as a hex byte (such as a value above FF or a
        /// non-hex character), the whole result is cleared and the caller reports no labels.
        /// </summary>
        static private List<bool> GetFaultMaskValueArr(string BitValue)
        {
            string[] faultMaskByteStrArray = BitValue.Split(' ');
            List<bool> faultMaskValueList = new List<bool>();

            try
            {
                foreach (var item in faultMaskByteStrArray)
                {
                    Byte faultMaskbyte = Convert.ToByte(item, 16);
                    for (int i = 0; i < 8; ++i)
                    {
                        bool bFaultMaskValue;
                        // Convert.ToBoolean on an int is true for any nonzero value, so the masked
                        // result needs no shift back.
                        bFaultMaskValue = Convert.ToBoolean(faultMaskbyte & (1 << i));
                        faultMaskValueList.Add(bFaultMaskValue);
                    }
                }
            }
            catch (Exception)
            {
                faultMaskValueList.Clear();
                return faultMaskValueList;
            }
            return faultMaskValueList;

        }

        /// <summary>
        /// Labels for E_AP indexed by bit position. Positions with no key (5, 14, 19–23, 30, 36,
        /// 42, 45) produce no text even when the bit is reported. Keys 37–39 are overwritten on
        /// every E_AP call.
        /// </summary>
        private static readonly Dictionary<int, String> m_APFaultMaskLabeMap = new Dictionary<int, String>
        {
          {0 ,"CTL_RESET" },
          {1 ,"LABEL_FM_LOW_POWER" },
          {2 ,"LABEL_EXT_LOG_ACTUATOR_ERROR" },
          {3 ,"LABEL_FM_LOW_AIR_SUPPLY_WARNING" },
          {4 ,"CTL_POSITION_ERROR" },

          {6 ,"LABEL_FM_KEYPAD_FAULT" },
          {7 ,"PARA_DEVICEMODE_MARGINALPOWER" },
          {8 ,"LABEL_VALVEKPI_CALIBRATION_ERROR" },
          {9 ,"LABEL_FM_FIND_STOPS_ERROR" },
          {10,"LABEL_FM_AUTOTUNE_ERROR" },
          {11,"LABEL_FM_STD_DIAGNOSTIC_ERROR" },
          {12,"LABEL_FM_EXT_DIAGNOSTIC_ERROR" },
          {13,"LABEL_FM_OPERATING_SYSTEM_FAULT" },


          {15,"LABEL_PFC_ACTIVE" },
          {16,"LABEL_FM_BIAS_OUT_OF_RANGE" },
          {17,"LABEL_FM_IP_OUT_OF_RANGE" },
          {18,"LABEL_FM_TEMP_OUT_OF_RANGE" },



          {24,"LABEL_FM_NVM_CHECKSUM_ERROR" },
          {25,"LABEL_FM_RAM_CHECKSUM_ERROR" },
          {26,"LABEL_FM_FLASH_CHECKSUM_ERROR" },
          {27,"LABEL_FM_STACK_ERROR" },
          {28,"LABEL_FM_FACTORY_WRITE_INDICATOR" },
          {29,"LABEL_FM_NVM_TEST_ERROR" },

          {31,"LABEL_FM_FACTORY_MODE_INDICATOR" },
          {32,"LABEL_FM_REF_VOLTAGE_FAULT" },
          {33,"LABEL_FM_POSITION_SENSOR_FAULT" },
          {34,"LABEL_FM_CURRENT_SENSOR_FAULT" },
          {35,"LABEL_FM_TEMPERATURE_SENSOR_FAULT" },

          {37,"LABEL_FM_PRESSURE_1_FAULT" },
          {38,"LABEL_FM_PRESSURE_2_FAULT" },
          {39,"LABEL_FM_PRESSURE_3_FAULT" },
          {40,"LABEL_FM_IP_PRESSURE_SENSOR_FAULT" },
          {41,"LABEL_FM_ATMOSPHERIC_PRESSURE_SENSOR_FAULT" },


          {43,"LABEL_FM_NVM_WRITE_FAULT" },
          {44,"LABEL_FM_IRQ_FAULT" },

          {46,"LABEL_FM_MCU_INTERNAL_MALFUNCTION" },
          {47,"LABEL_FM_SOFTWARE_ERROR" }
        };

        /// <summary>
        /// Labels for E_SVI3 indexed by bit position up to 79. Keys 15, 20, 21, 31, 36, 37, 38, 39
        /// and 61 are set or removed on every E_SVI3 call, so the values written here only last
        /// until the first call.
        /// </summary>
        private static readonly Dictionary<int, String> m_SVI3FaultMaskLabeMap = new Dictionary<int, String>
        {
          {0 ,"CTL_RESET" },
          {1 ,"LABEL_FM_LOW_POWER" },
          {2 ,"LABEL_EXT_LOG_ACTUATOR_ERROR" },
          {3 ,"LABEL_FM_LOW_AIR_SUPPLY_WARNING" },
          {4 ,"CTL_POSITION_ERROR" },
          {5 ,"LABEL_FAULTMASK_PNEUMATICS_MODULE_RESET" },
          {6 ,"LABEL_FM_KEYPAD_FAULT" },
          {7 ,"PARA_DEVICEMODE_MARGINALPOWER" },
          {8 ,"LABEL_FAULTMASK_CALIBRATION_FAILED" },
          {9 ,"LABEL_FAULTMASK_FIND_STOPS_FAILED" },
          {10 ,"LABEL_FAULTMASK_AUTOTUNE_FAILED" },
          {11 ,"LABEL_FAULTMASK_STD_DIAGNOSTICS_FAILED" },
          {12 ,"LABEL_FAULTMASK_EXT_DIAGNOSTICS_FAILED" },
          {13 ,"LABEL_FM_OPERATING_SYSTEM_FAULT" },
          {14 ,"LABEL_FAULTMASK_PNEU_TEMP_SENSOR" },
          {16 ,"LABEL_FM_BIAS_OUT_OF_RANGE" },
          {17 ,"LABEL_FM_IP_OUT_OF_RANGE" },
          {18 ,"LABEL_FAULTMASK_UI_MODULE_RESET" },
          {19 ,"LABEL_FAULTMASK_PNEUMATIC_MODULE_VREF_FAILURE" },
          {20 ,"LABEL_FAULTMASK_OPTIONS_MODULE_VREF_FAILURE" },
          {21 ,"LABEL_FAULTMASK_OPTIONS_MODULE_VREF_ERROR" },
          {22 ,"LABEL_FAULTMASK_OPTIONS_TEMP_SENSOR_FAILURE" },
          {23 ,"LABEL_FAULTMASK_OPTIONS_TEMP_SENSOR_ERROR" },
          {24 ,"LABEL_FAULTMASK_NVM_CHECKSUM_FAILURE" },
          {25 ,"LABEL_FM_RAM_CHECKSUM_ERROR" },
          {26 ,"LABEL_FAULTMASK_FLASH_CHECKSUM_FAILURE" },
          {27 ,"LABEL_FM_STACK_ERROR" },
          {28 ,"LABEL_FM_FACTORY_WRITE_INDICATOR" },
          {29 ,"LABEL_FM_NVM_TEST_ERROR" },
          {30 ,"LABEL_FAULTMASK_OPTIONS_MODULE_RESET" },
          
           {31,"LABEL_PFC_POSITION_ERR" },
          {32,"LABEL_FAULTMASK_REF_VOLTAGE_FAILURE" },
          {33,"LABEL_FAULTMASK_POSITION_SENSOR_FAILURE" },
          {34,"LABEL_FAULTMASK_CURRENT_SENSOR_FAILURE" },
          {35,"LABEL_FAULTMASK_TEMPERATURE_SENSOR_FAILURE" },
          {37,"LABEL_FM_ACTUATOR_PRESSURE_SENSOR_FAULT" },
          {38,"LABEL_FM_PRESSURE_2_FAULT" },
          {39,"LABEL_FM_SUPPLY_PRESSURE_SENSOR_FAULT" },
          {40,"LABEL_FAULTMASK_IP_PRESSURE_SENSOR_FAILURE" },
          {41,"LABEL_FM_ATMOSPHERIC_PRESSURE_SENSOR_FAULT" },
          {42,"LABEL_FAULTMASK_OPTIONS_FW_IMAGE_FAILURE" },
          {43,"LABEL_FM_NVM_WRITE_FAULT" },
          {44,"LABEL_FM_IRQ_FAULT" },
          {45,"LABEL_FAULTMASK_OPTIONS_TEMPCOMP_FAILURE" },
          {46,"LABEL_FM_MCU_INTERNAL_MALFUNCTION" },
          {47,"LABEL_FM_SOFTWARE_ERROR" },
          {48,"LABEL_FAULTMASK_PNEUMATICS_COMM_ERROR" },
          {49,"LABEL_FAULTMASK_PNEUMATIC_MODULE_FAILURE" },
          {50,"LABEL_FAULTMASK_OPTIONS_POS_SENSOR_FAILURE" },
          {51,"LABEL_FM_OPTIONS_MODULE_NOT_FOUND" },
          {52,"LABEL_FM_TT_OPTIONS_PERIPHERAL_MODULE_FAULT" },
          {53,"LABEL_FAULTMASK_UI_MODULE_FAILED" },
          {54,"LABEL_FAULTMASK_PNEUMATICS_FW_IMAGE_FAILURE" },
          {55,"LABEL_FAULTMASK_OPTIONS_FW_IMAGE_ERROR" },
          {56,"LABEL_FAULTMASK_UI_FW_IMAGE_ERROR" },
          {57,"LABEL_FAULTMASK_PNEUMATICS_TEMPCOMP_INVALID" },
          {58,"LABEL_FAULTMASK_OPTIONS_TEMPCOMP_INVALID" },
          {59,"LABEL_FAULTMASK_MAIN_MODULE_TEMPCOMP_INVALID" },

          {60,"LABEL_FAULTMASK_RPS_OUT_OF_RANGE_FAILURE" },
          {61,"LABEL_FAULTMASK_AI_PV_OUT_OF_RANGE" },
          {62,"LABEL_FAULTMASK_AIPOS_OUT_OF_RANGE_FAILURE" },
          {63,"LABEL_FM_FRICTION_BELOW_LOW_LOW_LIMIT" },
          {64,"LABEL_FM_FRICTION_BELOW_LOW_LIMIT" },
          {65,"LABEL_FM_FRICTION_ABOVE_HIGH_LIMIT" },
          {66,"LABEL_FM_FRICTION_ABOVE_HIGH_HIGH_LIMIT" },
          {67,"LABEL_FM_ERROR_ABOVE_HIGH_LIMIT" },
          {68,"LABEL_FM_ERROR_ABOVE_HIGH_HIGH_LIMIT" },
          {69,"LABEL_FM_OFFSET_ABOVE_LIMIT" },
          {70,"LABEL_FM_STICK_SLIP_DETECTED" },
          {71,"LABEL_FM_STICK_SLIP_AMPLITUDE_ABOVE_LIMIT" },
          {72,"LABEL_FM_CYCLE_RATE_ERROR" },
          {73,"LABEL_FM_CYCLE_AMPLITUDE_ERROR" },
          {74,"LABEL_FAULTMASK_SP_CYCLE_RATE_ERROR" },
          {75,"LABEL_FAULTMASK_SP_CYCLE_AMPLITUDE_ERROR" },
          {76,"LABEL_FAULTMASK_TIGHT_SHUTOFF_CYCLING_ERROR" },
          {77,"LABEL_FM_OBSTRUCTION_DETECTED" },
          {78,"LABEL_FM_TOTAL_STROKES_EXCEEDED" },
          {79,"LABEL_FM_TOTAL_CYCLES_EXCEEDED" }
        };

        /// <summary>
        /// Read only on the E_AP path, where it chooses which labels bits 37–39 get. Because it is
        /// static, one setting applies to every caller.
        /// </summary>
        static public bool G_isDouble = false;
        static public string GetFaultMaskString(string BitValue, EFaultsBit eFaultsBit, bool isSVI3OVER2, bool isSVI3StandLevel)
        {
            return GetFaultMaskStringImpl(BitValue,eFaultsBit,isSVI3OVER2,isSVI3StandLevel, true);
        }
        /// <summary>
        /// Passes bReverse false, so a bit is listed when it is set.
        /// </summary>
        static public string GetFaultStatusString(string BitValue, EFaultsBit eFaultsBit, bool isSVI3OVER2, bool isSVI3StandLevel)
        {
            return GetFaultMaskStringImpl(BitValue, eFaultsBit, isSVI3OVER2, isSVI3StandLevel, false);
        }
        /// <summary>
        /// bReverse true inverts each bit before the lookup. The default of false is only used when
        /// the argument is omitted, and both public wrappers pass it explicitly.
        /// </summary>
        static private string GetFaultMaskStringImpl(string BitValue, EFaultsBit eFaultsBit, bool isSVI3OVER2, bool isSVI3StandLevel, Boolean bReverse = false)
        {
            Dictionary<int, String> m_FaultMaskLabeMap = null;
            // Any enum value other than E_AP or E_SVI3 returns an empty string without decoding
            // BitValue.
            switch (eFaultsBit)
            {
                case EFaultsBit.E_AP:
                    m_FaultMaskLabeMap = m_APFaultMaskLabeMap;
                    break;
                case EFaultsBit.E_SVI3:
                    m_FaultMaskLabeMap = m_SVI3FaultMaskLabeMap;
                    break;
                default:
                    return "";
            }
            // These assignments change the shared static dictionary, not a copy. Both branches
            // write keys 37, 38 and 39, so their labels always match the current G_isDouble value.
            if (eFaultsBit == EFaultsBit.E_AP)
            {
                if (G_isDouble)
                {
                    m_FaultMaskLabeMap[38] = "LABEL_FM_PRESSURE_1_FAULT";
                    m_FaultMaskLabeMap[37] = "LABEL_FM_PRESSURE_2_FAULT";
                    m_FaultMaskLabeMap[39] = "LABEL_FM_SUPPLY_PRESSURE_SENSOR_FAULT";
                }
                else
                {
                    m_FaultMaskLabeMap[37] = "LABEL_FM_ACTUATOR_PRESSURE_FAULT";
                    m_FaultMaskLabeMap[38] = "LABEL_FM_SUPPLY_PRESSURE_SENSOR_FAULT";
                    m_FaultMaskLabeMap[39] = "LABEL_FM_RESERVED";

                }

            }
            else
            {
                // Both flags must be true. The non-short-circuit & evaluates both sides but gives
                // the same result as &&.
                if (isSVI3OVER2 & isSVI3StandLevel)
                {
                    m_FaultMaskLabeMap[36] = "LABEL_PFC_ACTIVE";
                    m_FaultMaskLabeMap[20] = "LABEL_PFC_ATM_PRESSURE_SENSOR";
                    m_FaultMaskLabeMap[21] = "LABEL_PFC_ACT_PRESSURE_SENSOR";
                    m_FaultMaskLabeMap[31] = "LABEL_PFC_POSITION_ERR1";
                    m_FaultMaskLabeMap[15] = "LABEL_PFC_POS_SEN_FAIL1";
                    m_FaultMaskLabeMap[61] = "LABEL_PFC_POS_RAW_OOR1";
                }
                else
                {
                    // Removing keys 36 and 15 means those bits produce no label. The other branch
                    // adds them back. Remove does nothing if a key is already absent.
                    m_FaultMaskLabeMap.Remove(36);
                    m_FaultMaskLabeMap[20] = "LABEL_FAULTMASK_OPTIONS_MODULE_VREF_FAILURE";
                    m_FaultMaskLabeMap[21] = "LABEL_FAULTMASK_OPTIONS_MODULE_VREF_ERROR";
                    m_FaultMaskLabeMap[31] = "LABEL_PFC_POSITION_ERR";
                    m_FaultMaskLabeMap.Remove(15);
                    m_FaultMaskLabeMap[61] = "LABEL_FAULTMASK_AI_PV_OUT_OF_RANGE";
                }

                // These three keys are rewritten on every E_SVI3 call no matter how the flags are
                // set.
                m_FaultMaskLabeMap[37] = "LABEL_FM_ACTUATOR_PRESSURE_SENSOR_FAULT";
                m_FaultMaskLabeMap[38] = "";
                m_FaultMaskLabeMap[39] = "LABEL_FM_SUPPLY_PRESSURE_SENSOR_FAULT";



            }

            var faultMaskList = GetFaultMaskValueArr(BitValue);
            // Checks at most (int)eFaultsBit bits, which is the smaller of that value and the
            // number of decoded bits. For example, "FF FF" decodes to 16 bits, so at most 16 are
            // checked whenever the enum value is 16 or more. An empty decode checks nothing.
            int faultMaskCount = faultMaskList.Count > (int)(eFaultsBit) ? (int)(eFaultsBit) : faultMaskList.Count;
            String retFaultMaskStr = "";
            for (int i = 0; i < faultMaskCount; ++i)
            {
                String resString = "";
                bool isRepot = bReverse?!faultMaskList[i]:faultMaskList[i];
                // Both the bit and a map entry are needed; a reported bit with no key is skipped
                // silently.
                if (isRepot  && m_FaultMaskLabeMap.TryGetValue(i, out resString))
                {
                    // Every label is followed by ";  ", including the last. No match gives an
                    // empty string.
                    retFaultMaskStr += ReportClass.TranslateString(resString) + ";  ";
                }
            }
            return retFaultMaskStr;

        }
    }
}
