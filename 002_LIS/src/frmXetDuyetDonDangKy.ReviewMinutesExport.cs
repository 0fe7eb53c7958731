/*
 * Writes a SpreadsheetML (Excel XML) workbook to a file under the application folder and then
 * opens it through the shell. A first query lists the distinct Dia_DanhO values, and each one
 * becomes its own worksheet. Each sheet gets a fixed heading and attendee block, four counts from
 * SumSoHo and SumSoThua, and one or three table rows per parcel row from a second query. It ends
 * with result counts from SumSoThuaTinhTrang and a signature block. The Styles block must be
 * written before any Worksheet, and the form fields strSQLStatement, accTable and tbTam are reused
 * by both queries.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using LIS.Components;

namespace LIS
{
    public partial class frmXetDuyetDonDangKy : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs both queries and all of the file writing in one synchronous pass, and pbLapBan is
        /// the only feedback until the closing message box. It reads txtBBXD, rdLapBan, strTenXa,
        /// strTenHuyen and strTenXaDiaChi from the form. An exception from a query, from a
        /// Convert.ToBoolean call or from the file write ends the method before the message box and
        /// Process.Start, so in that case no workbook is opened.
        /// </summary>
        private void LapBienBanXetDuyet()
        {
            // The array holds the first query's place names, sized to its row count. The names are
            // copied out because accTable and tbTam are overwritten by the per-sheet query inside
            // the loop, so the list has to be kept somewhere that query cannot reach.
            string[] arrayCondat;
            // isoCondat first serves as the fill position for arrayCondat. It is then reset and
            // reused as the sheet loop counter, so every later arrayCondat[isoCondat] refers to
            // the sheet currently being written.
            int isoCondat = 0;
            bool boolNgayXD;
            int NgayXD;
            // When txtBBXD holds "3", NgayXD becomes 3 and every query below gets " and
            // DotXetDuyet = 3". Text such as "", "abc" or "3a" fails to parse and leaves NgayXD at
            // 0, and the NgayXD != 0 checks then drop that filter entirely. A negative number like
            // "-2" parses and is applied as written.
            boolNgayXD = int.TryParse(txtBBXD.Text, out NgayXD);
            // The output folder is <StartupPath>\<strMaXa>\CongKhaiXetDuyet, so each value of
            // GlobalDefining.strMaXa gets its own folder beside the executable.
            string strTenDiaChi = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\CongKhaiXetDuyet";
            if (!Directory.Exists(strTenDiaChi))
            {
                // Directory.CreateDirectory also creates any missing parent folders. A first run
                // on a machine with no <strMaXa> folder therefore succeeds in one call.
                System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(strTenDiaChi);
            }
            // The raw text of txtBBXD is used, not the parsed NgayXD. "3" gives 3BBXetDuyet.xls,
            // "03" gives a different file 03BBXetDuyet.xls, and empty text gives BBXetDuyet.xls.
            // The content is XML even though the extension is .xls.
            string ExcelFilePath = Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\CongKhaiXetDuyet\\" + txtBBXD.Text + "BBXetDuyet.xls";
            StreamWriter sw;
            // StreamWriter(string) truncates an existing file of the same name and writes UTF-8
            // without a byte-order mark. The XML declaration below names no encoding, so readers
            // assume UTF-8 and the Vietnamese text comes through unchanged. If another program
            // holds the file open, this constructor throws IOException before anything is written.
            sw = new StreamWriter(ExcelFilePath);
            // The XML declaration has to be the very first thing in the file. The mso-application
            // processing instruction on the next line tells Office tools that this XML is a
            // spreadsheet.
            sw.WriteLine("<?xml version='1.0'?> ");
            sw.WriteLine(" <?mso-application progid='Excel.Sheet'?> ");
            // The root element binds the ss, x, o and html prefixes used by the attributes below.
            // Its default namespace equals the ss namespace, so unprefixed elements such as Row,
            // Cell and Data belong to the spreadsheet schema. Attributes like ss:StyleID and
            // x:Family would be unresolved without these declarations.
            sw.WriteLine(" <Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet' ");
            sw.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office' ");
            sw.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel' ");
            sw.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet' ");
            sw.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'> ");
            // The document properties are a fixed block written the same way on every export. They
            // do not describe this run and have no effect on any cell content.
            sw.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'> ");
            sw.WriteLine(" <Author>Crystal Decisions</Author> ");
            sw.WriteLine(" <Description>Powered by Crystal</Description> ");
            sw.WriteLine(" <LastAuthor>NGUOIDUNG</LastAuthor> ");
            sw.WriteLine(" <LastPrinted>2013-01-29T07:00:19Z</LastPrinted> ");
            sw.WriteLine(" <Created>2010-11-29T16:41:49Z</Created> ");
            sw.WriteLine(" <LastSaved>2013-01-29T09:12:34Z</LastSaved> ");
            sw.WriteLine(" <Version>14.00</Version> ");
            sw.WriteLine(" </DocumentProperties> ");
            // Palette slots 39 to 55 are redefined here. None of the styles below uses a palette
            // index; they give colours directly as RGB text such as #000000 and #FFFFFF.
            sw.WriteLine(" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'> ");
            sw.WriteLine(" <AllowPNG/> ");
            sw.WriteLine(" <Colors> ");
            sw.WriteLine(" <Color> ");
            sw.WriteLine(" <Index>39</Index> ");
            sw.WriteLine(" <RGB>#E3E3E3</RGB> ");
            sw.WriteLine(" </Color> ");
            sw.WriteLine(" <Color> ");
            sw.WriteLine(" <Index>40</Index> ");
            sw.WriteLine(" <RGB>#33CCCC</RGB> ");
            sw.WriteLine(" </Color> ");
            sw.WriteLine(" <Color> ");
            sw.WriteLine(" <Index>41</Index> ");
            sw.WriteLine(" <RGB>#99CC00</RGB> ");
            sw.WriteLine(" </Color> ");
            sw.WriteLine(" <Color> ");
            sw.WriteLine(" <Index>42</Index> ");
            sw.WriteLine(" <RGB>#FFCC00</RGB> ");
            sw.WriteLine(" </Color> ");
            sw.WriteLine(" <Color> ");
            sw.WriteLine(" <Index>43</Index> ");
            sw.WriteLine(" <RGB>#FF9900</RGB> ");
            sw.WriteLine(" </Color> ");
            sw.WriteLine(" <Color> ");
            sw.WriteLine(" <Index>44</Index> ");
            sw.WriteLine(" <RGB>#FF6600</RGB> ");
            sw.WriteLine(" </Color> ");
            sw.WriteLine(" <Color> ");
            sw.WriteLine(" <Index>45</Index> ");
            sw.WriteLine(" <RGB>#666699</RGB> ");
            sw.WriteLine(" </Color> ");
            sw.WriteLine(" <Color> ");
            sw.WriteLine(" <Index>46</Index> ");
            sw.WriteLine(" <RGB>#969696</RGB> ");
            sw.WriteLine(" </Color> ");
            sw.WriteLine(" <Color> ");
            sw.WriteLine(" <Index>47</Index> ");
            sw.WriteLine(" <RGB>#003366</RGB> ");
            sw.WriteLine(" </Color> ");
            sw.WriteLine(" <Color> ");
            sw.WriteLine(" <Index>48</Index> ");
            sw.WriteLine(" <RGB>#339966</RGB> ");
            sw.WriteLine(" </Color> ");
            sw.WriteLine(" <Color> ");
            sw.WriteLine(" <Index>49</Index> ");
            sw.WriteLine(" <RGB>#003300</RGB> ");
            sw.WriteLine(" </Color> ");
            sw.WriteLine(" <Color> ");
            sw.WriteLine(" <Index>50</Index> ");
            sw.WriteLine(" <RGB>#333300</RGB> ");
            sw.WriteLine(" </Color> ");
            sw.WriteLine(" <Color> ");
            sw.WriteLine(" <Index>51</Index> ");
            sw.WriteLine(" <RGB>#993300</RGB> ");
            sw.WriteLine(" </Color> ");
            sw.WriteLine(" <Color> ");
            sw.WriteLine(" <Index>52</Index> ");
            sw.WriteLine(" <RGB>#993366</RGB> ");
            sw.WriteLine(" </Color> ");
            sw.WriteLine(" <Color> ");
            sw.WriteLine(" <Index>53</Index> ");
            sw.WriteLine(" <RGB>#333399</RGB> ");
            sw.WriteLine(" </Color> ");
            sw.WriteLine(" <Color> ");
            sw.WriteLine(" <Index>54</Index> ");
            sw.WriteLine(" <RGB>#333333</RGB> ");
            sw.WriteLine(" </Color> ");
            sw.WriteLine(" <Color> ");
            sw.WriteLine(" <Index>55</Index> ");
            sw.WriteLine(" <RGB>#999999</RGB> ");
            sw.WriteLine(" </Color> ");
            sw.WriteLine(" </Colors> ");
            sw.WriteLine(" </OfficeDocumentSettings> ");
            // These are workbook window settings and protection flags. ProtectStructure False
            // leaves users free to add, rename, move or delete the generated sheets after the
            // workbook opens.
            sw.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'> ");
            sw.WriteLine(" <WindowHeight>8640</WindowHeight> ");
            sw.WriteLine(" <WindowWidth>14400</WindowWidth> ");
            sw.WriteLine(" <WindowTopX>0</WindowTopX> ");
            sw.WriteLine(" <WindowTopY>0</WindowTopY> ");
            sw.WriteLine(" <TabRatio>500</TabRatio> ");
            sw.WriteLine(" <ProtectStructure>False</ProtectStructure> ");
            sw.WriteLine(" <ProtectWindows>False</ProtectWindows> ");
            sw.WriteLine(" </ExcelWorkbook> ");

            // Every ss:StyleID used on a Row, Column or Cell later in the file must be defined in
            // this block, each ss:ID only once. Excel refuses a workbook that references an
            // undefined style or defines one twice. Adding a new cell style means adding its
            // definition here, before </Styles>.
            sw.WriteLine(" <Styles>");
            // Default is the style a cell takes when it names none of its own. It sets top
            // alignment and black Arial text.
            sw.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'>");
            sw.WriteLine(" <Alignment ss:Vertical='Top'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='ARIAL' x:CharSet='1' ss:Color='#000000'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" <NumberFormat/>");
            sw.WriteLine(" <Protection/>");
            sw.WriteLine(" </Style>");
            // s56, s57 and s58 repeat the Default properties under their own names so they can
            // serve as parents. s68, s79, s135 and s136 derive from s56, most of the Arial and
            // Times New Roman text styles derive from s57, and m70662232 derives from s58. A child
            // style only lists the properties it changes.
            sw.WriteLine(" <Style ss:ID='s56' ss:Name='Normal_Sheet1'>");
            sw.WriteLine(" <Alignment ss:Vertical='Top'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='ARIAL' x:CharSet='1' ss:Color='#000000'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" <NumberFormat/>");
            sw.WriteLine(" <Protection/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s57' ss:Name='Normal_thon phuc thien'>");
            sw.WriteLine(" <Alignment ss:Vertical='Top'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='ARIAL' x:CharSet='1' ss:Color='#000000'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" <NumberFormat/>");
            sw.WriteLine(" <Protection/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s58' ss:Name='Normal_xom1-P.Thien'>");
            sw.WriteLine(" <Alignment ss:Vertical='Top'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='ARIAL' x:CharSet='1' ss:Color='#000000'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" <NumberFormat/>");
            sw.WriteLine(" <Protection/>");
            sw.WriteLine(" </Style>");
            // Two four-sided thin-border Times New Roman styles follow. Border Weight 1 is the
            // thinnest continuous line.
            sw.WriteLine(" <Style ss:ID='m70662192'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'    ss:ReadingOrder='LeftToRight' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='m70662232' ss:Parent='s58'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            // s65 and s66 are applied through the Table and Column elements, not to individual
            // cells. s66 centres contents and is set on columns 10, 11 and 13, while the other
            // defined columns use s65.
            sw.WriteLine(" <Style ss:ID='s65'>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s66'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            // s68 and s79 are underlined, centred 12-point Times New Roman. They are set only on
            // the empty cells of the two spacing rows under the title, so the underline appears
            // only if someone types into those cells.
            sw.WriteLine(" <Style ss:ID='s68' ss:Parent='s56'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'    ss:ReadingOrder='LeftToRight' ss:WrapText='1'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='1' ss:Size='12'    ss:Color='#000000' ss:Underline='Single'/>");
            sw.WriteLine(" </Style>");
            // s69 through s77 and s80 through s83 all derive from s57 and use 12- to 14-point
            // Arial. They format the empty padding cells in the result and signature rows near the
            // end of each sheet.
            sw.WriteLine(" <Style ss:ID='s69' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='ARIAL' x:Family='Swiss' ss:Size='14' ss:Color='#000000'    ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s70' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='ARIAL' x:Family='Swiss' ss:Size='14' ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s72' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='ARIAL' x:Family='Swiss' ss:Size='14' ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s73' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s74' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='ARIAL' x:CharSet='1' ss:Size='12' ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s75' ss:Parent='s57'>");
            sw.WriteLine(" <Font ss:FontName='ARIAL' x:Family='Swiss' ss:Size='13' ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s76' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Vertical='Top'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='ARIAL' x:Family='Swiss' ss:Size='13' ss:Color='#000000'    ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s77' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/>");
            sw.WriteLine(" <Font ss:FontName='ARIAL' x:Family='Swiss' ss:Size='13' ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");

            sw.WriteLine(" <Style ss:ID='s79' ss:Parent='s56'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'    ss:ReadingOrder='LeftToRight' ss:WrapText='1'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='1' ss:Size='12'    ss:Color='#000000' ss:Underline='Single'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s80' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s81' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='ARIAL' x:Family='Swiss' ss:Size='14' ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s82' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='ARIAL' x:CharSet='1' ss:Size='12' ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s83' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Font ss:FontName='ARIAL' x:Family='Swiss' ss:Size='13' ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");
            // s84 draws thin left, right and bottom borders but no top border. Parcel rows are
            // stacked, so each row's top edge is drawn by the bottom border of the row above it,
            // and the first parcel row gets its top line from the s90 heading row. It is the style
            // of almost every parcel data cell.
            sw.WriteLine(" <Style ss:ID='s84'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'    ss:ReadingOrder='LeftToRight' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");

            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");

            sw.WriteLine(" <Style ss:ID='s85'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'    ss:ReadingOrder='LeftToRight' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s88'>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s89'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            // s90 has all four borders with top-aligned, wrapped, centred text. It is used for the
            // column headings of each owner's table, and its borders close the grid that the s84
            // data cells continue.
            sw.WriteLine(" <Style ss:ID='s90'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'    ss:ReadingOrder='LeftToRight' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            // s91 is a bordered, wrapped, centred style with the default font size. It holds the
            // fixed reason text that appears next to a non-zero area difference.
            sw.WriteLine(" <Style ss:ID='s91'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");

            // s92 is a bordered, centred, wrapped style. It holds the conclusion text in the last
            // table column of each parcel row, and with MergeDown it can span the three-row
            // layout.
            sw.WriteLine(" <Style ss:ID='s92'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'    ss:ReadingOrder='LeftToRight' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s93'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'    ss:ReadingOrder='LeftToRight' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#FFFFFF'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s94'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'    ss:ReadingOrder='LeftToRight' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#FFFFFF'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s95'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");

            sw.WriteLine(" <Style ss:ID='s96'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'    ss:ReadingOrder='LeftToRight' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");

            sw.WriteLine(" <Style ss:ID='s97' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='ARIAL' x:Family='Swiss' ss:Size='13' ss:Color='#000000'    ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            // s98 and the following styles are the Times New Roman variants for the narrative part
            // of the sheet. s105 is centred, s108 left-aligned, s109 left bold, s110
            // right-aligned, s111 centred bold and s112 plain, mostly at 13 points. s106 is set as
            // the row style for most heading rows.
            sw.WriteLine(" <Style ss:ID='s98'>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s99' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'    ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s100' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'    ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s101' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'    ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s102' ss:Parent='s57'>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s103' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s104' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s105'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s106'>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s107'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s108'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s109'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s110'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Right' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s111'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s112'>");
            sw.WriteLine(" <Alignment ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");

            // s130 and s131 are four-sided bordered headings centred vertically. They are used for
            // the headings that span both heading rows through MergeDown, such as the cause and
            // conclusion columns.
            sw.WriteLine(" <Style ss:ID='s130'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'    ss:ReadingOrder='LeftToRight' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");

            sw.WriteLine(" <Style ss:ID='s131'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders>");
            sw.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1' ");
            sw.WriteLine("  ss:Color='#000000'/>");
            sw.WriteLine(" </Borders>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");

            // s132 is a left-aligned, top-aligned, bold, wrapping style. The owner line uses it
            // across 13 columns and 2 rows of 15.75 points, so a long name and address wraps
            // inside a 31.5-point-high box.
            sw.WriteLine(" <Style ss:ID='s132'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top' ss:ReadingOrder='LeftToRight'    ss:WrapText='1'/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" <Interior/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s133'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Center' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");

            // s135, s136 and s137 are the bold centred title styles for rows 1, 2 and 5 of each
            // sheet. Their sizes are 14 points, 13 points underlined, and 16 points.
            sw.WriteLine(" <Style ss:ID='s135' ss:Parent='s56'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'    ss:ReadingOrder='LeftToRight' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:CharSet='1' ss:Size='14'    ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s136' ss:Parent='s56'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'    ss:ReadingOrder='LeftToRight' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='13'    ss:Color='#000000' ss:Bold='1' ss:Underline='Single'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s137'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'    ss:ReadingOrder='LeftToRight' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='16'    ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");

            // s141 and s142 are bold 14-point headings for the results section. s149 to s159 are
            // 12-point styles for the closing notes, and s150 is the bold 13-point Arial used for
            // the signature captions.
            sw.WriteLine(" <Style ss:ID='s141' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'    ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s142' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Center'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='14'    ss:Color='#000000' ss:Bold='1'/>");
            sw.WriteLine(" </Style>");

            sw.WriteLine(" <Style ss:ID='s149' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s150' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Top'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='ARIAL' x:Family='Swiss' ss:Size='13' ss:Color='#000000'    ss:Bold='1'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s152' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Top' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s154' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Vertical='Top' ss:WrapText='1'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");
            sw.WriteLine(" <Style ss:ID='s159' ss:Parent='s57'>");
            sw.WriteLine(" <Alignment ss:Vertical='Top'/>");
            sw.WriteLine(" <Borders/>");
            sw.WriteLine(" <Font ss:FontName='Times New Roman' x:Family='Roman' ss:Size='12'    ss:Color='#000000'/>");
            sw.WriteLine(" </Style>");

            // The Styles block has to be closed before the first Worksheet element, which is why
            // all style definitions precede the loop.
            sw.WriteLine(" </Styles>");
            // strSQLStatement is a form field that the per-sheet query also uses, so it is reset
            // before each query is built.
            strSQLStatement = "";
            // When rdLapBan is checked, every non-blank Dia_DanhO is listed. Otherwise the same
            // list is produced without the 'Xâm canh' value. In both modes, ABS(DN) = 1 keeps rows
            // whose DN is 1 or -1, and the two tables are joined on Ma_Xa and Ma_CSD within the
            // current strMaXa.
            if (rdLapBan.Checked)
            {
                strSQLStatement = "Select DISTINCT Dia_DanhO from CHUSD a, ThuaDat b  Where a.Ma_Xa = b.Ma_Xa and a.Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                // Dia_DanhO <> " " drops a value that is a single space, and is not null drops
                // missing values. What remains is the set of names that become sheet names.
                strSQLStatement = strSQLStatement + " and a.Ma_CSD = b.Ma_CSD and ABS(DN) = 1 and Dia_DanhO <> \" \" and Dia_DanhO is not null ";
                // NgayXD is appended without quotes, so DotXetDuyet is compared as a number. For
                // example, 3 appends " and DotXetDuyet = 3", and 0 leaves every round included.
                if (NgayXD != 0)
                {
                    strSQLStatement = strSQLStatement + " and DotXetDuyet = " + NgayXD;
                }
                // Ordering by Dia_DanhO fixes the order of the worksheet tabs from left to right.
                strSQLStatement = strSQLStatement + " order by Dia_DanhO   ";
            }
            else
            {
                strSQLStatement = "Select DISTINCT Dia_DanhO from CHUSD a, ThuaDat b  Where a.Ma_Xa = b.Ma_Xa and a.Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                strSQLStatement = strSQLStatement + " and a.Ma_CSD = b.Ma_CSD and  ABS(DN) = 1 and Dia_DanhO <> \" \" and ";
                strSQLStatement = strSQLStatement + " Dia_DanhO is not null and (Dia_DanhO <> 'Xâm canh' and Dia_DanhO <> 'Xâm canh' and Dia_DanhO <> 'Xâm canh')";
                if (NgayXD != 0)
                {
                    strSQLStatement = strSQLStatement + " and DotXetDuyet = " + NgayXD;
                }
                strSQLStatement = strSQLStatement + " order by Dia_DanhO   ";

            }
            // The result is read from accTable.oDataSet after this call. The same accTable runs
            // the per-sheet query inside the loop, so its DataSet changes on every iteration.
            accTable.ConnectDB(strSQLStatement);

            // With no result table, no Worksheet is written, and the file holds only the workbook
            // header, the styles and the closing tag.
            if (accTable.oDataSet.Tables.Count > 0)
            {
                tbTam = accTable.oDataSet.Tables[0];
                int isogetSo;

                // isogetSo equals the number of sheets. Zero rows gives an empty array, and the
                // sheet loop does not run.
                isogetSo = tbTam.Rows.Count;
                arrayCondat = new string[isogetSo];
                isoCondat = 0;

                foreach (DataRow drCon in tbTam.Rows)
                {
                    // Trim removes surrounding spaces, so the name used for the sheet name, the
                    // sheet text and the Trim(...) = '...' filter of the second query is the same
                    // string.
                    arrayCondat[isoCondat] = drCon["Dia_DanhO"].ToString().Trim();
                    isoCondat = isoCondat + 1;
                }
                // tbTam can be disposed here because the names are already in arrayCondat. It is
                // reassigned from the per-sheet query further down.
                tbTam.Dispose();
                isoCondat = 0;
                // Each pass writes one complete Worksheet element for arrayCondat[isoCondat], from
                // the table header to WorksheetOptions.
                for (; isoCondat < isogetSo; isoCondat++)
                {
                    // The place name becomes the sheet name, XML-escaped. Excel refuses
                    // duplicate sheet names and sheet names longer than 31 characters or
                    // containing : \ / ? * [ ]. DISTINCT prevents exact duplicates.
                    sw.WriteLine(" <Worksheet ss:Name='" + System.Security.SecurityElement.Escape(arrayCondat[isoCondat]) + "'>");
                    // ExpandedColumnCount 17 covers the highest column any row reaches; the
                    // ss:Index 15 cells and the four trailing cells of rows 1 and 2 reach column
                    // 17. ExpandedRowCount 999999 is set high so the number of parcel rows does
                    // not have to be counted first, since Excel rejects a table with more rows
                    // than declared.
                    sw.WriteLine(" <Table ss:ExpandedColumnCount='17' ss:ExpandedRowCount='999999' x:FullColumns='1'");
                    sw.WriteLine(" x:FullRows='1' ss:StyleID='s65'>");
                    // Thirteen Column elements set widths in points for columns 1 to 13, and
                    // AutoFitWidth 0 keeps those widths fixed. MergeAcross 12 spans the start
                    // column plus 12 more, which is exactly these 13 columns. Columns 14 to 17
                    // keep the default width.
                    sw.WriteLine(" <Column ss:StyleID='s65' ss:Width='36.75'/>");
                    sw.WriteLine(" <Column ss:StyleID='s65' ss:AutoFitWidth='0' ss:Width='43.5'/>");
                    sw.WriteLine(" <Column ss:StyleID='s65' ss:Width='42.75'/>");
                    sw.WriteLine(" <Column ss:StyleID='s65' ss:Width='47.25'/>");
                    sw.WriteLine(" <Column ss:StyleID='s65' ss:Width='36.75'/>");
                    sw.WriteLine(" <Column ss:StyleID='s65' ss:Width='32.25'/>");
                    sw.WriteLine(" <Column ss:StyleID='s65' ss:AutoFitWidth='0' ss:Width='33'/>");
                    sw.WriteLine(" <Column ss:StyleID='s65' ss:Width='51.25'/>");
                    sw.WriteLine(" <Column ss:StyleID='s65' ss:AutoFitWidth='0' ss:Width='49.5'/>");
                    sw.WriteLine(" <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Width='74.25'/>");
                    sw.WriteLine(" <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Width='27.75'/>");
                    sw.WriteLine(" <Column ss:StyleID='s65' ss:AutoFitWidth='0' ss:Width='193.75'/>");
                    sw.WriteLine(" <Column ss:StyleID='s66' ss:AutoFitWidth='0' ss:Width='80'/>");
                    ///--------DONG THU NHAT --//
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='16.5' ss:StyleID='Default'>");
                    // The title is merged over columns 1 to 13, and the four empty s56 cells then
                    // fall in columns 14, 15, 16 and 17. That makes 17 columns, matching
                    // ExpandedColumnCount.
                    sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s135'><Data ss:Type='String'>CỘNG HÒA XÃ HỘI CHỦ NGHĨA VIỆT NAM</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s56'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s56'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s56'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s56'/>");
                    sw.WriteLine(" </Row>");
                    ///--------DONG THU HAI --//
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='16.5' ss:StyleID='Default'>");
                    // This row has the same layout as the first: text merged over 13 columns plus
                    // four empty cells up to column 17.
                    sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s136'><Data ss:Type='String'>Độc lập - Tự do - Hạnh phúc</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s56'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s56'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s56'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s56'/>");
                    sw.WriteLine(" </Row>");
                    ///--------DONG THU BA --//
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='16.5' ss:StyleID='Default'>");
                    // This is an empty spacing row of 17 styled cells, so the same column count is
                    // kept without any text.
                    sw.WriteLine(" <Cell ss:StyleID='s68'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s79'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s79'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s56'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s56'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s56'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s56'/>");
                    sw.WriteLine(" </Row>");
                    ///--------DONG THU TU--//
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='16.5' ss:StyleID='Default'>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s79'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s68'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s79'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s56'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s56'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s56'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s56'/>");
                    sw.WriteLine(" </Row>");
                    //-------DONG THU NAM---//
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='23.25' ss:StyleID='Default'>");
                    // The 23.25-point height leaves room for the 16-point bold s137 text, and
                    // AutoFitHeight 0 stops Excel from resizing the row.
                    sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s137'><Data ss:Type='String'>BIÊN BẢN HỌP XÉT DUYỆT ĐƠN ĐĂNG KÝ QUYỀN SỬ DỤNG ĐẤT</Data></Cell>");
                    sw.WriteLine(" </Row>");
                    //------DONG THU SAU--//
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='26.25' ss:StyleID='s106'>");
                    // SecurityElement.Escape turns &, <, >, quote and apostrophe into XML
                    // entities. A place name "A & B" is therefore stored as "A &amp; B" and
                    // displays as "A & B".
                    sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s105'><Data ss:Type='String'>( " + System.Security.SecurityElement.Escape(arrayCondat[isoCondat]) + ", " + strTenXa + " )</Data></Cell>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='45.75' ss:StyleID='s106'>");
                    // This paragraph is merged over 13 columns with the wrapping style s133.
                    // AutoFitHeight 0 keeps the row at 45.75 points however much text the inserted
                    // names add.
                    sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s133'><Data ss:Type='String'>     Hôm nay, vào lúc . . .  giờ . . . ngày . . . tháng . . . năm 201 . . , tại hội trường UBND " + strTenXa + ", Hội đồng tư vấn xét giao đất " + strTenXa + " tiến hành xét duyệt đơn xin cấp GCNQSDĐ của nhân dân: " + System.Security.SecurityElement.Escape(arrayCondat[isoCondat]) + ", " + strTenXa + ".</Data></Cell>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s109'><Data ss:Type='String'> Thành phần tham dự gồm có:</Data></Cell>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s109'><Data ss:Type='String'>I.Các thành viên của hội đồng:</Data></Cell>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    // In the attendee rows, column 1 holds the number and column 2 the
                    // right-aligned title. Columns 3 to 8 form a blank merged cell (MergeAcross 5
                    // means 6 columns), columns 9 to 11 hold the post, and columns 12 to 13 hold
                    // the role: 1 + 1 + 6 + 3 + 2 = 13.
                    sw.WriteLine(" <Cell ss:StyleID='s105'><Data ss:Type='String'>1/</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='String'>Ông:</Data></Cell>");
                    sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s108'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s108'><Data ss:Type='String'>Chủ tịch UBND </Data></Cell>");
                    sw.WriteLine(" <Cell ss:MergeAcross='1' ss:StyleID='s108'><Data ss:Type='String'>Chủ tịch Hội đồng</Data></Cell>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:StyleID='s105'><Data ss:Type='String'>2/</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='String'>Ông:</Data></Cell>");
                    sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s108'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s108'><Data ss:Type='String'>Địa chính xã</Data></Cell>");
                    // Here the role cell uses MergeAcross 2, so it spans columns 12 to 14, one
                    // column wider than the previous row.
                    sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s108'><Data ss:Type='String'>Ủy viên thường trực( Thư ký Hội đồng )</Data></Cell>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:StyleID='s105'><Data ss:Type='String'>3/</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='String'>Ông:</Data></Cell>");
                    sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s108'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s108'><Data ss:Type='String'>Địa chính xã</Data></Cell>");
                    // From this row on, the role fills column 12 alone and an empty s107 cell
                    // closes column 13.
                    sw.WriteLine(" <Cell ss:StyleID='s108'><Data ss:Type='String'>Thành viên</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s107'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:StyleID='s105'><Data ss:Type='String'>4/</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='String'>Ông:</Data></Cell>");
                    sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s108'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s108'><Data ss:Type='String'>VP UBND xã</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s108'><Data ss:Type='String'>Thành viên</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s107'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:StyleID='s105'><Data ss:Type='String'>5/</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='String'>Ông:</Data></Cell>");
                    sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s108'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s108'><Data ss:Type='String'>Tư pháp</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s108'><Data ss:Type='String'>Thành viên</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s107'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:StyleID='s105'><Data ss:Type='String'>6/</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='String'>Ông:</Data></Cell>");
                    sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s108'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s108'><Data ss:Type='String'>Kế hoạch UBND</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s108'><Data ss:Type='String'>Thành viên</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s107'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:StyleID='s105'><Data ss:Type='String'>7/</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='String'>Ông:</Data></Cell>");
                    sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s108'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s108'><Data ss:Type='String'>Thanh tra nhân dân</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s108'><Data ss:Type='String'>Thành viên</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s107'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:StyleID='s105'><Data ss:Type='String'>8/</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='String'> Ông:</Data></Cell>");
                    sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s108'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s108'><Data ss:Type='String'>Cán bộ Nông Nghiệp</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s108'><Data ss:Type='String'>Thành viên</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s107'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:StyleID='s105'><Data ss:Type='String'>9/</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='String'>Ông:</Data></Cell>");
                    sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s108'/>");
                    // The post for this attendee is "Trưởng " followed by the escaped place name
                    // of the current sheet.
                    sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s108'><Data ss:Type='String'>Trưởng " + System.Security.SecurityElement.Escape(arrayCondat[isoCondat]) + "</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s108'><Data ss:Type='String'>Thành viên</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s107'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='26.25' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s109'><Data ss:Type='String'>II.Mời tham dự gồm:</Data></Cell>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:StyleID='s105'><Data ss:Type='String'>1/</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='String'>Ông:</Data></Cell>");
                    sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s108'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s108'><Data ss:Type='String'>Chủ tịch HĐND</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s108'><Data ss:Type='String'>Thành viên</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s107'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:StyleID='s105'><Data ss:Type='String'>2/</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='String'>Ông:</Data></Cell>");
                    sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s108'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s108'><Data ss:Type='String'>CT UBMTTQVN xã</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s108'><Data ss:Type='String'>Thành viên</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s107'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:StyleID='s105'><Data ss:Type='String'>3/</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='String'>Ông:</Data></Cell>");
                    sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s108'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s108'><Data ss:Type='String'>CT Hội nông dân xã</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s108'><Data ss:Type='String'>Thành viên</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s107'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:StyleID='s105'><Data ss:Type='String'>4/</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='String'>Ông:</Data></Cell>");
                    sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s108'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s108'><Data ss:Type='String'>CT Hội LHPN xã</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s108'><Data ss:Type='String'>Thành viên</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s107'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:StyleID='s105'><Data ss:Type='String'>5/</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='String'>Ông:</Data></Cell>");
                    sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s108'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s108'><Data ss:Type='String'>Bí thư Đoàn TN xã</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s108'><Data ss:Type='String'>Thành viên</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s107'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:StyleID='s105'><Data ss:Type='String'>6/</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='String'>Ông:</Data></Cell>");
                    sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s108'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s108'><Data ss:Type='String'>CT Hội CCB xã</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s108'><Data ss:Type='String'>Thành viên</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s107'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='26.25' ss:StyleID='s106'>");
                    // strTenHuyen is inserted into the heading text as it is.
                    sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s109'><Data ss:Type='String'>III.Đại diện VPĐKQSDĐ " + strTenHuyen + ":</Data></Cell>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    // This row has no number in column 1. The post is merged over four columns (9
                    // to 12), and an empty cell closes column 13.
                    sw.WriteLine(" <Cell ss:StyleID='s105'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='String'>Ông:</Data></Cell>");
                    sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s108'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s108'><Data ss:Type='String'>Chuyên viên VPĐKQSDĐ</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s107'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='21.75' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s109'><Data ss:Type='String'>IV.Đại diện Công ty:</Data></Cell>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:StyleID='s105'><Data ss:Type='String'>1/</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='String'>Ông:</Data></Cell>");
                    sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s108'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s108'><Data ss:Type='String'>Giám đốc </Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s109'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s111'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:StyleID='s105'><Data ss:Type='String'>2/</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='String'>Ông:</Data></Cell>");
                    sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s108'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='2' ss:StyleID='s108'><Data ss:Type='String'>Đội trưởng thi công</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s109'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s111'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='25.5' ss:StyleID='s106'>");
                    // MergeAcross 10 spans columns 1 to 11, and the two empty cells fill columns
                    // 12 and 13.
                    sw.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='s109'><Data ss:Type='String'>KẾT QUẢ KÊ KHAI ĐĂNG KÝ NHƯ SAU:</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s109'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s111'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s109'><Data ss:Type='String'>I. Đơn xin cấp đổi GCN:</Data></Cell>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    // The label covers columns 1 to 7 and column 8 is blank. The count goes in
                    // column 9, the unit in column 10, a blank cell in column 11, and a merged
                    // blank in columns 12 to 17: 7 + 1 + 1 + 1 + 1 + 6 = 17.
                    sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s108'><Data ss:Type='String'>   1. Tổng số hộ đăng ký:         </Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'/>");
                    // The value SumSoHo returns is written into a Number cell, so its text has to
                    // be plain numeric text for Excel to load the sheet.
                    sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='Number'>" + SumSoHo(NgayXD, 1, arrayCondat[isoCondat], rdLapBan.Checked) + "</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s108'><Data ss:Type='String'>hộ</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s105'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='5' ss:StyleID='s108'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s108'><Data ss:Type='String'>   2. Tổng số thửa đăng ký:         </Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'/>");
                    // SumSoThua is called with the same arguments as SumSoHo above, and its result
                    // goes into the same column 9 position.
                    sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='Number'>" + SumSoThua(NgayXD, 1, arrayCondat[isoCondat], rdLapBan.Checked) + "</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s108'><Data ss:Type='String'>thửa</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s111'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s109'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s111'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s109'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    // The second block repeats the two count rows, but with 0 instead of 1 as the
                    // second argument to SumSoHo and SumSoThua. That is the only difference
                    // between the two blocks' calls.
                    sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s109'><Data ss:Type='String'>II. Đơn xin cấp mới GCN:</Data></Cell>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s108'><Data ss:Type='String'>   1. Tổng số hộ đăng ký:         </Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'/>");
                    // The value returned here also lands in a Number cell in column 9, so the
                    // numeric-text requirement from the first block applies.
                    sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='Number'>" + SumSoHo(NgayXD, 0, arrayCondat[isoCondat], rdLapBan.Checked) + "</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s108'><Data ss:Type='String'>hộ</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s105'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s112'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s105'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s112'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s108'><Data ss:Type='String'>   2. Tổng số thửa đăng ký:         </Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s110'><Data ss:Type='Number'>" + SumSoThua(NgayXD, 0, arrayCondat[isoCondat], rdLapBan.Checked) + "</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s108'><Data ss:Type='String'>thửa</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s111'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s109'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s111'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s109'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='21' ss:StyleID='s106'>");
                    sw.WriteLine(" <Cell ss:MergeAcross='10' ss:StyleID='s109'><Data ss:Type='String'>NỘI DUNG XÉT NHƯ SAU:</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s109'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s111'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='30.75' ss:StyleID='s106'>");
                    // The wrapping s133 paragraph repeats the escaped place name. Its height is
                    // fixed at 30.75 points.
                    sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s133'><Data ss:Type='String'>    Hội đồng đã thông qua từng đơn đăng ký, tiến hành thẩm tra, xác minh số liệu, diện tích và nguồn gốc của từng chủ sử dụng đất: " + System.Security.SecurityElement.Escape(arrayCondat[isoCondat]) + " như sau:</Data></Cell>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:Height='16.5' ss:StyleID='s106'>");
                    // This is an empty spacing row of 13 s112 cells, sitting just above the owner
                    // blocks.
                    sw.WriteLine(" <Cell ss:StyleID='s112'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s112'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s112'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s112'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s112'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s112'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s112'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s112'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s112'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s112'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s112'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s112'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s112'/>");
                    sw.WriteLine(" </Row>");
                    // The query selects all ChuSD columns through a.* plus the listed ThuaDat
                    // columns. The fields read below that are not in the list, such as ChuHo,
                    // Gioi_Tinh, Dia_DanhO, Dia_Chi, SoNha, HO_TEN(V/C), Nam_Sinh, So_CMND and
                    // Ma_CSD, have to come through a.*. A missing column makes the DataRow indexer
                    // throw ArgumentException.
                    strSQLStatement = "Select a.*, SH_BD, Ma_Thua, Dien_Tich, Dia_Danh, DienTichTho, DuDieuKienCapGiay, Ma_MDSD, ToCu, ThuaCu, DienTichCu, DienTichThoCu, MDSDCu, NguonGoc, LoaiDon ";
                    strSQLStatement = strSQLStatement + " from ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa and a.Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                    if (rdLapBan.Checked)
                    {
                        // Apostrophes are doubled here so that a name like "Xóm O'Neil" stays
                        // inside the SQL string literal. The sheet name and the cell text are
                        // XML-escaped where they are written instead.
                        strSQLStatement = strSQLStatement + " and Trim(Dia_danhO) = '" + arrayCondat[isoCondat].Replace("'", "''") + "' and abs(DN) = 1 ";
                    }
                    else
                    {
                        // In this mode the rows are matched on Trim(Dia_danh), a column from the
                        // selected ThuaDat list, while the sheet name itself came from Dia_DanhO.
                        strSQLStatement = strSQLStatement + " and Trim(Dia_danh) = '" + arrayCondat[isoCondat].Replace("'", "''") + "' and abs(DN) = 1 ";
                    }
                    if (NgayXD != 0)
                    {
                        // The same round filter as in the first query applies here, so the
                        // per-sheet rows and the sheet list cover the same DotXetDuyet value.
                        strSQLStatement = strSQLStatement + " and DotXetDuyet = " + NgayXD;
                    }
                    // The owner heading below is emitted whenever Ma_CSD differs from the
                    // preceding row. This sort order therefore decides where each owner heading
                    // and its number appear.
                    strSQLStatement = strSQLStatement + "  order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8,codeten89 , Ho_CSD ";
                    accTable.ConnectDB(strSQLStatement);

                    // When no result table comes back, the sheet still receives the results and
                    // signature sections, just with no owner blocks between them.
                    if (accTable.oDataSet.Tables.Count > 0)
                    {
                        tbTam = accTable.oDataSet.Tables[0];
                        double dblTempCu;
                        double dblTempMoi;
                        double dblTempSai;
                        // strTempCode starts as empty text, so the first row with a non-empty
                        // Ma_CSD opens an owner heading.
                        string strTempCode = "";
                        // Dongthu numbers the owners 1, 2, 3 and so on. It is declared inside the
                        // sheet loop, so numbering starts again on every sheet.
                        int Dongthu = 0;
                        foreach (DataRow drCon in tbTam.Rows)
                        {
                            string strTenCSD = "";
                            string strNgaySinh = "";
                            string strChuHo = "";
                            string stridDiaChi = "";
                            // The default conclusion text is replaced below only when
                            // DuDieuKienCapGiay reads as true.
                            string strNoiDungLoai2 = "Không đủ điều kiện";
                            string strSoCMND = "";
                            string strQuanHe = "Vợ";

                            // Convert.ToBoolean on text accepts "True" or "False" in any letter
                            // case, with surrounding spaces. An empty value, which is what DBNull
                            // gives through ToString, or text like "1" throws FormatException and
                            // ends the export. The same holds for ChuHo and Gioi_Tinh below.
                            if (System.Convert.ToBoolean(drCon["DuDieuKienCapGiay"].ToString()) == true) strNoiDungLoai2 = "Đủ điều kiện";
                            // double.TryParse uses the current culture's decimal separator and
                            // sets the output to 0 when parsing fails. A blank or unreadable area
                            // therefore counts as 0.
                            bool temp = double.TryParse(drCon["Dien_Tich"].ToString(), out dblTempMoi);
                            bool temp2 = double.TryParse(drCon["DienTichCu"].ToString(), out dblTempCu);
                            // The difference is computed only when the old-area text is neither
                            // empty nor exactly "0". Otherwise dblTempSai stays 0 and the two
                            // difference cells of the row stay empty.
                            if (drCon["DienTichCu"].ToString() != "" && drCon["DienTichCu"].ToString() != "0")
                            {
                                // The difference is rounded to one decimal. For example, a new
                                // area of 152.37 and an old area of 150 give 2.37, which is
                                // written as 2.4. A shrinking parcel gives a negative value.
                                dblTempSai = System.Math.Round((dblTempMoi - dblTempCu), 1);
                            }
                            else
                            {
                                dblTempSai = 0;
                            }
                            // For a household head the prefix starts with "Hộ ". If Gioi_Tinh is
                            // true the result is "Hộ  ông: " with the spouse prefix "bà ";
                            // otherwise it is "Hộ  bà: " with "ông ".
                            if (System.Convert.ToBoolean(drCon["ChuHo"].ToString()) == true)
                            {
                                strChuHo = "Hộ ";
                                if (System.Convert.ToBoolean(drCon["Gioi_Tinh"].ToString()) == true)
                                {
                                    strChuHo += " ông: ";
                                    strQuanHe = "bà ";
                                }
                                else
                                {
                                    strChuHo += " bà: ";
                                    strQuanHe = "ông ";
                                }
                            }
                            else
                            {
                                // When ChuHo is false the title stands alone, as "Ông: " or "Bà:
                                // ", with the same spouse prefix choice as above.
                                if (System.Convert.ToBoolean(drCon["Gioi_Tinh"].ToString()) == true)
                                {
                                    strChuHo += "Ông: ";
                                    strQuanHe = "bà ";
                                }
                                else
                                {
                                    strChuHo += "Bà: ";
                                    strQuanHe = "ông ";
                                }
                            }
                            //dia danh
                            stridDiaChi = drCon["Dia_DanhO"].ToString().Trim();
                            // For the 'Xâm canh' value the full Dia_Chi text replaces the place
                            // name. Otherwise SoNha, when present, is put in front and
                            // strTenXaDiaChi is appended. For example, SoNha "12" and place "Y"
                            // give "12 Y, " followed by strTenXaDiaChi.
                            if (stridDiaChi == "Xâm canh" || stridDiaChi == "Xâm canh" || stridDiaChi == "Xâm canh")
                            {
                                stridDiaChi = drCon["Dia_Chi"].ToString().Trim();
                            }
                            else
                            {
                                if (drCon["SoNha"].ToString().Trim() != "")
                                {
                                    stridDiaChi = drCon["SoNha"].ToString().Trim() + " " + stridDiaChi;
                                }
                                stridDiaChi = stridDiaChi + ", " + strTenXaDiaChi;
                            }
                            // A spouse clause is built only when HO_TEN(V/C) has text, and each
                            // optional part is added only if present. With prefix "bà ", name W,
                            // year 1970 and ID 123, the clause is " và bà W, sinh năm 1970, CMND
                            // số 123". Without a spouse name the clause is empty.
                            if (drCon["HO_TEN(V/C)"].ToString().Trim() != "")
                            {
                                strQuanHe = " và " + strQuanHe + drCon["HO_TEN(V/C)"].ToString().Trim();
                                if (drCon["NamSinhVC"].ToString().Trim() != "")
                                {
                                    strQuanHe = strQuanHe + ", sinh năm " + drCon["NamSinhVC"].ToString().Trim();
                                }
                                if (drCon["CMNDVC"].ToString().Trim() != "")
                                {
                                    strQuanHe = strQuanHe + ", CMND số " + drCon["CMNDVC"].ToString().Trim();
                                }
                            }
                            else
                            {
                                strQuanHe = "";
                            }
                            // The full name is Ho_CSD and Ten_CSD joined by one space.
                            strTenCSD = drCon["Ho_CSD"].ToString() + " " + drCon["Ten_CSD"].ToString();
                            // The ", sinh năm " part is always added, so an empty Nam_Sinh leaves
                            // the label with nothing after it.
                            strNgaySinh = ", sinh năm " + drCon["Nam_Sinh"].ToString();
                            // The ID clause is added only when So_CMND has text.
                            if (drCon["So_CMND"].ToString() != "")
                            {
                                strSoCMND = ", CMND số " + drCon["So_CMND"].ToString();
                            }
                            // LoaiDon "0" is shown as "CM" and "2" as "BĐ". Every other value,
                            // including an empty one, is shown as "CĐ".
                            string strGiayTo = "CĐ";
                            if (drCon["LoaiDon"].ToString() == "0") strGiayTo = "CM";
                            if (drCon["LoaiDon"].ToString() == "2") strGiayTo = "BĐ";
                            // The heading block runs only when Ma_CSD changes from the previous
                            // row, so consecutive rows of one owner share a single numbered
                            // heading and one column-heading pair.
                            if (strTempCode != drCon["Ma_CSD"].ToString())
                            {
                                Dongthu = Dongthu + 1;
                                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.75'>");
                                // The whole owner sentence is escaped once and merged over columns
                                // 1 to 13 and 2 rows. It reads like "1. Hộ  ông: X, sinh năm 1960,
                                // Địa chỉ tại 12 Y, Z và bà W", with the number, title, name,
                                // birth year, ID, address and spouse clause in that order.
                                sw.WriteLine(" <Cell ss:MergeAcross='12' ss:MergeDown='1' ss:StyleID='s132'><Data      ss:Type='String'>" + System.Security.SecurityElement.Escape(Dongthu + ". " + strChuHo + ""
                                    + strTenCSD + "" + strNgaySinh + "" + strSoCMND + "" + ", Địa chỉ tại " + stridDiaChi + ""
                                    + strQuanHe) + "</Data></Cell>");
                                // Column 14 gets its own empty cell because the merged owner cell
                                // covers only columns 1 to 13.
                                sw.WriteLine(" <Cell ss:StyleID='s88'/>");
                                sw.WriteLine(" </Row>");
                                // The second row of the merged owner cell writes only column 14,
                                // placed with ss:Index, because columns 1 to 13 are already taken
                                // by the merge from the row above.
                                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.75'>");
                                sw.WriteLine(" <Cell ss:Index='14' ss:StyleID='s88'/>");
                                sw.WriteLine(" </Row>");

                                // This is a 2.25-point spacer between the owner sentence and the
                                // table heading, with 14 styled cells.
                                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='2.25'>");
                                sw.WriteLine(" <Cell ss:StyleID='s88'/>");
                                sw.WriteLine(" <Cell ss:StyleID='s88'/>");
                                sw.WriteLine(" <Cell ss:StyleID='s88'/>");
                                sw.WriteLine(" <Cell ss:StyleID='s88'/>");
                                sw.WriteLine(" <Cell ss:StyleID='s88'/>");
                                sw.WriteLine(" <Cell ss:StyleID='s88'/>");
                                sw.WriteLine(" <Cell ss:StyleID='s88'/>");
                                sw.WriteLine(" <Cell ss:StyleID='s88'/>");
                                sw.WriteLine(" <Cell ss:StyleID='s88'/>");
                                sw.WriteLine(" <Cell ss:StyleID='s89'/>");
                                sw.WriteLine(" <Cell ss:StyleID='s89'/>");
                                sw.WriteLine(" <Cell ss:StyleID='s88'/>");
                                sw.WriteLine(" <Cell ss:StyleID='s89'/>");
                                sw.WriteLine(" <Cell ss:StyleID='s88'/>");
                                sw.WriteLine(" </Row>");

                                // In the first heading row, columns 1 to 4 and columns 5 to 8 each
                                // get a group title. Columns 9 to 13 each get a heading that
                                // extends one row down through MergeDown 1, and column 14 gets an
                                // empty cell.
                                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='20.25'>");
                                sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s90'><Data ss:Type='String'>Thông tin cũ</Data></Cell>");
                                sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s90'><Data ss:Type='String'>Thông tin mới</Data></Cell>");
                                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s90'><Data ss:Type='String'>Chênh lệch DT</Data></Cell>");
                                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s131'><Data ss:Type='String'>Nguyên nhân tăng giảm</Data></Cell>");
                                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s130'><Data ss:Type='String'>Loại đơn</Data></Cell>");
                                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s90'><Data ss:Type='String'>Nguồn gốc sử dụng đất, thời điểm sử dụng đất</Data></Cell>");
                                sw.WriteLine(" <Cell ss:MergeDown='1' ss:StyleID='s130'><Data ss:Type='String'>Ý kiến kết luận hội đồng</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s88'/>");
                                sw.WriteLine(" </Row>");

                                // The second heading row fills only columns 1 to 8 with the
                                // sub-headings. Its last cell uses ss:Index 14 because columns 9
                                // to 13 are covered by the merges from the row above.
                                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25'>");
                                sw.WriteLine(" <Cell ss:StyleID='s90'><Data ss:Type='String'>Tờ BĐ</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s90'><Data ss:Type='String'>Thửa</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s90'><Data ss:Type='String'>L.đất</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s90'><Data ss:Type='String'>D.tích</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s90'><Data ss:Type='String'>Tờ BĐ</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s90'><Data ss:Type='String'>Thửa</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s90'><Data ss:Type='String'>L.đất</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s90'><Data ss:Type='String'>D.tích</Data></Cell>");
                                sw.WriteLine(" <Cell ss:Index='14' ss:StyleID='s88'/>");
                                sw.WriteLine(" </Row>");
                            }

                            // A Ma_MDSD shorter than five characters gets one table row. Five or
                            // more characters switch to a three-row layout in which the text is
                            // cut into strToBD and strThuaBD; the length check guarantees that
                            // Substring(0, 3) is in range.
                            if (drCon["Ma_MDSD"].ToString().Length < 5)
                            {
                                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25'>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(drCon["ToCu"].ToString()) + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(drCon["ThuaCu"].ToString()) + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(drCon["MDSDCu"].ToString()) + "</Data></Cell>");
                                // DienTichCu and Dien_Tich are written as String cells exactly as
                                // they were read, so "150" stays the text 150 and is not
                                // reformatted.
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + drCon["DienTichCu"].ToString() + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + drCon["SH_BD"].ToString() + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + drCon["Ma_Thua"].ToString() + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(drCon["Ma_MDSD"].ToString()) + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + drCon["Dien_Tich"].ToString() + "</Data></Cell>");
                                // Two empty cells take the place of the difference and the reason
                                // when dblTempSai is 0, which keeps the later cells in columns 11
                                // to 13.
                                if (dblTempSai == 0)
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s84'></Cell>");
                                    sw.WriteLine(" <Cell ss:StyleID='s84'></Cell>");
                                }
                                else
                                {
                                    // The difference is turned into text with the current culture,
                                    // so 2.4 may appear as "2.4" or "2,4" depending on the Windows
                                    // settings.
                                    sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + dblTempSai + "</Data></Cell>");
                                    sw.WriteLine(" <Cell ss:StyleID='s91'><Data ss:Type='String'>Do sai số đo đạc</Data></Cell>");
                                }
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + strGiayTo + "</Data></Cell>");
                                // NguonGoc is escaped because it is free text from the data, while
                                // the conclusion in the next cell is one of two fixed strings.
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(drCon["NguonGoc"].ToString()) + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s92'><Data ss:Type='String'>" + strNoiDungLoai2 + "</Data></Cell>");
                                // Column 14 gets an empty s88 cell, matching the heading rows'
                                // right edge.
                                sw.WriteLine(" <Cell ss:StyleID='s88'/>");
                                sw.WriteLine(" </Row>");
                            }
                            else
                            {
                                // For a Ma_MDSD of "01234*", strToBD becomes "012" and strThuaBD
                                // becomes "34", since the asterisk is removed from the part after
                                // the third character.
                                string strToBD = "";
                                string strThuaBD = "";
                                strToBD = drCon["Ma_MDSD"].ToString().Substring(0, 3);
                                strThuaBD = drCon["Ma_MDSD"].ToString().Substring(3);
                                strThuaBD = strThuaBD.Replace("*", "");
                                // The new area is parsed again and reduced by DienTichTho. For
                                // example, 300 minus 200 gives 100, which is the value written in
                                // the third row.
                                bool temp3 = double.TryParse(drCon["Dien_Tich"].ToString(), out dblTempMoi);
                                double dblTemp;
                                // dblTemp first holds DienTichTho for the subtraction, then gets
                                // overwritten below by DienTichThoCu. From there on it means the
                                // old value, and that old value is what the second row tests and
                                // prints.
                                bool temp4 = double.TryParse(drCon["DienTichTho"].ToString(), out dblTemp);
                                dblTempMoi -= dblTemp;
                                double dblTempCu2 = 0;
                                bool temp5 = double.TryParse(drCon["DienTichCu"].ToString(), out dblTempCu2);
                                bool temp6 = double.TryParse(drCon["DienTichThoCu"].ToString(), out dblTemp);
                                // The old area is reduced by DienTichThoCu only when that value is
                                // non-zero. For example, 250 and 200 give 50, and an unreadable or
                                // zero value leaves the full old area.
                                if (dblTemp != 0) dblTempCu2 -= dblTemp;
                                string strMDSD = drCon["MDSDCu"].ToString();
                                string strMDSD1 = "";
                                string strMDSD2 = "";
                                // A "+" in MDSDCu splits it into two codes and clears strMDSD, so
                                // the first row's land-type cell is left empty. A code equal to T,
                                // ONT or ODT goes to strMDSD1, so "LUC+ONT" gives strMDSD1 "ONT"
                                // and strMDSD2 "LUC". If neither part matches, the original order
                                // is kept, and only the first two parts are used.
                                if (strMDSD.Contains("+"))
                                {
                                    string[] arrayString;
                                    arrayString = strMDSD.Split('+');
                                    strMDSD = "";
                                    if (arrayString[0] == "T" || arrayString[0] == "ONT" || arrayString[0] == "ODT")
                                    {
                                        strMDSD1 = arrayString[0];
                                        strMDSD2 = arrayString[1];
                                    }
                                    else
                                    {
                                        if (arrayString[1] == "T" || arrayString[1] == "ONT" || arrayString[1] == "ODT")
                                        {
                                            strMDSD1 = arrayString[1];
                                            strMDSD2 = arrayString[0];
                                        }
                                        else
                                        {
                                            strMDSD1 = arrayString[0];
                                            strMDSD2 = arrayString[1];
                                        }
                                    }
                                }
                                else
                                {
                                    // Without a "+", strMDSD keeps the whole code for the first
                                    // row, and the second and third rows get empty land-type
                                    // cells.
                                    strMDSD1 = "";
                                    strMDSD2 = "";
                                }
                                // The first of the three rows holds the old and new sheet and
                                // parcel numbers, the old code (empty when it was split), both
                                // total areas, the difference, and the application type. Column 7
                                // stays empty here.
                                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25'>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(drCon["ToCu"].ToString()) + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(drCon["ThuaCu"].ToString()) + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(strMDSD) + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + drCon["DienTichCu"].ToString() + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + drCon["SH_BD"].ToString() + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + drCon["Ma_Thua"].ToString() + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + drCon["Dien_Tich"].ToString() + "</Data></Cell>");
                                if (dblTempSai == 0)
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s84'></Cell>");
                                    sw.WriteLine(" <Cell ss:StyleID='s84'></Cell>");
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + dblTempSai + "</Data></Cell>");
                                    sw.WriteLine(" <Cell ss:StyleID='s91'><Data ss:Type='String'>Do sai số đo đạc</Data></Cell>");
                                }
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + strGiayTo + "</Data></Cell>");
                                // NguonGoc and the conclusion merge down two more rows (MergeDown
                                // 2), so each spans all three rows of the parcel in columns 12 and
                                // 13.
                                sw.WriteLine(" <Cell ss:MergeDown='2' ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(drCon["NguonGoc"].ToString()) + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:MergeDown='2' ss:StyleID='s92'><Data ss:Type='String'>" + strNoiDungLoai2 + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s88'/>");
                                sw.WriteLine(" </Row>");
                                // The second row puts strMDSD1 in column 3, the DienTichThoCu
                                // value in column 4 (empty when 0), strToBD in column 7 and
                                // DienTichTho in column 8. Columns 9 to 11 are empty.
                                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25'>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(strMDSD1) + "</Data></Cell>");
                                if (dblTemp == 0)
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s84'></Cell>");
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + dblTemp + "</Data></Cell>");
                                }
                                sw.WriteLine(" <Cell ss:StyleID='s84'></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(strToBD) + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + drCon["DienTichTho"].ToString() + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'></Cell>");
                                // ss:Index 15 skips columns 12 and 13, which are covered by the
                                // merges from the first row. Column 14 is left without a cell on
                                // this row.
                                sw.WriteLine(" <Cell ss:Index='15' ss:StyleID='s84'/>");
                                sw.WriteLine(" </Row>");
                                // The third row puts strMDSD2 in column 3, the reduced old area
                                // dblTempCu2 in column 4, strThuaBD in column 7 and the reduced
                                // new area dblTempMoi in column 8.
                                sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25'>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(strMDSD2) + "</Data></Cell>");
                                if (dblTempCu2 == 0)
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s84'></Cell>");
                                }
                                else
                                {
                                    sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + dblTempCu2 + "</Data></Cell>");
                                }
                                sw.WriteLine(" <Cell ss:StyleID='s84'></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + System.Security.SecurityElement.Escape(strThuaBD) + "</Data></Cell>");
                                // Unlike the other area cells of this layout, dblTempMoi is
                                // written even when it is 0, so a parcel whose whole area is
                                // DienTichTho shows 0 here.
                                sw.WriteLine(" <Cell ss:StyleID='s84'><Data ss:Type='String'>" + dblTempMoi + "</Data></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'></Cell>");
                                sw.WriteLine(" <Cell ss:StyleID='s84'></Cell>");
                                sw.WriteLine(" <Cell ss:Index='15' ss:StyleID='s84'/>");
                                sw.WriteLine(" </Row>");
                            }
                            // The current owner code is kept so that the next row can tell whether
                            // a new heading block is needed.
                            strTempCode = drCon["Ma_CSD"].ToString();
                            // The progress bar counts one step per parcel row and goes back to 0
                            // after it reaches 1000. After 1001 rows it shows 0 again, so it
                            // indicates activity rather than the share completed.
                            if (pbLapBan.Value < 1000)
                            {
                                pbLapBan.Value++;
                            }
                            else
                            {
                                pbLapBan.Value = 0;
                            }
                        }
                    }
                    // An empty row separates the last owner table from the results section.
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25'/>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25'>");
                    // MergeAcross 13 spans columns 1 to 14, one column wider than the 13 defined
                    // widths.
                    sw.WriteLine(" <Cell ss:MergeAcross='13' ss:StyleID='s141'><Data ss:Type='String'>KẾT QUẢ XÉT DUYỆT NHƯ SAU:</Data></Cell>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25'>");
                    sw.WriteLine(" <Cell ss:StyleID='s69'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s69'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s69'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s69'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s69'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s69'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s69'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s69'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s69'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s69'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s69'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s69'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s69'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s69'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25' ss:StyleID='s88'>");
                    // The label is merged over columns 1 to 7, the sub-label over columns 8 to 11,
                    // and the count text sits in column 12, with columns 13 and 14 empty.
                    sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s142'><Data ss:Type='String'>1. Kết quả cấp đổi GCNQSDĐ:</Data></Cell>");
                    sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s99'><Data ss:Type='String'> - Đủ điều kiện  </Data></Cell>");
                    // Whatever SumSoThuaTinhTrang returns is joined into a String cell after ":
                    // ". The last argument is 1 here and 0 in the next row, with everything else
                    // the same.
                    sw.WriteLine(" <Cell ss:StyleID='s99'><Data ss:Type='String'>:      " + SumSoThuaTinhTrang(NgayXD, 1, arrayCondat[isoCondat], rdLapBan.Checked, 1) + " thửa</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s100'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s101'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25' ss:StyleID='s88'>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s103'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s99'><Data ss:Type='String'> - Không đủ điều kiện  </Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s99'><Data ss:Type='String'>:      " + SumSoThuaTinhTrang(NgayXD, 1, arrayCondat[isoCondat], rdLapBan.Checked, 0) + " thửa</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s100'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25' ss:StyleID='s88'>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s103'/>");
                    // The "Giấy tờ bổ sung" and "Kiểm tra thực địa" rows carry no computed count;
                    // only the unit text is written.
                    sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s99'><Data ss:Type='String'> - Giấy tờ bổ sung </Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s99'><Data ss:Type='String'>:      thửa</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s100'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25' ss:StyleID='s88'>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s103'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s99'><Data ss:Type='String'> - Kiểm tra thực địa</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s99'><Data ss:Type='String'>:      thửa</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s100'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.75' ss:StyleID='s88'>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s103'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s103'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s104'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s103'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s100'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.75' ss:StyleID='s88'>");
                    // The second results block passes 0 as the second argument to
                    // SumSoThuaTinhTrang, where the first block passed 1.
                    sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s142'><Data ss:Type='String'>2. Kết quả cấp mới GCNQSDĐ:</Data></Cell>");
                    sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s99'><Data ss:Type='String'> - Đủ điều kiện  </Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s99'><Data ss:Type='String'>:       " + SumSoThuaTinhTrang(NgayXD, 0, arrayCondat[isoCondat], rdLapBan.Checked, 1) + "  thửa</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s100'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='19.5' ss:StyleID='s88'>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s103'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s99'><Data ss:Type='String'> - Không đủ điều kiện  </Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s99'><Data ss:Type='String'>:       " + SumSoThuaTinhTrang(NgayXD, 0, arrayCondat[isoCondat], rdLapBan.Checked, 0) + "  thửa</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s100'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='20.25' ss:StyleID='s88'>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s103'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s99'><Data ss:Type='String'> - Giấy tờ bổ sung </Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s99'><Data ss:Type='String'>:      thửa</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s100'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25' ss:StyleID='s88'>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s103'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s99'><Data ss:Type='String'> - Kiểm tra thực địa</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s99'><Data ss:Type='String'>:      thửa</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s100'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s102'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25' ss:StyleID='s98'>");
                    // The closing notes are merged over 13 columns. Only the second note changes
                    // per sheet, through strTenXa and the escaped place name.
                    sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s149'><Data ss:Type='String'>    * Các trường hợp đi thực địa kiểm tra tổ công tác phối hợp với cán bộ địa chính, cán bộ thôn, xóm kiểm tra giải quyết.</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s159'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='30.75' ss:StyleID='s98'>");
                    sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s152'><Data ss:Type='String'>    * Danh sách các trường hợp đủ điều kiện và không đủ điều kiện cấp GCNQSDĐ sẽ được niêm yết công khai tại Trụ sở UBND " + strTenXa + " và Trụ sở " + System.Security.SecurityElement.Escape(arrayCondat[isoCondat]) + " trong vòng 15 ngày.</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s154'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.75' ss:StyleID='s98'>");
                    sw.WriteLine(" <Cell ss:MergeAcross='12' ss:StyleID='s149'><Data ss:Type='String'>    * Biên bản kết thúc vào lúc . . . giờ . . . ngày . . . tháng . . . năm  201</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s159'/>");
                    sw.WriteLine(" </Row>");
                    // Empty styled rows like this one keep spacing and fonts consistent in the
                    // area above and below the signature captions.
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15'>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s73'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s73'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s80'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s73'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s80'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='20.25'>");
                    // The signature captions are merged over columns 1 to 7 and columns 10 to 13,
                    // with columns 8 and 9 between them.
                    sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s150'><Data ss:Type='String'>CHỦ TỊCH HỘI ĐỒNG</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s150'><Data ss:Type='String'>THƯ KÝ HỘI ĐỒNG</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s76'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25'>");
                    sw.WriteLine(" <Cell ss:StyleID='s75'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s76'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s76'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s76'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s76'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s76'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s77'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='4' ss:StyleID='s150'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s83'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s76'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25'>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s70'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s70'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s81'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s80'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='17.25'>");
                    sw.WriteLine(" <Cell ss:StyleID='s70'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s70'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s70'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s70'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s70'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s74'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s72'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s74'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s74'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s74'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s82'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s74'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s82'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s72'/>");
                    sw.WriteLine(" </Row>");
                    // The taller rows from here down leave vertical space for signatures between
                    // the captions and the bottom line.
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='31.5'>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s70'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s70'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s81'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s80'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='31.5'>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s70'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s70'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s81'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s80'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='33'>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s70'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s70'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s81'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s80'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s57'/>");
                    sw.WriteLine(" </Row>");
                    sw.WriteLine(" <Row ss:AutoFitHeight='0' ss:Height='15.75'>");
                    // ToUpper follows the current culture's casing rules and changes letters only,
                    // so the Vietnamese letters of strTenHuyen keep their diacritics in upper
                    // case.
                    sw.WriteLine(" <Cell ss:MergeAcross='6' ss:StyleID='s97'><Data ss:Type='String'>VPĐKQSDĐ HUYỆN " + strTenHuyen.ToUpper() + "</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s97'/>");
                    sw.WriteLine(" <Cell ss:StyleID='s97'/>");
                    sw.WriteLine(" <Cell ss:MergeAcross='3' ss:StyleID='s97'><Data ss:Type='String'>CÁC THÀNH VIÊN HỘI ĐỒNG</Data></Cell>");
                    sw.WriteLine(" <Cell ss:StyleID='s97'/>");
                    sw.WriteLine(" </Row>");
                    // The Table has to be closed before WorksheetOptions, which must follow it
                    // inside the same Worksheet element.
                    sw.WriteLine("  </Table>");
                    sw.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
                    sw.WriteLine(" <PageSetup>");
                    // The footer code &C&P puts the page number at the centre. The ampersands must
                    // stay escaped as &amp; inside the XML attribute.
                    sw.WriteLine(" <Layout x:Orientation='Landscape'/>");
                    // Margins in SpreadsheetML are given in inches. For example,
                    // 0.51181102362204722 inches is 1.3 cm and 0.6692913385826772 inches is 1.7
                    // cm.
                    sw.WriteLine(" <Header x:Margin='0.51181102362204722'/>");
                    sw.WriteLine(" <Footer x:Margin='0.31496062992125984' x:Data='&amp;C&amp;P'/>");
                    sw.WriteLine(" <PageMargins x:Bottom='0.51181102362204722' x:Left='0.51'");
                    sw.WriteLine("   x:Right='0.23622047244094491' x:Top='0.6692913385826772'/>");
                    sw.WriteLine("  </PageSetup>");
                    sw.WriteLine("  <Print>");
                    sw.WriteLine("   <ValidPrinterInfo/>");
                    sw.WriteLine("   <PaperSizeIndex>9</PaperSizeIndex>");
                    // The print resolution is set to 600 by 600.
                    sw.WriteLine("   <HorizontalResolution>600</HorizontalResolution>");
                    sw.WriteLine("   <VerticalResolution>600</VerticalResolution>");
                    sw.WriteLine("  </Print>");
                    sw.WriteLine("  <Selected/>");
                    // The pane entry sets which cell is active when the sheet first opens.
                    sw.WriteLine("  <Panes>");
                    sw.WriteLine("   <Pane>");
                    sw.WriteLine("    <Number>3</Number>");
                    sw.WriteLine("    <ActiveRow>68</ActiveRow>");
                    sw.WriteLine("    <ActiveCol>11</ActiveCol>");
                    sw.WriteLine("   </Pane>");
                    sw.WriteLine("  </Panes>");
                    sw.WriteLine("  <ProtectObjects>False</ProtectObjects>");
                    sw.WriteLine("  <ProtectScenarios>False</ProtectScenarios>");
                    sw.WriteLine("  </WorksheetOptions>");
                    // Closing the Worksheet here completes one sheet. The loop then starts the
                    // next place name with a fresh Table.
                    sw.WriteLine(" </Worksheet>");
                }
            }
            // The root element is closed outside the if block, so it is written even when the
            // first query returned no table.
            sw.WriteLine(" </Workbook>");

            // Close flushes the buffered text and releases the file. It has to run before
            // Process.Start, otherwise the opening program could find the file incomplete or still
            // locked.
            sw.Close();
            // The progress bar is reset so the next export starts from 0.
            pbLapBan.Value = 0;
            MessageBox.Show("Đã tạo xong biên bản họp xét duyệt đơn đăng ký !", GlobalDefining.messCaption);
            // Process.Start with a document path hands the file to the program associated with
            // .xls through the shell. The path is rebuilt the same way as ExcelFilePath. The
            // returned Process can be null when the shell passes the file to an already running
            // program.
            Process p = Process.Start(Application.StartupPath + "\\" + GlobalDefining.strMaXa + "\\CongKhaiXetDuyet\\" + txtBBXD.Text + "BBXetDuyet.xls");
        }
    }
}
