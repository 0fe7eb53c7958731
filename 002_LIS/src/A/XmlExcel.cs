using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Security;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// SpreadsheetML text (the XML workbook Excel opens as .xls) in the form the list writers of the
    /// screens write it: a workbook with one sheet, titles merged across the table, a boxed header and
    /// one row per record. Used by the list and book writers that no file held.
    /// </summary>
    static class XmlExcel
    {
        /// <summary>Starts the workbook file and its sheet; cols is the width of the table.</summary>
        public static StreamWriter Mo(string file, string sheet, int cols)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            StreamWriter sw = new StreamWriter(file);
            sw.WriteLine("<?xml version='1.0'?>");
            sw.WriteLine("<?mso-application progid='Excel.Sheet'?>");
            sw.WriteLine("<Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' xmlns:o='urn:schemas-microsoft-com:office:office'");
            sw.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'>");
            sw.WriteLine("<Styles>");
            sw.WriteLine("<Style ss:ID='Default' ss:Name='Normal'><Font ss:FontName='Times New Roman' ss:Size='11'/></Style>");
            sw.WriteLine("<Style ss:ID='t'><Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/><Font ss:FontName='Times New Roman' ss:Size='12' ss:Bold='1'/></Style>");
            string b = "<Borders><Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/><Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>"
                + "<Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/><Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/></Borders>";
            sw.WriteLine("<Style ss:ID='h'><Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>" + b + "<Font ss:FontName='Times New Roman' ss:Size='11' ss:Bold='1'/></Style>");
            sw.WriteLine("<Style ss:ID='c'><Alignment ss:Vertical='Center' ss:WrapText='1'/>" + b + "</Style>");
            sw.WriteLine("</Styles>");
            sw.WriteLine("<Worksheet ss:Name='" + SecurityElement.Escape(sheet) + "'>");
            sw.WriteLine("<Table ss:ExpandedColumnCount='" + cols + "' x:FullColumns='1' x:FullRows='1'>");
            return sw;
        }

        /// <summary>A title line merged across the table.</summary>
        public static void Tieu(StreamWriter sw, int cols, string text)
        {
            sw.WriteLine("<Row><Cell ss:MergeAcross='" + (cols - 1) + "' ss:StyleID='t'><Data ss:Type='String'>" + SecurityElement.Escape(text) + "</Data></Cell></Row>");
        }

        /// <summary>A boxed row: the column heads (bold) or the values of one record.</summary>
        public static void Dong(StreamWriter sw, bool head, params object[] cells)
        {
            sw.Write("<Row>");
            foreach (object o in cells)
            {
                string v = (o == null || o is DBNull) ? "" : Convert.ToString(o).Trim();
                bool so = !head && v != "" && (o is int || o is long || o is short || o is double || o is float || o is decimal);
                sw.Write("<Cell ss:StyleID='" + (head ? "h" : "c") + "'><Data ss:Type='" + (so ? "Number" : "String") + "'>"
                    + SecurityElement.Escape(so ? Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture) : v) + "</Data></Cell>");
            }
            sw.WriteLine("</Row>");
        }

        /// <summary>A table as it stands: its column names as the head, then its rows.</summary>
        public static void Ghi(StreamWriter sw, DataTable t)
        {
            object[] head = new object[t.Columns.Count];
            for (int i = 0; i < head.Length; i++) head[i] = t.Columns[i].ColumnName;
            Dong(sw, true, head);
            foreach (DataRow r in t.Rows) Dong(sw, false, r.ItemArray);
        }

        /// <summary>Closes the sheet and the workbook.</summary>
        public static void Het(StreamWriter sw)
        {
            sw.WriteLine("</Table>");
            sw.WriteLine("<WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'><PageSetup><Layout x:Orientation='Landscape'/></PageSetup></WorksheetOptions>");
            sw.WriteLine("</Worksheet></Workbook>");
            sw.Close();
        }

        /// <summary>Reads the rows of a query on the program's database; values go in as ? parameters.</summary>
        public static DataTable Bang(string sql, params object[] values)
        {
            OleDbDataAdapter da = new OleDbDataAdapter(sql, LIS.Components.GlobalDefining.sConn);
            foreach (object v in values) da.SelectCommand.Parameters.AddWithValue("?", v);
            DataTable t = new DataTable();
            da.Fill(t);
            return t;
        }

        /// <summary>The commune's folder under the program folder, where the lists are written.</summary>
        public static string ThuMuc()
        {
            return Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\";
        }
    }
}
