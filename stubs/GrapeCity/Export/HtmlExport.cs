// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Export.Html.Section), outside code not served by any registry.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.Export.Html.Section
{
    /// <summary>Exports a document to one HTML file: each page a box, texts, lines and images placed absolutely (images inline).</summary>
    public class HtmlExport : IDocumentExport
    {
        public void Export(SectionDocument document, string filePath)
        {
            var html = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>")
                .Append(WebUtility.HtmlEncode(document.Name ?? "")).Append("</title></head><body style=\"background:#ccc\">\n");
            foreach (var page in document.Pages)
            {
                html.Append("<div style=\"position:relative;background:#fff;margin:0.2in auto;").Append(Box(0, 0, page.Width, page.Height, false)).Append("\">\n");
                foreach (var item in page.Items)
                {
                    var text = item as TextItem;
                    var line = item as LineItem;
                    var image = item as ImageItem;
                    if (text != null)
                    {
                        html.Append("<div style=\"position:absolute;overflow:hidden;").Append(Box(text.Box.X, text.Box.Y, text.Box.Width, text.Box.Height, true))
                            .Append("font-family:'").Append(text.Family).Append("';font-size:").Append(N(text.Size)).Append("pt;")
                            .Append((text.Style & FontStyle.Bold) != 0 ? "font-weight:bold;" : "").Append((text.Style & FontStyle.Italic) != 0 ? "font-style:italic;" : "")
                            .Append("color:").Append(ColorTranslator.ToHtml(text.Color)).Append(";text-align:")
                            .Append(text.Align == StringAlignment.Far ? "right" : text.Align == StringAlignment.Center ? "center" : "left").Append("\">")
                            .Append(WebUtility.HtmlEncode(text.Text).Replace("\r\n", "<br>").Replace("\n", "<br>")).Append("</div>\n");
                    }
                    else if (line != null)
                    {
                        float x = Math.Min(line.From.X, line.To.X), y = Math.Min(line.From.Y, line.To.Y);
                        float w = Math.Abs(line.To.X - line.From.X), h = Math.Abs(line.To.Y - line.From.Y);
                        html.Append("<div style=\"position:absolute;").Append(Box(x, y, w, h, true)).Append(w >= h ? "border-top:" : "border-left:")
                            .Append(N(line.Weight)).Append("pt ").Append(line.Dashed ? "dashed " : "solid ").Append(ColorTranslator.ToHtml(line.Color)).Append("\"></div>\n");
                    }
                    else if (image != null)
                    {
                        var target = image.Target;
                        html.Append("<img style=\"position:absolute;").Append(Box(target.X, target.Y, target.Width, target.Height, true))
                            .Append("\" src=\"data:image/png;base64,").Append(Convert.ToBase64String(image.Png)).Append("\">\n");
                    }
                }
                html.Append("</div>\n");
            }
            html.Append("</body></html>\n");
            File.WriteAllText(filePath, html.ToString(), Encoding.UTF8);
        }

        private static string N(float value)
        {
            return value.ToString("0.###", CultureInfo.InvariantCulture);
        }

        private static string Box(float x, float y, float w, float h, bool placed)
        {
            return (placed ? "left:" + N(x) + "in;top:" + N(y) + "in;" : "") + "width:" + N(w) + "in;height:" + N(h) + "in;";
        }
    }
}
