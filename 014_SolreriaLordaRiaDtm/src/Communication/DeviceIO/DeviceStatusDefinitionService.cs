/*
 * Finds, parses and caches the status-definition XML for one HART device. Initialize stores the
 * manufacturer and device type ids and has to be called before GetDeviceStatusDefinition. That
 * method looks for DeviceStatusDefinitions/HART/{manufacturer}_{deviceType}.xml under the current
 * directory and, if that file is missing, for a file named with a combined numeric device id.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System;

namespace Solreria.LordaRia.Dtm.Communication.DeviceIO
{
    public class DeviceStatusDefinitionService : IDeviceStatusDefinitionService
    {
        /// <summary>
        /// Cache keyed by "manufacturer.deviceType", or by the combined id when the fallback file
        /// was used.
        /// </summary>
        private IDictionary<string, DeviceStatusDefinition> m_deviceStatusDefinitions = new Dictionary<string, DeviceStatusDefinition>();

        private const string DeviceStatusDefinitionsFolder = "DeviceStatusDefinitions";

        private string _ManufacturerId;
        private string _DeviceTypeId;

        public void Initialize(string ManufacturerId, string DeviceTypeId)
        {
            _ManufacturerId = ManufacturerId;
            _DeviceTypeId = DeviceTypeId;
    }
    public DeviceStatusDefinition GetDeviceStatusDefinition()
    {
            DeviceStatusDefinition deviceStatusDefinition = null;
            string folder = _ManufacturerId + "." + _DeviceTypeId;
            // A cache hit empties the whole cache but keeps the found value, so the file is read
            // again; if no file is found, that earlier value is still returned.
            if (m_deviceStatusDefinitions.TryGetValue(folder, out deviceStatusDefinition))
            {
                m_deviceStatusDefinitions.Clear();
            }

            string path = Path.Combine(Directory.GetCurrentDirectory(), DeviceStatusDefinitionsFolder);
            path = Path.Combine(path, "HART");

            XmlDocument validatedModelsDoc = null;
            string inputModelsFilePath = Path.Combine(path, _ManufacturerId + "_" + _DeviceTypeId + ".xml");

            if (File.Exists(inputModelsFilePath))
            {
                validatedModelsDoc = MnXmlUtil.LoadXmlFile(inputModelsFilePath);
            }
            else
            {
                // The fallback name appends the device type, as at least two hex digits, to the
                // manufacturer in hex and reads the result back as one number. For example, ids
                // "26" and "5" give "1A" + "05" = 0x1A05 = 6661 and the file "26_6661.xml".
                // Non-numeric ids make Convert.ToInt32 throw FormatException.
                string DeviceTypeIdHex = Convert.ToInt32(_DeviceTypeId).ToString("X2");
                string ManufacturerIdHex = Convert.ToInt32(_ManufacturerId).ToString("X");
                int DeviceType = Convert.ToInt32("0x" + ManufacturerIdHex + DeviceTypeIdHex, 16);                
                folder = _ManufacturerId + "." + DeviceType.ToString();
                inputModelsFilePath = Path.Combine(path, _ManufacturerId + "_" + DeviceType.ToString() + ".xml");
                if (File.Exists(inputModelsFilePath))
                {
                    validatedModelsDoc = MnXmlUtil.LoadXmlFile(inputModelsFilePath);
                }
            }            
            if (validatedModelsDoc != null)
            {
                deviceStatusDefinition = new DeviceStatusDefinition(validatedModelsDoc);
                if (m_deviceStatusDefinitions.ContainsKey(folder))
                {
                    m_deviceStatusDefinitions[folder] = deviceStatusDefinition;
                }
                else
                {
                    m_deviceStatusDefinitions.Add(folder, deviceStatusDefinition);
                }
            }
            // Null when neither file exists and nothing was found in the cache.
            return deviceStatusDefinition;
        }
    }
}
