/*
 * Decodes process variable values from a response byte array and turns them into display entries.
 * Each ParameterDefinition is decoded by its type into a string stored under its name. Each
 * DisplayParameterDefinition then looks up its value and its unit in that table, and uses the unit
 * text itself when it does not name a parameter.
 */
using Fdt.Interfaces.Hart;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Solreria.LordaRia.Dtm.Communication.DeviceIO {
    public class ProcessVariablesReadAction {
        public static IList<ProcessVariable> ExtractProcessVariables(byte[] dataResp, ProcessVariablesDefinition definition) {
            IDictionary<String, String> parameters = new Dictionary<String, String>();

            IList<ProcessVariable> data;

            foreach (ParameterDefinition paraDef in definition.Parameters) {
                String val = null;

                // Any type other than Float, UChar or UCharRange leaves the value null, but the
                // name is still added.
                if (paraDef.Type == ParameterDefinition.DataType.Float) {
                    float value = float.MaxValue;
                    value = HARTCodec.DecodeFloat(dataResp, paraDef.StartIndex, paraDef.EndIndex);
                    // PrintF is passed to float.ToString as a numeric format string.
                    val = value.ToString(paraDef.PrintF);


                } else if (paraDef.Type == ParameterDefinition.DataType.UChar) {
                    ushort value = ushort.MaxValue;
                    value = HARTCodec.DecodeSmallInteger(dataResp, paraDef.StartIndex, paraDef.EndIndex);
                    val = value.ToString();
                } else if (paraDef.Type == ParameterDefinition.DataType.UCharRange) {
                    ushort value = ushort.MaxValue;
                    value = HARTCodec.DecodeSmallInteger(dataResp, paraDef.StartIndex, paraDef.EndIndex);
                    string enumVal = value.ToString();
                    // A decoded number with no entry in EnumValues is shown as the number itself.
                    if (paraDef.EnumValues != null && paraDef.EnumValues.ContainsKey(enumVal)) {
                        val = paraDef.EnumValues[enumVal];
                    } else {
                        val = enumVal;
                    }
                }

                // Add throws ArgumentException if two parameters share a name.
                parameters.Add(paraDef.Name, val);
            }

            data = new List<ProcessVariable>();

            foreach (DisplayParameterDefinition displayPara in definition.DisplayParameters) {
                ProcessVariable pv = new ProcessVariable();
                pv.DisplayName = displayPara.DisplayName;
                // The indexer throws KeyNotFoundException when a display entry names a parameter
                // that was not defined.
                pv.DisplayValue = parameters[displayPara.Name];

                if (parameters.ContainsKey(displayPara.Units)) {
                    pv.DisplayUnit = parameters[displayPara.Units];
                }else{
                    pv.DisplayUnit = displayPara.Units;
                }

                // Entries whose resolved unit is the text "250" are left out of the result.
                if (pv.DisplayUnit == "250") {
                    continue;
                }

                data.Add(pv);
            }

            return data;
        }
    }
}
