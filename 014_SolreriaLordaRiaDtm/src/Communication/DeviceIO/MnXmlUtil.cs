/*
 * Helpers for loading, writing, converting and signature-checking XML. The document and reader
 * factories set XmlResolver to null, so external DTDs and entities that a document references are
 * not fetched while it loads. Loading goes from a file or string, through an XmlTextReader, into
 * an XmlDocument. Object conversion uses XmlSerializer over streams or text readers and writers,
 * and the string-based variants chain onto these. VerifyXmlSignEntireDoc builds an RSA key from a
 * raw modulus and accepts a signature only when one of its references covers the whole document.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Solreria.LordaRia.Dtm.Communication.DeviceIO {
    /// <summary>
    /// XML utilities
    /// </summary>
    public static class MnXmlUtil {
        public static XmlDocument CreateXmlDoc() {
            return new XmlDocument() { XmlResolver = null };
        }

        public static XmlTextReader CreateXmlTextReader(FileStream fileStream) {
            return new XmlTextReader(fileStream) { XmlResolver = null };
        }

        public static XmlTextReader CreateXmlTextReader(MemoryStream memoryStream) {
            return new XmlTextReader(memoryStream) { XmlResolver = null };
        }

        /// <summary>
        /// The caller owns the returned reader and the stream beneath it and must dispose them.
        /// </summary>
        public static XmlReader CreateXmlReader(Stream stream) {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.XmlResolver = null;
            XmlReader reader = XmlReader.Create(stream, settings);
            return reader;
        }

        public static void AddDefaultDeclaration(XmlDocument xmlDoc) {
            // add to top of the XML document :   <?xml version='1.0' encoding='utf-8'?>
            XmlNode xd = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            // The declaration has to be the document's first child, so call this before
            // AppendRootElem.
            xmlDoc.AppendChild(xd);
        }

        public static XmlElement AppendRootElem(XmlDocument xmlDoc, String name) {
            XmlElement root = xmlDoc.CreateElement(name);
            // A document accepts only one root element, so a second call on the same document
            // throws.
            xmlDoc.AppendChild(root);
            return root;
        }

        /// <summary>
        /// Writes indented output in the given encoding. The two-argument overload passes UTF-8.
        /// </summary>
        public static void WriteXml(XmlDocument xmlDoc, String filename, Encoding encoding) {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = encoding;
            settings.Indent = true;
            WriteXml(xmlDoc, filename, settings);
        }

        public static void WriteXml(XmlDocument xmlDoc, String filename) {
            WriteXml(xmlDoc, filename, Encoding.UTF8);
        }

        /// <summary>
        /// Encoding is left at the XmlWriterSettings default, which is UTF-8.
        /// </summary>
        public static void WritePrettyXml(XmlDocument xmlDoc, String filename) {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            WriteXml(xmlDoc, filename, settings);
        }

        /// <summary>
        /// The file is created or overwritten, and the writer is closed even when writing throws.
        /// </summary>
        public static void WriteXml(XmlDocument xmlDoc, String filename, XmlWriterSettings settings) {
            XmlWriter writer = null;
            try {
                writer = XmlWriter.Create(filename, settings);
                xmlDoc.WriteContentTo(writer);
                writer.Flush();
            } finally {
                if (writer != null) {
                    writer.Close();
                }
            }
        }

        public static XmlDocument LoadXmlFile(String filename) {
            XmlDocument xmlDoc = CreateXmlDoc();
            xmlDoc.XmlResolver = null;
            LoadXmlFile(xmlDoc, filename);
            return xmlDoc;
        }

        public static XmlDocument LoadXmlFile(String filename, bool allowXXE) {
            XmlDocument xmlDoc = CreateXmlDoc();
            if (!allowXXE)
            {
                xmlDoc.XmlResolver = null;
            }
            LoadXmlFile(xmlDoc, filename);
            return xmlDoc;
        }

        /// <summary>
        /// The file is opened read-only with FileShare.Read so other readers can still open it.
        /// Closing the reader also closes the FileStream, so the file is released even when parsing
        /// fails.
        /// </summary>
        public static void LoadXmlFile(XmlDocument xmlDoc, String filename) {
            XmlTextReader reader = null;
            try {
                reader = CreateXmlTextReader(new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read));
                xmlDoc.Load(reader);
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// The string is encoded to UTF-8 bytes before parsing. Parse errors are caught here and
        /// are not passed on to the caller.
        /// </summary>
        public static void LoadXmlString(String xmlString, XmlDocument xmlDoc) {
            byte[] data = ASCIIEncoding.UTF8.GetBytes(xmlString);

            try {
                using (MemoryStream ms = new MemoryStream(data)) {
                    XmlTextReader reader = CreateXmlTextReader(ms);
                    xmlDoc.Load(reader);
                }
            } catch {
                xmlDoc = null;
            }
        }

        public static XmlDocument LoadXmlString(String xmlString) {
            XmlDocument xmlDoc = CreateXmlDoc();
            LoadXmlString(xmlString, xmlDoc);
            return xmlDoc;
        }

        /// <summary>
        /// XML output, pretty-printed (indented)
        /// </summary>
        public static String ToPrettyString(XmlDocument xmlDoc) {
            StringBuilder sb = new StringBuilder();
            StringWriter stringWriter = new StringWriter(sb);

            XmlTextWriter writer = null;
            try {
                writer = new XmlTextWriter(stringWriter);
                writer.Formatting = Formatting.Indented;
                xmlDoc.WriteTo(writer);
            } finally {
                if (writer != null) {
                    writer.Close();
                }
            }

            return sb.ToString();
        }

        public static String ToPrettyString(String xml) {
            return ToPrettyString(LoadXmlString(xml));
        }

        /// <summary>
        /// support methods use to extract the value from an element in a simple (i.e not XPath and namespace) manner
        /// </summary>
        public static T NodeValue<T>(XmlElement elem) {
            String strValue = elem.InnerText;
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(strValue);
        }

        public static T NodeValue<T>(XmlAttribute atr) {
            String strValue = atr.Value;
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(strValue);
        }

        public static T CreateXmlDataObjectFromString<T>(String xmlString) {
            using (StringReader reader = new StringReader(xmlString)) {
                return CreateXmlDataObject<T>(reader);
            }
        }

        public static T CreateXmlDataObjectFromFile<T>(String filename) {
            using (FileStream fs = new FileStream(filename, FileMode.Open)) {
                return CreateXmlDataObject<T>(fs);
            }
        }



        /// <summary>
        /// Goes through the InnerXml text, so the serializer reads a fresh parse of the document
        /// rather than its node tree.
        /// </summary>
        public static T CreateXmlDataObject<T>(XmlDocument xmlDoc) {
            return CreateXmlDataObjectFromString<T>(xmlDoc.InnerXml);
        }

        public static T CreateXmlDataObject<T>(Stream stream) {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            return (T)serializer.Deserialize(stream);
        }

        public static T CreateXmlDataObject<T>(TextReader reader) {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            return (T)serializer.Deserialize(reader);
        }

        /// <summary>
        /// StringWriterUtf8 makes the serializer declare encoding="utf-8" instead of the UTF-16
        /// that a plain StringWriter reports.
        /// </summary>
        public static string XmlDataObjectToString<T>(T dataObject) {
            using (StringWriterUtf8 writer = new StringWriterUtf8()) {
                XmlDataObjectToTextWriter<T>(dataObject, writer);
                return writer.GetStringBuilder().ToString();
            }
        }

        public static XmlDocument XmlDataObjectToXmlDoc<T>(T dataObject) {
            return LoadXmlString(XmlDataObjectToString<T>(dataObject));
        }

        /// <summary>
        /// Writes UTF-8 without a byte-order mark and adds a trailing newline. A null document
        /// writes nothing and creates no file.
        /// </summary>
        public static void XmlDataSaveToUTF8(XmlDocument xmlDoc, String path) {
            if (xmlDoc != null) {
                UTF8Encoding encoding = new UTF8Encoding(false);
                StreamWriter writer = new StreamWriter(path, false, encoding);

                try {
                    xmlDoc.Save(writer);
                    writer.WriteLine();
                } finally {
                    writer.Close();
                }
            }
        }

        public static void XmlDataObjectToFile<T>(T dataObject, String filename) {
            using (FileStream fs = new FileStream(filename, FileMode.Create)) {
                XmlDataObjectToStream<T>(dataObject, fs);
            }
        }

        /// <summary>
        /// Uses the runtime type, so a derived object is serialized with its own members and not
        /// just those of T.
        /// </summary>
        public static void XmlDataObjectToStream<T>(T dataObject, Stream stream) {
            XmlSerializer serializer = new XmlSerializer(dataObject.GetType());
            serializer.Serialize(stream, dataObject);
        }

        public static void XmlDataObjectToTextWriter<T>(T dataObject, TextWriter writer) {
            XmlSerializer serializer = new XmlSerializer(dataObject.GetType());
            serializer.Serialize(writer, dataObject);
        }

        public static bool VerifyXmlSignEntireDoc(XmlDocument xmlDoc, byte[] publicKey, String signaturElemName) {
            // Only the modulus is replaced. The exponent stays the one exported from the freshly
            // generated key's public parameters.
            RSACryptoServiceProvider Key = new RSACryptoServiceProvider();
            RSAParameters KeyInfo = Key.ExportParameters(false);
            KeyInfo.Modulus = publicKey;
            Key.ImportParameters(KeyInfo);

            SignedXml signXml = new SignedXml(xmlDoc);
            XmlNodeList nodeList = xmlDoc.GetElementsByTagName(signaturElemName);

            // Only the first element with the given name is used. If there is no such element, the
            // document counts as unverified.
            if (nodeList.Count == 0) {
                return false;
            }

            signXml.LoadXml((XmlElement)nodeList[0]);
            // The signature must reference the whole document.
            bool coversDoc = false;
            foreach (Reference reference in signXml.SignedInfo.References) {
                // An empty URI or "#xpointer(/)" means the reference covers the whole document. A
                // signature that has only fragment references is rejected before its value is
                // checked.
                if (reference.Uri == "" || reference.Uri == "#xpointer(/)") {
                    coversDoc = true;
                }
            }
            if (!coversDoc) {
                return false;
            }
            return signXml.CheckSignature(Key);
        }

        public static bool VerifyXmlSignEntireDoc(String xmlDocFilename, byte[] publicKey, String signaturElemName) {
            return VerifyXmlSignEntireDoc(LoadXmlFile(xmlDocFilename), publicKey, signaturElemName);
        }
    }

    public class StringWriterUtf8 : StringWriter {
        /// <summary>
        /// A plain StringWriter reports UTF-16. This override reports UTF-8 without a byte-order
        /// mark.
        /// </summary>
        public override Encoding Encoding {
            get {
                return new UTF8Encoding(false);
            }
        }
    }

}
