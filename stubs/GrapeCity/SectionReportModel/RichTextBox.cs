// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.SectionReportModel), outside code not served by any registry.
using System.Text;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    /// <summary>A text field loaded from RTF; Text is the RTF's plain text and setting it replaces the content.</summary>
    public class RichTextBox : TextControl
    {
        /// <summary>
        /// Only stored here; ActiveReports replaces embedded fields with their values when this is
        /// true.
        /// </summary>
        public bool AutoReplaceFields { get; set; }

        /// <summary>
        /// Set-only here and kept only as plain text, so all formatting is lost; ActiveReports
        /// keeps and renders the rich text.
        /// </summary>
        public string RTF
        {
            set { Text = ToPlainText(value); }
        }

        /// <summary>Drops RTF control words and the font, colour and style tables, keeps the text, paragraph breaks and escaped characters.</summary>
        private static string ToPlainText(string rtf)
        {
            if (string.IsNullOrEmpty(rtf) || !rtf.StartsWith(@"{\rtf")) return rtf;
            var text = new StringBuilder();
            int depth = 0, skipDepth = -1;
            for (int i = 0; i < rtf.Length; i++)
            {
                char c = rtf[i];
                if (c == '{') { depth++; continue; }
                if (c == '}') { if (depth == skipDepth) skipDepth = -1; depth--; continue; }
                if (c == '\r' || c == '\n') continue;
                bool skipping = skipDepth != -1;
                if (c != '\\') { if (!skipping) text.Append(c); continue; }
                if (i + 1 >= rtf.Length) break;
                char n = rtf[i + 1];
                if (n == '\\' || n == '{' || n == '}') { if (!skipping) text.Append(n); i++; continue; }
                if (n == '*') { if (!skipping) skipDepth = depth; i++; continue; }
                if (n == '\'' && i + 3 < rtf.Length)
                {
                    if (!skipping) text.Append((char)System.Convert.ToInt32(rtf.Substring(i + 2, 2), 16));
                    i += 3;
                    continue;
                }
                int j = i + 1;
                while (j < rtf.Length && char.IsLetter(rtf[j])) j++;
                string word = rtf.Substring(i + 1, j - i - 1);
                int k = j;
                if (k < rtf.Length && (rtf[k] == '-' || char.IsDigit(rtf[k]))) { k++; while (k < rtf.Length && char.IsDigit(rtf[k])) k++; }
                string arg = rtf.Substring(j, k - j);
                if (k < rtf.Length && rtf[k] == ' ') k++;
                i = k - 1;
                if (!skipping && (word == "fonttbl" || word == "colortbl" || word == "stylesheet" || word == "info" || word == "pict")) skipDepth = depth;
                if (skipping || skipDepth != -1) continue;
                if (word == "par" || word == "line") text.Append("\r\n");
                else if (word == "tab") text.Append('\t');
                else if (word == "u" && arg.Length > 0) { text.Append((char)(short)int.Parse(arg)); if (i + 1 < rtf.Length && rtf[i + 1] == '?') i++; }
            }
            return text.ToString().TrimEnd('\r', '\n');
        }
    }
}
