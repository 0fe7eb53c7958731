#pragma warning disable 1591

namespace LIS
{
    public partial class frmDanhSachCongKhaiDDKCG : System.Windows.Forms.Form
    {
        private void CreateExcelFile_NormalCopies()
        {


            int SoThuTu = 0;
            int demThuaCovungesheruts = 0;
            string fileXLtao = "";
            if (rbMauSo2.Checked)
            {
                if (rbDSDDKCGho.Checked)
                {
                    fileXLtao = System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\" + LIS.Components.GlobalDefining.strMaXa + "DSDuDieuKien2.xls";
                }
                else
                    fileXLtao = System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\" + LIS.Components.GlobalDefining.strMaXa + "ToChucDuDieuKien2.xls";
            }
            else
            {
                if (rbDSDDKCGho.Checked)
                {
                    fileXLtao = System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\" + LIS.Components.GlobalDefining.strMaXa + "DSDuDieuKien3.xls";
                }
                else
                    fileXLtao = System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\" + LIS.Components.GlobalDefining.strMaXa + "ToChucDuDieuKien3.xls";
            }
            System.IO.StreamWriter sw = new System.IO.StreamWriter(fileXLtao);


            #region Ðoan mo ta**************


            sw.WriteLine("<?xml version='1.0'?> ");
            sw.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
            sw.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
            sw.WriteLine("  xmlns:o='urn:schemas-microsoft-com:office:office'");
            sw.WriteLine("  xmlns:x='urn:schemas-microsoft-com:office:excel'");
            sw.WriteLine("  xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
            sw.WriteLine("  xmlns:html='http://www.w3.org/TR/REC-html40'> ");
            sw.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
            sw.WriteLine(" <Author>ExampleAuthor</Author> ");
            sw.WriteLine(" <LastAuthor>ExampleEditor</LastAuthor> ");
            sw.WriteLine(" <LastPrinted>2012-04-10T07:33:38Z</LastPrinted> ");
            sw.WriteLine(" <Created>2006-09-16T00:32:45Z</Created> ");
            sw.WriteLine(" <LastSaved>2012-04-10T07:34:39Z</LastSaved> ");
            sw.WriteLine(" <Company>Example Company</Company> ");
            sw.WriteLine(" <Version>12.00</Version> ");
            sw.WriteLine(" </DocumentProperties>");
            sw.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
            sw.WriteLine(" <WindowHeight>8850</WindowHeight> ");
            sw.WriteLine(" <WindowWidth>11355</WindowWidth> ");
            sw.WriteLine(" <WindowTopX>480</WindowTopX> ");
            sw.WriteLine(" <WindowTopY>60</WindowTopY> ");
            sw.WriteLine(" <ProtectStructure>True</ProtectStructure> ");
            sw.WriteLine(" <ProtectWindows>False</ProtectWindows> ");
            sw.WriteLine(" </ExcelWorkbook> ");
            sw.WriteLine(" <Styles>");
            sw.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
            sw.WriteLine(" <NumberFormat ss:Format='Fixed'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m38044096'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m38044196'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m38043912'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m38043932'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m38043952'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m24576100'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s62'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'/>");
            sw.WriteLine(" <Protection ss:Protected='0'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s65'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s66'>");
            sw.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s67'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s69'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1' ss:Underline='Single'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s71'>");
            sw.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s72'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1' ss:Underline='Single'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s74'>");
            sw.WriteLine(" <Alignment ss:Vertical='Bottom' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s75'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s77'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s78'>");
            sw.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s81'>");
            sw.WriteLine(" <Font ss:FontName='Arial'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s83'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s85'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s87'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Top'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s95'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='10'/>");
            sw.WriteLine(" <NumberFormat/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s107'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" <NumberFormat/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s108'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s109'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s139'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13' ss:Bold='1' ss:Underline='Single'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s145'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s146'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='11' ss:Italic='1'/>");
            sw.WriteLine(" </Style>");

            sw.WriteLine(" <Style ss:ID='s153'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='10'/>");
            sw.WriteLine(" <NumberFormat/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s154'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine(" <NumberFormat/>");
            sw.WriteLine(" </Style>");

            sw.WriteLine(" <Style ss:ID='s165'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine(" <NumberFormat ss:Format='0'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s166'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine(" <NumberFormat/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s167'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s168'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Dot' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='10'/>");
            sw.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s175'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s176'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" <NumberFormat/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s177'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" <NumberFormat ss:Format='0.0'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s178'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Top'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11'/>");
            sw.WriteLine(" </Style>");


            sw.WriteLine(" <Style ss:ID='s179'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s181'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s182'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s183'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s184'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");



            sw.WriteLine(" <Style ss:ID='s186'>");            
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s187'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Bold='1'/>");
            sw.WriteLine(" <NumberFormat/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s188'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'");
            sw.WriteLine(" ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='11' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s189'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Swiss' ss:Size='14' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" </Styles>");

            #endregion Ðoan mo ta**************
            string ghichu1 = "Các trường hợp đủ điều kiện cấp Giấy chứng nhận quyền sử dụng đất,";
            if (rbCapGiayLan1.Checked) ghichu1 = "Các trường hợp đủ điều kiện cấp lại, cấp đổi Giấy chứng nhận quyền sử dụng đất,";
            if (rbBienDong.Checked) ghichu1 = "Các trường hợp đủ điều kiện đăng ký biến động về Giấy chứng nhận quyền sử dụng đất,";

            sw.WriteLine(" <Worksheet ss:Name='DSDuDKCapGiay'>");
            sw.WriteLine(" <Table ss:ExpandedColumnCount='14' ss:ExpandedRowCount='9999999' x:FullColumns='1'");
            sw.WriteLine("  x:FullRows='1' ss:DefaultRowHeight='15'>");
            if (rbThuaTromBao.Checked)
            {
                sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='27.75'/>");
                sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='99'/>");
                sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='29.25'/>");
                sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='258.75'/>");
                sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='51.5'/>");
                sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='41.25'/>");
                sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='32' ss:Span='1'/>");
                sw.WriteLine(" <Column ss:Index='9' ss:AutoFitWidth='0' ss:Width='50.5'/>");
                sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='31.25'/>");
                sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.5'/>");
            }
            else
            {
                sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='27.75'/>");
                sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='99'/>");
                sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='29.25'/>");
                sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='165.75'/>");
                sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='33'/>");
                sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='31'/>");
                sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.25'/>");
                sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='32.25'/>");
                sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='56.75'/>");
                sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='61.5'/>");
                sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='120.25'/>");
            }
            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.25'>");
            sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s62'><Data ss:Type='String'>ỦY BAN NHÂN DÂN " + MaTinh_TenTinh.ToUpper() + "</Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s65'><Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell>");
            sw.WriteLine(" <Cell ss:StyleID='s66'/>");
            sw.WriteLine(" <Cell ss:StyleID='s66'/>");
            sw.WriteLine(" <Cell ss:StyleID='s66'/>");
            sw.WriteLine(" </Row>");
            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.25'>");
            sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s139'><Data ss:Type='String'>                " + MaXa_TenXa.ToUpper() + "              </Data></Cell>");
            sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s69'><Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell>");
            sw.WriteLine(" <Cell ss:StyleID='s71'/>");
            sw.WriteLine(" <Cell ss:StyleID='s71'/>");
            sw.WriteLine(" <Cell ss:StyleID='s71'/>");
            sw.WriteLine(" </Row>");
            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.25'>");
            sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s75'><Data ss:Type='String'>                   Số:              /DSTB-</Data></Cell>");
            sw.WriteLine(" <Cell ss:StyleID='s72'/>");
            sw.WriteLine(" <Cell ss:StyleID='s72'/>");
            sw.WriteLine(" <Cell ss:StyleID='s74'/>");
            sw.WriteLine(" <Cell ss:StyleID='s69'/>");
            sw.WriteLine(" <Cell ss:StyleID='s69'/>");
            sw.WriteLine(" <Cell ss:StyleID='s69'/>");
            sw.WriteLine(" <Cell ss:StyleID='s69'/>");
            sw.WriteLine(" <Cell ss:StyleID='s71'/>");
            sw.WriteLine(" <Cell ss:StyleID='s71'/>");
            sw.WriteLine(" <Cell ss:StyleID='s71'/>");
            sw.WriteLine(" </Row>");
            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'>");
            sw.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='s189'><Data ss:Type='String'>DANH SÁCH CÔNG KHAI</Data></Cell>");
            sw.WriteLine(" </Row>");
            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.0625'>");
            sw.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='s83'><Data ss:Type='String'>" + ghichu1 + "</Data></Cell>");
            sw.WriteLine(" </Row>");
            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.75'>");
            sw.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='s83'><Data ss:Type='String'>quyền sở hữu nhà ở và tài sản khác gắn liền với đất</Data></Cell>");
            sw.WriteLine(" </Row>");
            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.0875' ss:StyleID='s81'>");
            sw.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='s145'><Data ss:Type='String'>Tại " + TenDiaDanh + "</Data></Cell>");
            sw.WriteLine(" </Row>");

            SoThuTu = 0;
            sqlText = "SELECT a.Ma_CSD, b.ThuTuDSDDKCG, b.TrangDDKCG, a.TENTC, Ho_CSD & \"  \" & Ten_CSD AS HoTen, a.Ma_DTSD, NAM_SINH, b.Dia_danh, a.Dia_danhO, a.Dia_Chi, ";
            sqlText += " b.SH_BD, b.Dien_Tich, b.DienTichTho, b.Ma_Thua, c.MDSuDung, b.NguonGoc, b.NguonGocTat, b.ThoiDiemSuDungDat, a.Ma_Xa ";
            sqlText += " ,SoNha,SoPhatHanhGCN, SoGCN, LoaiDon ";
            sqlText += "  FROM CHUSD AS a, ThuaDat AS b, LoaiDat AS c ";
            sqlText += " WHERE a.Ma_CSD=b.Ma_CSD AND b.MA_MDSD=c.MDSuDung AND Abs(DN)=1 AND Abs([DuDieuKienCapGiay])=1 ";

            if (rbDSDDKCGho.Checked)
            {
                sqlText += " and a.Ma_DTSD = '1' ";
            }
            else
            {
                sqlText += " and a.Ma_DTSD <> '1' ";
            }

            if (!rbDSDDKCGall.Checked)
            {
                sqlText = sqlText + " and LoaiDon =  " + CapGiayLan1();
            }

            if (rbSapXepRieng.Checked)
            {
                sqlText += " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89, Ho_CSD, b.Dia_danh, a.Ma_CSD ";
            }
            else
            { sqlText += " order by Sh_BD, ma_Thua "; }
            thongtinConnectDB.ConnectDB(sqlText);
            if (thongtinConnectDB.oDataSet.Tables.Count > 0)
            {

                dataSetDDKCG = thongtinConnectDB.oDataSet.Tables[0];
                demThuaCovungesheruts = dataSetDDKCG.Rows.Count;

                string DiaChi = "";
                string DiaChi2 = "";
                string v_NguonGoc = "";
                string v_NguonGocBoSung = "";
                int sotrang = 1;
                string strMaCSD = "";
                bool first = true;
                int SoDong = 0;

                int SoDongToDTren1Trang = 24; int SoDongToChucTren1Trang = 16;

                if (rbThuaTromBao.Checked == false)
                {
                    SoDongToDTren1Trang = 16; SoDongToChucTren1Trang = 12;
                }

                int demchin = 1;
                foreach (System.Data.DataRow dtRow in dataSetDDKCG.Rows)
                {

                    #region TIÊU ÐE **********************************

                    if (demchin == 1)
                    {
                        #region ***********MO TA THU A TRON BAO*********************

                        if (rbThuaTromBao.Checked)
                        {
                            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.1875' ss:StyleID='s81'>");
                            sw.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='s85'/>");
                            sw.WriteLine(" </Row>");

                            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.25' ss:StyleID='s81'>");
                            sw.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='s87'><Data ss:Type='String'>Trang số: " + sotrang + "</Data></Cell>");
                            sw.WriteLine(" </Row>");

                            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'>");
                            sw.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Số</Data></Cell>");
                            if (rbDSDDKCGho.Checked)
                            {
                                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044196'><Data ss:Type='String'>Họ và tên</Data></Cell>");
                            }
                            else
                            {
                                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044196'><Data ss:Type='String'>Tên tổ chức</Data></Cell>");
                            }
                            if (rbDSDDKCGho.Checked) //ko pahi tochuc
                            {
                                sw.WriteLine(" <Cell ss:StyleID='s181'><Data ss:Type='String'>Năm</Data></Cell>");
                            }
                            else
                            {
                                sw.WriteLine(" <Cell ss:StyleID='s181'><Data ss:Type='String'>GP</Data></Cell>");
                            }

                            if (rbDSDDKCGho.Checked)
                            {
                                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044096'><Data ss:Type='String'>Địa chỉ thường trú</Data></Cell>");
                            }
                            else
                            {
                                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044096'><Data ss:Type='String'>Địa chỉ trụ sở</Data></Cell>");
                            }

                            sw.WriteLine(" <Cell ss:StyleID='s181'><Data ss:Type='String'>Số</Data></Cell>");
                            sw.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Số </Data></Cell>");
                            sw.WriteLine(" <Cell ss:StyleID='s182'><Data ss:Type='String'>Tờ</Data></Cell>");
                            sw.WriteLine(" <Cell ss:StyleID='s182'><Data ss:Type='String'>Thửa</Data></Cell>");
                            sw.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Diện tích</Data></Cell>");
                            sw.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Đất ở </Data></Cell>");
                            sw.WriteLine(" <Cell ss:StyleID='s183'><Data ss:Type='String'>Mục đích</Data></Cell>");
                            sw.WriteLine(" </Row>");

                            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.75'>");
                            sw.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>TT</Data></Cell>");
                            if (rbDSDDKCGho.Checked)
                            {
                                sw.WriteLine(" <Cell ss:Index='3' ss:StyleID='s186'><Data ss:Type='String'>sinh</Data></Cell>");
                            }
                            else
                            {
                                sw.WriteLine(" <Cell ss:Index='3' ss:StyleID='s186'><Data ss:Type='String'>ĐKKD</Data></Cell>");
                            }
                            sw.WriteLine(" <Cell ss:Index='5' ss:StyleID='s186'><Data ss:Type='String'>GCN</Data></Cell>");
                            sw.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>vào sổ</Data></Cell>");
                            sw.WriteLine(" <Cell ss:StyleID='s186'><Data ss:Type='String'>bản đồ</Data></Cell>");
                            sw.WriteLine(" <Cell ss:StyleID='s186'><Data ss:Type='String'>số</Data></Cell>");
                            sw.WriteLine(" <Cell ss:StyleID='s184'><ss:Data ss:Type='String'");
                            sw.WriteLine("   xmlns='http://www.w3.org/TR/REC-html40'><B>(m<Sup>2</Sup><Font>)</Font></B></ss:Data></Cell>");
                            sw.WriteLine(" <Cell ss:StyleID='s184'><ss:Data ss:Type='String'");
                            sw.WriteLine("   xmlns='http://www.w3.org/TR/REC-html40'><B>(m<Sup>2</Sup><Font>)</Font></B></ss:Data></Cell>");
                            sw.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>sử dụng</Data></Cell>");
                            sw.WriteLine(" </Row>");
                        }

                        #endregion ***********MO TA THU A TRON BAO******************
                        else  //tiêu đề cho từng thửa đơn dinh
                        {
                            #region ***********MO TA THU A DON DINH*********************
                            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='16.1875' ss:StyleID='s81'>");
                            sw.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='s85'/>");
                            sw.WriteLine(" </Row>");

                            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.25' ss:StyleID='s81'>");
                            sw.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='s87'><Data ss:Type='String'>Trang số: " + sotrang + "</Data></Cell>");
                            sw.WriteLine(" </Row>");

                            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='19.75'>");
                            sw.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Số</Data></Cell>");

                           

                            if (rbDSDDKCGho.Checked)
                            {
                                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044196'><Data ss:Type='String'>Họ và tên</Data></Cell>");
                            }
                            else
                            {
                                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044196'><Data ss:Type='String'>Tên tổ chức</Data></Cell>");
                            }
                            if (rbDSDDKCGho.Checked) //ko pahi tochuc
                            {
                                sw.WriteLine(" <Cell ss:StyleID='s181'><Data ss:Type='String'>Năm</Data></Cell>");
                            }
                            else
                            {
                                sw.WriteLine(" <Cell ss:StyleID='s181'><Data ss:Type='String'>GP</Data></Cell>");
                            }

                            if (rbDSDDKCGho.Checked)
                            {
                                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044096'><Data ss:Type='String'>Địa chỉ thường trú</Data></Cell>");
                            }
                            else
                            {
                                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='m38044096'><Data ss:Type='String'>Địa chỉ trụ sở</Data></Cell>");
                            }

                            sw.WriteLine(" <Cell ss:StyleID='s181'><Data ss:Type='String'>Tờ</Data></Cell>");
                            sw.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Thửa </Data></Cell>");
                            sw.WriteLine(" <Cell ss:StyleID='s182'><Data ss:Type='String'>Diện tích</Data></Cell>");
                            sw.WriteLine(" <Cell ss:StyleID='s182'><Data ss:Type='String'>Đất ở </Data></Cell>");
                            sw.WriteLine(" <Cell ss:StyleID='s179'><Data ss:Type='String'>Mục đích</Data></Cell>");

                            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s187'><Data ss:Type='String'>Thời điểm bắt đầu sử dụng đất</Data></Cell>");
                            sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s188'><Data ss:Type='String'>Nguồn gốc sử dụng đất</Data></Cell>");
                            sw.WriteLine(" </Row>");

                            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='19.75'>");
                            sw.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>TT</Data></Cell>");
                            if (rbDSDDKCGho.Checked)
                            {
                                sw.WriteLine(" <Cell ss:Index='3' ss:StyleID='s186'><Data ss:Type='String'>sinh</Data></Cell>");
                            }
                            else
                            {
                                sw.WriteLine(" <Cell ss:Index='3' ss:StyleID='s186'><Data ss:Type='String'>ĐKKD</Data></Cell>");
                            }
                            sw.WriteLine(" <Cell ss:Index='5' ss:StyleID='s186'><Data ss:Type='String'>bản đồ</Data></Cell>");
                            sw.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>số</Data></Cell>");
                            sw.WriteLine(" <Cell ss:StyleID='s186'><ss:Data ss:Type='String'");
                            sw.WriteLine("   xmlns='http://www.w3.org/TR/REC-html40'><B>(m<Sup>2</Sup><Font>)</Font></B></ss:Data></Cell>");
                            sw.WriteLine(" <Cell ss:StyleID='s186'><ss:Data ss:Type='String'");
                            sw.WriteLine("   xmlns='http://www.w3.org/TR/REC-html40'><B>(m<Sup>2</Sup><Font>)</Font></B></ss:Data></Cell>");
                            sw.WriteLine(" <Cell ss:StyleID='s184'><Data ss:Type='String'>sử dụng</Data></Cell>");
                            sw.WriteLine(" </Row>");
                            #endregion ***********MO TA THU A DON DINH*********************
                        }
                    }

                    #endregion TIÊU ÐE **********************************


                    #region THU A TRON BAO**********************************
                    DiaChi2 = "";
                    DiaChi = dtRow["Dia_danhO"].ToString().Trim();
                    if ((DiaChi == "Xâm canh") || (DiaChi == "Xâm canh") || (DiaChi == "Xâm canh") || (DiaChi == "Xâm canh"))
                    {
                        DiaChi = dtRow["Dia_Chi"].ToString();
                        char[] delimiter = new char[] { ' ' };
                        string[] slist = new string[] { };
                        slist = DiaChi.Split(delimiter);
                        if (slist.Length > 8)
                        {
                            DiaChi = slist[0].ToString().Trim() + " " + slist[1].ToString().Trim() + " " + slist[2].ToString().Trim();
                            DiaChi = DiaChi + " " + slist[3].ToString().Trim() + " " + slist[4].ToString().Trim();
                            DiaChi = DiaChi + " " + slist[5].ToString().Trim() + " " + slist[6].ToString().Trim();
                            if (DiaChi.Length < 33)
                            {
                                DiaChi = DiaChi + " " + slist[7].ToString().Trim();
                                if (DiaChi.Length < 33)
                                {
                                    if (slist.Length > 9)
                                    {
                                        DiaChi = DiaChi + " " + slist[8].ToString().Trim();
                                        for (int j = 9; j < slist.Length; j++)
                                        {
                                            DiaChi2 = DiaChi2 + " " + slist[j].ToString().Trim();
                                        }
                                    }
                                    else
                                    {
                                        for (int j = 8; j < slist.Length; j++)
                                        {
                                            DiaChi2 = DiaChi2 + " " + slist[j].ToString().Trim();
                                        }
                                    }
                                }
                                else
                                {
                                    for (int j = 8; j < slist.Length; j++)
                                    {
                                        DiaChi2 = DiaChi2 + " " + slist[j].ToString().Trim();
                                    }
                                }
                            }
                            else
                            {
                                if (DiaChi.Length > 40)
                                {
                                    DiaChi = slist[0].ToString().Trim() + " " + slist[1].ToString().Trim() + " " + slist[2].ToString().Trim();
                                    DiaChi = DiaChi + " " + slist[3].ToString().Trim() + " " + slist[4].ToString().Trim();
                                    DiaChi = DiaChi + " " + slist[5].ToString().Trim();
                                    for (int j = 6; j < slist.Length; j++)
                                    {
                                        DiaChi2 = DiaChi2 + " " + slist[j].ToString().Trim();
                                    }
                                }
                                else
                                {
                                    for (int j = 7; j < slist.Length; j++)
                                    {
                                        DiaChi2 = DiaChi2 + " " + slist[j].ToString().Trim();
                                    }
                                }
                            }
                            DiaChi2 = DiaChi2.Trim();
                        }
                    }
                    else
                    {
                        if (dtRow["SoNha"].ToString().Trim() != "")
                        {
                            if (rbThuaTromBao.Checked)
                            {
                                DiaChi = dtRow["SoNha"].ToString().Trim() + " " + DiaChi + ", " + TenDiaDanh;
                            }
                            else
                                DiaChi = dtRow["SoNha"].ToString().Trim() + " " + DiaChi;

                        }
                        else
                        {
                            if (rbThuaTromBao.Checked)
                            {
                                DiaChi = DiaChi + ", " + TenDiaDanh;
                            }
                        }
                    }

                    #endregion

                    #region THUA KO TRON BAO**********************************

                    v_NguonGocBoSung = "";
                    if (cbNguonGocDayDu.Checked)
                    {
                        v_NguonGoc = dtRow["NguonGoc"].ToString();
                        char[] delimiter2 = new char[] { ' ' };
                        string[] slist2 = new string[] { };
                        slist2 = v_NguonGoc.Split(delimiter2);
                        if (slist2.Length > 5)
                        {
                            v_NguonGoc = slist2[0].ToString().Trim() + " " + slist2[1].ToString().Trim() + " " + slist2[2].ToString().Trim();
                            v_NguonGoc = v_NguonGoc + " " + slist2[3].ToString().Trim() + " " + slist2[4].ToString().Trim();

                            for (int j = 5; j < slist2.Length; j++)
                            {

                                v_NguonGocBoSung = v_NguonGocBoSung + " " + slist2[j].ToString().Trim();
                            }
                            v_NguonGocBoSung = v_NguonGocBoSung.Trim();
                        }

                    }
                    #endregion

                    if (strMaCSD != dtRow["Ma_CSD"].ToString().Trim())
                    {
                        SoThuTu++;
                        first = true;
                    }
                    else
                    { first = false; }

                    if (rbThuaTromBao.Checked)
                    {
                        #region MOTA DONG DU LIEU**********

                        sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='18.1575'>");
                        sw.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='Number'>" + (SoDong + 1).ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s154'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dtRow["HoTen"].ToString()) + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s154'><Data ss:Type='String'>" + dtRow["Nam_Sinh"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(DiaChi) + "</Data></Cell>");

                        if (dtRow["SoPhatHanhGCN"].ToString() != "" && dtRow["SoPhatHanhGCN"].ToString() != "0")
                        {
                            sw.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='String'>" + dtRow["SoPhatHanhGCN"].ToString() + "</Data></Cell>");
                        }
                        else
                        {
                            sw.WriteLine(" <Cell ss:StyleID='s153'></Cell>");
                        }

                        if (dtRow["SoGCN"].ToString() != "" && dtRow["SoGCN"].ToString() != "0")
                        {
                            int rs = 0;
                            bool b1 = int.TryParse(dtRow["SoGCN"].ToString(), out rs);
                            sw.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='String'>CH" + string.Format("{0:00000}", rs) + "</Data></Cell>");
                        }
                        else
                        {
                            sw.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='String'></Data></Cell>");
                        }


                        sw.WriteLine(" <Cell ss:StyleID='s165'><Data ss:Type='Number'>" + dtRow["SH_BD"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s166'><Data ss:Type='Number'>" + dtRow["Ma_Thua"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s167'><Data ss:Type='Number'>" + System.Convert.ToString(dtRow["Dien_Tich"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell>");
                        if (dtRow["DienTichTho"].ToString() != "" && dtRow["DienTichTho"].ToString() != "0")
                        {
                            sw.WriteLine(" <Cell ss:StyleID='s167'><Data ss:Type='Number'>" + System.Convert.ToString(dtRow["DienTichTho"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell>");
                        }
                        else { sw.WriteLine("<Cell ss:StyleID='s167'/>"); }

                        sw.WriteLine(" <Cell ss:StyleID='s168'><Data ss:Type='String'>" + dtRow["MDSuDung"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" </Row>");

                        #endregion MOTA DONG DU LIEU**********
                    }
                    else    //MOTA DONG DU LIEUTHU A DON DINH**********
                    {
                        #region

                        sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='13.7575'>");
                        sw.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='Number'>" + (SoDong + 1).ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s154'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dtRow["HoTen"].ToString()) + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s154'><Data ss:Type='String'>" + dtRow["Nam_Sinh"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(DiaChi) + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='Number'>" + dtRow["SH_BD"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='Number'>" + dtRow["Ma_Thua"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s167'><Data ss:Type='Number'>" + System.Convert.ToString(dtRow["Dien_Tich"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell>");
                        if (dtRow["DienTichTho"].ToString() != "" && dtRow["DienTichTho"].ToString() != "0")
                        {
                            sw.WriteLine(" <Cell ss:StyleID='s167'><Data ss:Type='Number'>" + System.Convert.ToString(dtRow["DienTichTho"], System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell>");
                        }
                        else { sw.WriteLine("<Cell ss:StyleID='s167'/>"); }
                        sw.WriteLine(" <Cell ss:StyleID='s168'><Data ss:Type='String'>" + dtRow["MDSuDung"].ToString() + "</Data></Cell>");

                        sw.WriteLine(" <Cell ss:StyleID='s168'><Data ss:Type='String'>" + dtRow["ThoiDiemSuDungDat"].ToString() + "</Data></Cell>");
                        if (cbNguonGocDayDu.Checked)
                        {
                            sw.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(v_NguonGoc) + "</Data></Cell>");
                        }
                        else
                            sw.WriteLine(" <Cell ss:StyleID='s153'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dtRow["NguonGocTat"].ToString()) + "</Data></Cell>");


                        sw.WriteLine(" </Row>");
                        sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='13.7575'>");
                        sw.WriteLine(" <Cell ss:StyleID='s168'></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s168'></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s168'></Cell>");
                        if (first)
                            sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(DiaChi2) + "</Data></Cell>");
                        else
                            sw.WriteLine(" <Cell ss:StyleID='s95'></Cell>");

                        sw.WriteLine(" <Cell ss:StyleID='s168'></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s168'></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s168'></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s168'></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s168'></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s168'></Cell>");
                        if (cbNguonGocDayDu.Checked)
                        {
                            sw.WriteLine(" <Cell ss:StyleID='s168'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(v_NguonGocBoSung) + "</Data></Cell>");
                        }
                        else
                        {
                            sw.WriteLine(" <Cell ss:StyleID='s168'></Cell>");
                        }
                        sw.WriteLine(" </Row>");
                        #endregion
                    }

                    if ((demchin == SoDongToChucTren1Trang) && (sotrang == 1) || (demchin == SoDongToDTren1Trang) && (sotrang != 1) || (SoDong == demThuaCovungesheruts - 1))
                    {
                        if (rbThuaTromBao.Checked)
                        {
                            #region

                            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='19.1575'>");
                            sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s154'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s154'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s154'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s165'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s167'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s167'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s168'/>");
                            sw.WriteLine(" </Row>");

                            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='19.1575'>");
                            sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s176'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s177'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s177'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s176'/>");
                            sw.WriteLine(" </Row>");
                         #endregion
                        }
                        else
                        {
                            #region
                            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='13.7575'>");
                            sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s154'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s154'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s154'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s165'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s153'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s167'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s167'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s168'/>");
                            sw.WriteLine(" </Row>");

                            sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='13.7575'>");
                            sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s175'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s176'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s177'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s177'/>");
                            sw.WriteLine(" <Cell ss:StyleID='s176'/>");
                            sw.WriteLine(" </Row>");
                            #endregion
                        }

                    }
                    if ((demchin == SoDongToChucTren1Trang) && (sotrang == 1))
                    { demchin = 0; sotrang = sotrang + 1; }
                    if ((demchin == SoDongToDTren1Trang) && (sotrang != 1))
                    { demchin = 0; sotrang = sotrang + 1; }

                    demchin = demchin + 1;
                    strMaCSD = dtRow["Ma_CSD"].ToString().Trim();
                    SoDong++;
                    SoLuu++;
                    if (SoLuu > 100) { SoLuu = 0; pb1.Value = 0; }

                    pb1.PerformStep();

                }
            }

            sw.WriteLine(" </Table>");
            sw.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'> ");
            sw.WriteLine(" <PageSetup> ");
            sw.WriteLine(" <Layout x:Orientation='Landscape'/>");
            sw.WriteLine(" <Header x:Margin='0'/> ");
            sw.WriteLine(" <Footer x:Margin='0'/> ");
            sw.WriteLine(" <PageMargins x:Bottom='0.5' x:Left='0.7' x:Right='0.4' x:Top='0.5'/> ");
            sw.WriteLine(" </PageSetup> ");
            sw.WriteLine(" <Unsynced/> ");
            sw.WriteLine(" <Print> ");
            sw.WriteLine(" <ValidPrinterInfo/> ");
            sw.WriteLine(" <PaperSizeIndex>9</PaperSizeIndex> ");
            sw.WriteLine(" <HorizontalResolution>300</HorizontalResolution> ");
            sw.WriteLine(" <VerticalResolution>300</VerticalResolution> ");
            sw.WriteLine(" </Print> ");
            sw.WriteLine(" <Zoom>115</Zoom> ");
            sw.WriteLine(" <Selected/> ");
            sw.WriteLine(" <TopRowVisible>3</TopRowVisible> ");
            sw.WriteLine(" <Panes> ");
            sw.WriteLine(" <Pane> ");
            sw.WriteLine(" <Number>3</Number> ");
            sw.WriteLine(" <ActiveRow>1</ActiveRow> ");
            sw.WriteLine(" <ActiveCol>5</ActiveCol> ");
            sw.WriteLine(" </Pane> ");
            sw.WriteLine(" </Panes> ");
            sw.WriteLine(" <ProtectObjects>False</ProtectObjects> ");
            sw.WriteLine(" <ProtectScenarios>False</ProtectScenarios> ");
            sw.WriteLine(" <AllowFormatCells/> ");
            sw.WriteLine(" <AllowSizeCols/> ");
            sw.WriteLine(" <AllowSizeRows/> ");
            sw.WriteLine(" <AllowSort/> ");
            sw.WriteLine(" </WorksheetOptions> ");
            sw.WriteLine(" </Worksheet> ");
            sw.WriteLine(" </Workbook> ");
            sw.Close();

            pb1.Value = 0;
            System.Windows.Forms.DialogResult hoi = System.Windows.Forms.MessageBox.Show("Da tao xong danh sach du dieu kien cap giay chung nhan!", LIS.Components.GlobalDefining.messCaption);


        }//tao file xml

    }

}
#pragma warning restore 1591
