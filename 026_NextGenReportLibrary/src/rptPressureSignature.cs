/*
 * Builds the PFC test page. It looks up the "SIG-PFC" test, charts its curves with a pressure axis
 * labelled in the test's own unit, and adds the comment block below the chart.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using DorsaRel;
using GrapeCity.ActiveReports.SectionReportModel;

namespace NextGenReportLibrary
{
    /// <summary>Pressure signature (PFC test, "SIG-PFC") page: the test's curves against pressure and its comment.</summary>
    [ComVisible(false)]
    public class rptPressureSignature : ReportPage
    {
        public rptPressureSignature(Dictionary<string, Test> dicTests)
        {
            Test test;
            // TryGetValue leaves test null when the key is missing, and the page is still built in
            // that case.
            dicTests.TryGetValue("SIG-PFC", out test);
            // When there is no test or no signature settings, the unit is empty and the axis
            // caption ends in "()".
            string unit = test != null && test.SignatureSettings != null ? test.SignatureSettings.PresUnit : "";
            var title = ReportPageParts.NewLabel("labelPfcTitle", "", "PFC Test", 0F, 0F, 7F, 0.3F, "font-family: Cambria; font-size: 12pt; font-weight: bold; ddo-char-set: 0");
            var chartControl = ReportPageParts.NewChart("chartControl", 0.062F, 0.35F, 6.9F, 4F, ReportClass.TranslateString("LABEL_CHECK_PRESSURE") + "(" + unit + ")", ReportClass.TranslateString("TR_LD_POSITION"));
            detail.Controls.AddRange(new ARControl[] { title, chartControl });
            // The height covers the chart, which starts at 0.35 and is 4 high. The comments start
            // below it at 4.6.
            detail.Height = 4.5F;
            // Unlike the ramp page, this call is not guarded, so AddCurves may receive a null
            // test.
            AddCurves(chartControl, test, new[] { Color.Red, Color.Black }, ReportClass.TranslateString("RPT_SAS_LAST_RUN"));
            AddComments(4.6F, "DATAMANAGE_TEST_COMMENT_PFC");
        }
    }
}
