/*
 * Turns raw device status bytes into a set of active faults and an overall status icon.
 * DeviceInformation carries the bytes that were read, one array per status variable, along with
 * identity, block modes and process variables. DeviceStatusInformation copies those fields and
 * decodes each bit through FaultItem using the bit definitions from DeviceStatusDefinition. Active
 * faults are kept three ways: by global bit offset in Faults, grouped by category, and in a list
 * of uncategorized faults. When no bit definitions exist, every set bit becomes an uncategorized
 * fault. DeviceHealthyConfiguration is a separate lookup from bit name to a healthy value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;

namespace Solreria.LordaRia.Dtm.Communication.DeviceIO {
    [Serializable]
    public class BlockMode {
        public String DisplayName { get; set; }
        public String DisplayValue { get; set; }
    }

    [Serializable]
    public class ProcessVariable {
        public String DisplayName { get; set; }
        public String DisplayValue { get; set; }
        public String DisplayUnit { get; set; }
    }

    [Serializable]
    public class DeviceInformation {
        /// <summary>
        /// One byte array per status variable, in the same order as
        /// DeviceStatusDefinition.Variables.
        /// </summary>
        public IList<byte[]> DeviceStatusData { get; set; }
        public DeviceHealthyStatus HealthyStatus { get; set; }
        public String DevID { get; set; }
        public String Tag { get; set; }
        public String ManufacturerID { get; set; }
        public String DeviceTypeID { get; set; }
        public IList<BlockMode> BlockModes {get;set;}
        public IList<ProcessVariable> ProcessVariables {get;set;}
    }

    [Serializable]
    public class DeviceHealthyConfiguration {
        /// <summary>
        /// Keyed by bit name. Add throws ArgumentException when the same name is added twice.
        /// </summary>
        private IDictionary<string, int> m_bitHealthyConfig = new Dictionary<string, int>();

        public DeviceHealthyConfiguration() { }

        public void AddBitHealthyConfig(string bitName, int healthyValue) {
            m_bitHealthyConfig.Add(bitName, healthyValue);
        }

        public int GetHealthyValueForBit(string bitName) {
            if (m_bitHealthyConfig.ContainsKey(bitName)) {
                return m_bitHealthyConfig[bitName];
            } else {
                // -1 means the bit has no configured value.
                return -1;
            }
        }
    }

    [Serializable]
    public class DeviceStatusInformation {

        /// <summary>
        /// Backing fields for Faults, FaultsWithCategory and FaultsWithoutCategory. Their getters
        /// create them on first access.
        /// </summary>
        private IDictionary<int, FaultItem> m_faults;
        private IDictionary<String, IList<FaultItem>> m_faultsWithCategory;
        private IList<FaultItem> m_faultsWithoutCategory;

        public DeviceStatusInformation(DeviceInformation information, DeviceStatusDefinition definition) {
            IList<byte[]> statusData = information.DeviceStatusData;
            this.DevID = information.DevID;
            this.Tag = information.Tag;
            this.ManufacturerID = information.ManufacturerID;
            this.DeviceTypeID = information.DeviceTypeID;
            this.BlockModes = information.BlockModes;
            this.ProcessVariables = information.ProcessVariables;
            this.HealthyStatus = information.HealthyStatus;

            Icon = DeviceStatusIcon.Normal;

            // Decoding by definition depends on the first variable having bit definitions.
            // Otherwise the raw fallback in the else branch handles all the data. statusData must
            // not be null in either branch.
            if (definition.Variables != null && definition.Variables.Count > 0
                    && definition.Variables[0].BitDefinitions != null && definition.Variables[0].BitDefinitions.Count > 0) {
                // Device status variables attribute were defined in the definition
                // Bit by bit, take out any device status set


                for (int varNum = 0; varNum < definition.Variables.Count; varNum++) {
                    // A variable with no matching byte array stops the loop, and arrays beyond the
                    // defined variables are ignored.
                    if (statusData.Count <= varNum) {
                        break;
                    }

                    foreach (DeviceStatusBitDefinition bitDef in definition.Variables[varNum].BitDefinitions) {
                        // Each defined bit is decoded against the byte array of its own variable.
                        FaultItem item = new FaultItem(statusData[varNum], bitDef);

                        if (item.IsOn) {

                            IList<FaultItem> faults;
                            if (String.IsNullOrEmpty(item.Category)) {
                                faults = FaultsWithoutCategory;
                            } else {
                                // A category's list is created on the first active fault in that
                                // category.
                                if (!FaultsWithCategory.TryGetValue(item.Category, out faults)) {
                                    faults = new List<FaultItem>();
                                    FaultsWithCategory.Add(item.Category, faults);
                                }
                            }
                            faults.Add(item);

                            // The key into Faults is a zero-based offset across all arrays. For
                            // example, BitNumber 3 in variable 1, after a 2-byte variable 0, gives
                            // 2 + 16 = 18. Two active bits that resolve to the same offset make
                            // Faults.Add throw ArgumentException.
                            int bitNum = item.BitNumber - 1;
                            if (varNum > 0) {
                                for (int j = 0; j < varNum; j++) {
                                    bitNum += statusData[j].Length * 8;
                                }
                            }

                            Faults.Add(bitNum, item);

                            // With a fault matrix, AlarmLevel 1 sets Critical and levels 0 and 3
                            // leave the icon unchanged. Any other level raises the icon to Warning
                            // only when the current icon orders below Warning, so a higher icon
                            // already set is kept. Without a fault matrix, every active fault sets
                            // Warning.
                            if (definition.FaultMatrixDefined) {
                                if (item.AlarmLevel != 0 && item.AlarmLevel != 3) {
                                    if (item.AlarmLevel == 1) {
                                        Icon = DeviceStatusIcon.Critical;
                                    } else if (Icon < DeviceStatusIcon.Warning) {
                                        Icon = DeviceStatusIcon.Warning;
                                    }
                                }
                            } else {
                                // Fault matrix not define, every fault triggers a warning
                                Icon = DeviceStatusIcon.Warning;
                            }
                        }
                    }
                }

                // Reorder the categories by the alarm levels of their faults
                if (FaultsWithCategory.Count > 0) {
                    // The sort works on a copy of the keys, and the dictionary is then rebuilt in
                    // that order.
                    List<string> keys = new List<string>(FaultsWithCategory.Keys);

                    keys.Sort(delegate(string c1, string c2) {

                        int cntCritical1 = 0;
                        int cntWarning1 = 0;
                        int cntCaution1 = 0;
                        int cntNormal1 = 0;

                        int cntCritical2 = 0;
                        int cntWarning2 = 0;
                        int cntCaution2 = 0;
                        int cntNormal2 = 0;

                        foreach (FaultItem item in FaultsWithCategory[c1]) {
                            if (item.AlarmLevel == 3) {
                                cntCritical1++;
                            } else if (item.AlarmLevel == 2) {
                                cntWarning1++;
                            } else if (item.AlarmLevel == 1) {
                                cntCaution1++;
                            } else {
                                cntNormal1++;
                            }
                        }

                        foreach (FaultItem item in FaultsWithCategory[c2]) {
                            if (item.AlarmLevel == 3) {
                                cntCritical2++;
                            } else if (item.AlarmLevel == 2) {
                                cntWarning2++;
                            } else if (item.AlarmLevel == 1) {
                                cntCaution2++;
                            } else {
                                cntNormal2++;
                            }
                        }

                        // Categories are ordered by descending counts of faults at AlarmLevel 1,
                        // then at level 2, then at level 3, then at all other levels. For example,
                        // a category with two level-1 faults comes before one with a single
                        // level-1 fault, whatever its other levels.
                        int cmp = cntCaution2 - cntCaution1;
                        if (cmp != 0) {
                            return cmp;
                        }

                        cmp = cntWarning2 - cntWarning1;
                        if (cmp != 0) {
                            return cmp;
                        }

                        cmp = cntCritical2 - cntCritical1;
                        if (cmp != 0) {
                            return cmp;
                        }

                        return cntNormal2 - cntNormal1;
                    }
                    );

                    Dictionary<string, IList<FaultItem>> faultsWithCategory = new Dictionary<string, IList<FaultItem>>();
                    foreach (string key in keys) {
                        faultsWithCategory.Add(key, FaultsWithCategory[key]);
                    }

                    // Replacing the backing field makes FaultsWithCategory return the rebuilt
                    // dictionary.
                    m_faultsWithCategory = faultsWithCategory;

                } // FaultsWithCategory.Count > 0
            } else {
                // Device definition doesn't define any device status variables
                // Every non-empty byte in the status array triggers warning flag on the device
                for (int i = 0; i < statusData.Count; i++) {
                    byte[] bytes = statusData[i];
                    // Bits are tested lowest first within each byte. Bit b of byte n gets offset
                    // n*8+b, and the FaultItem gets that offset plus one as its 1-based BitNumber.
                    // For example, a lone byte 0x05 yields faults at offsets 0 and 2.
                    for (int index = bytes.Length * 8, bitNum = 0; bitNum < index; bitNum++) {
                        int byteNum = bitNum / 8;
                        int b = bitNum % 8;
                        if ((1 << b & bytes[byteNum]) != 0) {
                            FaultItem item = new FaultItem(bytes, bitNum + 1);
                            FaultsWithoutCategory.Add(item);

                            int bitN = bitNum;
                            if (i > 0) {
                                for (int j = 0; j < i; j++) {
                                    bitN += statusData[j].Length * 8;
                                }
                            }

                            Faults.Add(bitN, item);
                            // In this mode any set bit gives Warning, because there is no alarm
                            // level to raise it further.
                            Icon = DeviceStatusIcon.Warning;
                        }
                    }
                }
            }
        }

        public String DevID { get; set; }
        public String Tag { get; set; }
        public String ManufacturerID { get; set; }
        public String DeviceTypeID { get; set; }

        public IList<BlockMode> BlockModes { get; set; }
        public IList<ProcessVariable> ProcessVariables { get; set; }

        public DeviceStatusIcon Icon { get; private set; }

        /// <summary>
        /// Created on first use so callers never see null. The keys are global zero-based bit
        /// offsets.
        /// </summary>
        public IDictionary<int, FaultItem> Faults {
            get {
                if (m_faults == null) {
                    m_faults = new Dictionary<int, FaultItem>();
                }

                return m_faults;
            }
        }

        public IDictionary<string, IList<FaultItem>> FaultsWithCategory {
            get {
                if (m_faultsWithCategory == null) {
                    m_faultsWithCategory = new Dictionary<string, IList<FaultItem>>();
                }
                return m_faultsWithCategory;
            }
        }

        public IList<FaultItem> FaultsWithoutCategory {
            get {
                if (m_faultsWithoutCategory == null) {
                    m_faultsWithoutCategory = new List<FaultItem>();
                }
                return m_faultsWithoutCategory;
            }
        }

        public DeviceHealthyStatus HealthyStatus { get; set; }

        /// <summary>
        /// Lists the bit offsets of active faults, each followed by a semicolon, for example
        /// "0;18;". The result is an empty string when nothing is active.
        /// </summary>
        public String GetFaultStatusData() {
            StringBuilder builder = new StringBuilder();
            foreach (int i in Faults.Keys) {
                builder.AppendFormat("{0};", i);
            }
            return builder.ToString();
        }

        public override String ToString() {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Device Status:" + Icon.ToString());

            // Uncategorized faults are printed only when there is no categorized fault, and they
            // are shown by bit number rather than by description.
            if (FaultsWithCategory.Count > 0) {
                foreach (String category in FaultsWithCategory.Keys) {
                    sb.AppendLine(category);
                    foreach (FaultItem item in FaultsWithCategory[category]) {
                        sb.AppendFormat("\t{0}: On\r\n", item.Description);
                    }//end foreach
                }//end foreach
            } else if (FaultsWithoutCategory.Count > 0) {
                foreach (FaultItem item in FaultsWithoutCategory) {
                    sb.AppendFormat("{0}: On\r\n", item.BitNumber);
                }
            }

            sb.AppendLine("Healthy Status:" + HealthyStatus.ToString());

            return sb.ToString();
        }
    }

    [Serializable]
    public class FaultItem {
        public string Category { get; private set; }
        public String Description { get; private set; }
        public bool IsOn { get; private set; }
        public short AlarmLevel { get; private set; }
        public int BitNumber { get; private set; }

        public String ParameterName { get; private set; }

        /// <summary>
        /// AlarmLevel stays 0 when the definition has none. IsOn comes from DataUtil.DecodeBoolean,
        /// with the 1-based BitNumber converted to a zero-based index.
        /// </summary>
        public FaultItem(byte[] data, DeviceStatusBitDefinition definition) {
            this.Category = definition.FaultCategory;
            this.Description = definition.Name;
            if (definition.AlarmLevel != null) {
                this.AlarmLevel = definition.AlarmLevel.Value;
            }
            this.BitNumber = definition.BitNumber;
            this.IsOn = DataUtil.DecodeBoolean(data, this.BitNumber - 1);
            this.ParameterName = definition.ParameterName;
        }

        /// <summary>
        /// Used when no bit definitions exist. Category, Description and ParameterName stay null
        /// and AlarmLevel stays 0, so these faults are always uncategorized.
        /// </summary>
        public FaultItem(byte[] data, int bitNumber) {
            this.BitNumber = bitNumber;
            this.IsOn = DataUtil.DecodeBoolean(data, this.BitNumber - 1);
        }
    }
}
