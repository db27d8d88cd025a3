/*
 * XmlTextWriter that can leave out the XML declaration. Each constructor stores a flag, and
 * WriteStartDocument only reaches the base writer when that flag is true.
 */
using System.Xml;
using System.Xml.Serialization;

namespace DorsaRel
{
    public class SpecialXmlWriter : XmlTextWriter
    {
        private readonly bool m_includeStartDocument = true;
        public SpecialXmlWriter( System.IO.TextWriter tw, bool includeStartDocument )
            : base( tw )
        {
            m_includeStartDocument = includeStartDocument;
        }
        public SpecialXmlWriter( System.IO.Stream sw, System.Text.Encoding encoding, bool includeStartDocument )
          : base( sw , encoding)
        {
            m_includeStartDocument = includeStartDocument;
        }
        public SpecialXmlWriter( string filePath, System.Text.Encoding encoding, bool includeStartDocument )
          : base( filePath, encoding )
        {
            m_includeStartDocument = includeStartDocument;
        }

        /// <summary>
        /// With the flag false this call writes nothing, so no XML declaration appears in the
        /// output.
        /// </summary>
        public override void WriteStartDocument()
        {
            if (m_includeStartDocument)
            {
                base.WriteStartDocument();
            }
        }
    }
}
