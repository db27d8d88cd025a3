/*
 * Tests that XmlSettingsBase.CreateObject parses FDT documents of the HSE communication, H1
 * communication and parameter schemas into their typed classes. GetXML must write each one back so
 * that a second parse yields the same values. Each round-trip test runs the same assertions over
 * the parsed and reparsed objects in one loop. A well-formed document whose root is not FDT yields
 * null, while malformed XML throws XmlSettingsBaseException.
 */
using CommonServices.Xml;
using Xunit;
using Hse = Fdt.Xml.FdtFFHseCommunicationSchema;
using H1 = Fdt.Xml.FdtFFH1CommunicationSchema;
using Parameter = Fdt.Xml.DTMParameterSchema;

namespace FdtXml.Tests
{
    public class FdtDocumentTests
    {
        /// <summary>
        /// Namespace declarations shared by the documents: fdt carries common attributes such as
        /// nodeId and the Index access flags, and ff carries communicationReference and the Index
        /// element.
        /// </summary>
        private const string FdtTypes = "xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\"";
        private const string FfTypes = "xmlns:ff=\"x-schema:FdtFFDataTypesSchema.xml\"";

        [Fact]
        public void HseDocumentParsesAndWritesBackItsValues()
        {
            string xml =
                "<FDT xmlns=\"x-schema:FdtFFHseCommunicationSchema.xml\" " + FdtTypes + " " + FfTypes + " fdt:nodeId=\"root\">" +
                "<SmFindTagReply fdt:nodeId=\"r1\" ff:communicationReference=\"7\" queryType=\"queryVFD\"/>" +
                "</FDT>";

            Hse.FDT parsed = (Hse.FDT)XmlSettingsBase.CreateObject(xml, typeof(Hse.FDT), null);
            // Reparsing the written XML shows that GetXML emits every value the parser read.
            Hse.FDT again = (Hse.FDT)XmlSettingsBase.CreateObject(parsed.GetXML(null), typeof(Hse.FDT), null);

            foreach (Hse.FDT fdt in new[] { parsed, again })
            {
                Assert.Equal("root", fdt.nodeId);
                Assert.Equal("r1", fdt.SmFindTagReply.nodeId);
                Assert.Equal("7", fdt.SmFindTagReply.communicationReference);
                // The queryType text maps to the enum member of the same name.
                Assert.Equal(Hse.SmFindTagReply.queryTypeEnum.queryVFD, fdt.SmFindTagReply.queryType);
            }
        }

        [Fact]
        public void H1DocumentParsesAndWritesBackItsValues()
        {
            // The read request sits in the fms namespace inside the H1 document, and its Index
            // element is in ff with fdt attributes.
            string xml =
                "<FDT xmlns=\"x-schema:FdtFFH1CommunicationSchema.xml\" " + FdtTypes + " " + FfTypes +
                " xmlns:fms=\"x-schema:FdtFFFmsSchema.xml\" fdt:nodeId=\"root\">" +
                "<fms:FmsReadRequest fdt:nodeId=\"read\">" +
                "<fms:AccessSpecificationVar><ff:Index fdt:index=\"1234\" fdt:readAccess=\"false\" fdt:writeAccess=\"true\"/></fms:AccessSpecificationVar>" +
                "</fms:FmsReadRequest></FDT>";

            H1.FDT parsed = (H1.FDT)XmlSettingsBase.CreateObject(xml, typeof(H1.FDT), null);
            H1.FDT again = (H1.FDT)XmlSettingsBase.CreateObject(parsed.GetXML(null), typeof(H1.FDT), null);

            foreach (H1.FDT fdt in new[] { parsed, again })
            {
                Assert.Equal("read", fdt.FmsReadRequest.nodeId);
                Fdt.Xml.FdtFFDataTypesSchema.Index index = fdt.FmsReadRequest.AccessSpecificationVar.Index;
                // The index attribute is parsed as an unsigned number and the access flags as
                // booleans.
                Assert.Equal(1234u, index.index);
                Assert.False(index.readAccess);
                Assert.True(index.writeAccess);
            }
        }

        [Fact]
        public void ParameterDocumentParsesAndWritesBackItsValues()
        {
            string xml =
                "<FDT xmlns=\"x-schema:DTMParameterSchema.xml\" " + FdtTypes + " fdt:nodeId=\"device\" fdt:dataSetState=\"validModified\">" +
                "<DtmDevice fdt:nodeId=\"dev\"/>" +
                "</FDT>";

            Parameter.FDT parsed = (Parameter.FDT)XmlSettingsBase.CreateObject(xml, typeof(Parameter.FDT), null);
            Parameter.FDT again = (Parameter.FDT)XmlSettingsBase.CreateObject(parsed.GetXML(null), typeof(Parameter.FDT), null);

            foreach (Parameter.FDT fdt in new[] { parsed, again })
            {
                Assert.Equal("device", fdt.nodeId);
                // dataSetState is parsed from its attribute into the matching enum member.
                Assert.Equal(Parameter.FDT.dataSetStateEnum.validModified, fdt.dataSetState);
                Assert.NotNull(fdt.DtmDevice);
            }
        }

        [Fact]
        public void DocumentOfAnotherRootIsNotTakenAndBrokenXmlIsRejected()
        {
            string reply = "<SmFindTagReply xmlns=\"x-schema:FdtFFHseCommunicationSchema.xml\"/>";

            // The element is well-formed but is not an FDT root, so CreateObject returns null
            // instead of throwing.
            Assert.Null(XmlSettingsBase.CreateObject(reply, typeof(Hse.FDT), null));
            // The FDT element is never closed, so parsing fails with XmlSettingsBaseException.
            Assert.Throws<XmlSettingsBaseException>(() => XmlSettingsBase.CreateObject("<FDT xmlns=\"x-schema:FdtFFH1CommunicationSchema.xml\">", typeof(H1.FDT), null));
        }
    }
}
