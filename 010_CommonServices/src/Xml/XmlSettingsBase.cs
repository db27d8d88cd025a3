/*
 * Base for settings objects that are saved and loaded as XML with XmlSerializer. Each instance
 * keeps namespace prefixes in two forms: one used when writing, and one that supplies the default
 * namespace to the serializer; lock(this) guards changes to them. CreateObject scans raw text for
 * xmlns declarations, validates the text against XDR schemas loaded from a folder, deserializes it
 * to the given type and copies the found namespaces onto the new object. Read and validation
 * failures surface as XmlSettingsBaseException.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using System.Collections.Specialized;
using System.Threading;

namespace CommonServices.Xml
{
    public class XmlSettingsBase: System.MarshalByRefObject
    {
        private XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
        private StringDictionary m_Namespace = new StringDictionary();

        public XmlSettingsBase()
        {
        }

        public string GetXML(string v_SchemasPath)
        {
            StringBuilder xml = new StringBuilder();
            // The default namespace is the entry under the empty prefix, or null when none was
            // added.
            XmlSerializer XmlSer=new XmlSerializer(this.GetType(),m_Namespace[""]);
            StringWriter Wri = new StringWriter(xml);
            XmlSer.Serialize(Wri, this, xmlns);
            Wri.Close();
			
            // IsValidXML throws when the text fails to validate, so the serialized text is
            // returned only after it passes.
            if (IsValidXML(xml.ToString(),v_SchemasPath))
                return xml.ToString();

            return xml.ToString();
        }
		
        /// <summary>
        /// StringDictionary.Add throws on a prefix already present; its keys are case-insensitive.
        /// </summary>
        public void AddNamespace(string prefix, string ns)
        {
            lock(this)
            {
                xmlns.Add(prefix,ns);
                m_Namespace.Add(prefix,ns);
            }

        }
        public void ClearNamespaces()
        {
            lock(this)
            {
                xmlns = new XmlSerializerNamespaces();
                m_Namespace.Clear();
            }
        }
        public void AddNamespaces(StringDictionary list)
        {
            lock(this)
            {
                foreach(string iv_prefix in list.Keys)
                {
                    xmlns.Add(iv_prefix, list[iv_prefix]);
                    m_Namespace.Add(iv_prefix, list[iv_prefix]);
                }
            }
        }
        /// <summary>
        /// The copy is taken under the lock, so callers can change it without touching this object.
        /// </summary>
        public StringDictionary CloneNamespaces()
        {
            StringDictionary iv_list = new StringDictionary();

            lock(this)
            {
                foreach(string iv_prefix in m_Namespace.Keys)
                {
                    iv_list.Add(iv_prefix, m_Namespace[iv_prefix]);
                }
            }
            return iv_list;
        }

        /// <summary>
        /// For xmlns:ab="urn:a" it cuts from the first colon and returns the text between colon and
        /// "=", giving "ab"; a plain xmlns="..." gives an empty prefix.
        /// </summary>
        private static string NSPrefix(string v_str)
        {
            string v_res = string.Empty;

            if (v_str.IndexOf(":") > 0)
            {
                v_res = v_str.Substring(v_str.IndexOf(":"));
                if (v_res.IndexOf("=") > 0)
                    v_res = v_res.Substring(1, v_res.IndexOf("=") - 1);
                else
                    v_res = string.Empty;
            }

            return v_res;
        }
        /// <summary>
        /// Returns everything after the first "=" with quotes removed, so xmlns:ab="urn:a" yields
        /// urn:a.
        /// </summary>
        private static string NSName(string v_str)
        {
            string v_res = string.Empty;

            if (v_str.IndexOf("=") > 0)
            {
                v_res = v_str.Substring(v_str.IndexOf("=") + 1);
                v_res = v_res.Replace("\"", "");
                v_res = v_res.Replace("'", "");
            }

            return v_res;
        }
        /// <summary>
        /// Same as NSName, but it also strips an "x-schema:" marker, leaving a schema path.
        /// </summary>
        private static string NSNamePath(string v_str)
        {
            string v_res = string.Empty;

            if (v_str.IndexOf("=") > 0)
            {
                v_res = v_str.Substring(v_str.IndexOf("=") + 1);
                v_res = v_res.Replace("\"", "");
                v_res = v_res.Replace("'", "");
                v_res = v_res.Replace("x-schema:", "");
            }

            return v_res;
        }
        /// <summary>
        /// Writes characters above code point 255 as XML character references so each char fits in one byte.
        /// </summary>
        protected static string ToSingleByteXml(string str)
        {
            StringBuilder sb = new StringBuilder(str.Length);
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                // Example: 'é' (0xE9) is kept as is, '€' (0x20AC) becomes "&#8364;", and a
                // surrogate pair for U+1F600 becomes a single "&#128512;" with i skipping the low
                // half.
                if (c <= 0xFF)
                    sb.Append(c);
                else if (char.IsHighSurrogate(c) && i + 1 < str.Length && char.IsLowSurrogate(str[i + 1]))
                {
                    sb.Append("&#").Append(char.ConvertToUtf32(c, str[i + 1])).Append(';');
                    i++;
                }
                else
                    sb.Append("&#").Append((int)c).Append(';');
            }
            return sb.ToString();
        }

        /// <summary>
        /// A trailing backslash is added to the folder path so schema file names can be appended to
        /// it.
        /// </summary>
        private static bool IsValidXML(string v_XML, string v_SchemasPath)
        {
            // Adujst schema path
            if (v_SchemasPath != null && !v_SchemasPath.EndsWith("\\"))
                v_SchemasPath += "\\";

            XmlValidatingReader v_Reader = null;

            try
            {
                StringReader v_StrReader = new StringReader(v_XML);
                XmlTextReader v_NetReader = new XmlTextReader(v_StrReader);
                // DTDs are refused. With a null path no resolver is set, so no external schema is
                // loaded.
                v_NetReader.ProhibitDtd = true;
                v_Reader = new XmlValidatingReader(v_NetReader);
                if (v_SchemasPath != null)
                    v_Reader.XmlResolver = new SchemaResolver(v_SchemasPath);
                else
                    v_Reader.XmlResolver = null;
                v_Reader.Namespaces = true;
                v_Reader.ValidationType = ValidationType.XDR;

                while (v_Reader.Read()) ;
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception v_err)
            {
                throw new XmlSettingsBaseException("Invalid xml string!", v_err);
            }
            finally
            {
                if (v_Reader != null) 
                    v_Reader.Close();
            }

            return true;
        }

        /// <summary>
        /// Each xmlns declaration in the text is parsed into a prefix and URI before validation and
        /// deserialization.
        /// </summary>
        public static object CreateObject(string iv_Xml, System.Type iv_Type, string v_SchemasPath)
        {
            StringDictionary v_namespaces = new StringDictionary();
            string v_curNSPref = string.Empty;
            int v_pos = 0;
            string v_curStr = string.Empty;
            char[] v_sep = { '"', '\'' };
            int v_prev = iv_Xml.IndexOf("xmlns");
                    
            while (v_prev > -1)
            {
                v_pos = iv_Xml.IndexOfAny(v_sep, v_prev);
                // Gives the length from "xmlns" through the closing quote. With xmlns:ab="urn:a"
                // at index 10, the quotes sit at 19 and 25, so the length is 25-10+1=16, the whole
                // declaration.
                v_pos = iv_Xml.IndexOfAny(v_sep, v_pos + 1) - v_prev + 1;

                v_curStr = iv_Xml.Substring(v_prev, v_pos);
                // Removing spaces lets a declaration like xmlns = "urn:a" parse like
                // xmlns="urn:a".
                v_curStr = v_curStr.Replace(" ", "");

                string v_pref = NSPrefix(v_curStr);
                string v_name = NSName(v_curStr);

                // A URI already seen is skipped; a repeated prefix makes Add throw, and that error
                // is ignored.
                if (!v_namespaces.ContainsValue(v_name))
                {
                    try
                    {
                        v_namespaces.Add(v_pref, v_name);
                    }
                    catch (Exception) {};
                }

                // Scanning resumes after the declaration just read.
                v_prev = iv_Xml.IndexOf("xmlns", v_prev + v_pos);
            }

            IsValidXML(iv_Xml, v_SchemasPath);

            XmlSerializer v_ser = null;
            // The unprefixed declaration, if present, becomes the serializer's default namespace.
            if (v_namespaces.Count == 0 || v_namespaces[""] == null)
                v_ser = new XmlSerializer(iv_Type);
            else
                v_ser = new XmlSerializer(iv_Type, v_namespaces[""]);

            StringReader v_StrReader = new StringReader(iv_Xml);
            object v_obj = null;
            try
            {
                XmlTextReader v_NetReader = new XmlTextReader(v_StrReader);
                v_NetReader.XmlResolver = null;
                // When the root element does not fit the type, nothing is deserialized and null is
                // returned.
                if (v_ser.CanDeserialize(v_NetReader))
                    v_obj = v_ser.Deserialize(v_NetReader);

                if (v_obj != null)
                {
                    // The cast requires iv_Type to derive from XmlSettingsBase.
                    foreach (string v_namespace in v_namespaces.Keys)
                    {
                        ((XmlSettingsBase)v_obj).AddNamespace(v_namespace, v_namespaces[v_namespace]);
                    }
                }
            }
            catch (Exception v_err) 
            {
                throw new XmlSettingsBaseException("Error while creating the object!", v_err);
            };
			
            return v_obj;
        }
    }
}
