// Stand-in for HiQPdf, an HTML to PDF renderer that is not rebuilt here. Only the members the
// program calls. It returns a valid PDF of the page size and orientation asked, whose pages carry
// the visible text of the header, body and footer HTML: tags are dropped and each table row,
// paragraph or heading stands on a line of its own.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace HiQPdf
{
    public enum PdfPageOrientation { Portrait, Landscape }

    public class PdfPageSize
    {
        public static readonly PdfPageSize A4 = new PdfPageSize(595, 842);

        public PdfPageSize(float pWidth, float pHeight)
        {
            Width = pWidth;
            Height = pHeight;
        }

        public float Width { get; }
        public float Height { get; }
    }

    public class PdfHtml
    {
        public PdfHtml(string pHtml, string pBaseUrl) : this(0, 0, pHtml, pBaseUrl)
        {
        }

        /// <summary>
        /// This stub keeps only the HTML and ignores the position and the base URL. HiQPdf places
        /// the element at the given X and Y and resolves relative links and images against the base
        /// URL.
        /// </summary>
        public PdfHtml(float pX, float pY, string pHtml, string pBaseUrl)
        {
            Html = pHtml;
        }

        public bool ForceFitDestWidth { get; set; }

        internal string Html { get; }
    }

    public class PdfDocumentRegion
    {
        public bool Enabled { get; set; }
        public float Height { get; set; }

        internal PdfHtml Element { get; private set; }

        public void Layout(PdfHtml pElement)
        {
            Element = pElement;
        }

        internal List<string> Lines => Enabled && Element != null ? HtmlToPdf.ToLines(Element.Html) : new List<string>();
        internal float UsedHeight => Enabled ? Height : 0;
    }

    public class PdfDocumentControl
    {
        public bool FitPageWidth { get; set; }
        public PdfPageSize PageSize { get; set; } = PdfPageSize.A4;
        public PdfPageOrientation PageOrientation { get; set; } = PdfPageOrientation.Portrait;
        public PdfDocumentRegion Header { get; } = new PdfDocumentRegion();
        public PdfDocumentRegion Footer { get; } = new PdfDocumentRegion();
    }

    public class HtmlToPdf
    {
        private const float Margin = 36, FontSize = 9, Leading = 12;

        public string SerialNumber { get; set; }
        public PdfDocumentControl Document { get; } = new PdfDocumentControl();

        /// <summary>
        /// pBaseUrl is ignored here, and the page is reduced to lines of plain Helvetica text.
        /// HiQPdf renders the HTML itself, with its layout, styles and images.
        /// </summary>
        public byte[] ConvertHtmlToMemory(string pHtml, string pBaseUrl)
        {
            bool landscape = Document.PageOrientation == PdfPageOrientation.Landscape;
            float width = landscape ? Document.PageSize.Height : Document.PageSize.Width;
            float height = landscape ? Document.PageSize.Width : Document.PageSize.Height;
            int linesPerPage = Math.Max(1, (int)((height - 2 * Margin - Document.Header.UsedHeight - Document.Footer.UsedHeight) / Leading));

            List<string> body = ToLines(pHtml);
            var pages = new List<string>();
            for (int first = 0; first == 0 || first < body.Count; first += linesPerPage)
            {
                pages.Add(TextBlock(Document.Header.Lines, height - Margin - FontSize)
                    + TextBlock(body.Skip(first).Take(linesPerPage), height - Margin - Document.Header.UsedHeight - FontSize)
                    + TextBlock(Document.Footer.Lines, Margin + Document.Footer.UsedHeight - FontSize));
            }

            var pdf = new MemoryStream();
            var offsets = new List<long>();
            Action<string> write = text => { byte[] bytes = text.Select(c => (byte)(c < 256 ? c : '?')).ToArray(); pdf.Write(bytes, 0, bytes.Length); };
            Action<string> writeObject = text => { offsets.Add(pdf.Position); write((offsets.Count) + " 0 obj\n" + text + "\nendobj\n"); };

            write("%PDF-1.4\n");
            writeObject("<< /Type /Catalog /Pages 2 0 R >>");
            writeObject("<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>");
            writeObject("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            for (int i = 0; i < pages.Count; i++)
            {
                writeObject("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + width + " " + height + "] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                writeObject("<< /Length " + pages[i].Length + " >>\nstream\n" + pages[i] + "\nendstream");
            }
            long xref = pdf.Position;
            write("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n" + string.Concat(offsets.Select(o => o.ToString("D10") + " 00000 n \n")));
            write("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return pdf.ToArray();
        }

        private static string TextBlock(IEnumerable<string> pLines, float pTop)
        {
            var text = new StringBuilder("BT /F1 " + FontSize + " Tf " + Leading + " TL " + Margin + " " + pTop + " Td\n");
            foreach (string line in pLines)
            {
                text.Append("(" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*\n");
            }
            return text.Append("ET\n").ToString();
        }

        internal static List<string> ToLines(string pHtml)
        {
            string text = Regex.Replace(pHtml ?? string.Empty, @"<(head|style|script)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"\s+", " ");
            text = Regex.Replace(text, @"<br\s*/?>|</(tr|p|div|h[1-6]|li|table|caption)\s*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</t[dh]\s*>", "   ", RegexOptions.IgnoreCase);
            text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
            return text.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
        }
    }
}
