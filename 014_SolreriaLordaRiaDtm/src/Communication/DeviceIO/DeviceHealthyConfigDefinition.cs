/*
 * Builds a health rule from an XML element: its Name, Description and integer Value attributes,
 * every Conditions/DeviceStatusCondition child, and at most one
 * Conditions/HARTDeviceStatusCondition child. The parent's parser creates each condition object
 * from its child node, and the condition object reads its own SetBit attribute.
 * DeviceHealthyConfigComparer orders these rules by Value, largest first.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.ComponentModel;

namespace Solreria.LordaRia.Dtm.Communication.DeviceIO {
    public class DeviceHealthyConfigDefinition {
        /// <summary>
        /// The list is created before ParseXml runs so the condition loop can append to it.
        /// HARTDeviceStatusConditionValue stays null when the element has no HART condition.
        /// </summary>
        public DeviceHealthyConfigDefinition(XmlNode node) {
            this.DeviceStatusConditionList = new List<DeviceStatusCondition>();
            this.HARTDeviceStatusConditionValue = null;

            ParseXml(node);
        }

        private void ParseXml(XmlNode node) {
            XmlAttribute attr = node.Attributes["Name"];
            if (attr != null) {
                this.Name = attr.Value;
            }

            attr = node.Attributes["Description"];
            if (attr != null) {
                this.Description = attr.Value;
            }

            // Value keeps 0 when the attribute is missing or is not an integer, because a failed
            // TryParse is ignored.
            attr = node.Attributes["Value"];
            int tmp;
            if (attr != null && int.TryParse(attr.Value, out tmp)) {
                this.Value = tmp;
            }

            XmlNode conditions;

            // SelectNodes returns an empty list when nothing matches, so the condition list is
            // then empty rather than null.
            XmlNodeList conditionList = node.SelectNodes("Conditions/DeviceStatusCondition");
            foreach (XmlNode cnode in conditionList) {
                DeviceStatusCondition condition = new DeviceStatusCondition(cnode);
                DeviceStatusConditionList.Add(condition);
            }

            // Only the first HART condition is read, because SelectSingleNode ignores any later
            // matches.
            conditions = node.SelectSingleNode("Conditions/HARTDeviceStatusCondition");
            if (conditions != null) {
                this.HARTDeviceStatusConditionValue = new HARTDeviceStatusCondition(conditions);
            }
        }

        public String Name { get; set; }
        public int Value { get; set; }
        public String Description { get; set; }
        public List<DeviceStatusCondition> DeviceStatusConditionList { get; set; }
        public HARTDeviceStatusCondition HARTDeviceStatusConditionValue{ get; set; }
    }

    public class DeviceHealthyConfigComparer: IComparer<DeviceHealthyConfigDefinition> {
        /// <summary>
        /// The comparison is reversed so that a sort puts the higher Value first: values 1, 3, 2
        /// sort to 3, 2, 1. Neither argument may be null.
        /// </summary>
        public int Compare(DeviceHealthyConfigDefinition x, DeviceHealthyConfigDefinition y) {
            if (x.Value < y.Value) {
                return 1;
            } else if (x.Value == y.Value) {
                return 0;
            }
            return -1;
        }
    }

    public class HARTDeviceStatusCondition {
        public HARTDeviceStatusCondition(XmlNode node) {
            // -1 marks that no SetBit was given. A blank or whitespace-only attribute also leaves
            // it at -1.
            this.SetBit = -1;
            ParseXml(node);
        }

        private void ParseXml(XmlNode node) {
            XmlAttribute attr = node.Attributes["SetBit"];
            if (attr != null && !string.IsNullOrEmpty(attr.Value.Trim())) {
                // int.Parse throws FormatException for non-numeric text, so a malformed SetBit
                // stops construction of the whole parent definition.
                this.SetBit = int.Parse(attr.Value.Trim());
            }
        }

        public bool Test() {
            return true;
        }

        public int SetBit { get; set; }
    }

    public class DeviceStatusCondition {
        public DeviceStatusCondition(XmlNode node) {
            this.SetBits = new List<int>();
            ParseXml(node);
        }

        private void ParseXml(XmlNode node) {
            XmlAttribute attr = node.Attributes["SetBit"];
            if (attr != null && !string.IsNullOrEmpty(attr.Value.Trim())) {
                // A list such as "1,,4" gives SetBits [1, 4] because empty entries are dropped.
                // int.Parse accepts spaces around each number, but any other non-numeric entry
                // throws.
                String[] setBits = attr.Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach(String setBit in setBits) {
                    SetBits.Add(int.Parse(setBit));
                }
            }
        }

        public bool Test() {
            return true;
        }

        public List<int> SetBits { get; private set; }
    }
}
