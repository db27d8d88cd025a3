/*
 * Builds a text-only page: a title, an optional pressure-unit row, one label per detail line, and
 * the comment block beneath them.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DorsaRel;
using DorsaRel.Xml;
using GrapeCity.ActiveReports.SectionReportModel;

namespace NextGenReportLibrary
{
    /// <summary>
    /// Extended signature detail page ("SIG-EXT"): the test conditions and the detail lines of the result, one row
    /// each, with pressures in the device's pressure unit.
    /// </summary>
    [ComVisible(false)]
    public class rptExtSignatureNewer : ReportPage
    {
        /// <summary>
        /// One style for every detail line, left-aligned and vertically centred.
        /// </summary>
        private const string RowStyle = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical-align: middle; ddo-char-set: 0";

        public rptExtSignatureNewer(Dictionary<string, Test> dicTests, List<string> detailLines, XmlDataManageHART xmlDM)
        {
            // A null list is treated as empty, which gives a page with just the title, the
            // optional unit row and the comments.
            detailLines = detailLines ?? new List<string>();
            var title = ReportPageParts.NewLabel("labelExtDetailTitle", "", "Extended Signature Details", 0F, 0F, 7F, 0.3F, "font-family: Cambria; font-size: 12pt; font-weight: bold; ddo-char-set: 0");
            detail.Controls.Add(title);
            float top = 0.4F;
            // Example: with a config and three lines, top goes from 0.4 to 0.74 after the unit row
            // and to 1.34 after the lines; the height is 1.34 and the comments start at 1.58.
            if (xmlDM != null && xmlDM.Config != null)
            {
                detail.Controls.Add(ReportPageParts.NewCaption("labelUnit", "", "Pressure Units", 0F, top, 1.9F));
                detail.Controls.Add(ReportPageParts.NewResult("labelUnitValue", xmlDM.Config.PRESSURE_UNIT, 1.9F, top, 1.7F));
                top += 0.34F;
            }
            for (int i = 0; i < detailLines.Count; i++, top += 0.2F)
                detail.Controls.Add(ReportPageParts.NewLabel("labelLine" + i, null, detailLines[i], 0F, top, 7F, 0.2F, RowStyle));
            detail.Height = top;
            AddComments(top + 0.24F, "DATAMANAGE_TEST_COMMENT_EXT");
        }
    }
}
