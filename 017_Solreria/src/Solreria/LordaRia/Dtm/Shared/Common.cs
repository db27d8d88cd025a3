/*
 * Static helpers shared by the DTM code convert hex text to bytes and integers to hex text and
 * show message boxes titled "LordaRia", alongside an instance method for binary serialization.
 */
using SydaRio.DtmManager.Gui;
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Fdt.Dtm.DataElements;
using System.Security;
using Fdt.Dtm.Functions;
using Fdt;
using Fdt.Dtm.Communication;

namespace Solreria.LordaRia.Dtm.Shared
{
    public class Common
    {
        /// <summary>
        /// To make array
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static Byte[] StringToByteArray(String hex)
        {
            // Takes every even index and parses two hex digits: "0A1F" gives {0x0A, 0x1F}; empty
            // input gives an empty array, while odd length or a non-hex character throws.
            return Enumerable.Range(0, hex.Length)
                        .Where(x => x % 2 == 0)
                        .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                        .ToArray();
        }

        /// <summary>
        /// object to byte array for readmethodattribute based serilization
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public Byte[] ObjectToByteArray(Object obj)
        {
            if (obj == null)
                return null;
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (MemoryStream ms = new MemoryStream())
            {
                // BinaryFormatter throws SerializationException unless the object graph's types
                // are marked serializable.
                bf.Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Displays msg to user
        /// </summary>
        /// <param name="msg"></param>
        public static void UserDialog(String msg)
        {
            MessageBox.Show(msg, "LordaRia");
        }

        public static DialogResult UserConfirmDialog(String msg)
        {
            // Returns DialogResult.Yes or DialogResult.No.
            return MessageBox.Show(msg, "LordaRia", MessageBoxButtons.YesNo, MessageBoxIcon.Question);         
        }

        /// <summary>
        /// ToHex Value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static String ToHex(int value)
        {
            // Formats uppercase hex without padding: 255 gives "0xFF", and -1 gives "0xFFFFFFFF".
            return string.Format("0x{0:X}", value);
        }
    }
}
