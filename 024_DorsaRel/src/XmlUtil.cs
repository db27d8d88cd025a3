/*
 * Converts objects to and from XML with XmlSerializer and to and from SOAP with SoapFormatter,
 * either as strings or as files. The string methods serialize into a memory stream, a
 * StringBuilder or a StringWriter and read the text back. The XML file methods share one static
 * write lock, so only one of them runs at a time in this process. Before touching the file they
 * call HandleLayout, which rewrites an existing file so its Layout elements move to the end of
 * their parents. The SOAP methods take no lock and skip that step.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Runtime.Serialization;
using System.Xml;

namespace DorsaRel
{
    /// <summary>
    /// Holds only static helpers; the one piece of shared state is the lock used by the XML file
    /// methods.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class XmlUtil
    {
        /// <summary>
        /// The serializer type comes from objToXml.GetType(), so a null object throws before
        /// anything is written.
        /// </summary>
        public static string ToXml(object objToXml, bool includeNameSpace)
        {
            StreamWriter streamWriter = null;
            string str;

            try
            {
                XmlSerializer serializer = new XmlSerializer(objToXml.GetType());
                MemoryStream memoryStream = new MemoryStream();
                // StreamWriter over a stream writes UTF-8 without a byte order mark, so the bytes
                // decode cleanly with Encoding.UTF8 below.
                streamWriter = new StreamWriter(memoryStream);

                if (!includeNameSpace)
                {
                    XmlSerializerNamespaces noNms = new XmlSerializerNamespaces();
                    // An empty prefix mapped to an empty namespace stops XmlSerializer from adding
                    // its default xsi and xsd declarations to the root element.
                    noNms.Add("", "");

                    serializer.Serialize(streamWriter, objToXml, noNms);
                }
                else
                {
                    serializer.Serialize(streamWriter, objToXml);
                }

                // The writer buffers characters, so without this flush ToArray could return an
                // incomplete document.
                streamWriter.Flush();
                str = Encoding.UTF8.GetString(memoryStream.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (streamWriter != null)
                {
                    // Closing the writer also closes the MemoryStream it wraps, which is why the
                    // text is copied out first.
                    streamWriter.Close();
                }
            }
            return str;
        }

        /// <summary>
        /// Produces the whole document on a single line. Because the writer targets a
        /// StringBuilder, the declaration names utf-16 as its encoding.
        /// </summary>
        public static string ToNoFormatXml(object objToXml)
        {
            StringBuilder sb = new StringBuilder();

            XmlSerializer serializer = new XmlSerializer(objToXml.GetType());
            XmlWriterSettings ws = new XmlWriterSettings()
            {
                Indent = false//去掉换行、缩进
            };

            string xmlDocText = string.Empty;
            // The XmlWriter writes into sb, so the text is read from sb rather than returned by
            // the serializer.
            using (XmlWriter writer = XmlWriter.Create(sb, ws))
            {
                XmlSerializerNamespaces noNms = new XmlSerializerNamespaces();
                noNms.Add("", "");

                serializer.Serialize(writer, objToXml, noNms);

                xmlDocText = sb.ToString();
            }

            return xmlDocText;
        }

        /// <summary>
        /// Same as ToXml without namespaces, but via a StringWriter, so the text never passes
        /// through bytes and the declaration reports utf-16.
        /// </summary>
        public static string ToXmlString(object objToXml)
        {
            string str; //用于保存编码后的串
            StringWriter writer = new StringWriter();

            XmlSerializer serializer = new XmlSerializer(objToXml.GetType());

            try
            {
                //去掉序列化对象中重复的命名空间
                XmlSerializerNamespaces noNms = new XmlSerializerNamespaces();
                noNms.Add("", "");

                serializer.Serialize(writer, objToXml, noNms);
                str = writer.ToString();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
            return str;
        }

        /// <summary>
        /// Serializes to a file while holding the shared write lock, so another call on this class
        /// cannot read or rewrite the file at the same time.
        /// </summary>
        public static void ToXml(object objToXml, string filePath, bool includeNameSpace)
        {
            StreamWriter stm = null;
            try
            {
                LogWriteLock.EnterWriteLock();

                // Runs on whatever file already exists at filePath. If the file is absent or not
                // XML, the error is swallowed inside HandleLayout.
                HandleLayout(filePath);

                XmlSerializer serializer = new XmlSerializer(objToXml.GetType());

                // This constructor creates or truncates the file, so the previous contents are
                // replaced by the new serialization.
                stm = new StreamWriter(filePath);
                if (!includeNameSpace)
                {
                    XmlSerializerNamespaces noNms = new XmlSerializerNamespaces();
                    noNms.Add("", "");
                    serializer.Serialize(stm, objToXml, noNms);
                }
                else
                {
                    serializer.Serialize(stm, objToXml);
                }
            }

            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (stm != null)
                {
                    stm.Close();
                }
                // The lock is released in finally so that a serialization error does not leave
                // other file calls blocked.
                LogWriteLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// 写Xml，是否包含Xml头。
        /// </summary>
        public static void ToXml(object objToXml, string filePath, bool includeNameSpace, bool includeStartDocument)
        {
            SpecialXmlWriter sw = null;
            try
            {
                LogWriteLock.EnterWriteLock();

                HandleLayout(filePath);

                XmlSerializer serializer = new XmlSerializer(objToXml.GetType());
                // The third argument passes includeStartDocument on to SpecialXmlWriter.
                // includeNameSpace is not read in this overload, because namespaces are always
                // suppressed below.
                sw = new SpecialXmlWriter(filePath, null, includeStartDocument);

                //去掉序列化对象中重复的命名空间
                XmlSerializerNamespaces noNms = new XmlSerializerNamespaces();
                noNms.Add("", "");

                serializer.Serialize(sw, objToXml, noNms);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
                LogWriteLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Turns the string into bytes with Converters.StringToUTF8ByteArray and lets XmlSerializer
        /// parse them as an instance of type. The caller casts the returned object.
        /// </summary>
        public static object XmlTo(String xmlString, Type type)
        {
            MemoryStream ms = null;
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(type);
                ms = new MemoryStream(DorsaRel.Converters.StringToUTF8ByteArray(xmlString));
                return xmlSerializer.Deserialize(ms);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (ms != null)
                {
                    ms.Close();
                }
            }
        }

        public static object XmlToFromFile(String filePath, Type type)
        {
            FileStream fs = null;
            try
            {
                // A read still takes the write lock, because HandleLayout may save the file before
                // it is deserialized.
                LogWriteLock.EnterWriteLock();

                HandleLayout(filePath);

                XmlSerializer xmlSerializer = new XmlSerializer(type);
                fs = new FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                return xmlSerializer.Deserialize(fs);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }

                LogWriteLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Non-recursive by default, so none of the locked methods may call another locked method
        /// while holding it.
        /// </summary>
        private static ReaderWriterLockSlim LogWriteLock = new ReaderWriterLockSlim();

        /// <summary>
        /// Loads filePath with XmlResolver set to null, so no external resources are fetched. Each
        /// element named Layout, at any depth, is moved to be the last child of its parent. For
        /// example, a parent with children A, Layout, B becomes A, B, Layout. The method returns
        /// without saving as soon as a Layout is found that is already its parent's last child.
        /// Every exception, such as a missing file, is caught and discarded.
        /// </summary>
        private static void HandleLayout(string filePath)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(filePath);

                var matchedNodes = doc.SelectNodes("//Layout");

                foreach (XmlNode matchedNode in matchedNodes)
                {
                    if (matchedNode != null)
                    {
                        XmlNode parentNode = matchedNode.ParentNode;
                        if (parentNode != null)
                        {
                            var lastChildNode = parentNode.LastChild;
                            if (lastChildNode != matchedNode)
                            {
                                // Removing and then appending the same node moves it to the end of
                                // the parent's child list.
                                parentNode.RemoveChild(matchedNode);
                                parentNode.AppendChild(matchedNode);
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        return;
                    }
                }

                doc.Save(filePath);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Reads a SOAP envelope written by ToSoap. The string is converted to bytes with
        /// Converters.StringToUTF8ByteArray before SoapFormatter reads it.
        /// </summary>
        public static object SoapTo(string soapString)
        {
            MemoryStream ms = null;
            object obj = null;
            try
            {
                ms = new MemoryStream(DorsaRel.Converters.StringToUTF8ByteArray(soapString));
                SoapFormatter soapFormatter = new SoapFormatter();
                obj = soapFormatter.Deserialize(ms);
                return obj;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (ms != null)
                {
                    ms.Close();
                }
            }
        }

        public static object SoapToFromFile(String filePath)
        {
            FileStream fs = null;
            object obj = null;
            try
            {
                fs = new FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                SoapFormatter soapFormatter = new SoapFormatter();
                obj = soapFormatter.Deserialize(fs);
                return obj;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Serializes with SoapFormatter into a growable MemoryStream, then returns the written
        /// part as a string.
        /// </summary>
        public static string ToSoap(object objToSoap)
        {
            MemoryStream ms = null;
            string str = "";
            try
            {
                ms = new MemoryStream();
                SoapFormatter soapFormatter = new SoapFormatter();
                soapFormatter.Serialize(ms, objToSoap);
                // GetBuffer returns the whole internal array, including unused capacity filled
                // with zero bytes. For example, 200 bytes written into a 256-byte buffer decode
                // with 56 trailing NUL characters.
                str = Encoding.UTF8.GetString(ms.GetBuffer());
                int i = str.IndexOf("\0");
                // Cuts the text at the first NUL. If the index is 0, or -1 when there is no NUL,
                // the string is left as decoded.
                if (i > 0)
                {
                    str = str.Substring(0, i);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (ms != null)
                {
                    ms.Close();
                }
            }
            return str;
        }

        public static void ToSoap(object objToSoap, string filePath)
        {
            FileStream fs = null;
            try
            {
                // FileMode.Create overwrites an existing file.
                fs = new FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                SoapFormatter soapFormatter = new SoapFormatter();
                soapFormatter.Serialize(fs, objToSoap);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        public static object SoapToFromFile(String filePath, SerializationBinder binder)
        {
            FileStream fs = null;
            object obj = null;
            try
            {
                fs = new FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                SoapFormatter soapFormatter = new SoapFormatter();
                // The binder lets the caller decide which type each serialized type name is loaded
                // as during deserialization.
                soapFormatter.Binder = binder;
                obj = soapFormatter.Deserialize(fs);
                return obj;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
    }
}
