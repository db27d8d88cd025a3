/*
 * Builds the ramp test page. It draws a position-setpoint chart, fills it from the "SIG-POS" test
 * when that test is present, and adds the comment block below the chart.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using DorsaRel;
using GrapeCity.ActiveReports.SectionReportModel;

namespace NextGenReportLibrary
{
    /// <summary>Ramp (position signature, "SIG-POS") page: the ramp curves of the test and its comment.</summary>
    [ComVisible(false)]
    public class rptRamp : ReportPage
    {
        public rptRamp(Dictionary<string, Test> dicTests)
        {
            var title = ReportPageParts.NewLabel("labelRampTitle", "", "Ramp Test", 0F, 0F, 7F, 0.3F, "font-family: Cambria; font-size: 12pt; font-weight: bold; ddo-char-set: 0");
            var chartControl = ReportPageParts.NewChart("chartControl", 0.062F, 0.35F, 6.9F, 4F, ReportClass.TranslateString("LABEL_OB_POSITION_SETPOINT"), ReportClass.TranslateString("TR_LD_POSITION"));
            detail.Controls.AddRange(new ARControl[] { title, chartControl });
            detail.Height = 4.5F;
            Test test;
            // Curves are added only when the test exists. Otherwise the chart stays empty, but the
            // comments are still added.
            if (dicTests.TryGetValue("SIG-POS", out test))
                AddCurves(chartControl, test, new[] { Color.Red, Color.Black }, ReportClass.TranslateString("RPT_SAS_LAST_RUN"));
            AddComments(4.6F, "DATAMANAGE_TEST_COMMENT_RAMP");
        }
    }
}
