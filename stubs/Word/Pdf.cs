// Part of the Word stand-in (see Word.cs): Document.ExportAsFixedFormat's PDF output. Writes text as a plain PDF 1.4 file
// in the standard Helvetica font: A4 pages, 50 lines a page, long lines wrapped. Letters the font lacks lose their
// accents (Vietnamese "ệ" → "e", "đ" → "d").
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    static class Pdf
    {
        /// <summary>
        /// Word's own export keeps the document's fonts and layout; this one writes bare text in
        /// 11-point Helvetica, cutting lines at 95 characters, 50 lines a page, and an empty text
        /// still gives one blank page.
        /// </summary>
        internal static void Write(string path, string text)
        {
            var lines = new List<string>();
            foreach (string raw in text.Replace("\r\n", "\n").Split('\n'))
            {
                string line = Plain(raw);
                do { lines.Add(line.Length > 95 ? line.Substring(0, 95) : line); line = line.Length > 95 ? line.Substring(95) : ""; }
                while (line.Length > 0);
            }
            var pages = new List<string>();
            for (int i = 0; i < lines.Count || pages.Count == 0; i += 50)
            {
                var sb = new StringBuilder("BT /F1 11 Tf 14 TL 50 800 Td\n");
                for (int j = i; j < i + 50 && j < lines.Count; j++)
                    sb.Append('(').Append(lines[j].Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
                pages.Add(sb.Append("ET").ToString());
            }
            // Objects: 1 catalog, 2 page tree, 3 font, then a page and its content for each page.
            var objs = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null,
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            var kids = new StringBuilder();
            foreach (string content in pages)
            {
                kids.Append(objs.Count + 1).Append(" 0 R ");
                objs.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objs.Count + 2) + " 0 R >>");
                objs.Add("<< /Length " + Latin1.GetByteCount(content) + " >>\nstream\n" + content + "\nendstream");
            }
            objs[1] = "<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>";
            var body = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objs.Count; i++)
            {
                offsets.Add(Latin1.GetByteCount(body.ToString()));
                body.Append(i + 1).Append(" 0 obj\n").Append(objs[i]).Append("\nendobj\n");
            }
            int xref = Latin1.GetByteCount(body.ToString());
            body.Append("xref\n0 ").Append(objs.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int o in offsets) body.Append(o.ToString("D10")).Append(" 00000 n \n");
            body.Append("trailer\n<< /Size ").Append(objs.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllBytes(path, Latin1.GetBytes(body.ToString()));
        }

        static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");

        /// <summary>
        /// Where Word would keep them, a tab is written as a space, and a character still above 255
        /// once its marks are gone is written as '?'.
        /// </summary>
        static string Plain(string s)
        {
            var sb = new StringBuilder();
            foreach (char c in s.Replace('đ', 'd').Replace('Đ', 'D').Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark) continue;
                sb.Append(c < 256 && c != '\t' ? c : c == '\t' ? ' ' : '?');
            }
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }
    }
}
