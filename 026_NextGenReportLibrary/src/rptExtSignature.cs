/*
 * The constructor builds the whole page from the "SIG-EXT" entry of the test map: a title, a chart
 * whose pressure axis names the unit, the curves, five caption-and-value rows, then the comment
 * block under the last row. A missing test still yields a page, with an empty unit and blank
 * values.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using DorsaRel;
using GrapeCity.ActiveReports.SectionReportModel;

namespace NextGenReportLibrary
{
    /// <summary>
    /// Extended signature ("SIG-EXT") page: the up and down strokes against actuator pressure, the friction and spring
    /// range results of the test and its comment.
    /// </summary>
    [ComVisible(false)]
    public class rptExtSignature : ReportPage
    {
        public rptExtSignature(Dictionary<string, Test> dicTests)
        {
            Test test;
            dicTests.TryGetValue("SIG-EXT", out test);
            // The test and its signature settings may each be absent; the unit is then empty and
            // the axis caption ends in "()".
            string unit = test != null && test.SignatureSettings != null ? test.SignatureSettings.PresUnit : "";
            var title = ReportPageParts.NewLabel("labelExtTitle", "", "Extended Signature", 0F, 0F, 7F, 0.3F, "font-family: Cambria; font-size: 12pt; font-weight: bold; ddo-char-set: 0");
            var chartControl = ReportPageParts.NewChart("chartControl", 0.062F, 0.35F, 6.9F, 3.729F, ReportClass.TranslateString("LABEL_CHECK_PRESSURE") + "(" + unit + ")", ReportClass.TranslateString("TR_LD_POSITION"));
            detail.Controls.AddRange(new ARControl[] { title, chartControl });
            AddCurves(chartControl, test, new[] { Color.Red, Color.Black }, ReportClass.TranslateString("RPT_SAS_LAST_RUN"));

            // One row per result: caption, then the value of the test as recorded.
            var results = test != null ? test.GeneralResults : new GeneralResults();
            var rows = new[]
            {
                new[] { "LABEL_EXT_LOG_MIN_FRICTION", "Min Friction", results.MinFric },
                new[] { "LABEL_EXT_LOG_MEAN_FRICTION", "Mean Friction", results.AveFric },
                new[] { "LABEL_EXT_LOG_MAX_FRICTION", "Max Friction", results.MaxFric },
                new[] { "LABEL_EXT_LOG_LOW_SPRING_RANGE", "Low Spring Range", results.LowSpringRange },
                new[] { "LABEL_EXT_LOG_HIGH_SPRING_RANGE", "High Spring Range", results.HiSpringRange }
            };
            // The rows start just under the chart, which ends at 0.35 + 3.729 = 4.079 in.
            float top = 4.2F;
            // With five rows, top runs 4.2, 4.44 and on to 5.16, then leaves the loop at 5.4. That
            // becomes the section height, and the comments go at 5.64.
            for (int i = 0; i < rows.Length; i++, top += 0.24F)
            {
                detail.Controls.Add(ReportPageParts.NewCaption("labelResult" + i, rows[i][0], rows[i][1], 0F, top, 1.9F));
                // A null value, such as one from a fresh GeneralResults, is shown as empty text.
                detail.Controls.Add(ReportPageParts.NewResult("labelValue" + i, rows[i][2] ?? "", 1.9F, top, 1.7F));
            }
            detail.Height = top;
            AddComments(top + 0.24F, "DATAMANAGE_TEST_COMMENT_EXT");
        }
    }
}
