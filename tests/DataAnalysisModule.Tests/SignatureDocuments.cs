using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace DataAnalysisModule.Tests
{
    /// <summary>
    /// Signature test documents made for the tests.
    /// </summary>
    internal static class SignatureDocuments
    {
        /// <summary>
        /// Pairs x,y of a straight line from (x0, y0) to (x1, y1) in count steps.
        /// </summary>
        public static string Line(float x0, float y0, float x1, float y1, int count)
        {
            return string.Join(",", Enumerable.Range(0, count + 1).Select(i =>
                (x0 + (x1 - x0) * i / count).ToString(CultureInfo.InvariantCulture) + "," +
                (y0 + (y1 - y0) * i / count).ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// A standard signature: the opening line runs from 3 psi at 0 % to 15 psi at 100 %, the
        /// closing line 2 psi lower, so the spring range is 2 to 14 psi and the friction 1 psi.
        /// </summary>
        public static string StandardSignature()
        {
            return "<Test type=\"SIG-S\" guid=\"g1\">"
                + "<Header deviceId=\"D1\" time_t=\"1600000000\" deviceTag=\"TAG1\" SerialNumber=\"SN1\"/>"
                + "<GeneralResults/><SignatureSettings presUnit=\"psi\"/>"
                + "<Step><Points>" + Line(3, 0, 15, 100, 50) + "</Points></Step>"
                + "<Step><Points>" + Line(13, 100, 1, 0, 50) + "</Points></Step>"
                + "</Test>";
        }

        public static XmlDocument Load(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc;
        }

        public static List<XmlElement> Steps(XmlDocument doc)
        {
            return doc.SelectNodes("//Step").Cast<XmlElement>().ToList();
        }

        public static XmlElement Element(XmlDocument doc, string xpath)
        {
            return (XmlElement)doc.SelectSingleNode(xpath);
        }

        public static float Number(XmlElement element, string attribute)
        {
            return float.Parse(element.GetAttribute(attribute), CultureInfo.InvariantCulture);
        }
    }
}
