// Stand-in for Microsoft Word driven through Microsoft.Office.Interop.Word (a host program, Windows only). A document is
// kept as text: a template is a text file whose fields are written { MERGEFIELD Name \* MERGEFORMAT }. Documents.Add
// reads it, Field.Select then Selection.TypeText replaces a field with the typed value, SaveAs writes the text (a field
// not filled stays written as a field), ExportAsFixedFormat writes the text as a PDF. Only the members the code calls.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public class _Application
    {
        internal _Document active;
        public bool Visible { get; set; }
        public Documents Documents { get; }
        public Selection Selection { get; }

        public _Application()
        {
            Documents = new Documents(this);
            Selection = new Selection(this);
        }

        public void Quit() { active = null; }
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { Quit(); }
    }

    public class Application : _Application { }

    public class Documents
    {
        readonly _Application app;
        internal Documents(_Application app) { this.app = app; }

        /// <summary>A new document from the template file, or an empty one when no template is given.</summary>
        public Document Add(ref object Template)
        {
            var doc = new Document { app = app };
            string path = Template as string;
            if (!string.IsNullOrEmpty(path))
            {
                if (!File.Exists(path)) throw new FileNotFoundException("The template was not found.", path);
                doc.Parse(File.ReadAllText(path));
            }
            app.active = doc;
            app.Selection.part = -1;
            app.Selection.field = null;
            return doc;
        }
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible) { return Add(ref Template); }
    }

    public class _Document
    {
        internal _Application app;
        // The text in order: a run of plain text, or a field (Field set).
        internal readonly List<Part> parts = new List<Part>();

        internal class Part { internal string Text = ""; internal Field Field; }

        internal void Parse(string text)
        {
            int pos = 0;
            while (pos < text.Length)
            {
                int open = text.IndexOf('{', pos), close = open < 0 ? -1 : text.IndexOf('}', open);
                if (open < 0 || close < 0) { parts.Add(new Part { Text = text.Substring(pos) }); break; }
                if (open > pos) parts.Add(new Part { Text = text.Substring(pos, open - pos) });
                var part = new Part();
                part.Field = new Field(this, part, text.Substring(open + 1, close - open - 1));
                parts.Add(part);
                pos = close + 1;
            }
        }

        /// <summary>The document as text; a field still in place is written { code }.</summary>
        internal string Text()
        {
            var sb = new StringBuilder();
            foreach (Part p in parts) sb.Append(p.Field != null ? "{" + p.Field.Code.Text + "}" : p.Text);
            return sb.ToString();
        }

        /// <summary>The fields still in the document, in order.</summary>
        public Fields Fields
        {
            get
            {
                var list = new List<Field>();
                foreach (Part p in parts) if (p.Field != null) list.Add(p.Field);
                return new Fields(list);
            }
        }

        public void SaveAs(ref object FileName) { File.WriteAllText(FileName.ToString(), Text(), Encoding.UTF8); }
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles,
            ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat,
            ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks,
            ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            SaveAs(ref FileName);
        }

        public void Close()
        {
            if (app != null && app.active == this) app.active = null;
        }
        public void Close(ref object SaveChanges) { Close(); }
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { Close(); }

        /// <summary>Writes the document's text as a PDF file, one line of text a line on A4 pages.</summary>
        public void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat, bool OpenAfterExport, WdExportOptimizeFor OptimizeFor,
            WdExportRange Range, int From, int To, WdExportItem Item, bool IncludeDocProps, bool KeepIRM,
            WdExportCreateBookmarks CreateBookmarks, bool DocStructureTags, bool BitmapMissingFonts, bool UseISO19005_1,
            ref object FixedFormatExtClassPtr)
        {
            Pdf.Write(OutputFileName, Text());
        }
    }

    public class Document : _Document { }

    public class Fields : IEnumerable
    {
        readonly List<Field> list;
        internal Fields(List<Field> list) { this.list = list; }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class Field
    {
        readonly _Document doc;
        internal readonly _Document.Part part;
        internal Field(_Document doc, _Document.Part part, string code)
        {
            this.doc = doc;
            this.part = part;
            Code = new Range { Text = code };
        }

        /// <summary>The field code, e.g. " MERGEFIELD HoTen \* MERGEFORMAT ".</summary>
        public Range Code { get; }

        /// <summary>Selects the field, so that the next typed text takes its place.</summary>
        public void Select()
        {
            doc.app.Selection.part = doc.parts.IndexOf(part);
            doc.app.Selection.field = this;
        }
    }

    public class Range
    {
        public string Text { get; set; }
    }

    public class Selection
    {
        readonly _Application app;
        internal int part = -1;     // the part the selection is in or after; -1 is the start of the document
        internal Field field;       // the selected field, or null for an insertion point after the part
        internal Selection(_Application app) { this.app = app; }

        /// <summary>Types the text in place of the selected field, or at the insertion point.</summary>
        public void TypeText(string Text)
        {
            _Document doc = app.active;
            if (doc == null) throw new System.InvalidOperationException("No document is open.");
            if (field != null && part >= 0 && part < doc.parts.Count && doc.parts[part].Field == field)
            {
                doc.parts[part].Field = null;
                doc.parts[part].Text = Text ?? "";
                field = null;
                return;
            }
            if (part >= 0 && part < doc.parts.Count && doc.parts[part].Field == null)
                doc.parts[part].Text += Text;
            else
                doc.parts.Insert(++part, new _Document.Part { Text = Text ?? "" });
            field = null;
        }
    }

    public enum WdExportFormat { wdExportFormatPDF = 17, wdExportFormatXPS = 18 }
    public enum WdExportOptimizeFor { wdExportOptimizeForPrint = 0, wdExportOptimizeForOnScreen = 1 }
    public enum WdExportRange { wdExportAllDocument = 0, wdExportSelection = 1, wdExportCurrentPage = 2, wdExportFromTo = 3 }
    public enum WdExportItem { wdExportDocumentContent = 0, wdExportDocumentWithMarkup = 7 }
    public enum WdExportCreateBookmarks { wdExportCreateNoBookmarks = 0, wdExportCreateHeadingBookmarks = 1, wdExportCreateWordBookmarks = 2 }
}
