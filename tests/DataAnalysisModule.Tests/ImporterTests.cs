/*
 * Imports signature files of several formats and checks the SignatureData each importer returns.
 * The SVI2AP importer reads XML, a bundle of tests and plain text, and its data already carries
 * calculated results. The SVI1K importer works from a document string. The FVP importer cuts a
 * step test into pressure segments.
 */
using System.Collections.Generic;
using System.IO;
using SytaNix.Signature;
using Xunit;
using static DataAnalysisModule.Tests.SignatureDocuments;

namespace DataAnalysisModule.Tests
{
    public class ImporterTests
    {
        [Fact]
        public void Svi2ApImporterTurnsATestFileIntoSignatureDataWithResults()
        {
            // The test file goes to the temp folder, and the importer is given only its path.
            string file = Path.Combine(Path.GetTempPath(), "svi2ap-signature-test.xml");
            File.WriteAllText(file, StandardSignature());

            List<SignatureData> datas = new SVI2APSignatureImporter().ImportSignatureFrom(file);

            SignatureData data = Assert.Single(datas);
            Assert.Equal("SIG-S", data.Type);
            Assert.Equal("TAG1", data.Tag);
            Assert.Equal("SN1", data.SerialNumber);
            Assert.Equal("17", data.ManufacturerID);
            // lowSpringRange in the imported data shows that the importer ran the standard
            // signature calculation.
            Assert.Equal(2f, Number(Element(Load(data.Data), "//GeneralResults"), "lowSpringRange"), 2);
        }

        [Fact]
        public void Svi2ApImporterKeepsOneOfTwoTestsOfTheSameTypeAndTime()
        {
            // Both tests have the same type and time_t, so the importer must keep just one.
            string bundle = "<Data>" + StandardSignature() + StandardSignature() + "</Data>";
            string file = Path.Combine(Path.GetTempPath(), "svi2ap-bundle.ddf");
            File.WriteAllText(file, bundle);

            Assert.Single(new SVI2APSignatureImporter().ImportSignatureFrom(file));
        }

        [Fact]
        public void Svi2ApImporterTurnsAPlainTextSignatureIntoATest()
        {
            // A header line with the tag, a $ line with type, date and time, then four $ lines of
            // numbers.
            string text = "SVI2AP          TAG1    AP      \n"
                + "$SIG-S      2020-01-02 03:04\n$1 2 3 4 5 6 7 8\n$10 20 30 40 50 60 70 80\n$1 2 3 4\n$5 6 7 8\n";
            string file = Path.Combine(Path.GetTempPath(), "svi2ap-signature-test.txt");
            File.WriteAllText(file, text);

            SignatureData data = Assert.Single(new SVI2APSignatureImporter().ImportSignatureFrom(file));

            Assert.Equal("SIG-S", data.Type);
            // The date and time of the $SIG-S line become CreateTime and the Header's date
            // attribute.
            Assert.Equal(new System.DateTime(2020, 1, 2, 3, 4, 0), data.CreateTime);
            System.Xml.XmlElement header = Element(Load(data.Data), "//Header");
            Assert.Equal("TAG1", header.GetAttribute("deviceTag"));
            Assert.Equal("2020-01-02", header.GetAttribute("date"));
        }

        [Fact]
        public void Svi1kImporterTypesACalibrationAsAStandardSignature()
        {
            string document = "<SVI1K><DeviceID>D1</DeviceID><DevTag>TAG1</DevTag><LogTime>1600000000</LogTime>"
                + "<Calibration><DevID Model=\"SVI1K\"/><TestPoint SPCVAL=\"4\" IRANGE=\"20\"/></Calibration></SVI1K>";

            // This overload takes the document text directly instead of reading a file.
            SignatureData data = Assert.Single(new SVI1KSignatureImporter().ImportSignatureFrom("svi1k.xml", document));

            Assert.Equal("SIG-S", data.Type);
            Assert.Equal("200", Element(Load(data.Data), "//TestPoint").GetAttribute("Count"));
        }

        [Fact]
        public void FvpImporterSplitsAStepTestAtEachPressureChange()
        {
            // Values are pressure,other pairs (10,1) (10,2) (20,3) (20,4) (30,5); the Rate of 1
            // comes from the StepTest setting.
            string document = "<DMGSignature><SignatureType>StepTest</SignatureType>"
                + "<Setting><StepTest Rate=\"1\"/></Setting>"
                + "<Data><Values>10,1,10,2,20,3,20,4,30,5</Values></Data>"
                + "<Validation Tag=\"FV1\"/></DMGSignature>";
            string file = Path.Combine(Path.GetTempPath(), "fvp-step.xml");
            File.WriteAllText(file, document);

            SignatureData data = Assert.Single(new FVPSignatureImporter().ImportSignatureFrom(file));

            Assert.Equal("FV1", data.Tag);
            var segments = Load(data.Data).SelectNodes("//PressureFlow");
            // A new segment starts wherever the pressure changes, giving three segments: two pairs
            // at 10, two at 20 and one at 30.
            Assert.Equal(3, segments.Count);
            Assert.Equal("10,1,10,2", segments[0].InnerText);
            Assert.Equal("20,3,20,4", segments[1].InnerText);
            Assert.Equal("30", ((System.Xml.XmlElement)segments[2]).GetAttribute("PressureTo"));
            // Each segment carries its target pressure as PressureTo and the setting's Rate.
            Assert.Equal("1", ((System.Xml.XmlElement)segments[2]).GetAttribute("Rate"));
            Assert.Equal("30,5", segments[2].InnerText);
        }
    }
}
