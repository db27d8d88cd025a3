/*
 * Parses a device status variable from XML: where its value is read (function block and parameter
 * with optional indexes, or a command number), whether its bits are reversed, and a list of
 * per-bit definitions. Each DeviceStatusBitDefinition holds a reference to its owning variable and
 * reads it to build ParameterName, so the owner is passed in at construction and again on cloning.
 * FaultMatrixDefined becomes true once any bit carries a nonzero alarm level. Clone builds a copy
 * whose bit definitions point at the new variable rather than the original.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Solreria.LordaRia.Dtm.Communication.DeviceIO {
    public class DeviceStatusVariableDefinition : ICloneable {
        public DeviceStatusVariableDefinition(XmlNode node) {
            ParseXml(node);
        }

        /// <summary>
        /// Only Clone uses this constructor, and Clone assigns the properties itself.
        /// </summary>
        private DeviceStatusVariableDefinition() { 
        }

        private void ParseXml(XmlNode node) {
            XmlAttribute attr = node.Attributes["FunctionBlock"];
            if (attr != null) {
                this.FunctionBlock = attr.Value;
            }

            // The nullable index and command properties stay null when an attribute is missing or
            // is not an integer, so callers can tell an absent value from 0.
            attr = node.Attributes["FunctionBlockIndex"];
            int tmp;
            if (attr != null && int.TryParse(attr.Value, out tmp)) {
                this.FunctionBlockIndex = tmp;
            }

            attr = node.Attributes["Parameter"];
            if (attr != null) {
                this.Parameter = attr.Value;
            }

            attr = node.Attributes["ParameterIndex"];
            if (attr != null && int.TryParse(attr.Value, out tmp)) {
                this.ParameterIndex = tmp;
            }

            attr = node.Attributes["CommandNumber"];
            int cmdNum;
            if (attr != null && int.TryParse(attr.Value, out cmdNum)) {
                this.CommandNumber = cmdNum;
            }

            attr = node.Attributes["ReverseBits"];
            // The match ignores case: "true", "True" and "TRUE" all set ReverseBits, and any other
            // text leaves it false.
            if (attr != null && attr.Value.ToUpper() == "TRUE") {
                this.ReverseBits = true;
            }

            XmlNodeList bitNodes = node.SelectNodes("BitArray/BitVariable");
            // The list is created even when there are no BitVariable children, so a parsed
            // definition never has a null BitDefinitions.
            BitDefinitions = new List<DeviceStatusBitDefinition>();
            foreach (XmlNode bitNode in bitNodes) {
                DeviceStatusBitDefinition bitDefinition = new DeviceStatusBitDefinition(bitNode, this);
                BitDefinitions.Add(bitDefinition);

                // A null or zero AlarmLevel does not count. A single bit with AlarmLevel 2 is
                // enough to mark the whole variable as having a fault matrix.
                if (bitDefinition.AlarmLevel != null && bitDefinition.AlarmLevel != 0) {
                    this.FaultMatrixDefined = true;
                }
            }
        }

        public String FunctionBlock { get; set; }
        public int? FunctionBlockIndex { get; set; }
        public string Parameter { get; private set; }
        public int? ParameterIndex { get; private set; }
        public int? CommandNumber { get; private set; }
        public bool ReverseBits { get; private set; }
        public IList<DeviceStatusBitDefinition> BitDefinitions { get; private set; }
        public bool FaultMatrixDefined { get; private set; }

        /// <summary>
        /// Each bit definition is recreated through its own Clone with the copy as parent, so
        /// ParameterName on a cloned bit reads the clone's FunctionBlock and Parameter. When the
        /// source list is null or empty, the copy's BitDefinitions is left null.
        /// </summary>
        public DeviceStatusVariableDefinition Clone() {
            DeviceStatusVariableDefinition cloned = new DeviceStatusVariableDefinition();

            cloned.CommandNumber = this.CommandNumber;
            cloned.FaultMatrixDefined = this.FaultMatrixDefined;
            cloned.FunctionBlock = this.FunctionBlock;
            cloned.Parameter = this.Parameter;
            cloned.ParameterIndex = this.ParameterIndex;
            cloned.ReverseBits = this.ReverseBits;
            if (this.BitDefinitions != null && BitDefinitions.Count > 0) {
                cloned.BitDefinitions = new List<DeviceStatusBitDefinition>();

                for (int i = 0; i < this.BitDefinitions.Count; i++) {
                    DeviceStatusBitDefinition bitDef = this.BitDefinitions[i].Clone(cloned);
                    cloned.BitDefinitions.Add(bitDef);
                }
            }

            return cloned;
        }

        object ICloneable.Clone() {
            return Clone();
        }
    }

    public class DeviceStatusBitDefinition {
        public DeviceStatusBitDefinition(XmlNode node, DeviceStatusVariableDefinition variable) {
            m_variable = variable;
            ParseXml(node);
        }

        /// <summary>
        /// Only Clone uses this constructor, and it sets every field through an object initializer.
        /// </summary>
        private DeviceStatusBitDefinition() { 
        }

        private void ParseXml(XmlNode node) {
            XmlAttribute attr = node.Attributes["Name"];
            if (attr != null) {
                Name = attr.Value;
            }

            // Name is read first so that the exception for a missing or non-numeric BitNum can
            // include it. BitNum must also fit in a short.
            attr = node.Attributes["BitNum"];
            short bitNum;
            if (attr != null && short.TryParse(attr.Value, out bitNum)) {
                BitNumber = bitNum;
            } else {
                throw new Exception("BitNum missing for bit " + Name);
            }

            attr = node.Attributes["FaultCategory"];
            if (attr != null) {
                FaultCategory = attr.Value;
            }

            attr = node.Attributes["AlarmLevel"];
            short alarmLevel;
            // AlarmLevel stays null when the attribute is absent or cannot be parsed. FaultItem
            // later treats that as level 0.
            if (attr != null && short.TryParse(attr.Value, out alarmLevel)) {
                AlarmLevel = alarmLevel;
            }

            attr = node.Attributes["DeviceHealthy"];
            int tmp;
            if (attr != null && int.TryParse(attr.Value, out tmp)) {
                this.DeviceHealthy = tmp;
            } 
            else {
                this.DeviceHealthy = 1;     // Status bit definition node does not include healthy as an attribute.  Then set default to 1
            }
        }

        public string Name { get; private set; }
        public short BitNumber { get; private set; }
        public string FaultCategory { get; private set; }
        public short? AlarmLevel { get; private set; }

        /// <summary>
        /// Joins the owner's function block and parameter with a dot, so "AI" and "PV" give
        /// "AI.PV". Returns null if either one is null or empty.
        /// </summary>
        public string ParameterName {
            get {
                if (!String.IsNullOrEmpty(m_variable.FunctionBlock) && !String.IsNullOrEmpty(m_variable.Parameter)) {
                    return m_variable.FunctionBlock + "." + m_variable.Parameter;
                }

                return null;
            }
        }

        public int DeviceHealthy { get; set; }

        /// <summary>
        /// This is internal so that only the owning variable's Clone supplies the new parent. Every
        /// parsed field is copied.
        /// </summary>
        internal DeviceStatusBitDefinition Clone(DeviceStatusVariableDefinition variable) {
            return new DeviceStatusBitDefinition() { m_variable = variable, AlarmLevel = this.AlarmLevel, BitNumber = this.BitNumber, FaultCategory = this.FaultCategory, Name = this.Name, DeviceHealthy= this.DeviceHealthy };
        }

        private DeviceStatusVariableDefinition m_variable;
    }
}
