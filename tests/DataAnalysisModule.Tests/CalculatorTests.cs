/*
 * Runs the signature result calculators on small XML test documents and checks the attributes they
 * write back. Most tests build straight-line points with Line, hand the calculator the Step
 * elements, and read the results from GeneralResults or from the Step elements themselves. Other
 * tests cover the SVI2AP batch calculator, inflection points, the FieldView logging ramp counts
 * and a repeated CalSignResultClass call.
 */
using System.Xml;
using Xunit;
using static DataAnalysisModule.Tests.SignatureDocuments;

namespace DataAnalysisModule.Tests
{
    public class CalculatorTests
    {
        [Fact]
        public void StandardSignatureGivesSpringRangeAndFriction()
        {
            XmlDocument doc = Load(StandardSignature());
            XmlElement results = Element(doc, "//GeneralResults");

            // The calculator writes its results as attributes into the results element passed in,
            // which the asserts then parse.
            StandardSignatureTestResultCalculator.CalculateTestResult(Element(doc, "//SignatureSettings"), results, Steps(doc), SignatureSource.AP, null);

            Assert.Equal(2f, Number(results, "lowSpringRange"), 2);
            Assert.Equal(14f, Number(results, "hiSpringRange"), 2);
            Assert.Equal(1f, Number(results, "aveFric_pres"), 2);
            // The expected aveFric, 100/12, equals the 1 psi friction over the 12 psi spring span
            // from 2 to 14, in percent.
            Assert.Equal(100f / 12f, Number(results, "aveFric"), 2);
        }

        [Fact]
        public void CalculationSkipsADocumentWithoutHeaderAndGoesOn()
        {
            // Removing the Header element leaves the first document without a header; the batch
            // must leave that document as it was and still process the second one.
            string withoutHeader = System.Text.RegularExpressions.Regex.Replace(StandardSignature(), "<Header[^>]*/>", string.Empty);
            var datas = new System.Collections.Generic.List<SytaNix.Signature.SignatureData>
            {
                new SytaNix.Signature.SignatureData { Data = withoutHeader },
                new SytaNix.Signature.SignatureData { Data = StandardSignature() },
            };

            new SVI2APSignatureCalculator().CalculationResult(datas);

            Assert.Equal(withoutHeader, datas[0].Data);
            // The second document gets results; hiSpringRange of 14 shows that the whole
            // calculation ran on it.
            Assert.Equal(14f, Number(Element(Load(datas[1].Data), "//GeneralResults"), "hiSpringRange"), 2);
        }

        [Fact]
        public void StepTestGivesOvershootAndResponseTimes()
        {
            // Points are time,value pairs (0,0) (1,10) (2,30) (3,55) (4,50) (5,50) (6,50), a step
            // from 0 to 50.
            XmlDocument doc = Load("<Test><Step start=\"0\" end=\"50\" sampleRate=\"1000\"><Points>"
                + "0,0,1,10,2,30,3,55,4,50,5,50,6,50</Points></Step></Test>");
            XmlElement step = Element(doc, "//Step");

            StepTestResultCalculator.CalculateTestResult(Steps(doc), SignatureSource.FVP, null);

            // The peak of 55 is 5 above the end level of 50, which is 10 % of the 50-unit step.
            Assert.Equal(10f, Number(step, "MaxOverShoot"), 3);
            // The distances from 50 are 50, 40, 20, 5, 0, 0, 0; they sum to 115 over 7 points.
            Assert.Equal(115f / 7f, Number(step, "AverageError"), 3);
            // 63 % of the step is 31.5, first reached by 55 at time 3.
            Assert.Equal(3f, Number(step, "T63"), 3);
        }

        [Fact]
        public void RampTestMarksTheDirectionsAndGivesTheHysteresis()
        {
            // The falling ramp starts at 98 rather than 100, so its second values lie below those
            // of the rising ramp, which gives a nonzero hysteresis.
            XmlDocument doc = Load("<Test><GeneralResults/><SignatureSettings/>"
                + "<Step><Points>" + Line(0, 0, 100, 100, 20) + "</Points></Step>"
                + "<Step><Points>" + Line(100, 98, 0, 0, 20) + "</Points></Step></Test>");
            XmlElement results = Element(doc, "//GeneralResults");

            RampTestResultCalculator.CalculateTestResult(Element(doc, "//SignatureSettings"), results, Steps(doc), SignatureSource.SVI3, string.Empty, null);

            // IsUp is written on each step from the direction of its ramp.
            Assert.Equal("true", Steps(doc)[0].GetAttribute("IsUp"));
            Assert.Equal("false", Steps(doc)[1].GetAttribute("IsUp"));
            Assert.True(Number(results, "MaxHysteresis") > 0f);
        }

        [Fact]
        public void PfcTestWithoutZeroAndFullScaleReportsNotApplicableErrors()
        {
            // With no zero or fullScale in the settings, the test expects MaxError to be N/A,
            // while the step direction is still marked.
            XmlDocument doc = Load("<Test><GeneralResults/><SignatureSettings/>"
                + "<Step><Points>" + Line(0, 0, 100, 100, 20) + "</Points></Step>"
                + "<Step><Points>" + Line(100, 100, 0, 0, 20) + "</Points></Step></Test>");

            PFCTestResultCalculator.CalculateTestResult(Element(doc, "//SignatureSettings"), Element(doc, "//GeneralResults"), Steps(doc), SignatureSource.SVI3, string.Empty);

            Assert.Equal("N/A", Steps(doc)[0].GetAttribute("MaxError"));
            Assert.Equal("false", Steps(doc)[1].GetAttribute("IsUp"));
        }

        [Fact]
        public void ExtendedSignatureGivesTheFullTravelPressures()
        {
            // SigData pairs run pressure,travel: opening from 3 psi at 0 to 15 psi at 100, closing
            // from 13 psi at 100 to 1 psi at 0.
            XmlDocument doc = Load("<Test><GeneralResults/><SignatureSettings start=\"0\" end=\"100\"/>"
                + "<Step><SigData>" + Line(3, 0, 15, 100, 100) + "</SigData></Step>"
                + "<Step><SigData>" + Line(13, 100, 1, 0, 100) + "</SigData></Step></Test>");
            XmlElement results = Element(doc, "//GeneralResults");

            ExtendedSignatureTestResultCalculator.CalculateTestResultForSVI3(Element(doc, "//SignatureSettings"), results, Steps(doc), null, SignatureSource.AP);

            // The opening line needs 2 psi more than the closing line at each travel, so the
            // opening edge must come out higher.
            Assert.True(Number(results, "fullTravelEdgeApp") > Number(results, "fullTravelEdgeDep"));
        }

        [Fact]
        public void ABendBetweenTheLastSegmentsIsOneInflection()
        {
            // Slopes 0.5, 0.8, 2, 4, 1.5: the slope change turns sign only after the steep fourth
            // segment, so that is the one inflection, and the steep run reaches from 1.3 to 8.8.
            var points = new System.Collections.Generic.List<float> { 0, 0, 1, 0.5f, 2, 1.3f, 3, 3.3f, 4, 7.3f, 5, 8.8f };

            // Points are flat x,y pairs; the expected array lists the top of the steep run before
            // its foot.
            var result = SignatureInformationExtractUtil.GetInflectionPointArray(points, 0, 100, EPressureUnitType.psi, false);

            Assert.Equal(new[] { 8.8f, 1.3f }, result);
        }

        [Fact]
        public void FieldViewLoggingRampCountsBeyondTheDataAreRescaledInPairs()
        {
            // Each Line of 50 steps gives 51 pairs, 102 in all. The counts 51/51 match the data,
            // while 100/100 claim 200 pairs; the test expects both to give the same edges.
            string ramps = Line(3, 0, 15, 100, 50) + "," + Line(13, 100, 1, 0, 50);
            XmlElement claimed = FieldViewLoggingResults(ramps, 100, 100);
            XmlElement exact = FieldViewLoggingResults(ramps, 51, 51);

            Assert.Equal(exact.GetAttribute("fullTravelEdgeApp"), claimed.GetAttribute("fullTravelEdgeApp"));
            Assert.Equal(exact.GetAttribute("fullTravelEdgeDep"), claimed.GetAttribute("fullTravelEdgeDep"));
            Assert.True(Number(claimed, "fullTravelEdgeApp") > Number(claimed, "fullTravelEdgeDep"));
        }

        /// <summary>
        /// Builds one Step holding both ramps in SigData, with the ramp counts as attributes, runs
        /// the FieldView logging calculation and returns GeneralResults.
        /// </summary>
        private static XmlElement FieldViewLoggingResults(string sigData, int firstRampCount, int secondRampCount)
        {
            XmlDocument doc = Load("<Test><GeneralResults/><SignatureSettings/>"
                + "<Step start=\"0\" end=\"100\" Direction=\"0\" PressureUnit=\"psi\" firstRampCount=\"" + firstRampCount
                + "\" secondRampCount=\"" + secondRampCount + "\"><SigData>" + sigData + "</SigData></Step></Test>");
            XmlElement results = Element(doc, "//GeneralResults");

            ExtendedSignatureTestResultCalculator.CalculateTestResult(Element(doc, "//SignatureSettings"), results, Steps(doc), SignatureSource.FIELD_VIEW_LOGGING_33);
            return results;
        }

        [Fact]
        public void PfcTestWithFullScaleAboveZeroGivesTheErrors()
        {
            // Each second value is the first plus 1, so both ramps are off by 1 at every point and
            // MaxError must be 1.
            XmlDocument doc = Load("<Test><GeneralResults/><SignatureSettings zero=\"4\" fullScale=\"20\"/>"
                + "<Step><Points>" + Line(0, 1, 100, 101, 20) + "</Points></Step>"
                + "<Step><Points>" + Line(100, 101, 0, 1, 20) + "</Points></Step></Test>");

            PFCTestResultCalculator.CalculateTestResult(Element(doc, "//SignatureSettings"), Element(doc, "//GeneralResults"), Steps(doc), SignatureSource.SVI3, string.Empty);

            Assert.Equal(1f, Number(Steps(doc)[0], "MaxError"), 3);
            Assert.Equal(1f, Number(Steps(doc)[1], "MaxError"), 3);
        }

        [Fact]
        public void StepTestFromANonZeroLevelCountsTheTimeFromLeavingIt()
        {
            // Points hold 20 until time 2, then rise to 70. The 63 % level is 20 + 0.63 × 50 =
            // 51.5, first passed by 60 at time 4, and 4 − 2 gives T63 = 2.
            XmlDocument doc = Load("<Test><Step start=\"20\" end=\"70\" sampleRate=\"1000\"><Points>"
                + "0,20,1,20,2,20,3,40,4,60,5,70,6,70</Points></Step></Test>");

            StepTestResultCalculator.CalculateTestResult(Steps(doc), SignatureSource.FVP, null);

            Assert.Equal(2f, Number(Element(doc, "//Step"), "T63"), 3);
        }

        [Fact]
        public void SignResultOfASecondCallHoldsOnlyItsOwnValues()
        {
            XmlDocument doc = Load(StandardSignature());
            // The document first gets its results, which GetSignResult then reads from the XML.
            StandardSignatureTestResultCalculator.CalculateTestResult(Element(doc, "//SignatureSettings"), Element(doc, "//GeneralResults"), Steps(doc), SignatureSource.AP, null);
            CalSignResultClass calculation = new CalSignResultClass();

            calculation.GetSignResult(doc.OuterXml, EPressureUnitType.psi);
            float[] first = calculation.getResultArray();
            // A second call on the same instance must give the same 8 values, not values added to
            // those of the first call.
            calculation.GetSignResult(doc.OuterXml, EPressureUnitType.psi);

            Assert.Equal(8, first.Length);
            Assert.Equal(first, calculation.getResultArray());
        }
    }
}
