/*
 * Builds a two-worksheet SpreadsheetML workbook that totals parcel area and parcel count for each
 * map sheet listed in comboBoxSheetCode and each of 56 fixed land-use codes, reading rows of the
 * ThuaDat table through SQL strings. The single method works in two phases. First it runs two
 * queries for every sheet and code pair and keeps the results in two in-memory [sheet, code]
 * arrays. Then it writes the whole XML file line by line: the style table, an area worksheet and a
 * count worksheet that share one column layout. The order of the code list ties the data to the
 * fixed header rows, because code k is written to spreadsheet column k + 3 on both sheets. The
 * form fields sql, table and progressBar are reused as scratch state by every query in the loop.
 */
namespace LIS
{
	public partial class frmThongTinToBanDoVaThuaDat : System.Windows.Forms.Form
	{
		/// <summary>
		/// Takes no arguments and returns nothing. All input comes from the items of
		/// comboBoxSheetCode and from GlobalDefining.strMaXa, which serves as the folder name, the
		/// file-name prefix and the SQL filter. For count sheets it issues count × 56 × 2 query
		/// calls before writing a single line of spreadsheet XML, so the run time grows with the
		/// number of sheets. With 10 sheets that is 1120 calls. It ends by closing the file,
		/// clearing the progress bar and showing a message box.
		/// </summary>
		private void ButtonExportRePortXML_T1_Click()
		{
			// The output folder sits directly under the application's startup folder and takes its
			// name from strMaXa, so each strMaXa value gets its own folder of reports.
			string text = System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa;
			// The folder is created only when it is missing. StreamWriter does not create folders
			// and throws DirectoryNotFoundException when the parent folder does not exist, so this
			// check has to run before the writer is opened.
			if (!System.IO.Directory.Exists(text))
			{
				System.IO.Directory.CreateDirectory(text);
			}
			// The file name repeats strMaXa as a prefix. For example, a strMaXa of 12345 gives
			// StartupPath\12345\12345THToThua.xls. The extension is .xls, but the content written
			// below is SpreadsheetML XML text rather than a binary workbook.
			string path = System.Windows.Forms.Application.StartupPath + "\\" + LIS.Components.GlobalDefining.strMaXa + "\\" + LIS.Components.GlobalDefining.strMaXa + "THToThua.xls";
			// StreamWriter(path) creates the file or truncates an existing one and encodes in
			// UTF-8. It is opened here, before any query runs, so the file stays open through the
			// whole query phase. Nothing is written to it until every query has finished.
			System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(path);
			// count sets the number of data rows in both worksheets. It is also concatenated into
			// each column-total formula as R[-count], so the totals reach back exactly over the
			// data rows written by the two row loops.
			int count = this.comboBoxSheetCode.Items.Count;
			// array holds the sheet labels in combo-box order. Each label is parsed as the SH_BD
			// filter for the queries and also written as the first cell of that sheet's row, so
			// row j of both worksheets belongs to array[j].
			string[] array = new string[count];
			// array2 holds the 56 land-use codes. The literal 56 is repeated in the array sizes
			// below, in the query loop and in both row-writing loops, so a change to the code
			// count has to touch all of them together with the header rows and column spans.
			string[] array2 = new string[56];
			// array3[j, k] accumulates the area for sheet j and code k. The first query sets it,
			// the mixed-code rows from the second query add to it, and it is written to the area
			// worksheet. On the count worksheet it also decides whether a cell is blank.
			double[,] array3 = new double[count, 56];
			// array4[j, k] is the parcel count for the same pair. The first query sets it and it
			// grows by 1 for each mixed-code row whose first part matches code k. It is written
			// only to the count worksheet.
			int[,] array4 = new int[count, 56];
			// A null strMaXa becomes an empty string. Each single quote is doubled so the value
			// stays inside the '...' literal in the WHERE clause, for example O'B becomes O''B.
			// Only the query text uses this escaped copy, while the folder and file name use the
			// raw value.
			string maXa = (LIS.Components.GlobalDefining.strMaXa ?? string.Empty).Replace("'", "''");
			for (int i = 0; i < count; i++)
			{
				// The Text of each combo item is copied once into array, and both the query phase
				// and the writing phase read from this copy.
				array[i] = this.comboBoxSheetCode.Items[i].Text;
			}
			// The array index fixes both the query order and the output column: index k is written
			// to spreadsheet column k + 3. The code-row headers on both worksheets list the same
			// codes in the same order, so reordering this list without the header rows would put
			// values under the wrong captions.
			array2[0] = "LUC";
			array2[1] = "LUK";
			array2[2] = "LUN";
			array2[3] = "BHK";
			array2[4] = "NHK";
			array2[5] = "CLN";
			array2[6] = "RSX";
			array2[7] = "RPH";
			array2[8] = "RDD";
			array2[9] = "NTS";
			array2[10] = "LMU";
			array2[11] = "NKH";
			// Index 12 starts the second header group. That group's merged caption spans 38
			// columns, indexes 12 through 49 (spreadsheet columns 15 to 52), so it ends at PNK.
			array2[12] = "ONT";
			array2[13] = "ODT";
			array2[14] = "TSC";
			array2[15] = "CQP";
			array2[16] = "CAN";
			array2[17] = "DTS";
			array2[18] = "DVH";
			array2[19] = "DXH";
			array2[20] = "DYT";
			array2[21] = "DGD";
			array2[22] = "DTT";
			array2[23] = "DKH";
			array2[24] = "DNG";
			array2[25] = "DSK";
			array2[26] = "SKK";
			array2[27] = "SKN";
			array2[28] = "SKT";
			array2[29] = "TMD";
			array2[30] = "SKC";
			array2[31] = "SKS";
			array2[32] = "SKX";
			array2[33] = "DGT";
			array2[34] = "DTL";
			array2[35] = "DDT";
			array2[36] = "DDL";
			array2[37] = "DSH";
			array2[38] = "DKV";
			array2[39] = "DNL";
			array2[40] = "DBV";
			array2[41] = "DCH";
			array2[42] = "DRA";
			array2[43] = "DCK";
			array2[44] = "TON";
			array2[45] = "TIN";
			array2[46] = "NTD";
			array2[47] = "SON";
			array2[48] = "MNC";
			array2[49] = "PNK";
			// Indexes 50 to 52 form the third group, spreadsheet columns 53 to 55, under a
			// three-column merged caption.
			array2[50] = "BCS";
			array2[51] = "DCS";
			array2[52] = "NCS";
			// Indexes 53 to 55 are the last group, spreadsheet columns 56 to 58. Column 58 is the
			// last one that ExpandedColumnCount declares.
			array2[53] = "MVT";
			array2[54] = "MVR";
			array2[55] = "MVK";
			// The outer loop walks the sheets in combo order, so row j in both worksheets lines up
			// with array[j].
			for (int j = 0; j < count; j++)
			{
				long soTo;
				// The return value of TryParse is ignored. A label that is not a whole number
				// leaves soTo at 0, so that sheet's queries filter on SH_BD = 0. Because soTo is a
				// long, only digits and an optional minus sign can reach the SQL text from this
				// value.
				long.TryParse(array[j], out soTo);
				// For each code there are two queries: an exact-code aggregate and a scan of the
				// mixed codes of this sheet. Both add into the same [j, k] cell.
				for (int k = 0; k < 56; k++)
				{
					// The exact-match filter on a single code together with GROUP BY Ma_MDSD
					// returns at most one row, holding the summed Dien_Tich and the number of
					// Ma_Thua values. A code of 7 or more characters cannot equal a 3-letter code,
					// so this query and the mixed-code scan never read the same row.
					this.sql = "Select Ma_MDSD, sum(Dien_Tich) as DienTich, count(Ma_Thua) as soThua from ThuaDat ";
					this.sql = this.sql + " Where Ma_Xa = '" + maXa + "'  and SH_BD = " + soTo;
					this.sql = this.sql + " and Ma_MDSD = '" + array2[k] + "'";
					this.sql += " Group by Ma_MDSD ";
					// Both cells are reset before the query, so a sheet and code pair with no
					// exact matches starts from 0. The mixed-code loop below only adds to these
					// cells, so it needs this base.
					array3[j, k] = 0.0;
					array4[j, k] = 0;
					// The query text is handed to ConnectDB, and the result is then read back as
					// the first table of oDataSet.
					this.db.ConnectDB(this.sql);
					// When no table comes back, the pair keeps its zero base and the progress bar
					// does not step for this query.
					if (this.db.oDataSet.Tables.Count > 0)
					{
						this.table = this.db.oDataSet.Tables[0];
						// An empty result, meaning no parcel carries exactly this code on this
						// sheet, leaves both cells at 0.
						if (this.table.Rows.Count > 0)
						{
							System.Data.DataRow dataRow = this.table.Rows[0];
							// DienTich comes back as text through ToString. A DBNull value or an
							// unparsable string makes TryParse write 0 into the array cell rather
							// than keep an older value. Both the formatting and the parsing use
							// the current culture, so the round trip agrees.
							double.TryParse(dataRow["DienTich"].ToString(), out array3[j, k]);
							// The count column is parsed the same way. A failed parse writes 0
							// into array4[j, k].
							bool flag = int.TryParse(dataRow["soThua"].ToString(), out array4[j, k]);
						}
						// Each call to PerformStep adds the bar's Step to its Value. When Value is
						// already 100 or more, the else branch sets it back to 0, so over count ×
						// 56 × 2 steps the bar keeps cycling rather than showing overall progress.
						if (this.progressBar.Value < 100)
						{
							this.progressBar.PerformStep();
						}
						else
						{
							this.progressBar.Value = 0;
						}
					}
					// The second query picks up mixed-use parcels whose use code is at least 7
					// characters. It reads the code as two 3-letter parts: characters 0-2 and
					// characters 4-6, with one separator between them.
					this.sql = "Select Ma_MDSD, Dien_Tich, DienTichTho from ThuaDat ";
					// This query filters only on the ward value and the sheet, not on the code, so
					// it returns the same set of mixed rows for every k of one sheet. Each k then
					// picks the rows that concern its own code.
					this.sql = this.sql + " Where Ma_Xa = '" + maXa + "'  and SH_BD = " + soTo;
					// The LEN filter is what keeps Substring(4, 3) below in range, since that call
					// needs at least 7 characters. Without the filter, a 5- or 6-character code
					// would throw ArgumentOutOfRangeException.
					this.sql += " and len(Ma_MDSD) >= 7 ";
					// The sort order does not change the sums, because each row is added
					// independently.
					this.sql += " order by Ma_MDSD ";
					// num will hold a row's Dien_Tich and num2 its DienTichTho. Both are reset by
					// TryParse on every row, so a row that fails to parse contributes 0 and not
					// the previous row's numbers.
					double num = 0.0;
					double num2 = 0.0;
					this.db.ConnectDB(this.sql);
					// The continue skips the second progress step for this pair. The areas and
					// counts already set by the first query stay as they are.
					if (this.db.oDataSet.Tables.Count <= 0)
					{
						continue;
					}
					this.table = this.db.oDataSet.Tables[0];
					foreach (System.Data.DataRow dataRow2 in this.table.Rows)
					{
						bool flag = double.TryParse(dataRow2["Dien_Tich"].ToString(), out num);
						double.TryParse(dataRow2["DienTichTho"].ToString(), out num2);
						// When the first three characters equal code k, only DienTichTho is added
						// to the area, and the row counts as one parcel. Example: a row whose
						// first part is ONT and whose characters 4 to 6 are CLN, with Dien_Tich
						// 500 and DienTichTho 200, gives ONT +200 area and +1 parcel.
						if (dataRow2["Ma_MDSD"].ToString().Substring(0, 3) == array2[k])
						{
							array3[j, k] = array3[j, k] + num2;
							array4[j, k] = array4[j, k] + 1;
						}
						else
						{
							// The second part is checked only when the first part did not match.
							// For that same example row, the CLN pass takes this branch.
							if (dataRow2["Ma_MDSD"].ToString().Substring(4, 3) == array2[k])
							{
								// The second-part code receives the rest of the area. In the
								// example, CLN gets 500 − 200 = 300, so the row's 500 is split as
								// 200 to ONT and 300 to CLN. Only the first part gains a parcel in
								// array4.
								array3[j, k] = array3[j, k] + num - num2;
							}
						}
					}
					// This second step means each sheet and code pair normally advances the bar
					// twice.
					if (this.progressBar.Value < 100)
					{
						this.progressBar.PerformStep();
					}
					else
					{
						this.progressBar.Value = 0;
					}
				}
			}
			// The declaration names no encoding, so XML readers assume UTF-8, which matches the
			// writer's encoding and keeps the accented Vietnamese captions intact.
			streamWriter.WriteLine("<?xml version='1.0'?>");
			// This processing instruction tells Windows and Excel to open the file as an Excel
			// SpreadsheetML workbook even though its content is plain XML.
			streamWriter.WriteLine("<?mso-application progid='Excel.Sheet'?>");
			// The default namespace and the ss prefix both map to the spreadsheet schema. Every
			// ss:-prefixed attribute written later depends on these declarations, and o and x
			// cover the office and excel extension elements.
			streamWriter.WriteLine("<Workbook xmlns='urn:schemas-microsoft-com:office:spreadsheet'");
			streamWriter.WriteLine(" xmlns:o='urn:schemas-microsoft-com:office:office'");
			streamWriter.WriteLine(" xmlns:x='urn:schemas-microsoft-com:office:excel'");
			streamWriter.WriteLine(" xmlns:ss='urn:schemas-microsoft-com:office:spreadsheet'");
			streamWriter.WriteLine(" xmlns:html='http://www.w3.org/TR/REC-html40'>");
			// The document properties are fixed text written unchanged on every run. They do not
			// reflect the user or the time the report is created.
			streamWriter.WriteLine(" <DocumentProperties xmlns='urn:schemas-microsoft-com:office:office'>");
			streamWriter.WriteLine("  <Author>ReportAuthor</Author>");
			streamWriter.WriteLine("  <LastAuthor>ReportEditor</LastAuthor>");
			streamWriter.WriteLine("  <LastPrinted>2013-03-05T04:02:07Z</LastPrinted>");
			streamWriter.WriteLine("  <Created>2007-08-31T01:27:08Z</Created>");
			streamWriter.WriteLine("  <LastSaved>2013-03-15T07:16:34Z</LastSaved>");
			streamWriter.WriteLine("  <Company>MELLAZA</Company>");
			streamWriter.WriteLine("  <Version>14.00</Version>");
			streamWriter.WriteLine("</DocumentProperties>");
			streamWriter.WriteLine(" <OfficeDocumentSettings xmlns='urn:schemas-microsoft-com:office:office'>");
			streamWriter.WriteLine(" <AllowPNG/>");
			streamWriter.WriteLine(" </OfficeDocumentSettings>");
			// The workbook window block only sets the window size and position and the active
			// sheet index. It does not affect any cell content.
			streamWriter.WriteLine(" <ExcelWorkbook xmlns='urn:schemas-microsoft-com:office:excel'>");
			streamWriter.WriteLine("  <WindowHeight>8850</WindowHeight>");
			streamWriter.WriteLine(" <WindowWidth>15195</WindowWidth>");
			streamWriter.WriteLine(" <WindowTopX>0</WindowTopX>");
			streamWriter.WriteLine("  <WindowTopY>90</WindowTopY>");
			streamWriter.WriteLine(" <ActiveSheet>0</ActiveSheet>");
			streamWriter.WriteLine(" <ProtectStructure>False</ProtectStructure>");
			streamWriter.WriteLine(" <ProtectWindows>False</ProtectWindows>");
			streamWriter.WriteLine("</ExcelWorkbook>");
			// Every ss:StyleID written in the worksheets below must name a style defined in this
			// block. Cells refer to styles by these ID strings, so renaming an ID means changing
			// every cell that uses it.
			streamWriter.WriteLine(" <Styles> ");
			// Default applies to any cell that names no other style. It sets Arial and bottom
			// vertical alignment.
			streamWriter.WriteLine(" <Style ss:ID='Default' ss:Name='Normal'> ");
			streamWriter.WriteLine(" <Alignment ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Borders/> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial'/> ");
			streamWriter.WriteLine(" <Interior/> ");
			streamWriter.WriteLine(" <NumberFormat/> ");
			streamWriter.WriteLine(" <Protection/> ");
			streamWriter.WriteLine(" </Style> ");
			// m433803792 styles the merged 0CT caption in the subgroup row of the area sheet:
			// bold, centred and boxed on all four sides.
			streamWriter.WriteLine(" <Style ss:ID='m433803792'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			// m433803812 styles the nine-column DSN caption on the area sheet.
			streamWriter.WriteLine(" <Style ss:ID='m433803812'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			// m433803872 adds the light interior fill for the three-column CSD caption on the area
			// sheet.
			streamWriter.WriteLine(" <Style ss:ID='m433803872'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/> ");
			streamWriter.WriteLine(" </Style> ");
			// m433803892 is the bottom-aligned boxed style of the MVB caption on the area sheet.
			streamWriter.WriteLine(" <Style ss:ID='m433803892'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			// m433802624 through m433802684 are the four top-level group captions of the area
			// sheet, matching in order the 12-, 38-, 3- and 3-column merged cells.
			streamWriter.WriteLine(" <Style ss:ID='m433802624'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='m433802644'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='m433802664'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='m433802684'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			// m433802704 is the filled style for the three-column LUA caption on the area sheet.
			streamWriter.WriteLine(" <Style ss:ID='m433802704'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/> ");
			streamWriter.WriteLine(" </Style> ");
			// The m2442… styles repeat the same look for the count sheet. This one is used for its
			// CSD caption.
			streamWriter.WriteLine(" <Style ss:ID='m244285440'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/> ");
			streamWriter.WriteLine(" </Style> ");
			// m244286688 and m244286728 style the count sheet's 0CT and DSN captions.
			streamWriter.WriteLine(" <Style ss:ID='m244286688'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='m244286728'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			// m244287620 through m244287680 are the count sheet's four group captions, in the same
			// order as on the area sheet.
			streamWriter.WriteLine(" <Style ss:ID='m244287620'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='m244287640'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='m244287660'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='m244287680'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			// m244287700 is the count sheet's filled LUA caption.
			streamWriter.WriteLine(" <Style ss:ID='m244287700'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/> ");
			streamWriter.WriteLine(" </Style> ");
			// s62 is the table-wide default style set on each Table element and used for most
			// columns: centred, with no borders.
			streamWriter.WriteLine(" <Style ss:ID='s62'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" </Style> ");
			// s63 is the style of column 1: red, bold, centred.
			streamWriter.WriteLine(" <Style ss:ID='s63'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' ss:Color='#FF0000' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			// s65 gives column 14 a solid fill through the column definition. That column holds
			// code index 11.
			streamWriter.WriteLine(" <Style ss:ID='s65'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/> ");
			streamWriter.WriteLine(" </Style> ");
			// s66 is the 7-point style of column 58, the last column.
			streamWriter.WriteLine(" <Style ss:ID='s66'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' ss:Size='7'/> ");
			streamWriter.WriteLine(" </Style> ");
			// s67 is the 8-point bold style of the code-caption rows and of the cells in the
			// footer rows.
			streamWriter.WriteLine(" <Style ss:ID='s67'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			// The font name ArialH is written exactly as it appears, and s69 is used by the two
			// rows under the title.
			streamWriter.WriteLine(" <Style ss:ID='s69'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Font ss:FontName='ArialH' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			// s73 is the 16-point bold, centre-aligned style of the merged title cell.
			streamWriter.WriteLine(" <Style ss:ID='s73'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
			streamWriter.WriteLine(" <Font ss:FontName='ArialH' ss:Size='16' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			// s75 and s77 give the unit row its bottom border, which underlines the whole width
			// above the header.
			streamWriter.WriteLine(" <Style ss:ID='s75'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Left' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='s77'> ");
			streamWriter.WriteLine(" <Alignment ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' ss:Size='8'/> ");
			streamWriter.WriteLine(" </Style> ");
			// s78 is the row-level style of the subgroup caption row.
			streamWriter.WriteLine(" <Style ss:ID='s78'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			// s82 and s87 style the two header cells that merge down through two rows in columns 1
			// and 2. They have left, right and top borders but no bottom border, because the cell
			// below continues them.
			streamWriter.WriteLine(" <Style ss:ID='s82'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Color='#FF0000'    ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='s87'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			// s95 is the left-open boxed style of the CCC caption, also used for MVB on the count
			// sheet.
			streamWriter.WriteLine(" <Style ss:ID='s95'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			// s98 and s99 are footer-row cells under columns 8 and 12, the second one filled.
			streamWriter.WriteLine(" <Style ss:ID='s98'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Bold='1'/> ");
			streamWriter.WriteLine(" <Interior/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='s99'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Bold='1'/> ");
			streamWriter.WriteLine(" <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/> ");
			streamWriter.WriteLine(" </Style> ");
			// s100 and s104 are filled header styles. s104 styles the CSK caption.
			streamWriter.WriteLine(" <Style ss:ID='s100'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='s104'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/> ");
			streamWriter.WriteLine(" </Style> ");
			// s107 and s111 are boxed bold header styles. s111 styles the HNK caption.
			streamWriter.WriteLine(" <Style ss:ID='s107'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='s111'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='s114'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' ss:Size='8'/> ");
			streamWriter.WriteLine(" </Style> ");
			// s117 through s122 are the 8-point bold styles of the code-caption row, boxed so that
			// the row reads as one grid.
			streamWriter.WriteLine(" <Style ss:ID='s117'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Color='#FF0000'    ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='s118'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='s119'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Bold='1'/> ");
			streamWriter.WriteLine(" <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='s120'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='s122'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Bold='1'/> ");
			streamWriter.WriteLine(" <Interior/> ");
			streamWriter.WriteLine(" </Style> ");
			// s123 styles the sheet label in column 1 of every data row, with a whole-number
			// format.
			streamWriter.WriteLine(" <Style ss:ID='s123'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' ss:Size='7' ss:Color='#FF0000' ss:Bold='1'/> ");
			streamWriter.WriteLine(" <NumberFormat ss:Format='0'/> ");
			streamWriter.WriteLine(" </Style> ");
			// s124 styles every area cell and the row-total cell on the area sheet: 7-point,
			// boxed, with one decimal place.
			streamWriter.WriteLine(" <Style ss:ID='s124'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' ss:Size='7'/> ");
			streamWriter.WriteLine(" <NumberFormat ss:Format='0.0'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='s125'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='7' ss:Color='#FF0000'    ss:Bold='1'/> ");
			streamWriter.WriteLine(" <NumberFormat ss:Format='0'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='s126'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='7' ss:Color='#FF0000'    ss:Bold='1'/> ");
			streamWriter.WriteLine(" <NumberFormat ss:Format='Fixed'/> ");
			streamWriter.WriteLine(" </Style> ");
			// s127 is the row style of the first footer row, s130 is the italic caption style of
			// the second one, and s132 gives the blank row above them a top border.
			streamWriter.WriteLine(" <Style ss:ID='s127'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Italic='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='s130'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Italic='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='s132'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Italic='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			// s134 and s135 are the footer-caption cells under columns 10 and 14, the latter
			// filled.
			streamWriter.WriteLine(" <Style ss:ID='s134'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Italic='1'/> ");
			streamWriter.WriteLine(" <Interior/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='s135'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Italic='1'/> ");
			streamWriter.WriteLine(" <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/> ");
			streamWriter.WriteLine(" </Style> ");
			// s138 is the row style of the last row of the area sheet. s141, s142, s144 and s145
			// are used by the count sheet's row 212, and s145 also styles its row total.
			streamWriter.WriteLine(" <Style ss:ID='s138'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#FF0000' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='s141'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#FF0000' ss:Bold='1'/> ");
			streamWriter.WriteLine(" <NumberFormat ss:Format='0'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='s142'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#FF0000' ss:Bold='1'/> ");
			streamWriter.WriteLine(" <NumberFormat ss:Format='Fixed'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='s144'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Color='#FF0000' ss:Bold='1'/> ");
			streamWriter.WriteLine(" <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/> ");
			streamWriter.WriteLine(" <NumberFormat ss:Format='Fixed'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='s145'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='7' ss:Color='#FF0000'    ss:Bold='1'/> ");
			streamWriter.WriteLine(" <NumberFormat ss:Format='Fixed'/> ");
			streamWriter.WriteLine(" </Style> ");
			// s147 styles the count sheet's column totals. The format 0;[Red]0 shows whole numbers
			// and prints negatives in red.
			streamWriter.WriteLine(" <Style ss:ID='s147'>  ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
			streamWriter.WriteLine(" <Borders>  ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
			streamWriter.WriteLine(" </Borders>  ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='7' ss:Color='#000000'    ss:Bold='1'/>  ");
			streamWriter.WriteLine(" <NumberFormat ss:Format='0;[Red]0'/>  ");
			streamWriter.WriteLine(" </Style>  ");
			streamWriter.WriteLine(" <Style ss:ID='s148'>  ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
			streamWriter.WriteLine(" <Borders>  ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/>  ");
			streamWriter.WriteLine(" </Borders>  ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='7'/>  ");
			streamWriter.WriteLine(" <NumberFormat ss:Format='0.0'/>  ");
			streamWriter.WriteLine(" </Style>  ");
			// s149 and s150 are the area sheet's total-row styles: one decimal place for the row
			// total and the Fixed named format for the column totals.
			streamWriter.WriteLine(" <Style ss:ID='s149'>  ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
			streamWriter.WriteLine(" <Borders>  ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
			streamWriter.WriteLine(" </Borders>  ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='7'/>  ");
			streamWriter.WriteLine(" <NumberFormat ss:Format='0.0'/>  ");
			streamWriter.WriteLine(" </Style>  ");
			streamWriter.WriteLine(" <Style ss:ID='s150'>  ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/>  ");
			streamWriter.WriteLine(" <Borders>  ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/>  ");
			streamWriter.WriteLine(" </Borders>  ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='7' ss:Color='#000000'    ss:Bold='1'/>  ");
			streamWriter.WriteLine(" <NumberFormat ss:Format='Fixed'/>  ");
			streamWriter.WriteLine(" </Style>  ");
			// s158 and s165 are filled, bold, centred header styles used in the subgroup and code
			// rows.
			streamWriter.WriteLine(" <Style ss:ID='s158'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Bold='1'/> ");
			streamWriter.WriteLine(" <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='s165'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Center'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Bold='1'/> ");
			streamWriter.WriteLine(" <Interior ss:Color='#CCFFFF' ss:Pattern='Solid'/> ");
			streamWriter.WriteLine(" </Style> ");
			// s170 styles every count cell and the row-total cell on the count sheet, with the
			// same 0;[Red]0 format.
			streamWriter.WriteLine(" <Style ss:ID='s170'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' ss:Size='7'/> ");
			streamWriter.WriteLine(" <NumberFormat ss:Format='0;[Red]0'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='s171'> ");
			streamWriter.WriteLine(" <Alignment ss:Horizontal='Center' ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Borders> ");
			streamWriter.WriteLine(" <Border ss:Position='Bottom' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Left' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Right' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" <Border ss:Position='Top' ss:LineStyle='Continuous' ss:Weight='1'/> ");
			streamWriter.WriteLine(" </Borders> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='7' ss:Color='#FF0000'    ss:Bold='1'/> ");
			streamWriter.WriteLine(" <NumberFormat ss:Format='0;[Red]0'/> ");
			streamWriter.WriteLine(" </Style> ");
			// s175 and s176 are footer styles used only on the count sheet.
			streamWriter.WriteLine(" <Style ss:ID='s175'> ");
			streamWriter.WriteLine(" <Alignment ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Bold='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" <Style ss:ID='s176'> ");
			streamWriter.WriteLine(" <Alignment ss:Vertical='Bottom'/> ");
			streamWriter.WriteLine(" <Font ss:FontName='Arial' x:Family='Swiss' ss:Size='8' ss:Italic='1'/> ");
			streamWriter.WriteLine(" </Style> ");
			streamWriter.WriteLine(" </Styles> ");
			// The first worksheet holds the areas from array3. The second holds the counts from
			// array4 in the same grid.
			streamWriter.WriteLine(" <Worksheet ss:Name='DienTich'> ");
			// ExpandedColumnCount 58 is 2 label columns plus 56 code columns. ExpandedRowCount 999
			// bounds the rows: this sheet writes 11 + count rows, so up to 988 sheets stay within
			// it.
			streamWriter.WriteLine("   <Table ss:ExpandedColumnCount='58' ss:ExpandedRowCount='999' x:FullColumns='1' ");
			streamWriter.WriteLine("    x:FullRows='1' ss:StyleID='s62' ss:DefaultRowHeight='15'> ");
			// The column definitions run left to right, and each element without an Index takes
			// the next column.
			streamWriter.WriteLine("  <Column ss:StyleID='s63' ss:Width='30.75'/> ");
			streamWriter.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='45.75'/> ");
			streamWriter.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='35.25'/> ");
			streamWriter.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='36'/> ");
			// Span 8 repeats this definition over 9 columns, columns 5 through 13.
			streamWriter.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='35.25' ss:Span='8'/> ");
			// Index 14 jumps to column 14 to give it the filled s65 style.
			streamWriter.WriteLine("  <Column ss:Index='14' ss:StyleID='s65' ss:AutoFitWidth='0' ss:Width='35.25'/> ");
			// Span 42 covers 43 columns, 15 through 57, so the next definition starts at 58.
			streamWriter.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='35.25' ss:Span='42'/> ");
			streamWriter.WriteLine("  <Column ss:Index='58' ss:StyleID='s66' ss:AutoFitWidth='0' ss:Width='36.75'/> ");
			// The title cell merges across 57 more columns and down one more row, so it covers all
			// 58 columns of rows 1 and 2.
			streamWriter.WriteLine("  <Row ss:AutoFitHeight='0'> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='57' ss:MergeDown='1' ss:StyleID='s73'><Data      ss:Type='String'>BẢNG TỔNG HỢP DIỆN TÍCH TỪNG LOẠI ĐẤT</Data></Cell> ");
			streamWriter.WriteLine(" </Row> ");
			// Row 2 has no cells because the title's MergeDown already covers it. It is still
			// written so that the following rows keep their positions.
			streamWriter.WriteLine("  <Row ss:AutoFitHeight='0' ss:StyleID='s69'/> ");
			streamWriter.WriteLine("  <Row ss:AutoFitHeight='0' ss:StyleID='s69'> ");
			// The unit caption merges columns 1 to 3, and the s77 cells that follow carry the same
			// bottom border further right.
			streamWriter.WriteLine("  <Cell ss:MergeAcross='2' ss:StyleID='s75'><Data ss:Type='String'>Đơn vị: ha</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine(" </Row> ");
			streamWriter.WriteLine("  <Row ss:AutoFitHeight='0'> ");
			// This cell and the next merge down into row 5. That is why the subgroup row below
			// starts at ss:Index='3' rather than at column 1.
			streamWriter.WriteLine("  <Cell ss:MergeDown='1' ss:StyleID='s82'><Data ss:Type='String'>Tờ bản</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:MergeDown='1' ss:StyleID='s87'><Data ss:Type='String'>Tổng</Data></Cell> ");
			// The group spans must add up to the code ranges: 12 columns (C to N, indexes 0 to
			// 11), then 38 columns (indexes 12 to 49), then 3, then 3. With the 2 label columns
			// that makes 58 columns.
			streamWriter.WriteLine("  <Cell ss:MergeAcross='11' ss:StyleID='m433802624'><Data ss:Type='String'>ĐẤT NÔNG NGHIỆP</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='37' ss:StyleID='m433802644'><Data ss:Type='String'>ĐẤT PHI NÔNG NGHIỆP</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='2' ss:StyleID='m433802664'><Data ss:Type='String'>ĐẤT CHƯA SỬ DỤNG</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='2' ss:StyleID='m433802684'><Data ss:Type='String'>ĐẤT M.N VEN BIỂN</Data></Cell> ");
			streamWriter.WriteLine(" </Row> ");
			streamWriter.WriteLine("  <Row ss:AutoFitHeight='0' ss:StyleID='s78'> ");
			// Index 3 skips columns 1 and 2, which are covered by the merged cells above. LUA
			// merges columns 3 to 5 over LUC, LUK and LUN.
			streamWriter.WriteLine("  <Cell ss:Index='3' ss:MergeAcross='2' ss:StyleID='m433802704'><Data      ss:Type='String'>LUA</Data></Cell> ");
			// HNK spans columns 6 and 7, the codes BHK and NHK. The seven single cells after it
			// cover columns 8 to 14 (CLN through NKH) without any caption.
			streamWriter.WriteLine("  <Cell ss:MergeAcross='1' ss:StyleID='s111'><Data ss:Type='String'>HNK</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s158'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s120'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s158'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s120'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s158'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s107'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s100'/> ");
			// 0CT spans columns 15 and 16, codes ONT and ODT. The next three cells cover columns
			// 17 to 19, codes TSC, CQP and CAN.
			streamWriter.WriteLine("  <Cell ss:MergeAcross='1' ss:StyleID='m433803792'><Data ss:Type='String'>0CT</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s158'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s107'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s100'/> ");
			// DSN spans 9 columns (20 to 28, DTS through DSK), CSK spans 7 (29 to 35, SKK through
			// SKX) and CCC spans 11 (36 to 46, DGT through DCK).
			streamWriter.WriteLine("  <Cell ss:MergeAcross='8' ss:StyleID='m433803812'><Data ss:Type='String'>DSN</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='6' ss:StyleID='s104'><Data ss:Type='String'>CSK</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='10' ss:StyleID='s95'><Data ss:Type='String'>CCC</Data></Cell> ");
			// These six uncaptioned cells cover columns 47 to 52, TON through PNK. They are
			// followed by CSD over 53 to 55 and MVB over 56 to 58.
			streamWriter.WriteLine("  <Cell ss:StyleID='s100'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s120'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s100'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s120'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s100'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'/> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='2' ss:StyleID='m433803872'><Data ss:Type='String'>CSD</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='2' ss:StyleID='m433803892'><Data ss:Type='String'>MVB</Data></Cell> ");
			streamWriter.WriteLine(" </Row> ");
			streamWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s67'>");
			// The text in column 1 continues the merged caption above it. Column 2 carries the
			// caption of the row-total column.
			streamWriter.WriteLine("  <Cell ss:StyleID='s117'><Data ss:Type='String'>đồ số</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s118'><Data ss:Type='String'>diện tích</Data></Cell> ");
			// From here each caption is written in the same order as array2. The text is fixed and
			// is not read from array2, so only the position links a caption to its data column.
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>LUC</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>LUK</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>LUN</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s120'><Data ss:Type='String'>BHK</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s120'><Data ss:Type='String'>NHK</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s165'><Data ss:Type='String'>CLN</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s120'><Data ss:Type='String'>RSX</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s165'><Data ss:Type='String'>RPH</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>RDD</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s165'><Data ss:Type='String'>NTS</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>LMU</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>NKH</Data></Cell> ");
			// The caption texts 0NT and 0DT are written exactly as they appear. The queries use
			// the array2 values, so these labels do not affect the data.
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>0NT</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>0DT</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>TSC</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>CQP</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>CAN</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DTS</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DVH</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DXH</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DYT</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DGD</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DTT</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DKH</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DNG</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DSK</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>SKK</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>SKN</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>SKT</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>TMD</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>SKC</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>SKS</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>SKX</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DGT</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DTL</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DDT</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DDL</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DSH</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DKV</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DNL</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DBV</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DCH</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DRA</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DCK</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>TON</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>TIN</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>NTD</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>SON</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>MNC</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>PNK</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>BCS</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>DCS</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>NCS</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>MVT</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>MVR</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>MVK</Data></Cell> ");
			streamWriter.WriteLine(" </Row> ");
			// One row per sheet, in the same order as array. Data therefore starts on row 7, after
			// the 6 header rows.
			for (int l = 0; l < count; l++)
			{
				streamWriter.WriteLine("  <Row ss:AutoFitHeight='0'> ");
				// The sheet label is written as a String cell so that the text appears exactly as
				// it was in the combo box.
				streamWriter.WriteLine("  <Cell ss:StyleID='s123'><Data ss:Type='String'>" + array[l] + "</Data></Cell> ");
				// In R1C1 notation this formula, placed in column 2, sums columns 3 through 58 of
				// its own row (RC[1] to RC[56]), which are all 56 code cells of that sheet.
				streamWriter.WriteLine("  <Cell ss:StyleID='s124' ss:Formula='=SUM(RC[1]:RC[56])'><Data ss:Type='Number'>99</Data></Cell> ");
				// Each pass emits exactly one Cell without an ss:Index, so the k-th cell lands in
				// column k + 3. Skipping an element would shift every later value one column to
				// the left.
				for (int m = 0; m < 56; m++)
				{
					// A zero area is written as a blank cell rather than 0, so blank
					// columns stay empty. DoNotDisplayZeros below hides zeros that formulas
					// produce.
					if (array3[l, m] != 0.0)
					{
						// The double is turned into text with invariant-culture number
						// formatting.
						streamWriter.WriteLine(" <Cell ss:StyleID='s124'><Data ss:Type='Number'>" + array3[l, m].ToString(System.Globalization.CultureInfo.InvariantCulture) + "</Data></Cell> ");
					}
					else
					{
						// The blank cell still carries s124 so that its borders and format match
						// its neighbours, and it takes up its column position.
						streamWriter.WriteLine(" <Cell ss:StyleID='s124'/> ");
					}
				}
				streamWriter.WriteLine(" </Row> ");
			}
			// The total row follows the data directly. This placement is what lets the relative
			// ranges below reach back exactly count rows.
			streamWriter.WriteLine("  <Row ss:AutoFitHeight='0'> ");
			streamWriter.WriteLine(" <Cell ss:StyleID='s122'><Data ss:Type='String'>TỔNG</Data></Cell>");
			// As in the data rows, the row total sums the code columns of its own row.
			streamWriter.WriteLine(" <Cell ss:StyleID='s149' ss:Formula='=SUM(RC[1]:RC[56])'><Data ss:Type='Number'>5078630.7000000011</Data></Cell>");
			// R[-count]C:R[-1]C covers the same column from count rows above down to the row just
			// above. For example, with count 5 and the totals on row 12, it sums rows 7 to 11,
			// which are all the data rows.
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>2254.6999999999998</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>315876.30000000005</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>1337525.8</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data     ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>539707.80000000005</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>10158.699999999999</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>479582</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>68919.600000000006</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>587295.5</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>1234583</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>363.4</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>160.19999999999999</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>2275.1999999999998</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>1310.5</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>26279</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>18052.900000000001</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>443030.3</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>11255.8</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s150' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" </Row> ");
			// The blank row merges across all 58 columns, and s132 draws a top border along the
			// bottom edge of the table.
			streamWriter.WriteLine("  <Row ss:AutoFitHeight='0'> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='57' ss:StyleID='s132'/> ");
			streamWriter.WriteLine(" </Row> ");
			// The footer cells have no ss:Index, so each caption's column depends on how many
			// cells come before it. MergeAcross on the first cell takes two columns.
			streamWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s127'>");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='1' ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='2' ss:StyleID='s67'><Data ss:Type='String'>NGƯỜI LẬP</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s98'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s99'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			// Because these merged captions take 5 and 16 columns, any cell added or removed
			// before them moves every caption after it.
			streamWriter.WriteLine("  <Cell ss:MergeAcross='4' ss:StyleID='s67'><Data ss:Type='String'>THỦ TRƯỞNG ĐƠN VỊ THI CÔNG</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='15' ss:StyleID='s67'><Data ss:Type='String'>ĐƠN VỊ KIỂM TRA</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'><Data ss:Type='String'>TM. UBND XÃ</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine(" </Row> ");
			// The second footer row places the italic captions under the captions of the row
			// above.
			streamWriter.WriteLine(" <Row ss:AutoFitHeight='0' ss:StyleID='s67'>");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='1' ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s134'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s135'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='4' ss:StyleID='s130'><Data ss:Type='String'>(Ký tên, đóng dấu)</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'><Data ss:Type='String'>(Ký tên, đóng dấu)</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine(" </Row> ");
			// This last row repeats the column styles: s63, then s62 up to column 13, s65 at
			// column 14, s62 through column 57 and s66 at column 58.
			streamWriter.WriteLine("         <Row ss:AutoFitHeight='0' ss:StyleID='s138'>");
			streamWriter.WriteLine("  <Cell ss:StyleID='s63'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s65'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s62'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s66'/> ");
			streamWriter.WriteLine(" </Row> ");
			streamWriter.WriteLine(" </Table>");
			// The worksheet options set landscape orientation, zero side margins and 0.25 top and
			// bottom margins for printing.
			streamWriter.WriteLine(" <WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
			streamWriter.WriteLine("   <PageSetup>");
			streamWriter.WriteLine("   <Layout x:Orientation='Landscape'/>");
			streamWriter.WriteLine("   <Header x:Margin='0'/>");
			streamWriter.WriteLine("   <Footer x:Margin='0'/>");
			streamWriter.WriteLine("   <PageMargins x:Bottom='0.25' x:Left='0' x:Right='0' x:Top='0.25'/>");
			streamWriter.WriteLine("  </PageSetup>");
			streamWriter.WriteLine("  <Unsynced/>");
			streamWriter.WriteLine(" <Print>");
			streamWriter.WriteLine("  <ValidPrinterInfo/>");
			streamWriter.WriteLine("   <PaperSizeIndex>8</PaperSizeIndex>");
			// The print scale is 50 percent of normal size.
			streamWriter.WriteLine("  <Scale>50</Scale>");
			streamWriter.WriteLine("  <HorizontalResolution>600</HorizontalResolution>");
			streamWriter.WriteLine("  <VerticalResolution>600</VerticalResolution>");
			streamWriter.WriteLine("  </Print>");
			streamWriter.WriteLine("   <DoNotDisplayZeros/>");
			// The pane settings only record which cell is active when the sheet opens. They do not
			// freeze or split the view.
			streamWriter.WriteLine("  <Panes>");
			streamWriter.WriteLine("   <Pane>");
			streamWriter.WriteLine("    <Number>3</Number>");
			streamWriter.WriteLine("    <ActiveRow>19</ActiveRow>");
			streamWriter.WriteLine("    <ActiveCol>5</ActiveCol>");
			streamWriter.WriteLine("  </Pane>");
			streamWriter.WriteLine("  </Panes>");
			streamWriter.WriteLine("  <ProtectObjects>False</ProtectObjects>");
			streamWriter.WriteLine("  <ProtectScenarios>False</ProtectScenarios>");
			streamWriter.WriteLine("  </WorksheetOptions>");
			streamWriter.WriteLine(" </Worksheet>");
			// The count worksheet uses the same column layout, header rows and spans as the area
			// worksheet. Only the title, the caption of column 2 and the cell values differ.
			streamWriter.WriteLine("<Worksheet ss:Name='SoThua'>");
			// The declared row limit is the same 999, but the last row of this sheet is placed
			// explicitly at row 212.
			streamWriter.WriteLine("<Table ss:ExpandedColumnCount='58' ss:ExpandedRowCount='999' x:FullColumns='1' ");
			streamWriter.WriteLine("x:FullRows='1' ss:StyleID='s62' ss:DefaultRowHeight='15'> ");
			streamWriter.WriteLine("  <Column ss:StyleID='s63' ss:Width='30.75'/> ");
			streamWriter.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='45.75'/> ");
			streamWriter.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='35.25'/> ");
			streamWriter.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='36'/> ");
			streamWriter.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='35.25' ss:Span='8'/> ");
			streamWriter.WriteLine("  <Column ss:Index='14' ss:StyleID='s65' ss:AutoFitWidth='0' ss:Width='35.25'/> ");
			streamWriter.WriteLine("  <Column ss:StyleID='s62' ss:AutoFitWidth='0' ss:Width='35.25' ss:Span='42'/> ");
			streamWriter.WriteLine("  <Column ss:Index='58' ss:StyleID='s66' ss:AutoFitWidth='0' ss:Width='36.75'/> ");
			streamWriter.WriteLine("  <Row ss:AutoFitHeight='0'> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='57' ss:MergeDown='1' ss:StyleID='s73'><Data      ss:Type='String'>BẢNG TỔNG HỢP SỐ THỬA TỪNG LOẠI ĐẤT</Data></Cell> ");
			streamWriter.WriteLine(" </Row> ");
			streamWriter.WriteLine("  <Row ss:AutoFitHeight='0' ss:StyleID='s69'/> ");
			streamWriter.WriteLine("  <Row ss:AutoFitHeight='0' ss:StyleID='s69'> ");
			// Unlike the area sheet, this unit cell is empty and keeps only its underline style.
			streamWriter.WriteLine("  <Cell ss:MergeAcross='2' ss:StyleID='s75'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s77'/> ");
			streamWriter.WriteLine(" </Row> ");
			streamWriter.WriteLine("  <Row ss:AutoFitHeight='0'> ");
			streamWriter.WriteLine("  <Cell ss:MergeDown='1' ss:StyleID='s82'><Data ss:Type='String'>Tờ bản</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:MergeDown='1' ss:StyleID='s87'><Data ss:Type='String'>Tổng</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='11' ss:StyleID='m244287620'><Data ss:Type='String'>ĐẤT NÔNG NGHIỆP</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='37' ss:StyleID='m244287640'><Data ss:Type='String'>ĐẤT PHI NÔNG NGHIỆP</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='2' ss:StyleID='m244287660'><Data ss:Type='String'>ĐẤT CHƯA SỬ DỤNG</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='2' ss:StyleID='m244287680'><Data ss:Type='String'>ĐẤT M.N VEN BIỂN</Data></Cell> ");
			streamWriter.WriteLine(" </Row> ");
			streamWriter.WriteLine("  <Row ss:AutoFitHeight='0' ss:StyleID='s78'> ");
			// The subgroup row starts at column 3 for the same reason as on the area sheet. Its
			// spans match that sheet one for one.
			streamWriter.WriteLine("  <Cell ss:Index='3' ss:MergeAcross='2' ss:StyleID='m244287700'><Data      ss:Type='String'>LUA</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='1' ss:StyleID='s111'><Data ss:Type='String'>HNK</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s158'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s120'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s158'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s120'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s158'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s107'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s100'/> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='1' ss:StyleID='m244286688'><Data ss:Type='String'>0CT</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s158'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s107'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s100'/> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='8' ss:StyleID='m244286728'><Data ss:Type='String'>DSN</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='6' ss:StyleID='s104'><Data ss:Type='String'>CSK</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='10' ss:StyleID='s95'><Data ss:Type='String'>CCC</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s100'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s120'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s100'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s120'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s100'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'/> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='2' ss:StyleID='m244285440'><Data ss:Type='String'>CSD</Data></Cell> ");
			// The MVB caption here uses s95 instead of an m-style, so it has no right border.
			streamWriter.WriteLine("  <Cell ss:MergeAcross='2' ss:StyleID='s95'><Data ss:Type='String'>MVB</Data></Cell> ");
			streamWriter.WriteLine(" </Row> ");
			streamWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s67'> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s117'><Data ss:Type='String'>đồ số</Data></Cell> ");
			// The caption of column 2 changes to the count wording, while the code captions that
			// follow are identical to the area sheet.
			streamWriter.WriteLine("  <Cell ss:StyleID='s118'><Data ss:Type='String'>số thửa</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>LUC</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>LUK</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>LUN</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s120'><Data ss:Type='String'>BHK</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s120'><Data ss:Type='String'>NHK</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s165'><Data ss:Type='String'>CLN</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s120'><Data ss:Type='String'>RSX</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s165'><Data ss:Type='String'>RPH</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>RDD</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s165'><Data ss:Type='String'>NTS</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>LMU</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>NKH</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>0NT</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>0DT</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>TSC</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>CQP</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>CAN</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DTS</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DVH</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DXH</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DYT</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DGD</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DTT</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DKH</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DNG</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DSK</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>SKK</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>SKN</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>SKT</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>TMD</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>SKC</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>SKS</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>SKX</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DGT</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DTL</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DDT</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DDL</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DSH</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DKV</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DNL</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DBV</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DCH</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DRA</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>DCK</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>TON</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>TIN</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>NTD</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>SON</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>MNC</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>PNK</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>BCS</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>DCS</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s119'><Data ss:Type='String'>NCS</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>MVT</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>MVR</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s122'><Data ss:Type='String'>MVK</Data></Cell> ");
			streamWriter.WriteLine(" </Row> ");
			// One row per sheet, in the same order as the area worksheet, so row j on both sheets
			// describes the same sheet label.
			for (int n = 0; n < count; n++)
			{
				streamWriter.WriteLine("  <Row ss:AutoFitHeight='0'> ");
				// Here the label is written as a Number cell, which is different from the String
				// type used on the area sheet.
				streamWriter.WriteLine(" <Cell ss:StyleID='s123'><Data ss:Type='Number'>" + array[n] + "</Data></Cell> ");
				// In R1C1 notation RC[1] to RC[60] from column 2 covers columns 3 through 62. Only
				// columns 3 to 58 are written, so the sum equals the total of the 56 counts.
				streamWriter.WriteLine(" <Cell ss:StyleID='s170' ss:Formula='=SUM(RC[1]:RC[60])'><Data ss:Type='Number'>0</Data></Cell> ");
				// This num is an int column index and has nothing to do with the double num of the
				// query loop. That earlier variable is scoped inside the k loop, so the two never
				// overlap.
				for (int num = 0; num < 56; num++)
				{
					// The blank test reads array3, the area, not the count. A pair with parcels
					// whose summed area is 0 therefore shows a blank count cell.
					if (array3[n, num] != 0.0)
					{
						// The int count is concatenated with the default formatting, which is
						// plain digits that need no culture handling.
						streamWriter.WriteLine(" <Cell ss:StyleID='s170'><Data ss:Type='Number'>" + array4[n, num] + "</Data></Cell> ");
					}
					else
					{
						// The empty s170 cell keeps the 56-cells-per-row alignment, just as in the
						// area rows.
						streamWriter.WriteLine(" <Cell ss:StyleID='s170'/> ");
					}
				}
				streamWriter.WriteLine(" </Row> ");
			}
			// The count total row uses the same R1C1 ranges as the area sheet, so it also depends
			// on directly following the count data rows.
			streamWriter.WriteLine("<Row> ");
			streamWriter.WriteLine("<Cell  ss:StyleID='s122'><Data ss:Type='String'>TỔNG</Data></Cell>");
			streamWriter.WriteLine(" <Cell  ss:StyleID='s145' ss:Formula='=SUM(RC[1]:RC[56])'><Data ss:Type='Number'>5078630.7000000011</Data></Cell>");
			// This sheet writes one column-total cell for each of the 56 code columns, columns 3
			// to 58, each summing the data rows above it.
			streamWriter.WriteLine(" <Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>2254.6999999999998</Data></Cell>");
			streamWriter.WriteLine(" <Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>315876.30000000005</Data></Cell>");
			streamWriter.WriteLine(" <Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell   ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>1337525.8</Data></Cell>");
			streamWriter.WriteLine(" <Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell   ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell   ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell   ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell   ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell   ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell   ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>539707.80000000005</Data></Cell>");
			streamWriter.WriteLine(" <Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell   ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>10158.699999999999</Data></Cell>");
			streamWriter.WriteLine("<Cell   ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>479582</Data></Cell>");
			streamWriter.WriteLine("<Cell   ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell   ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>68919.600000000006</Data></Cell>");
			streamWriter.WriteLine("<Cell   ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell   ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell   ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell   ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell   ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>587295.5</Data></Cell>");
			streamWriter.WriteLine("<Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>1234583</Data></Cell>");
			streamWriter.WriteLine("<Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>363.4</Data></Cell>");
			streamWriter.WriteLine("<Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>160.19999999999999</Data></Cell>");
			streamWriter.WriteLine("<Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>2275.1999999999998</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>1310.5</Data></Cell>");
			streamWriter.WriteLine("<Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>26279</Data></Cell>");
			streamWriter.WriteLine("<Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>18052.900000000001</Data></Cell>");
			streamWriter.WriteLine(" <Cell ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>443030.3</Data></Cell>");
			streamWriter.WriteLine("<Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>11255.8</Data></Cell>");
			streamWriter.WriteLine("<Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell   ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine("<Cell   ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" <Cell  ss:StyleID='s147' ss:Formula='=SUM(R[-" + count + "]C:R[-1]C)'><Data      ss:Type='Number'>0</Data></Cell>");
			streamWriter.WriteLine(" </Row> ");
			// A blank row spanning all 58 columns with a top border closes the table, as on the
			// area sheet.
			streamWriter.WriteLine("  <Row ss:AutoFitHeight='0'> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='57' ss:StyleID='s132'/> ");
			streamWriter.WriteLine(" </Row> ");
			// The footer captions are positioned only by the number of cells, as on the area
			// sheet. Here the order of one merged caption and one single cell is swapped, which
			// moves the captions after it.
			streamWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s127'> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='1' ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='2' ss:StyleID='s67'><Data ss:Type='String'>NGƯỜI LẬP</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s98'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s99'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='4' ss:StyleID='s67'><Data ss:Type='String'>THỦ TRƯỞNG ĐƠN VỊ THI CÔNG</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='15' ss:StyleID='s67'><Data ss:Type='String'>ĐƠN VỊ KIỂM TRA</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			// The s175 cells pad the rest of the footer row with 8-point bold formatting.
			streamWriter.WriteLine("  <Cell ss:StyleID='s175'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s175'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s175'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s175'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s175'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'><Data ss:Type='String'>TM. UBND XÃ</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s67'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s175'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s175'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s175'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s175'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s175'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s175'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s175'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s175'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s175'/> ");
			streamWriter.WriteLine(" </Row> ");
			// The second footer row places the italic captions, and the s176 cells fill the
			// remaining columns with italic formatting.
			streamWriter.WriteLine("<Row ss:AutoFitHeight='0' ss:StyleID='s67'>");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='1' ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s134'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s135'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:MergeAcross='4' ss:StyleID='s130'><Data ss:Type='String'>(Ký tên, đóng dấu)</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s176'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s176'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s176'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s176'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s176'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'><Data ss:Type='String'>(Ký tên, đóng dấu)</Data></Cell> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s130'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s176'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s176'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s176'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s176'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s176'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s176'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s176'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s176'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s176'/> ");
			streamWriter.WriteLine(" </Row> ");
			// ss:Index='212' places this row explicitly. SpreadsheetML rows must go in increasing
			// order, and this sheet has already written 10 + count rows, so count has to stay at
			// 201 or below for row 212 to come after them.
			streamWriter.WriteLine("         <Row ss:Index='212' ss:AutoFitHeight='0'>");
			streamWriter.WriteLine("  <Cell ss:StyleID='s141'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s144'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			streamWriter.WriteLine("  <Cell ss:StyleID='s142'/> ");
			// The last cell, s145, lands in column 58 because 57 cells come before it.
			streamWriter.WriteLine("  <Cell ss:StyleID='s145'/> ");
			streamWriter.WriteLine(" </Row> ");
			streamWriter.WriteLine(" </Table>");
			// This sheet's options set only the left and right margins, so the landscape layout
			// and 50 percent scale of the first sheet do not apply here.
			streamWriter.WriteLine("<WorksheetOptions xmlns='urn:schemas-microsoft-com:office:excel'>");
			streamWriter.WriteLine("  <PageSetup>");
			streamWriter.WriteLine("  <PageMargins x:Left='0' x:Right='0'/>");
			streamWriter.WriteLine(" </PageSetup>");
			streamWriter.WriteLine(" <Print>");
			streamWriter.WriteLine("  <ValidPrinterInfo/>");
			streamWriter.WriteLine("  <PaperSizeIndex>8</PaperSizeIndex>");
			streamWriter.WriteLine("  <HorizontalResolution>600</HorizontalResolution>");
			streamWriter.WriteLine("  <VerticalResolution>600</VerticalResolution>");
			streamWriter.WriteLine(" </Print>");
			// Hiding zeros on this sheet blanks count totals that evaluate to 0, matching the
			// blank count cells.
			streamWriter.WriteLine("   <DoNotDisplayZeros/>");
			// The Selected element marks the count worksheet as a selected tab when the workbook
			// opens.
			streamWriter.WriteLine(" <Selected/>");
			streamWriter.WriteLine(" <Panes>");
			streamWriter.WriteLine("  <Pane>");
			streamWriter.WriteLine("   <Number>3</Number>");
			streamWriter.WriteLine("   <ActiveRow>31</ActiveRow>");
			streamWriter.WriteLine("   <ActiveCol>19</ActiveCol>");
			streamWriter.WriteLine("  </Pane>");
			streamWriter.WriteLine(" </Panes>");
			streamWriter.WriteLine(" <ProtectObjects>False</ProtectObjects>");
			streamWriter.WriteLine(" <ProtectScenarios>False</ProtectScenarios>");
			streamWriter.WriteLine("</WorksheetOptions>");
			streamWriter.WriteLine("</Worksheet>");
			// The workbook element closes here, after both worksheets, so no XML may be written
			// after this line.
			streamWriter.WriteLine("</Workbook>");
			// Close flushes the buffered text and releases the file. Until this point part of the
			// XML may still sit only in the writer's buffer.
			streamWriter.Close();
			// The progress bar is reset only after the file is closed, so a bar at 0 follows a
			// finished write.
			this.progressBar.Value = 0;
			// The message box shows a fixed confirmation text with the caption from
			// GlobalDefining. Its DialogResult is not read afterwards.
			System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Da tao xong thong tin tong hop to thua theo muc dich su dung!", LIS.Components.GlobalDefining.messCaption);
		}
	}
}
