/*
 * Builds the full status description of one device from a single XML document. It reads the
 * Variable list, the optional VFDTag, a sorted list of DeviceHealthy config entries, and the mode,
 * process-variable and health sections, each parsed by its own definition class from the same
 * document. UpdateVariableFunctionBlockIndex can later expand one variable into several copies
 * when its block occurs at more than one index.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Solreria.LordaRia.Dtm.Communication.DeviceIO
{
    public class DeviceStatusDefinition
    {
        public DeviceStatusDefinition( XmlDocument doc)
        {
            // The list has to exist before ParseXml runs, because ParseXml appends to it.
            DeviceHealthyConfigDefinitionList = new List<DeviceHealthyConfigDefinition>();
            ParseXml( doc );
            ModeDefinition = new DeviceModeDefinition( doc );
            ProcessDefinition = new ProcessVariablesDefinition(doc);
            HealthyDefinition = new DeviceHealthyDefinition(doc);            
        }

        private void ParseXml( XmlDocument doc)
        {
            // Takes the first VFDTag attribute found anywhere in the document; without one, VFDTag
            // stays null.
            XmlNode vfdTagNode = doc.SelectSingleNode("//@VFDTag");
            if (vfdTagNode != null)
            {
                this.VFDTag = vfdTagNode.Value;
            }
            XmlNodeList variableNodes = doc.SelectNodes( "/Variables/Variable" );

            this.Variables = new List<DeviceStatusVariableDefinition>();
            foreach ( XmlNode node in variableNodes )
            {
                DeviceStatusVariableDefinition variable = new DeviceStatusVariableDefinition( node );
                this.Variables.Add( variable );

                // FaultMatrixDefined becomes true if any variable defines a fault matrix, and it
                // is never reset to false.
                if (variable.FaultMatrixDefined)
                {
                    FaultMatrixDefined = true;
                }
            }

            // Get device healthy definition list
            XmlNodeList Nodelist = doc.SelectNodes("/Variables/DeviceHealthyConfig/DeviceHealthy");
            foreach (XmlNode node in Nodelist)
            {
                DeviceHealthyConfigDefinition DeviceHealthyConfigitem = new DeviceHealthyConfigDefinition(node);
                DeviceHealthyConfigDefinitionList.Add(DeviceHealthyConfigitem);
            }
            // The list is sorted with DeviceHealthyConfigComparer only after all entries have been
            // read.
            DeviceHealthyConfigDefinitionList.Sort(new DeviceHealthyConfigComparer());
        }

        /// <summary>
        /// Assigns the first index to the variable itself, places a clone right after it for each
        /// further index, and numbers the block names. For example, FunctionBlock "AI" with indices
        /// [3, 5] becomes "AI 1" at 3 followed by "AI 2" at 5. An empty list changes nothing. The
        /// variable must already be in Variables, because its position decides where the clones go.
        /// </summary>
        public void UpdateVariableFunctionBlockIndex(DeviceStatusVariableDefinition variable, IList<int> indices)
        {
            if (indices.Count == 0)
            {
               return;
            }

            variable.FunctionBlockIndex = indices[0];
            if (indices.Count > 1)
            {
                string blockName = variable.FunctionBlock;
                int index = this.Variables.IndexOf(variable);
                variable.FunctionBlock = string.Concat(blockName, " 1");

                for (int i = 1; i < indices.Count; i++)
                {                    
                    DeviceStatusVariableDefinition newItem = variable.Clone();
                    newItem.FunctionBlockIndex = indices[i];
                    newItem.FunctionBlock = string.Concat(blockName, " ", (i + 1).ToString());
                    // When the variable is last, the first clone is appended; later clones then
                    // take the Insert path at index + i, which again is the end of the list.
                    if (index == this.Variables.Count - 1)
                    {
                        this.Variables.Add(newItem);
                    }
                    else
                    {
                        this.Variables.Insert(index + i, newItem);
                    }
                }
            }
        }

        public List<DeviceHealthyConfigDefinition> DeviceHealthyConfigDefinitionList { get; set; }

        public DeviceHealthyDefinition HealthyDefinition { get; set; }    

        public DeviceModeDefinition ModeDefinition { get; set; }

        public ProcessVariablesDefinition ProcessDefinition { get; set; }

        public bool FaultMatrixDefined { get; private set; }

        public string VFDTag { get; set; }

        public IList<DeviceStatusVariableDefinition> Variables { get; private set; }
    }
}
