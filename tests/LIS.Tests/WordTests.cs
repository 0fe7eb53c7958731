using System;
using System.IO;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace LIS.Tests
{
    // The Word stand-in (stubs/Word) driven as the print code of the screens drives Word: a template
    // with merge fields, each field selected and typed over, the document saved.
    public class WordTests
    {
        [Fact]
        public void TemplateFilledThroughWordHoldsTheTypedValues()
        {
            string dir = Path.Combine(Path.GetTempPath(), "word" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            object template = Path.Combine(dir, "ThongBao.dot"), file = Path.Combine(dir, "ThongBao.doc"), m = Type.Missing;
            File.WriteAllText((string)template, "Họ tên: { MERGEFIELD HoTen \\* MERGEFORMAT }\nXã: { MERGEFIELD TenXa \\* MERGEFORMAT }\n");

            Word.Application app = new Word.Application();
            Word.Document doc = app.Documents.Add(ref template, ref m, ref m, ref m);
            foreach (Word.Field field in doc.Fields)
            {
                string code = field.Code.Text;
                string name = code.Substring(11, code.IndexOf("\\") - 11).Trim();
                field.Select();
                app.Selection.TypeText(name == "HoTen" ? "Nguyễn Văn An" : "Tân Phú");
            }
            doc.SaveAs(ref file, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m);
            ((Word._Document)doc).Close(ref m, ref m, ref m);
            ((Word._Application)app).Quit(ref m, ref m, ref m);

            Assert.Equal("Họ tên: Nguyễn Văn An\nXã: Tân Phú\n", File.ReadAllText((string)file));
        }
    }
}
