using System;
using System.Windows.Forms;

namespace LIS
{
    public partial class frmViLisExcel : System.Windows.Forms.Form
    {
        private void btnExport_Click(object sender, System.EventArgs e)
        {
            strSQL = "Update ThuaDat set MSLoaiGCN = 11 Where MSLoaiGCN is null or MSLoaiGCN = 0 ";
            bool ep = oDB.DoSQL(strSQL);

            LoadTenDiaDanh();
            String strdirPathxa = Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa;

            if (!System.IO.Directory.Exists(strdirPathxa))
            {
                System.IO.DirectoryInfo dir = System.IO.Directory.CreateDirectory(strdirPathxa);
            }
            progressBar1.Visible = true;

            String strfileExpPath = Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\" + LIS.Components.GlobalDefining.strMaXa + "ViLis.xls";
            txtFileName.Text = strfileExpPath;

            System.IO.StreamWriter sw = new System.IO.StreamWriter(strfileExpPath);

            sw.WriteLine("<?xml version='1.0'?> ");
            sw.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");

            sw.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
            sw.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
            sw.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
            sw.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
            sw.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
            sw.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
            sw.WriteLine(" <Author>ObreVex</Author> ");
            sw.WriteLine(" <LastAuthor>ObreVex</LastAuthor> ");
            sw.WriteLine(" <Created>2011-09-30T01:56:16Z</Created> ");
            sw.WriteLine(" <LastSaved>2011-09-30T02:39:09Z</LastSaved> ");
            sw.WriteLine(" <Version>12.00</Version> ");
            sw.WriteLine(" </DocumentProperties> ");
            sw.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
            sw.WriteLine(" <WindowHeight>8445</WindowHeight> ");
            sw.WriteLine(" <WindowWidth>19095</WindowWidth> ");
            sw.WriteLine(" <WindowTopX>120</WindowTopX> ");
            sw.WriteLine(" <WindowTopY>60</WindowTopY> ");
            sw.WriteLine(" <ProtectStructure>False</ProtectStructure> ");
            sw.WriteLine(" <ProtectWindows>False</ProtectWindows> ");
            sw.WriteLine(" </ExcelWorkbook> ");


            bool newForm = rdoMau1.Checked || rdoMau2.Checked || rdoMau3.Checked;
            if (newForm)
            {
                LoadTenDiaDanh();
                sw.WriteLine(" <Styles>");


                sw.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
                sw.WriteLine(" <Alignment ss:Vertical='Bottom'/>  ");
                sw.WriteLine(" <Borders/>  ");
                sw.WriteLine(" <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/>  ");
                sw.WriteLine(" <Interior/>  ");
                sw.WriteLine(" <NumberFormat/>  ");
                sw.WriteLine(" <Protection/>  ");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s63'>");
                sw.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/>  ");
                sw.WriteLine(" <Interior ss:Color='#8DB4E3' ss:Pattern='Solid'/>  ");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s64'>");
                sw.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='28' ss:Color='#1F497D'    ss:Bold='1'/>  ");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s65'>");
                sw.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='11' ss:Color='#1F497D'    ss:Bold='1'/>  ");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s66'>");
                sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000'/>  ");
                sw.WriteLine(" </Style> ");
                sw.WriteLine(" <Style ss:ID='s67'> ");
                sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
                sw.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='28' ss:Color='#1F497D'    ss:Bold='1'/>  ");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s68'>");
                sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
                sw.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/>  ");
                sw.WriteLine(" <Interior ss:Color='#8DB4E3' ss:Pattern='Solid'/>  ");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s69'>");
                sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
                sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000'/>  ");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s70'>");
                sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s71'>");
                sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>  ");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s72'>");
                sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>  ");
                sw.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/>  ");
                sw.WriteLine(" <Interior ss:Color='#8DB4E3' ss:Pattern='Solid'/>  ");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s73'>");
                sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>  ");
                sw.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/>  ");
                sw.WriteLine(" <Interior ss:Color='#8DB4E3' ss:Pattern='Solid'/>  ");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s74'>");
                sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
                sw.WriteLine(" <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='11' ss:Color='#1F497D'    ss:Bold='1'/>  ");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s75'>");
                sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>  ");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s76'>");
                sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>  ");
                sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000'/>  ");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s77'> ");
                sw.WriteLine(" <Alignment ss:Vertical='Bottom'/>  ");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s78'>");
                sw.WriteLine(" <Alignment ss:Vertical='Bottom'/>  ");
                sw.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/>  ");
                sw.WriteLine(" <Interior ss:Color='#8DB4E3' ss:Pattern='Solid'/>  ");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s79'>");
                sw.WriteLine(" <Alignment ss:Vertical='Bottom'/>  ");
                sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000'/>  ");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s80'>");
                sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
                sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000'/>  ");
                sw.WriteLine(" <NumberFormat ss:Format='Short Date'/>  ");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s81'>");
                sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000'/>  ");
                sw.WriteLine(" <NumberFormat ss:Format='0.0'/>  ");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" </Styles>");


                if (rdoMau1.Checked)
                {
                    sw.WriteLine(" <Worksheet ss:Name='Sheet1'>");
                    sw.WriteLine(" <Table ss:ExpandedColumnCount='63' ss:ExpandedRowCount='99999' x:FullColumns='1'   x:FullRows='1' ss:DefaultRowHeight='15'>");
                    sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='51.75'/>  ");
                    sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='52.5'/>  ");
                    sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='51.75' ss:Span='1'/>  ");
                    sw.WriteLine(" <Column ss:Index='5' ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='66.75'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='54'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='62.25'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s71' ss:AutoFitWidth='0' ss:Width='71.25'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='74.25'/>  ");
                    sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='227.75'/>  ");
                    sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='95.25'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='54.75'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s75' ss:AutoFitWidth='0' ss:Width='72.75'/>  ");
                    sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='72'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='55.5'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s75' ss:AutoFitWidth='0' ss:Width='81'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s77' ss:AutoFitWidth='0' ss:Width='126'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Span='1'/>  ");
                    sw.WriteLine(" <Column ss:Index='20' ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='54.75'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='64.5'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='72'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='64.5'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='74.25'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s77' ss:AutoFitWidth='0' ss:Width='60.75'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s75' ss:AutoFitWidth='0' ss:Width='72'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s77' ss:AutoFitWidth='0' ss:Width='239.25'/>  ");
                    sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='97.5'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='68.25'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='75.75'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='84'/>  ");
                    sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='75'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='72.75'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='63.75'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='62.25'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='75.75'/>  ");
                    sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='76.5'/>  ");
                    sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='225.75'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='75'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s77' ss:AutoFitWidth='0' ss:Width='77.25'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='80.25'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='62.25'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='73.5'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='78.75'/>  ");
                    sw.WriteLine(" <Column ss:StyleID='s75' ss:AutoFitWidth='0' ss:Width='84'/>  ");
                    sw.WriteLine(" <Column ss:Index='47' ss:AutoFitWidth='0' ss:Width='53.25'/>  ");
                    sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='75.75'/>  ");


                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='38.25'>  ");
                    sw.WriteLine(" <Cell ss:Index='9' ss:StyleID='s67'><Data ss:Type='String'>DỮ LIỆU VILIS EXCEL </Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s64'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s65'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s74'/>");
                    sw.WriteLine(" <Cell ss:Index='46'><Data ss:Type='String'>1: đã ĐK</Data></Cell>");
                    sw.WriteLine(" <Cell><Data ss:Type='String'>0: cấp mới, 1: cấp đổi</Data></Cell>");
                    sw.WriteLine(" <Cell><Data ss:Type='String'>1: Đủ DK Cấp giấy</Data></Cell>");
                    sw.WriteLine(" </Row>");

                    sw.WriteLine(" <Row>");
                    sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Số thứ tự</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Tờ bản đồ</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Thửa số</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Diện tích</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Tờ bản đồ cũ</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Thửa cũ</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>MĐ sử dụng</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s72'><Data ss:Type='String'>Sử dụng riêng</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Nguồn gốc đất</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Thời hạn sử dụng</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>Quá trình SD</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Số nhà</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>Tên đường</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Địa chỉ đất</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Đối tượng SD</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>Nhóm đăng ký</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>Họ tên</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>GioiTinh</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>NamSinh</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Năm mất</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Loại Giấy tờ</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Số giấy tờ</Data></Cell>");
                    sw.WriteLine("  <Cell ss:StyleID='s68'><Data ss:Type='String'>Ngày cấp</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Nơi cấp</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>Số nhà chủ 1</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>Tên đường </Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>Địa chỉ chủ</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Họ tên chủ 2</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Năm sinh C2</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Năm mất C2</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Loại giấy tờ C2</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Số giấy tờ C2</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Ngày cấp C2</Data></Cell> ");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Nơi cấp C2</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Số nhà C2</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Tên đường C2</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Ấp (Khu phố)</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Xã</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Huyện</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Tỉnh</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Loại giấy chứng nhận</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Đợt cấp giấy</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>Số phát hành</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Mã vạch</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Số vào sổ</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Ngày vào sổ</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Số hồ sơ gốc</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>Căn cứ pháp lý</Data></Cell>");
                    sw.WriteLine(" <Cell><Data ss:Type='String'>Đăng ký</Data></Cell>");
                    sw.WriteLine(" <Cell><Data ss:Type='String'>Loại đơn</Data></Cell>");
                    sw.WriteLine(" <Cell><Data ss:Type='String'>Đủ ĐK Cấp giấy</Data></Cell>");
                    sw.WriteLine(" <Cell><Data ss:Type='String'>Số sổ Hộ khẩu</Data></Cell>");
                    sw.WriteLine(" <Cell><Data ss:Type='String'>Ngày sổ Hộ khẩu</Data></Cell>");
                    sw.WriteLine(" <Cell><Data ss:Type='String'>Xâm canh</Data></Cell>");
                    sw.WriteLine(" <Cell><Data ss:Type='String'>Diện tích cũ</Data></Cell>");
                    sw.WriteLine(" <Cell><Data ss:Type='String'>Diện thổ tích cũ</Data></Cell>");
                    sw.WriteLine(" <Cell><Data ss:Type='String'>MĐ Sử dụng cũ</Data></Cell>");
                    sw.WriteLine(" <Cell><Data ss:Type='String'>Số phát hành cũ</Data></Cell>");
                    sw.WriteLine(" <Cell><Data ss:Type='String'>Số vào sổ cũ</Data></Cell>");
                    sw.WriteLine(" <Cell><Data ss:Type='String'>Ngày cấp cũ</Data></Cell>");
                    sw.WriteLine(" <Cell><Data ss:Type='String'>Hạn chế quyền sử dụng đất</Data></Cell>");
                    sw.WriteLine(" <Cell><Data ss:Type='String'>Thời điểm sử dụng đất</Data></Cell>");
                    sw.WriteLine(" <Cell><Data ss:Type='String'>Năm thành lập bản đồ</Data></Cell>");
                    sw.WriteLine(" </Row> ");

                }
                else
                {
                    if (rdoMau2.Checked)
                    {
                        sw.WriteLine(" <Worksheet ss:Name='Sheet1'>");
                        sw.WriteLine(" <Table ss:ExpandedColumnCount='60' ss:ExpandedRowCount='99999' x:FullColumns='1'   x:FullRows='1' ss:DefaultRowHeight='15'>");
                        sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='51.75'/>  ");
                        sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='52.5'/>  ");
                        sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='51.75' ss:Span='1'/>  ");
                        sw.WriteLine(" <Column ss:Index='5' ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='66.75'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='54'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='62.25'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s71' ss:AutoFitWidth='0' ss:Width='71.25'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='74.25'/>  ");
                        sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='227.75'/>  ");
                        sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='95.25'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='54.75'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s75' ss:AutoFitWidth='0' ss:Width='72.75'/>  ");
                        sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='72'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='55.5'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s75' ss:AutoFitWidth='0' ss:Width='81'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s77' ss:AutoFitWidth='0' ss:Width='126'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Span='1'/>  ");
                        sw.WriteLine(" <Column ss:Index='20' ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='54.75'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='64.5'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='72'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='64.5'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='74.25'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s77' ss:AutoFitWidth='0' ss:Width='60.75'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s75' ss:AutoFitWidth='0' ss:Width='72'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s77' ss:AutoFitWidth='0' ss:Width='239.25'/>  ");
                        sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='97.5'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='68.25'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='75.75'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='84'/>  ");
                        sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='75'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='72.75'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='63.75'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='62.25'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='75.75'/>  ");
                        sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='76.5'/>  ");
                        sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='225.75'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='75'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s77' ss:AutoFitWidth='0' ss:Width='77.25'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='80.25'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='62.25'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='73.5'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='78.75'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s75' ss:AutoFitWidth='0' ss:Width='84'/>  ");
                        sw.WriteLine(" <Column ss:Index='47' ss:AutoFitWidth='0' ss:Width='53.25'/>  ");
                        sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='75.75'/>  ");


                        sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='38.25'>  ");
                        sw.WriteLine(" <Cell ss:Index='9' ss:StyleID='s67'><Data ss:Type='String'>DỮ LIỆU VILIS EXCEL </Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s64'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s65'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s74'/>");
                        sw.WriteLine(" <Cell ss:Index='46'><Data ss:Type='String'>1: đã ĐK</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>0: cấp mới, 1: cấp đổi</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>1: Đủ DK Cấp giấy</Data></Cell>");
                        sw.WriteLine(" </Row>");

                        sw.WriteLine(" <Row>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Số thứ tự</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Tờ bản đồ</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Thửa số</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Diện tích</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s72'><Data ss:Type='String'>Sử dụng riêng</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>MĐ sử dụng</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Tờ bản đồ cũ</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Thửa cũ</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>MĐ Sử dụng cũ</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>Diện tích cũ</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Nguồn gốc đất</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Thời hạn sử dụng</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>Quá trình SD</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Số nhà cũ (Địa chỉ chủ trên GCN cũ)</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>Tên đường cũ (Địa chỉ chủ trên GCN cũ)</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Ấp (Khu phố)(Địa chỉ chủ trên GCN cũ)</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Xã</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Huyện</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Tỉnh</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Đối tượng SD</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>Nhóm đăng ký</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>Họ tên</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>GioiTinh</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>NamSinh</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Năm mất</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Loại Giấy tờ</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Số giấy tờ</Data></Cell>");
                        sw.WriteLine("  <Cell ss:StyleID='s68'><Data ss:Type='String'>Ngày cấp</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Nơi cấp</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>Số nhà chủ 1</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>Tên đường </Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>Ấp (khu phố)</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>Xã</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>Huyện</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>Tỉnh</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Họ tên chủ 2</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Năm sinh C2</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Năm mất C2</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Loại giấy tờ C2</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Số giấy tờ C2</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Ngày cấp C2</Data></Cell> ");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Nơi cấp C2</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Số nhà C2</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Tên đường C2</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Ấp (khu phố)</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Xã</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Huyện</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Tỉnh</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>Loại giấy chứng nhận</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Đợt cấp giấy</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>Số phát hành</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Mã vạch</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Số vào sổ</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Ngày vào sổ</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Số hồ sơ gốc</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>Căn cứ pháp lý</Data></Cell>");
                        sw.WriteLine(" </Row> ");
                    }
                    else
                    {
                        sw.WriteLine(" <Worksheet ss:Name='Sheet1'>");
                        sw.WriteLine(" <Table ss:ExpandedColumnCount='86' ss:ExpandedRowCount='99999' x:FullColumns='1'   x:FullRows='1' ss:DefaultRowHeight='15'>");
                        sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='51.75'/>  ");
                        sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='52.5'/>  ");
                        sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='51.75' ss:Span='1'/>  ");
                        sw.WriteLine(" <Column ss:Index='5' ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='66.75'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='54'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='62.25'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s71' ss:AutoFitWidth='0' ss:Width='71.25'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='74.25'/>  ");
                        sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='95.75'/>  ");
                        sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='95.25'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='54.75'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s75' ss:AutoFitWidth='0' ss:Width='72.75'/>  ");
                        sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='72'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='55.5'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s75' ss:AutoFitWidth='0' ss:Width='81'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s77' ss:AutoFitWidth='0' ss:Width='126'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Span='1'/>  ");
                        sw.WriteLine(" <Column ss:Index='20' ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='54.75'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='64.5'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='72'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='64.5'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='74.25'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s77' ss:AutoFitWidth='0' ss:Width='60.75'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s75' ss:AutoFitWidth='0' ss:Width='72'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s77' ss:AutoFitWidth='0' ss:Width='239.25'/>  ");
                        sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='97.5'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='68.25'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='75.75'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='84'/>  ");
                        sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='75'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='72.75'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='63.75'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='62.25'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='75.75'/>  ");
                        sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='76.5'/>  ");
                        sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='225.75'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='75'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s77' ss:AutoFitWidth='0' ss:Width='77.25'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='80.25'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='62.25'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='73.5'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s70' ss:AutoFitWidth='0' ss:Width='78.75'/>  ");
                        sw.WriteLine(" <Column ss:StyleID='s75' ss:AutoFitWidth='0' ss:Width='84'/>  ");
                        sw.WriteLine(" <Column ss:Index='47' ss:AutoFitWidth='0' ss:Width='53.25'/>  ");
                        sw.WriteLine(" <Column ss:AutoFitWidth='0' ss:Width='75.75'/>  ");


                        sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='38.25'>  ");
                        sw.WriteLine(" <Cell ss:Index='9' ss:StyleID='s67'><Data ss:Type='String'>DỮ LIỆU VILIS EXCEL </Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s64'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s65'/>");
                        sw.WriteLine(" <Cell ss:StyleID='s74'/>");
                        sw.WriteLine(" <Cell ss:Index='46'><Data ss:Type='String'>1: đã ĐK</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>0: cấp mới, 1: cấp đổi</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>1: Đủ DK Cấp giấy</Data></Cell>");
                        sw.WriteLine(" </Row>");

                        sw.WriteLine(" <Row>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>SoThuTuNguoiDK</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>SoHieuToBanDo</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>SoThuTuThuaDat</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>DienTich</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>MDSD</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>SoHieuToBanDoCu</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>SoThuTuThuaCu</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>MDSDCu</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>DienTichTC</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s72'><Data ss:Type='String'>SuDungRieng</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>NguonGocDat</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>ThoiHanSuDung</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>QuaTrinhSD</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>ThuocKhuDanCu</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>MaDoiTuong</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>HGD</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>NhomDKK</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>DotDK</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>HoTen</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>NamSinh</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>GioiTinh</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>LoaiCMND</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>CMND</Data></Cell>");
                        sw.WriteLine("  <Cell ss:StyleID='s68'><Data ss:Type='String'>NgayCMND</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>NoiCMND</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>SoNha1</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s73'><Data ss:Type='String'>Duong1</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>KhuDanCu1</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>DiaDanh1</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>DiaDanh2</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s78'><Data ss:Type='String'>DiaDanh3</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>HoTen2</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>NamSinh2</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>GioiTinh2</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>LoaiCMND2</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>CMND22</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>NgayCMND2</Data></Cell> ");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>NoiCapCMND2</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>SoNhaC2</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s68'><Data ss:Type='String'>Duong</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>KhuDanCu2</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>DiaDanh4</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>DiaDanh5</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>DiaDanh6</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>XamCanh</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>HoKhau</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>NgayHoKhau</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>NoiHoKhau</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>LoaiDon</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>DuDKCapLoaiDon</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>DotCapGiay</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>LoaiGiayCN</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>SHGiayCN</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>SoVaoSo</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>NgayVaoSo</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>MaVach</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>GhiChuTrang2</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>GhiChuTrang3</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>GhiChuTrang4</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>DonViCap</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>CCPL</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>NguoiKy</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>ChucVuNguoiKy</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>SoHoSoGoc</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>MaHoSoLuu</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>NgayCapCu</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>CoQuanCapCu</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>LyDo</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s63'><Data ss:Type='String'>NamThanhLapBD</Data></Cell>");
                        sw.WriteLine(" </Row> ");
                    }
                }


                int i = 0;
                strSQL = "  Select a.*, b.*, TenLoaiGCN, VietTat, DienTich, MucDichSuDung, MucDichSuDungGCN, m.HanSuDung as HanSuDungThanhPhan , m.NguonGoc as NguonGocThanhPhan  From ChuSD a, ThuaDat b , DTSD c, LoaiGiayCN d, MucDichSuDung m  ";
                strSQL = strSQL + " Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and c.Ma_DTSD = a.Ma_DTSD  and a.Ma_Xa = '" + (LIS.Components.GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";
                strSQL += " and b.MSLoaiGCN = d.MSLoaiGCN  and b.SH_BD = m.SoHieuToBanDo and b.Ma_Thua = m.SoThuTuThua ";

                strSQL += " order by  SH_BD, Ma_Thua, DN, DuDieuKienCapGiay, Dia_DanhO,  codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89, Ho_CSD ";
                strSQL += "  , MucDichSuDung desc ";

                oDB.ConnectDB(strSQL);
                if (oDB.oDataSet.Tables.Count > 0)
                {
                    System.Data.DataTable dt = oDB.oDataSet.Tables[0];

                    int iorder = 0;
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        iorder++;
                        int noi8 = 1; int gioitinh = 0;
                        if (!bool.Parse(dr["Gioi_Tinh"].ToString()))
                        {
                            noi8 = 0;
                            gioitinh = 1;
                            if (!bool.Parse(dr["VoChong"].ToString()))
                            {
                                if (!bool.Parse(dr["GioiTinhDongSuDung"].ToString()))
                                {
                                    gioitinh = 0;
                                }
                                else
                                {
                                    gioitinh = 1;
                                }
                            }
                        }
                        else
                        {
                            if (!bool.Parse(dr["VoChong"].ToString()))
                            {
                                if (!bool.Parse(dr["GioiTinhDongSuDung"].ToString()))
                                {
                                    gioitinh = 0;
                                }
                                else
                                {
                                    gioitinh = 1;
                                }
                            }
                        }

                        int dieuki = 1;
                        if (!bool.Parse(dr["DuDieuKienCapGiay"].ToString())) dieuki = 0;

                        int duadang = 1;
                        if (!bool.Parse(dr["DN"].ToString())) duadang = 0;

                        int loaidon = 1;
                        int.TryParse(dr["LoaiDon"].ToString(), out loaidon);

                        string strdia_danho = dr["Dia_DanhO"].ToString().Trim();

                        String strdia_ch = strdia_danho;
                        String strNoi1 = strdia_danho;

                        String strso = "";
                        String strxa = "";
                        String strhuyen = "";
                        String strtinh = "";
                        bool bimcanh = false;
                        if (strdia_danho != "Xâm canh" && strdia_danho != "Xâm canh" && strdia_danho != "Xâm canh" && strdia_danho != "Xâm canh")
                        {
                            strdia_danho = dr["SoNha"].ToString() + "  " + strdia_danho + "," + strDiaChiXa;
                            strNoi1 = dr["SoNha"].ToString() + "  " + strdia_danho;
                        }
                        else
                        {
                            strdia_danho = dr["Dia_Chi"].ToString();
                            strdia_ch = strdia_danho;
                            bimcanh = true;
                            System.String strdiadanh = strdia_danho;
                            int pos;

                            pos = strdiadanh.LastIndexOf(",");
                            strtinh = strdiadanh.Substring(pos + 1);
                            if (pos > 0)
                            {
                                strdiadanh = strdiadanh.Substring(0, pos);
                                pos = strdiadanh.LastIndexOf(",");
                                if (pos > 1)
                                {
                                    strhuyen = strdiadanh.Substring(pos + 1);
                                    strdiadanh = strdiadanh.Substring(0, pos);
                                    pos = strdiadanh.LastIndexOf(",");
                                    if(pos> 1)
                                {
                                    strxa= strdiadanh.Substring(pos + 1);
                                    strdiadanh = strdiadanh.Substring(0, pos);
                                }
                                }
                            }
                            strso = strdiadanh;
                            strNoi1 = strso;
                            strdia_ch = strso;
                        }
                        string strDiaChiVC = strdia_danho;
                        if (dr["DiaChiVC"].ToString() != "") strDiaChiVC = dr["DiaChiVC"].ToString();


                        if (rdoMau1.Checked)
                        {
                            sw.WriteLine(" <Row ss:Height='16.5'> ");
                            sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='Number'>" + iorder + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='Number'>" + dr["SH_BD"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='Number'>" + dr["Ma_Thua"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dr["DienTich"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["ToCu"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["ThuaCu"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["MucDichSuDung"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dr["DienTich"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NguonGocThanhPhan"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["HanSuDungThanhPhan"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["QuaTrinhThayDoi"].ToString().Replace('<', ' ').Replace('>', ' ') + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["SoNha"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + dr["SoNha"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["Dia_Danh"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["VietTat"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");

                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["Ho_CSD"].ToString() + " " + dr["Ten_CSD"].ToString().Replace('<', ' ').Replace('>', ' ') + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + noi8 + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["Nam_Sinh"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NamMat"].ToString() + "</Data></Cell> ");

                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>CMND</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["So_CMND"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["Ngay_Cap"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["Cap_Tai"].ToString() + "</Data></Cell> ");

                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["SoNha"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + dr["SoNha"].ToString() + "</Data></Cell> ");

                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + strdia_danho + "</Data></Cell> ");

                            sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["HO_TEN(V/C)"].ToString().Replace('<', ' ').Replace('>', ' ') + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NamSinhVC"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NamMatVC"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'> CMND </Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["CMNDVC"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NgayCapVC"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["CapTaiVC"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["SoNha"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["SoNha"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + strDiaChiVC + "</Data></Cell> ");

                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + strTenXa + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + strTenHuyen + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + strTenTinh + "</Data></Cell> ");

                            sw.WriteLine("  <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["TenLoaiGCN"].ToString() + " </Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s69'/> ");

                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["SoPhatHanhGCN"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["MaVach"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + Get_sogcnMellaza(dr["SoGCN"].ToString(), dr["Ma_DTSD"].ToString()) + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s80'><Data ss:Type='String'>" + dr["NgayCapGCN"].ToString() + "</Data></Cell> ");

                            if (dr["MaVach"].ToString() != "")
                            {
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + GetNophapsohosogoc(dr["MaVach"].ToString()) + "</Data></Cell> ");
                            }
                            else
                            {
                                sw.WriteLine(" <Cell ss:StyleID='s69'></Cell> ");
                            }

                            sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + dr["CanCuPhapLy"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='Number'>" + duadang + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='Number'>" + loaidon + "</Data></Cell> ");
                            sw.WriteLine(" <Cell><Data ss:Type='Number'>" + dieuki + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["SO_HOKHAU"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["NgayCapHK"].ToString() + "</Data></Cell> ");

                            if (dr["Dia_DanhO"].ToString().Trim() == "Xâm canh" || dr["Dia_DanhO"].ToString().Trim() == "Xâm canh" || dr["Dia_DanhO"].ToString().Trim() == "Xâm canh")
                            {
                                sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='Number'>1</Data></Cell> ");
                            }
                            else
                            {
                                sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='Number'>0</Data></Cell> ");
                            }

                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='Number'>" + dr["DienTichCu"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='Number'>" + dr["DienTichThoCu"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["MDSDCu"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["SoPhatHanhCu"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["SoVaoSoGCNCu"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["NgayCapCu"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["HanCheQSDD"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["ThoiDiemSuDungDat"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["NamThanhLapBDCu"].ToString() + "</Data></Cell> ");
                            sw.WriteLine(" </Row> ");
                        }
                        else
                        {
                            if (rdoMau2.Checked)
                            {
                                sw.WriteLine(" <Row ss:Height='16.5'> ");
                                sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='Number'>" + iorder + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='Number'>" + dr["SH_BD"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='Number'>" + dr["Ma_Thua"].ToString() + "</Data></Cell> ");
                                if (chkTachDatRieng.Checked)
                                {
                                    if (dr["Ma_MDSD"].ToString().Length > 5)
                                    {
                                        sw.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dr["DienTichTho"].ToString() + "</Data></Cell> ");
                                    }
                                    else
                                    {
                                        sw.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dr["Dien_Tich"].ToString() + "</Data></Cell> ");
                                    }
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dr["Dien_Tich"].ToString() + "</Data></Cell> ");
                                }
                                if (chkTachDatRieng.Checked)
                                {
                                    if (dr["Ma_MDSD"].ToString().Length > 5)
                                    {
                                        if (dr["HinhThucSuDungRieng"].ToString() != "")
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dr["DienTichTho"].ToString() + "</Data></Cell> ");
                                        }
                                        else
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dr["HinhThucSuDungRieng"].ToString() + "</Data></Cell> ");
                                        }
                                    }
                                    else
                                    {
                                        sw.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dr["HinhThucSuDungRieng"].ToString() + "</Data></Cell> ");
                                    }
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dr["HinhThucSuDungRieng"].ToString() + "</Data></Cell> ");
                                }
                                if (chkTachDatRieng.Checked)
                                {
                                    if (dr["Ma_MDSD"].ToString().Length > 5)
                                    {
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["Ma_MDSD"].ToString().Substring(0, 3) + "</Data></Cell> ");
                                    }
                                    else
                                    {
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["Ma_MDSD"].ToString() + "</Data></Cell> ");
                                    }
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["Ma_MDSD"].ToString() + "</Data></Cell> ");
                                }
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["ToCu"].ToString() + "</Data></Cell> ");

                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["ThuaCu"].ToString() + "</Data></Cell> ");

                                sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["MDSDCu"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='Number'>" + dr["DienTichCu"].ToString() + "</Data></Cell> ");

                                if (chkTachDatRieng.Checked)
                                {
                                    if (dr["Ma_MDSD"].ToString().Length > 5)
                                    {
                                        if (dr["NguonGocDatO"].ToString() != "")
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NguonGocDatO"].ToString() + "</Data></Cell> ");
                                        }
                                        else
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + Get_NguonGocFull(dr["NguonGocTat"].ToString()) + "</Data></Cell> ");
                                        }
                                    }
                                    else
                                    {
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NguonGocTat"].ToString() + "</Data></Cell> ");
                                    }
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NguonGocTat"].ToString() + "</Data></Cell> ");
                                }
                                if (chkTachDatRieng.Checked)
                                {
                                    if (dr["Ma_MDSD"].ToString().Length > 5)
                                    {
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Lâu dài</Data></Cell> ");
                                    }
                                    else
                                    {
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["HanSuDung"].ToString() + "</Data></Cell> ");
                                    }
                                }
                                else
                                {
                                    if (dr["Ma_MDSD"].ToString().Length > 5)
                                    {
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + Get_HanDatRiengMellaza(dr["Ma_MDSD"].ToString().Trim(), dr["HanSuDung"].ToString()) + "</Data></Cell> ");
                                    }
                                    else
                                    {
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["HanSuDung"].ToString() + "</Data></Cell> ");
                                    }
                                }
                                sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(dr["QuaTrinhThayDoi"].ToString()) + "</Data></Cell> ");

                                sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");

                                if (loaidon != 0)
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NguoiSDCu"].ToString().Replace('<', ' ').Replace('>', ' ') + "</Data></Cell> ");
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strTenXa + "</Data></Cell> ");
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strTenHuyen + "</Data></Cell> ");
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strTenTinh + "</Data></Cell> ");
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                }

                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["VietTat"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");

                                sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["Ho_CSD"].ToString() + " " + dr["Ten_CSD"].ToString().Replace('<', ' ').Replace('>', ' ') + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + noi8 + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["Nam_Sinh"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NamMat"].ToString() + "</Data></Cell> ");

                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>CMND</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["So_CMND"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["Ngay_Cap"].ToString() + "</Data></Cell> ");
                                if (dr["Cap_Tai"].ToString() != "")
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>CA " + dr["Cap_Tai"].ToString() + "</Data></Cell> ");
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s69'></Cell> ");
                                }
                                sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["SoNha"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + dr["SoNha"].ToString() + "</Data></Cell> ");

                                sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + strdia_ch + "</Data></Cell> ");

                                if (!bimcanh)
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strTenXa + "</Data></Cell> ");
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strTenHuyen + "</Data></Cell> ");
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strTenTinh + "</Data></Cell> ");
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                }
                                sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["HO_TEN(V/C)"].ToString().Replace('<', ' ').Replace('>', ' ') + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NamSinhVC"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NamMatVC"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'> CMND </Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["CMNDVC"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NgayCapVC"].ToString() + "</Data></Cell> ");
                                if (dr["CapTaiVC"].ToString() != "")
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>CA " + dr["CapTaiVC"].ToString() + "</Data></Cell> ");
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s69'></Cell> ");
                                }
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["SoNha"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["SoNha"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + strdia_ch + "</Data></Cell> ");

                                sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");

                                sw.WriteLine("  <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["TenLoaiGCN"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'/> ");
                                if (dr["SoPhatHanhGCN"].ToString() != "" && dr["SoPhatHanhGCN"].ToString() != "0")
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["SoPhatHanhGCN"].ToString() + "</Data></Cell> ");
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'></Data></Cell> ");
                                }
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["MaVach"].ToString() + "</Data></Cell> ");
                                if (dr["SoGCN"].ToString() != "" && dr["SoGCN"].ToString() != "0")
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + Get_sogcnMellaza(dr["SoGCN"].ToString(), dr["Ma_DTSD"].ToString()) + "</Data></Cell> ");
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'></Data></Cell> ");
                                }
                                sw.WriteLine(" <Cell ss:StyleID='s80'><Data ss:Type='String'>" + dr["NgayCapGCN"].ToString() + "</Data></Cell> ");

                                sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["SoPhatHanhCu"].ToString() + "</Data></Cell> ");

                                sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + dr["CanCuPhapLy"].ToString() + "</Data></Cell> ");


                                sw.WriteLine(" </Row> ");

                                // Them dong dat rieng
                                if (chkTachDatRieng.Checked)
                                {
                                    if (dr["Ma_MDSD"].ToString().Length > 5)
                                    {
                                        sw.WriteLine(" <Row ss:Height='16.5'> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='Number'>" + iorder + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='Number'>" + dr["SH_BD"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='Number'>" + dr["Ma_Thua"].ToString() + "</Data></Cell> ");

                                        double dtconlai = double.Parse(dr["Dien_Tich"].ToString());
                                        if(dr["DienTichTho"].ToString() != "") dtconlai -= double.Parse(dr["DienTichTho"].ToString());
                                        sw.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dtconlai + "</Data></Cell> ");

                                        if (dr["HinhThucSuDungRieng"].ToString() != "")
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dtconlai + "</Data></Cell> ");
                                        }
                                        else
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dr["HinhThucSuDungRieng"].ToString() + "</Data></Cell> ");
                                        }

                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["Ma_MDSD"].ToString().Substring(4, 3) + "</Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["ToCu"].ToString() + "</Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["ThuaCu"].ToString() + "</Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["MDSDCu"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='Number'>" + dr["DienTichCu"].ToString() + "</Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NguonGocTat"].ToString() + "</Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["HanSuDung"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["QuaTrinhThayDoi"].ToString() + "</Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NguoiSDCu"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["VietTat"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["Ho_CSD"].ToString() + " " + dr["Ten_CSD"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + noi8 + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["Nam_Sinh"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NamMat"].ToString() + "</Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>CMND</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["So_CMND"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["Ngay_Cap"].ToString() + "</Data></Cell> ");
                                        if (dr["Cap_Tai"].ToString() != "")
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>CA " + dr["Cap_Tai"].ToString() + "</Data></Cell> ");
                                        }
                                        else
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'></Data></Cell> ");
                                        }

                                        sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["SoNha"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + dr["SoNha"].ToString() + "</Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + strdia_ch + "</Data></Cell> ");

                                        if (!bimcanh)
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + LIS.Components.GlobalDefining.TenXa + "</Data></Cell> ");
                                            sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + LIS.Components.GlobalDefining.TenHuyen + "</Data></Cell> ");
                                            sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + LIS.Components.GlobalDefining.TenTinh + "</Data></Cell> ");
                                        }
                                        else
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                            sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                            sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                        }
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["HO_TEN(V/C)"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NamSinhVC"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NamMatVC"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'> CMND </Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["CMNDVC"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NgayCapVC"].ToString() + "</Data></Cell> ");
                                        if (dr["CapTaiVC"].ToString() != "")
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>CA " + dr["CapTaiVC"].ToString() + "</Data></Cell> ");
                                        }
                                        else
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'></Data></Cell> ");
                                        }
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["SoNha"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["SoNha"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + strdia_ch + "</Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");

                                        sw.WriteLine("  <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["TenLoaiGCN"].ToString() + " </Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'/> ");
                                        if (dr["SoPhatHanhGCN"].ToString() != "" && dr["SoPhatHanhGCN"].ToString() != "0")
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["SoPhatHanhGCN"].ToString() + "</Data></Cell> ");
                                        }
                                        else
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'></Data></Cell> ");
                                        }
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["MaVach"].ToString() + "</Data></Cell> ");
                                        if (dr["SoGCN"].ToString() != "" && dr["SoGCN"].ToString() != "0")
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + Get_sogcnMellaza(dr["SoGCN"].ToString(), dr["Ma_DTSD"].ToString()) + "</Data></Cell> ");
                                        }
                                        else
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'></Data></Cell> ");
                                        }

                                        sw.WriteLine(" <Cell ss:StyleID='s80'><Data ss:Type='String'>" + dr["NgayCapGCN"].ToString() + "</Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["SoPhatHanhCu"].ToString() + "</Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + dr["CanCuPhapLy"].ToString() + "</Data></Cell> ");

                                        sw.WriteLine(" </Row> ");
                                    }
                                }
                            }
                            else
                            {
                                String strTinh7 = "0";
                                if (dr["CHUHO"].ToString() != "0" && dr["CHUHO"].ToString() != "False") { strTinh7 = "1"; }
                                else
                                {
                                    if (dr["HO_TEN(V/C)"].ToString() != "")
                                    {
                                        strTinh7 = "2";
                                    }
                                }

                                sw.WriteLine(" <Row ss:Height='16.5'> ");
                                sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='Number'>" + iorder + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='Number'>" + dr["SH_BD"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='Number'>" + dr["Ma_Thua"].ToString() + "</Data></Cell> ");

                                if (chkTachDatRieng.Checked)
                                {
                                    if (dr["Ma_MDSD"].ToString().Length > 5)
                                    {
                                        sw.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dr["DienTichTho"].ToString() + "</Data></Cell> ");
                                    }
                                    else
                                    {
                                        sw.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dr["Dien_Tich"].ToString() + "</Data></Cell> ");
                                    }
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dr["Dien_Tich"].ToString() + "</Data></Cell> ");
                                }

                                if (chkTachDatRieng.Checked)
                                {
                                    if (dr["Ma_MDSD"].ToString().Length > 5)
                                    {
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["Ma_MDSD"].ToString().Substring(0, 3) + "</Data></Cell> ");
                                    }
                                    else
                                    {
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["Ma_MDSD"].ToString() + "</Data></Cell> ");
                                    }
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["Ma_MDSD"].ToString() + "</Data></Cell> ");
                                }

                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["ToCu"].ToString() + "</Data></Cell> ");

                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["ThuaCu"].ToString() + "</Data></Cell> ");

                                sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["MDSDCu"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='Number'>" + dr["DienTichCu"].ToString() + "</Data></Cell> ");

                                if (chkTachDatRieng.Checked)
                                {
                                    if (dr["Ma_MDSD"].ToString().Length > 5)
                                    {
                                        if (dr["HinhThucSuDungRieng"].ToString() != "")
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dr["DienTichTho"].ToString() + "</Data></Cell> ");
                                        }
                                        else
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dr["HinhThucSuDungRieng"].ToString() + "</Data></Cell> ");
                                        }
                                    }
                                    else
                                    {
                                        sw.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dr["HinhThucSuDungRieng"].ToString() + "</Data></Cell> ");
                                    }
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dr["HinhThucSuDungRieng"].ToString() + "</Data></Cell> ");
                                }

                                if (chkTachDatRieng.Checked)
                                {
                                    if (dr["Ma_MDSD"].ToString().Length > 5)
                                    {
                                        if (dr["NguonGocDatO"].ToString() != "")
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NguonGocDatO"].ToString() + "</Data></Cell> ");
                                        }
                                        else
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + Get_NguonGocFull(dr["NguonGocTat"].ToString()) + "</Data></Cell> ");
                                        }
                                    }
                                    else
                                    {
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NguonGocTat"].ToString() + "</Data></Cell> ");
                                    }
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NguonGocTat"].ToString() + "</Data></Cell> ");
                                }

                                if (chkTachDatRieng.Checked)
                                {
                                    if (dr["Ma_MDSD"].ToString().Length > 5)
                                    {
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>Lâu dài</Data></Cell> ");
                                    }
                                    else
                                    {
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["HanSuDung"].ToString() + "</Data></Cell> ");
                                    }
                                }
                                else
                                {
                                    if (dr["Ma_MDSD"].ToString().Length > 5)
                                    {
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + Get_HanDatRiengMellaza(dr["Ma_MDSD"].ToString().Trim(), dr["HanSuDung"].ToString()) + "</Data></Cell> ");
                                    }
                                    else
                                    {
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["HanSuDung"].ToString() + "</Data></Cell> ");
                                    }
                                }
                                sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["QuaTrinhThayDoi"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["Dia_Danh"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["VietTat"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + strTinh7 + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>1</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>1</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["Ho_CSD"].ToString() + " " + dr["Ten_CSD"].ToString().Replace('<', ' ').Replace('>', ' ') + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["Nam_Sinh"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + noi8 + "</Data></Cell> ");

                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>CMND</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["So_CMND"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["Ngay_Cap"].ToString() + "</Data></Cell> ");
                                if (dr["Cap_Tai"].ToString() != "")
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["Cap_Tai"].ToString() + "</Data></Cell> ");
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s69'></Cell> ");
                                }
                                sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["SoNha"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");

                                sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + strdia_ch + "</Data></Cell> ");

                                if (!bimcanh)
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strTenXa + "</Data></Cell> ");
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strTenHuyen + "</Data></Cell> ");
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strTenTinh + "</Data></Cell> ");
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strxa + "</Data></Cell> ");
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strhuyen + "</Data></Cell> ");
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strtinh + "</Data></Cell> ");

                                }
                                sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["HO_TEN(V/C)"].ToString().Replace('<', ' ').Replace('>', ' ') + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NamSinhVC"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + gioitinh + "</Data></Cell> ");

                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'> CMND </Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["CMNDVC"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NgayCapVC"].ToString() + "</Data></Cell> ");
                                if (dr["CapTaiVC"].ToString() != "")
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>CA " + dr["CapTaiVC"].ToString() + "</Data></Cell> ");
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s69'></Cell> ");
                                }
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["SoNha"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'></Data></Cell> ");

                                if (dr["HO_TEN(V/C)"].ToString() != "")
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + strdia_ch + "</Data></Cell> ");
                                    if (!bimcanh)
                                    {
                                        sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strTenXa + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strTenHuyen + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strTenTinh + "</Data></Cell> ");
                                    }
                                    else
                                    {
                                        sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strxa + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strhuyen + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strtinh + "</Data></Cell> ");

                                    }
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                    sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                }

                                if (bimcanh)
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>1</Data></Cell> ");
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'></Data></Cell> ");
                                }
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["SO_HOKHAU"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NgayCapHK"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'></Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["LoaiDon"].ToString() + "</Data></Cell> ");

                                if (dr["DuDieuKienCapGiay"].ToString() == "False")
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>0</Data></Cell> ");
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>1</Data></Cell> ");
                                }
                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>1</Data></Cell> ");

                                sw.WriteLine("  <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["TenLoaiGCN"].ToString() + " </Data></Cell> ");
                                if (dr["SoPhatHanhGCN"].ToString() != "" && dr["SoPhatHanhGCN"].ToString() != "0")
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["SoPhatHanhGCN"].ToString() + "</Data></Cell> ");
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'></Data></Cell> ");
                                }
                                if (dr["SoGCN"].ToString() != "" && dr["SoGCN"].ToString() != "0")
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + Get_sogcnMellaza(dr["SoGCN"].ToString(), dr["Ma_DTSD"].ToString()) + "</Data></Cell> ");
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'></Data></Cell> ");
                                }
                                sw.WriteLine(" <Cell ss:StyleID='s80'><Data ss:Type='String'>" + dr["NgayCapGCN"].ToString() + "</Data></Cell> ");

                                sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["MaVach"].ToString() + "</Data></Cell> ");

                                sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'></Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["GhiChu"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'></Data></Cell> ");
                                if (dr["SoPhatHanhGCN"].ToString() != "" && dr["SoPhatHanhGCN"].ToString() != "0")
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'> UBND " + strTenHuyen + "</Data></Cell> ");
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'></Data></Cell> ");
                                }
                                sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + dr["CanCuPhapLy"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'></Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'></Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["SoPhatHanhCu"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["SoVaoSoGCNCu"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["NgayCapCu"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["CoQuanCapCu"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["LyDo"].ToString() + "</Data></Cell> ");
                                sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["NamThanhLapBDCu"].ToString() + "</Data></Cell> ");


                                sw.WriteLine(" </Row> ");

                                if (chkTachDatRieng.Checked)
                                {
                                    if (dr["Ma_MDSD"].ToString().Length > 5)
                                    {
                                        sw.WriteLine(" <Row ss:Height='16.5'> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='Number'>" + iorder + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='Number'>" + dr["SH_BD"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='Number'>" + dr["Ma_Thua"].ToString() + "</Data></Cell> ");

                                        double dtconlai = double.Parse(dr["Dien_Tich"].ToString());
                                        if(dr["DienTichTho"].ToString() != "") dtconlai -= double.Parse(dr["DienTichTho"].ToString());
                                        sw.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dtconlai + "</Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["Ma_MDSD"].ToString().Substring(4, 3) + "</Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["ToCu"].ToString() + "</Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["ThuaCu"].ToString() + "</Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["MDSDCu"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='Number'>" + dr["DienTichCu"].ToString() + "</Data></Cell> ");

                                        if (dr["HinhThucSuDungRieng"].ToString() != "")
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dtconlai + "</Data></Cell> ");
                                        }
                                        else
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s81'><Data ss:Type='Number'>" + dr["HinhThucSuDungRieng"].ToString() + "</Data></Cell> ");
                                        }

                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NguonGocTat"].ToString() + "</Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["HanSuDung"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["QuaTrinhThayDoi"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["Dia_Danh"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["VietTat"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + strTinh7 + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>1</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>1</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["Ho_CSD"].ToString() + " " + dr["Ten_CSD"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["Nam_Sinh"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + noi8 + "</Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>CMND</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["So_CMND"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["Ngay_Cap"].ToString() + "</Data></Cell> ");
                                        if (dr["Cap_Tai"].ToString() != "")
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["Cap_Tai"].ToString() + "</Data></Cell> ");
                                        }
                                        else
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s69'></Cell> ");
                                        }
                                        sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["SoNha"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + strdia_ch + "</Data></Cell> ");

                                        if (!bimcanh)
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strTenXa + "</Data></Cell> ");
                                            sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strTenHuyen + "</Data></Cell> ");
                                            sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strTenTinh + "</Data></Cell> ");
                                        }
                                        else
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strxa + "</Data></Cell> ");
                                            sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strhuyen + "</Data></Cell> ");
                                            sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strtinh + "</Data></Cell> ");

                                        }
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["HO_TEN(V/C)"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NamSinhVC"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + gioitinh + "</Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'> CMND </Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["CMNDVC"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NgayCapVC"].ToString() + "</Data></Cell> ");
                                        if (dr["CapTaiVC"].ToString() != "")
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>CA " + dr["CapTaiVC"].ToString() + "</Data></Cell> ");
                                        }
                                        else
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s69'></Cell> ");
                                        }
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["SoNha"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'></Data></Cell> ");

                                        if (dr["HO_TEN(V/C)"].ToString() != "")
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + strdia_ch + "</Data></Cell> ");
                                            if (!bimcanh)
                                            {
                                                sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strTenXa + "</Data></Cell> ");
                                                sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strTenHuyen + "</Data></Cell> ");
                                                sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strTenTinh + "</Data></Cell> ");
                                            }
                                            else
                                            {
                                                sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strxa + "</Data></Cell> ");
                                                sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strhuyen + "</Data></Cell> ");
                                                sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + strtinh + "</Data></Cell> ");

                                            }
                                        }
                                        else
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                            sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                            sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                            sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'></Data></Cell> ");
                                        }

                                        if (bimcanh)
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>1</Data></Cell> ");
                                        }
                                        else
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'></Data></Cell> ");
                                        }
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["SO_HOKHAU"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["NgayCapHK"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'></Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["LoaiDon"].ToString() + "</Data></Cell> ");

                                        if (dr["DuDieuKienCapGiay"].ToString() == "False")
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>0</Data></Cell> ");
                                        }
                                        else
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>1</Data></Cell> ");
                                        }
                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>1</Data></Cell> ");

                                        sw.WriteLine("  <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["TenLoaiGCN"].ToString() + "</Data></Cell> ");
                                        if (dr["SoPhatHanhGCN"].ToString() != "" && dr["SoPhatHanhGCN"].ToString() != "0")
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["SoPhatHanhGCN"].ToString() + "</Data></Cell> ");
                                        }
                                        else
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'></Data></Cell> ");
                                        }
                                        if (dr["SoGCN"].ToString() != "" && dr["SoGCN"].ToString() != "0")
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + Get_sogcnMellaza(dr["SoGCN"].ToString(), dr["Ma_DTSD"].ToString()) + "</Data></Cell> ");
                                        }
                                        else
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'></Data></Cell> ");
                                        }

                                        sw.WriteLine(" <Cell ss:StyleID='s80'><Data ss:Type='String'>" + dr["NgayCapGCN"].ToString() + "</Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s69'><Data ss:Type='String'>" + dr["MaVach"].ToString() + "</Data></Cell> ");

                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'></Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'>" + dr["GhiChu"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'></Data></Cell> ");
                                        if (dr["SoPhatHanhGCN"].ToString() != "" && dr["SoPhatHanhGCN"].ToString() != "0")
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'> UBND " + strTenHuyen + "</Data></Cell> ");
                                        }
                                        else
                                        {
                                            sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'> </Data></Cell> ");
                                        }
                                        sw.WriteLine(" <Cell ss:StyleID='s76'><Data ss:Type='String'>" + dr["CanCuPhapLy"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'></Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s66'><Data ss:Type='String'></Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["SoPhatHanhCu"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["SoVaoSoGCNCu"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["NgayCapCu"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["CoQuanCapCu"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["LyDo"].ToString() + "</Data></Cell> ");
                                        sw.WriteLine(" <Cell ss:StyleID='s79'><Data ss:Type='String'>" + dr["NamThanhLapBDCu"].ToString() + "</Data></Cell> ");


                                        sw.WriteLine(" </Row> ");
                                    }
                                }
                            }
                        }
                        i++;
                        if (i > 1000)
                        {
                            i = 0;
                            progressBar1.Value = 0;
                        }
                        progressBar1.PerformStep();
                    }
                }

                sw.WriteLine(" </Table> ");

                sw.WriteLine("   <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'> ");
                sw.WriteLine("   <PageSetup> ");
                sw.WriteLine("    <Header x:Margin='0.3'/> ");
                sw.WriteLine("   <Footer x:Margin='0.3'/> ");
                sw.WriteLine("    <PageMargins x:Bottom='0.75' x:Left='0.7' x:Right='0.7' x:Top='0.75'/> ");
                sw.WriteLine("    </PageSetup> ");
                sw.WriteLine("    <Print> ");
                sw.WriteLine("     <ValidPrinterInfo/> ");
                sw.WriteLine("     <HorizontalResolution>1200</HorizontalResolution> ");
                sw.WriteLine("    <VerticalResolution>1200</VerticalResolution> ");
                sw.WriteLine("    </Print> ");

                sw.WriteLine("    <Selected/> ");
                sw.WriteLine("    <Panes> ");
                sw.WriteLine("     <Pane> ");
                sw.WriteLine("     <Number>3</Number> ");
                sw.WriteLine("    <ActiveRow>7</ActiveRow> ");
                sw.WriteLine("     <ActiveCol>49</ActiveCol> ");
                sw.WriteLine("     </Pane> ");
                sw.WriteLine("    </Panes> ");

                sw.WriteLine("    <ProtectObjects>False</ProtectObjects> ");
                sw.WriteLine("    <ProtectScenarios>False</ProtectScenarios> ");
                sw.WriteLine("   </WorksheetOptions> ");

                sw.WriteLine("  </Worksheet> ");

                sw.WriteLine("  <Worksheet ss:Name='Sheet2'> ");
                sw.WriteLine("   <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1' ");
                sw.WriteLine("   x:FullRows='1' ss:DefaultRowHeight='15'> ");
                sw.WriteLine("   </Table> ");
                sw.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'> ");
                sw.WriteLine("   <PageSetup> ");
                sw.WriteLine("    <Header x:Margin='0.3'/> ");
                sw.WriteLine("    <Footer x:Margin='0.3'/> ");
                sw.WriteLine("    <PageMargins x:Bottom='0.75' x:Left='0.7' x:Right='0.7' x:Top='0.75'/> ");
                sw.WriteLine("   </PageSetup> ");
                sw.WriteLine("   <ProtectObjects>False</ProtectObjects> ");
                sw.WriteLine("  <ProtectScenarios>False</ProtectScenarios> ");
                sw.WriteLine("   </WorksheetOptions> ");
                sw.WriteLine("  </Worksheet> ");

                sw.WriteLine(" <Worksheet ss:Name='Sheet3'> ");
                sw.WriteLine("  <Table ss:ExpandedColumnCount='1' ss:ExpandedRowCount='1' x:FullColumns='1' ");
                sw.WriteLine("   x:FullRows='1' ss:DefaultRowHeight='15'> ");
                sw.WriteLine("  </Table> ");
                sw.WriteLine("   <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'> ");
                sw.WriteLine("    <PageSetup> ");
                sw.WriteLine("     <Header x:Margin='0.3'/> ");
                sw.WriteLine("     <Footer x:Margin='0.3'/> ");
                sw.WriteLine("     <PageMargins x:Bottom='0.75' x:Left='0.7' x:Right='0.7' x:Top='0.75'/> ");
                sw.WriteLine("   </PageSetup> ");
                sw.WriteLine("   <ProtectObjects>False</ProtectObjects> ");
                sw.WriteLine("  <ProtectScenarios>False</ProtectScenarios> ");
                sw.WriteLine("  </WorksheetOptions> ");
                sw.WriteLine("  </Worksheet> ");
                sw.WriteLine(" </Workbook> ");

            }
            else
            {
                sw.WriteLine(" <Styles>");
                sw.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
                sw.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
                sw.WriteLine(" <Borders/>");
                sw.WriteLine(" <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='11' ss:Color='#000000'/>");
                sw.WriteLine(" <Interior/>");
                sw.WriteLine(" <NumberFormat/>");
                sw.WriteLine(" <Protection/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s64'>");
                sw.WriteLine(" <Borders>");
                sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" </Borders>");
                sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s65'>");
                sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s66'>");
                sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
                sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s67'>");
                sw.WriteLine(" <Borders>");
                sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" </Borders>");
                sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
                sw.WriteLine(" <NumberFormat ss:Format='@'/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s93'>");
                sw.WriteLine(" <Borders>");
                sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" </Borders>");
                sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
                sw.WriteLine(" <Interior/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s95'>");
                sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                sw.WriteLine(" <Borders>");
                sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" </Borders>");
                sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/>");
                sw.WriteLine(" <Interior ss:Color='#FFFF00' ss:Pattern='Solid'/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s96'>");
                sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                sw.WriteLine(" <Borders>");
                sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" </Borders>");
                sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/>");
                sw.WriteLine(" <Interior ss:Color='#FFFF00' ss:Pattern='Solid'/>");
                sw.WriteLine(" <NumberFormat ss:Format='@'/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s97'>");
                sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                sw.WriteLine(" <Borders>");
                sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" </Borders>");
                sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/>");
                sw.WriteLine(" <Interior/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s112'>");
                sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                sw.WriteLine(" <Borders>");
                sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" </Borders>");
                sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s118'>");
                sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/>");
                sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1' ss:Italic='1'/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s119'>");
                sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s120'>");
                sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Bottom'/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s121'>");
                sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                sw.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='28' ss:Color='#333399'    ss:Bold='1'/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s122'>");
                sw.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='28' ss:Color='#333399'    ss:Bold='1'/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s123'>");
                sw.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='11' ss:Color='#333399'    ss:Bold='1'/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s124'>");
                sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                sw.WriteLine(" <Font ss:FontName='Calibri' x:Family='Swiss' ss:Size='11' ss:Color='#333399'    ss:Bold='1'/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s125'>");
                sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s126'>");
                sw.WriteLine(" <Alignment ss:Vertical='Bottom'/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s192'>");
                sw.WriteLine(" <Borders>");
                sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" </Borders>");
                sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
                sw.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/>");
                sw.WriteLine(" <NumberFormat ss:Format='0'/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s193'>");
                sw.WriteLine(" <Borders>");
                sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" </Borders>");
                sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
                sw.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s194'>");
                sw.WriteLine(" <Borders>");
                sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" </Borders>");
                sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
                sw.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/>");
                sw.WriteLine(" <NumberFormat ss:Format='Short Date'/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s195'>");
                sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>");
                sw.WriteLine(" <Borders>");
                sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" </Borders>");
                sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
                sw.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" <Style ss:ID='s196'>");
                sw.WriteLine(" <Borders>");
                sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>");
                sw.WriteLine(" </Borders>");
                sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
                sw.WriteLine(" <Interior ss:Color='#FFFFFF' ss:Pattern='Solid'/>");
                sw.WriteLine(" <NumberFormat ss:Format='@'/>");
                sw.WriteLine(" </Style>");
                sw.WriteLine(" </Styles>");

                sw.WriteLine(" <Worksheet ss:Name='Data'>");
                sw.WriteLine(" <Table ss:ExpandedColumnCount='55' ss:ExpandedRowCount='99999' x:FullColumns='1'   x:FullRows='1' ss:StyleID='s93' ss:DefaultRowHeight='15.75'>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='81'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='45'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='98.25' ss:Span='1'/>");
                sw.WriteLine(" <Column ss:Index='5' ss:StyleID='s64' ss:Width='99.75'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='64.5'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='114.75'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='83.25'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='52.5'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='51'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='95.25'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='88.5'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='79.5'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='102'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='78.75'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:AutoFitWidth='0'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='64.5'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='54'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='56.25' ss:Span='1'/>");
                sw.WriteLine(" <Column ss:Index='21' ss:StyleID='s64' ss:Width='65.25'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='59.25'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='69.75'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='82.5'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='48.75'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='40.5'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='44.25'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:AutoFitWidth='0' ss:Width='72.75'/>");
                sw.WriteLine(" <Column ss:StyleID='s112' ss:AutoFitWidth='0' ss:Width='72.75' ss:Span='1'/>");
                sw.WriteLine(" <Column ss:Index='31' ss:StyleID='s112' ss:Width='60.75'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='55.5'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='87'/>");
                sw.WriteLine(" <Column ss:StyleID='s67' ss:Width='93.75'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='137.25'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='69'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:AutoFitWidth='0' ss:Width='86.25'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='100.5'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='51'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='59.25'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='69'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='165.75'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='69'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='69'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='69'/>");
                sw.WriteLine(" <Column ss:StyleID='s64' ss:Width='69'/>");


                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='36.75' ss:StyleID='Default'>");
                sw.WriteLine(" <Cell ss:Index='5' ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:StyleID='s120'/>");
                sw.WriteLine(" <Cell ss:StyleID='s121'><Data ss:Type='String'>DỮ LIỆU VILIS EXCEL </Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s122'/>");
                sw.WriteLine(" <Cell ss:StyleID='s123'/>");
                sw.WriteLine(" <Cell ss:StyleID='s124'/>");
                sw.WriteLine(" <Cell ss:StyleID='s125'/>");
                sw.WriteLine(" <Cell ss:Index='15' ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:StyleID='s125'/>");
                sw.WriteLine(" <Cell ss:StyleID='s126'/>");
                sw.WriteLine(" <Cell ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:StyleID='s126'/>");
                sw.WriteLine(" <Cell ss:StyleID='s125'/>");
                sw.WriteLine(" <Cell ss:StyleID='s126'/>");
                sw.WriteLine(" <Cell ss:Index='29' ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:Index='33' ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:Index='39' ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:StyleID='s126'/>");
                sw.WriteLine(" <Cell ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:StyleID='s119'/>");
                sw.WriteLine(" <Cell ss:StyleID='s125'/>");
                sw.WriteLine(" <Cell ss:StyleID='s97'/>");
                sw.WriteLine(" <Cell ss:StyleID='s97'/>");
                sw.WriteLine(" <Cell ss:StyleID='s97'/>");
                sw.WriteLine(" <Cell ss:StyleID='s97'/>");
                sw.WriteLine(" </Row>");

                sw.WriteLine(" <Row ss:StyleID='s97'>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>STT</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>STT</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Mã đối tượng</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Tên</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Số nhà, ngõ, ngách</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Đường, phố</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>KDC - thường trú</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Giới tính</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Năm sinh</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Năm mất</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Loại giấy tờ</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Số giấy tờ</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Ngày cấp giấy tờ</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Nơi cấp giấy tờ</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Họ tên 2</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Số nhà</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>đường</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>KDC2</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Năm sinh 2</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Năm mất 2</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Loại giấy tờ 2</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Số giấy tờ 2</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Ngày giấy tờ 2</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Nơi cấp giấy tờ 2</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Tờ bản đồ</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Thửa số</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Diện tích</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Xứ đồng</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Tờ BĐ cũ</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Thửa cũ</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>MDSD</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Diện tích thổ</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Nguồn gốc</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s96'><Data ss:Type='String'>Thời hạn sử dụng</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Quá trình sử dụng</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Loại GCN</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>SH Giấy</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Mã Vạch, số hồ sơ</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Số vào sổ</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Ngày cấp</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Số  hồ sơ gốc</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Căn cứ pháp lý</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Nguồn gốc đất ở</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Đăng ký</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Loại đơn</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Nơi cấp GCN</Data></Cell>");
                sw.WriteLine(" </Row>");

                sw.WriteLine(" <Row ss:StyleID='s97'>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Người đăng ký</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>đăng ký</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>GDC, THK: TT17</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>dưới xã: thôn, xóm, ấp…</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Null: nam, 1 nữ</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>CMND.CSQ. HC</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>12131413</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>LUK</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Mã TT17, TT09</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s96'><Data ss:Type='String'>30/12/2030</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>ghi chú: thoải mái</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>NĐ 88, 2003</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>AD2134324</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>Qđịnh cấp giấy</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" <Cell ss:StyleID='s95'/>");
                sw.WriteLine(" </Row>");

                sw.WriteLine(" <Row ss:StyleID='s97'>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>1</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>2</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>3</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>4</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>5</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>6</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>7</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>8</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>9</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>10</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>11</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>12</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>13</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>14</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>15</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>16</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>17</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>18</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>19</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>20</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>21</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>22</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>23</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>24</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>25</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>26</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>27</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>28</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>29</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>30</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>31</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>32</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>33</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>34</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>35</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>36</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>37</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>38</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>39</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='Number'>40</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>41</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>42</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>43</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>44</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>45</Data></Cell>");
                sw.WriteLine(" <Cell ss:StyleID='s95'><Data ss:Type='String'>46</Data></Cell>");
                sw.WriteLine(" <Cell ss:Index='50' ss:StyleID='s93'/>");
                sw.WriteLine(" <Cell ss:StyleID='s93'/>");
                sw.WriteLine(" <Cell ss:StyleID='s93'/>");
                sw.WriteLine(" <Cell ss:StyleID='s93'/>");
                sw.WriteLine(" </Row>");


                // Viet du lieu

                int countso25 = 0;

                strSQL = " Select a.*, c.VietTat, d.*, SH_BD, Ma_Thua, Dien_Tich, DienTichTho, Ma_MDSD, Dia_Danh, ToCu, ThuaCu,";
                strSQL += " NguonGocTat, SoPhatHanhGCN, SoGCN, NgayCapGCN, MaVach, QuaTrinhThayDoi, HanSuDung, CanCuPhapLy, NguonGocDatO, LoaiDon, NoiCapGCN  ";

                strSQL += " From ChuSD a, ThuaDat b , DTSD c, LoaiGiayCN d Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and c.Ma_DTSD = a.Ma_DTSD ";
                strSQL = strSQL + " and b.MSLoaiGCN = d.MSLoaiGCN  and a.Ma_Xa = '" + (LIS.Components.GlobalDefining.strMaXa ?? "").Replace("'", "''") + "'";

                strSQL += " order by  SH_BD, Ma_Thua, codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89, Ho_CSD ";

                oDB.ConnectDB(strSQL);

                if (oDB.oDataSet.Tables.Count > 0)
                {
                    System.Data.DataTable dt = oDB.oDataSet.Tables[0];

                    int iorder = 0;  String strma_csd1 = "";
                    int iorder2 = 0; String strma_csd3 = "";
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        iorder++;
                        int noi8 = 1;
                        if (strma_csd3 != dr["Ma_CSD"].ToString()) { iorder2++; }

                        if (!bool.Parse(dr["Gioi_Tinh"].ToString()))
                        {
                            noi8 = 0;
                        }

                        String strdadanh1 = dr["Dia_DanhO"].ToString().Trim();
                        if (strdadanh1 != "Xâm canh" && strdadanh1 != "Xâm canh" && strdadanh1 != "Xâm canh" && strdadanh1 != "Xâm canh")
                        {
                            strdadanh1 = strdadanh1; 
                        }
                        else
                        {
                            strdadanh1 = dr["Dia_Chi"].ToString();
                        }

                        string strDiaChiVC = strdadanh1;
                        if (dr["DiaChiVC"].ToString() != "") strDiaChiVC = dr["DiaChiVC"].ToString();

                        sw.WriteLine(" <Row ss:StyleID='s193'>");
                        sw.WriteLine(" <Cell><Data ss:Type='Number'>" + iorder2 + "</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='Number'>" + iorder + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s195'><Data ss:Type='String'>" + dr["VietTat"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>" + dr["Ho_CSD"].ToString() + " " + dr["Ten_CSD"].ToString().Replace('<', ' ').Replace('>', ' ') + "</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>" + dr["SoNha"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>" + dr["SoNha"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s195'><Data ss:Type='String'>" + strdadanh1 + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s195'><Data ss:Type='String'>" + noi8 + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s195'><Data ss:Type='String'>" + dr["Nam_Sinh"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>" + dr["NamMat"].ToString() + "</Data></Cell>");

                        sw.WriteLine(" <Cell ss:StyleID='s195'><Data ss:Type='String'>CMND</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s195'><Data ss:Type='String'>" + dr["So_CMND"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s195'><Data ss:Type='String'>" + dr["Ngay_Cap"].ToString() + "</Data></Cell>");
                        if (dr["Cap_Tai"].ToString() != "")
                        {
                            sw.WriteLine(" <Cell><Data ss:Type='String'>CA " + dr["Cap_Tai"].ToString() + "</Data></Cell>");
                        }
                        else
                        {
                            sw.WriteLine(" <Cell><Data ss:Type='String'></Data></Cell>");
                        }
                        sw.WriteLine(" <Cell><Data ss:Type='String'>" + dr["HO_TEN(V/C)"].ToString().Replace('<', ' ').Replace('>', ' ') + "</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>" + dr["SoNha"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>" + dr["SoNha"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s195'><Data ss:Type='String'>" + strDiaChiVC + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s195'><Data ss:Type='String'>" + dr["NamSinhVC"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>" + dr["NamMatVC"].ToString() + "</Data></Cell>");

                        sw.WriteLine(" <Cell ss:StyleID='s195'><Data ss:Type='String'>CMND</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>" + dr["CMNDVC"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>" + dr["NgayCapVC"].ToString() + "</Data></Cell>");
                        if (dr["CapTaiVC"].ToString() != "" && dr["HO_TEN(V/C)"].ToString() != "")
                        {
                            sw.WriteLine(" <Cell><Data ss:Type='String'>CA " + dr["CapTaiVC"].ToString() + "</Data></Cell>");
                        }
                        else
                        {
                            sw.WriteLine(" <Cell><Data ss:Type='String'></Data></Cell>");
                        }

                        sw.WriteLine(" <Cell ss:StyleID='s195'><Data ss:Type='String'>" + dr["SH_BD"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s195'><Data ss:Type='String'>" + dr["Ma_Thua"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='Number'>" + dr["Dien_Tich"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s195'><Data ss:Type='String'>" + dr["Dia_Danh"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>" + dr["ToCu"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>" + dr["ThuaCu"].ToString() + "</Data></Cell>");

                        if (dr["Ma_MDSD"].ToString().Trim().Length < 5)
                        {
                            sw.WriteLine(" <Cell><Data ss:Type='String'>" + dr["Ma_MDSD"].ToString() + "</Data></Cell>");
                        }
                        else
                        {
                            String[] ar = dr["Ma_MDSD"].ToString().Trim().Split('*');

                            if (ar.Length > 1)
                            {
                                strma_csd1 = ar[0] + "+" + ar[1];
                            }
                            else
                            {
                                strma_csd1 = dr["Ma_MDSD"].ToString().Trim();
                            }
                            sw.WriteLine(" <Cell><Data ss:Type='String'>" + strma_csd1 + "</Data></Cell>");

                        }

                        if (dr["DienTichTho"].ToString() != "" && dr["DienTichTho"].ToString() != "0")
                        {
                            sw.WriteLine(" <Cell><Data ss:Type='Number'>" + dr["DienTichTho"].ToString() + "</Data></Cell>");
                        }
                        else
                        {
                            sw.WriteLine(" <Cell></Cell>");

                        }

                        sw.WriteLine(" <Cell ss:StyleID='s195'><Data ss:Type='String'>" + dr["NguonGocTat"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>" + dr["QuaTrinhThayDoi"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s195'><Data ss:Type='String'>" + dr["HanSuDung"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s195'><Data ss:Type='String'>" + dr["VietTatLoaiGCN"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s195'><Data ss:Type='String'>" + dr["SoPhatHanhGCN"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:StyleID='s195'><Data ss:Type='String'>" + dr["MaVach"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>" + Get_sogcnMellaza(dr["SoGCN"].ToString(), dr["Ma_DTSD"].ToString()) + "</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>" + dr["NgayCapGCN"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>" + GetNophapsohosogoc(dr["SoGCN"].ToString()) + "</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>" + dr["CanCuPhapLy"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>" + dr["NguonGocDatO"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>" + dr["DN"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>" + dr["LoaiDon"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell><Data ss:Type='String'>" + dr["NoiCapGCN"].ToString() + "</Data></Cell>");
                        sw.WriteLine(" <Cell ss:Index='50' ss:StyleID='s93'/>");
                        sw.WriteLine(" </Row>");
                        strma_csd3 = dr["Ma_CSD"].ToString();
                        countso25++;
                        if (countso25 > 1000)
                        {
                            countso25 = 0;
                            progressBar1.Value = 0;
                        }
                        progressBar1.PerformStep();
                    }
                }

                sw.WriteLine(" </Table>");
                sw.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                sw.WriteLine(" <PageSetup>");
                sw.WriteLine(" <Header x:Margin='0.3'/>");
                sw.WriteLine(" <Footer x:Margin='0.3'/>");
                sw.WriteLine(" <PageMargins x:Bottom='0.75' x:Left='0.7' x:Right='0.7' x:Top='0.75'/>");
                sw.WriteLine(" </PageSetup>");
                sw.WriteLine(" <Print>");
                sw.WriteLine(" <ValidPrinterInfo/>");
                sw.WriteLine(" <HorizontalResolution>600</HorizontalResolution>");
                sw.WriteLine(" <VerticalResolution>600</VerticalResolution>");
                sw.WriteLine(" </Print>");
                sw.WriteLine(" <TabColorIndex>13</TabColorIndex>");
                sw.WriteLine(" <Selected/>");
                sw.WriteLine(" <Panes>");
                sw.WriteLine(" <Pane>");
                sw.WriteLine("  <Number>3</Number>");
                sw.WriteLine(" <ActiveCol>47</ActiveCol>");
                sw.WriteLine(" </Pane>");
                sw.WriteLine(" </Panes>");
                sw.WriteLine(" <ProtectObjects>False</ProtectObjects>");
                sw.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                sw.WriteLine("  </WorksheetOptions>");
                sw.WriteLine("  </Worksheet>");
                sw.WriteLine("  <Worksheet ss:Name='Giai thich'>");
                sw.WriteLine(" <Table ss:ExpandedColumnCount='4' ss:ExpandedRowCount='28' x:FullColumns='1'");
                sw.WriteLine("  x:FullRows='1' ss:StyleID='s65' ss:DefaultRowHeight='15.75'>");
                sw.WriteLine(" <Column ss:StyleID='s65' ss:Width='69'/>");
                sw.WriteLine(" <Column ss:StyleID='s65' ss:Width='96'/>");
                sw.WriteLine(" <Column ss:StyleID='s65' ss:Width='660.75'/>");
                sw.WriteLine(" <Column ss:StyleID='s65' ss:AutoFitWidth='0' ss:Width='85.5'/>");
                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='129' ss:StyleID='s66'>");
                sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s118'><ss:Data ss:Type='String'");
                sw.WriteLine("  xmlns='http://www.w3.org/TR/REC-html40'><B><I><Font");
                sw.WriteLine(" html:Color='#000000'>NHỮNG CHÚ Ý:&#10;</Font></I></B><I><Font");
                sw.WriteLine(" html:Color='#000000'>- Dữ liệu nhập theo chuẩn Unicode&#10;- Dữ liệu không xác định không nhập: thí dụ có số CMTND nhưng vẫn có thể không có ngày cấp, nơi cấp...&#10;- Bảng dữ liệu không bao gồm đăng ký cho đối tượng </Font></I><B><I><Font");
                sw.WriteLine(" html:Color='#000000'>nhà</Font></I></B><I><Font");
                sw.WriteLine(" html:Color='#000000'> và </Font></I><B><I><Font");
                sw.WriteLine(" html:Color='#000000'>tài sản khác</Font></I></B><I><Font");
                sw.WriteLine(" html:Color='#000000'>&#10;- Không đăng ký cấp GCN cho hình thức Đồng sử dụng&#10;- Đối với các chủ có địa chỉ thường trú không phải ĐVHC đang thực hiện phải nhập bổ sung địa chỉ trên phần mềm (PM)</Font></I></ss:Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>A</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Đợt đăng ký</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Đợt đăng ký: là đợt cấp giấy</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>B</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>ID_Đăng ký</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Phân biệt một chủ có nhiều đăng ký, nhiều GCN khác nhau</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>C</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Đối tượng</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Nhập mã đối tượng sử dụng đất: theo TT17 có 13 loại đối tượng (nếu dữ liệu GCN 2003 theo TT09)</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>D</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Tên</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Tên cá nhân hoặc tên tổ chức - phải nhập thống nhất để phân biệt các chủ</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>E</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Số nhà</Data></Cell>");
                sw.WriteLine(" <Cell><ss:Data ss:Type='String' xmlns='http://www.w3.org/TR/REC-html40'><Font");
                sw.WriteLine(" html:Color='#000000'>Đối với khu vực đô thị nếu có số nhà hoặc địa chỉ trụ sở tổ chức. </Font><B><I><Font");
                sw.WriteLine(" html:Color='#FF0000'>Số nhà-ngõ-ngách: 12-12/20-122 hiểu là: số nhà 12 ngõ 12/20 ngách 122 cách nhau dấu -</Font></I></B></ss:Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>F</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Đường phố</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Nhập tên đường phố - tên đường phố phải thống nhất một kiểu trong cả form</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>G</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Khu dân cư</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Địa danh dưới cấp xã phường: xóm, thôn, ấp… chương trình tự động kiểm soát ĐVHC còn lại</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>H</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Giới tính</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Khi đối tượng sử dụng đất là HGC thì Nam = Null/rỗng; Nữ = 1</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>I,J</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Năm sinh/mất</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Nhập năm sinh, năm mất: 1990, 2002…</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>K</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Giấy tờ</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Có 3 loại chính là: CMND.CSQ.HC là Chứng minh thư ND, CMT quân sự và hộ chiếu</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>L,M,N</Data></Cell>");
                sw.WriteLine(" <Cell ss:Index='3'><Data ss:Type='String'>Số giấy, ngày cấp, nơi cấp: Ngày cấp nhập kiểu Date: dd/MM/yyyy như 20/10/1998</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>O</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Tên chủ 2</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Nhập tên chủ thứ hai trong gia đình</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>P, Q, R</Data></Cell>");
                sw.WriteLine(" <Cell ss:Index='3'><ss:Data ss:Type='String'");
                sw.WriteLine(" xmlns='http://www.w3.org/TR/REC-html40'><Font");
                sw.WriteLine(" html:Color='#000000'>Tương tự chủ 1. </Font><B><I><Font");
                sw.WriteLine(" html:Color='#000000'>Chú ý:</Font></I></B><Font");
                sw.WriteLine(" html:Color='#000000'> nếu không nhập chương trình hiểu địa chỉ thường trú giống chủ 1</Font></ss:Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>S-X</Data></Cell>");
                sw.WriteLine(" <Cell ss:Index='3'><Data ss:Type='String'>Từ S đến X nhập tương tự chủ 1</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Y,Z</Data></Cell>");
                sw.WriteLine(" <Cell ss:Index='3'><Data ss:Type='String'>Nhập số hiệu mảnh bản đồ, số hiệu thửa, diện tích: đối với các loại đất DGT, DTL… có thể để số hiệu thửa = 0</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>AA</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Diện tích</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>nhập theo kiểu 105.5 (không được nhập 105,5)</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>AB</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Dt SD riêng</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Rỗng là sử dụng riêng toàn bộ diện tích, nếu nhập là trường hợp THỦA PHỤ đăng ký cho nhiều chủ, VD thửa lớn 1000m nhưng chỉ sử dụng riêng trong đó 200m</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>AC, AD</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Tờ cũ thửa cũ</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Nếu có nhập để quản lý</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>AE</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>MĐSD</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Mục đích sử dụng nhập loại đất LUC, LUK, không nhập nhóm đất như LUA. Đa mục đích nhập loại đất ở trước ONT+LUK</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>AF</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Nguồn gốc giao đất</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Nguồn gốc theo TT17 CN-KTT, CN-CTT… nguồn gốc theo TT09: GD-KTT, GD-CTT…</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>AG</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Thời hạn SD</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Nhập kiểu Date: dd/MM/yyyy như 20/10/2030 hoặc 10/2030 hoặc chỉ nhập năm 2030 nhưng phải thống nhất, đất đa đa mục đích thì nhập thời hạn đất thêm, ngầm định ONT, ODT là lâu dài</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>AH</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Quá trình SD</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Nhập quá trình sử dụng đất nếu có: nhập thoải mái khoảng 1000 ký tự</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>AI</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Loại GCN</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Nhập loại GCN có 2 loại: GCN2003 và GCN2009 còn các loại GCN 60, 90 và GCN khác về nhà nhập bằng phần mềm</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>AJ</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Số hiệu GCN</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>GCN2009: AB000001, GCN2003 G0000001…</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>AK</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Mã vạch, mã HS</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>nếu là GCN2009 thì nhập giá trị này: là mã hồ sơ và mã vạch: thông thường khi in GCN mới nhập mã này bằng phần mềm</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>AL, AM, AN</Data></Cell>");
                sw.WriteLine(" <Cell ss:Index='3'><Data ss:Type='String'>Số vào sổ, ngày cấp GCN, số hồ sơ gốc: những thông tin này nhập vào Form đối với các HS đã cấp GCN rồi.</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" <Row>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>AO</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Căn cứ pháp lý</Data></Cell>");
                sw.WriteLine(" <Cell><Data ss:Type='String'>Nhập số căn cứ pháp lý liên quan như tờ trình ngày dd/MM/yyyy hoặc số quyết định: Quyết định 123/QĐ-UB… tối đa 256 ký tự</Data></Cell>");
                sw.WriteLine(" </Row>");
                sw.WriteLine(" </Table>");
                sw.WriteLine("  <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                sw.WriteLine(" <PageSetup>");
                sw.WriteLine(" <Header x:Margin='0.3'/>");
                sw.WriteLine(" <Footer x:Margin='0.3'/>");
                sw.WriteLine(" <PageMargins x:Bottom='0.75' x:Left='0.7' x:Right='0.7' x:Top='0.75'/>");
                sw.WriteLine(" </PageSetup>");
                sw.WriteLine(" <Print>");
                sw.WriteLine(" <ValidPrinterInfo/>");
                sw.WriteLine(" <PaperSizeIndex>9</PaperSizeIndex>");
                sw.WriteLine(" <HorizontalResolution>300</HorizontalResolution>");
                sw.WriteLine(" <VerticalResolution>300</VerticalResolution>");
                sw.WriteLine(" </Print>");
                sw.WriteLine(" <TabColorIndex>15</TabColorIndex>");
                sw.WriteLine(" <Panes>");
                sw.WriteLine(" <Pane>");
                sw.WriteLine("  <Number>3</Number>");
                sw.WriteLine("  <RangeSelection>R1C1:R1C4</RangeSelection>");
                sw.WriteLine(" </Pane>");
                sw.WriteLine(" </Panes>");
                sw.WriteLine(" <ProtectObjects>False</ProtectObjects>");
                sw.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
                sw.WriteLine("  </WorksheetOptions>");
                sw.WriteLine("  </Worksheet>");
                sw.WriteLine("  </Workbook>");
            }
            sw.Close();

            AfterExport();
            progressBar1.Value = 0;

            System.Windows.Forms.DialogResult result;
            result = System.Windows.Forms.MessageBox.Show("Đã chuyển dữ liệu từ MELLAZA sang file Excel ViLis !", LIS.Components.GlobalDefining.messCaption);
            progressBar1.Visible = false;
        }
    }
}
