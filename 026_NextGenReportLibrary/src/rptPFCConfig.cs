/*
 * Builds the PFC configuration page in code. It adds a title, then one caption and value-box row
 * for each entry of Rows, stacked at a fixed pitch. The detail height is then set to end just
 * after the last row.
 */
using System.Runtime.InteropServices;
using GrapeCity.ActiveReports.SectionReportModel;

namespace NextGenReportLibrary
{
    /// <summary>PFC configuration page: one caption and value row per PFC setting of the device.</summary>
    [ComVisible(false)]
    public class rptPFCConfig : ReportPage
    {
        /// <summary>Report-data keys of the PFC settings, with their captions.</summary>
        private static readonly string[][] Rows =
        {
            new[] { "PFC Enable", "PFC Enable" },
            new[] { "Pressure Low", "Pressure Low" },
            new[] { "Pressure High", "Pressure High" },
            new[] { "Position Deviation Time", "Position Deviation Time" },
            new[] { "Position Sensor Trigger", "Position Sensor Trigger" },
            new[] { "Position Deviation Trigger", "Position Deviation Trigger" },
            new[] { "Automatic Recovery Option", "Automatic Recovery Option" },
            new[] { "PIDData PADJ16", "PFC Padj" },
            new[] { "PIDData POS_COMP16", "PFC Position Compensation" },
            new[] { "PIDData DEADZONE16", "PFC Dead Zone" }
        };

        public rptPFCConfig()
        {
            var title = ReportPageParts.NewLabel("labelPfcConfigTitle", "", "PFC Configuration", 0F, 0F, 7F, 0.3F, "font-family: Cambria; font-size: 12pt; font-weight: bold; ddo-char-set: 0");
            detail.Controls.Add(title);
            float top = 0.4F;
            // Rows start at 0.4 and step 0.24 each. With ten entries the loop leaves top at 0.4 +
            // 10 × 0.24 = 2.8.
            for (int i = 0; i < Rows.Length; i++, top += 0.24F)
            {
                // The caption text is the entry's second element, and the index in each control
                // name keeps the names unique.
                detail.Controls.Add(ReportPageParts.NewCaption("labelPfc" + i, "", Rows[i][1], 0F, top, 2.9F));
                // The value box takes the entry's first element as its report-data key and sits at
                // 2.9, where the 2.9-wide caption ends.
                detail.Controls.Add(ReportPageParts.NewValue("textBoxPfc" + i, Rows[i][0], 2.9F, top, 2.5F));
            }
            // top is already past the last row here, so adding an entry to Rows grows the section
            // with no other change.
            detail.Height = top;
        }
    }
}
