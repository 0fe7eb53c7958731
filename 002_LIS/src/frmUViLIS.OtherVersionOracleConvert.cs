/*
 * Runs a chain of conversion steps against the SQL Server database named by getConnectionString,
 * and adds missing columns to several tables. btnConvert_Click opens the form's myConn connection,
 * stores a value in xa from tbxMaTinhCu or GlobalDefining.strMaXa, then calls the steps one after
 * another while progressBar1 is visible. truongOracle adds columns to ThuaDat, Nguoi,
 * DaMucDichSuDung and LoaiMucDichSuDung and creates a Download table, wrapping each column
 * addition in its own try so one failing statement does not stop later ones. Both methods work
 * through form fields (strCon, myConn, xa, sql) rather than locals.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using Microsoft.Win32;
using LIS.Components;

using System.Runtime.InteropServices; //Using for API



namespace LIS
{
	public partial class frmUViLIS : System.Windows.Forms.Form
	{
		/// <summary>
		/// The steps run in a fixed sequence inside one try, so an exception in LoaiNguonGocSuDung,
		/// cangociID, Nguoi, ThuaDat or BienDongThuaDat skips every later step and ends in the
		/// outer catch, which shows the connection error even when the connection itself opened.
		/// </summary>
		private void btnConvert_Click(object sender, System.EventArgs e)
		{
			// Made visible before any work starts, so it stays on screen through the whole run.
			progressBar1.Visible=true;
			// strCon is a form field, so other methods that read it see the string built here.
			strCon=getConnectionString();
			try
			{
				myConn = new SqlConnection(strCon);
				// Open throws if the server cannot be reached; that goes straight to the outer
				// catch, whose message speaks of a failed connection.
				myConn.Open();
				
				

					// Only an exactly empty box falls back to GlobalDefining.strMaXa; a box
					// holding only spaces is passed to getMaXaMDB as it is.
					if (tbxMaTinhCu.Text!="")
					{
					 xa=getMaXaMDB(tbxMaTinhCu.Text);
					}
					else 
					{
					 xa=getMaXaMDB(LIS.Components.GlobalDefining.strMaXa);
					}
			

				LoaiNguonGocSuDung();

				cangociID();
				Nguoi(); 
				
				ThuaDat();
				
				BienDongThuaDat();

				// LoaiPhap_ly has its own empty catch, so if it fails the success message below
				// still shows and the outer catch is not entered.
				try
				{
                    LoaiPhap_ly();
				}
				catch{}
				MessageBox.Show("Da cập nhật xong du lieu sang ViLis 2.0. \n Cam on ban da su dung phan mem MELLAZA. ",LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK,MessageBoxIcon.Information);
				// Reached only when every step and the message box returned normally.
				myConn.Close();
			}
			catch 
			{
				// BienDongThuaDat runs again here after a failure; an exception it throws is
				// swallowed so the message still shows and progressBar1 is hidden.
				try { BienDongThuaDat(); } catch {}
				MessageBox.Show("Không kết nối được cơ sở dữ liệu, vui lòng kiểm tra lại", LIS.Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			// Reached after either path above, so progressBar1 is hidden in both.
			progressBar1.Visible=false;
		}

		//Thay doi, them moi truong

		private void truongOracle()
		{

			// These three ALTERs are each attempted on their own: if NguoiID already exists,
			// diaDanhO and DN are still attempted.
			try
			{
				// sql is a form field, not a local, so after this method it still holds the last
				// statement sent.
				sql = "ALTER TABLE ThuaDat  add  NguoiID int Null";
				try { doSQLKH(sql); } catch {}
				sql = "ALTER TABLE Nguoi  add  diaDanhO nvarchar(100) Null";
				try { doSQLKH(sql); } catch {}
				sql = "ALTER TABLE Nguoi  add  DN bit Null";
				try { doSQLKH(sql); } catch {}
			}
			catch{}
			// From here each column gets its own try, so a statement that throws, for example
			// because the column is already there, is skipped and the next one still runs; the
			// method can thus be run again on tables that already have some of these columns.
			try
			{
				sql = "ALTER TABLE Nguoi  add  SoNha nvarchar(100) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  MaCSD int Null";
				doSQLKH(sql);
			}
			catch
			{
			}

			try
			{
				sql = "ALTER TABLE ThuaDat  add   KyHieuBienDong nvarchar(250) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  ThuaSo nvarchar(50) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				// The ALTER and the UPDATE share one try: if doSQLKH throws on the ALTER, the
				// backfill is skipped. Example: on a ThuaDat without LoaiDon, the column is added
				// and every existing row gets 1; on one that already has it, rows whose LoaiDon is
				// null stay null.
				sql = "ALTER TABLE ThuaDat  add  LoaiDon int Null";
				doSQLKH(sql);
				sql = "update ThuaDat  set  LoaiDon = 1 Where LoaiDon is null";
				doSQLKH(sql);
			}
			catch
			{}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  LyDo nvarchar(500) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  HanCheQSDD nvarchar(255) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  DiaDanh nvarchar(255) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  lyDoKhongDuDieuKienCG nvarchar(500) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				// Same pairing as LoaiDon: existing rows get 0 only in the run where the ALTER
				// succeeds.
				sql = "ALTER TABLE ThuaDat  add  DangKy bit Null";
				doSQLKH(sql);
				sql = "update ThuaDat  set  DangKy = 0 Where DangKy is null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  GhiChu nvarchar(1000) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  DuDieuKienCapGiay bit Null";
				doSQLKH(sql);
				sql = "update ThuaDat  set  DuDieuKienCapGiay = 0 Where DuDieuKienCapGiay is null";
				doSQLKH(sql);
			}
			catch
			{
			}

			try
			{
				sql = "ALTER TABLE ThuaDat  add  DuDieuKienCapGiay bit Null";
				doSQLKH(sql);
				sql = "update ThuaDat  set  DuDieuKienCapGiay = 0 Where DuDieuKienCapGiay is null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  NoiCapGCN nvarchar(10) Null";
				doSQLKH(sql);
				// N'CS' is a Unicode literal; like the other pairs, it is written only when the
				// ALTER just before it succeeded.
				sql = "update ThuaDat  set  NoiCapGCN = N'CS' Where NoiCapGCN is null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  DonViCap int Null";
				doSQLKH(sql);
				// Existing rows receive 2 as their starting value, under the same rule that the
				// backfill runs only after a successful ALTER.
				sql = "update ThuaDat  set  DonViCap = 2 Where DonViCap is null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  HinhThucSoHuu int Null";
				doSQLKH(sql);
				// Existing rows receive 5, again only when this run adds the column.
				sql = "update ThuaDat  set  HinhThucSoHuu = 5 Where HinhThucSoHuu is null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  QuaTrinhThayDoi nvarchar(1000) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  ThoiDiemBienDong nvarchar(255) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  DiaChiChuCu nvarchar(255) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  NgayDangKyLanDau nvarchar(50) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  HanCheQSDThuaLienKe nvarchar(100) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  GiayToVeNguonGoc nvarchar(500) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  HanSuDung nvarchar(255) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  HanSuDungCu nvarchar(255) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  DienTichTho float Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  DienTich2 float Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  DienTichCu float Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  DienTichThoCu float Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  MDSDCu nvarchar(50) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  NguoiSDCu nvarchar(250) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  DiaChiCu nvarchar(250) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add   CoQuanCapCu nvarchar(250) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add   SoPhatHanhGCN nvarchar(50) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add   SoGCN nvarchar(250) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add   MaVach nvarchar(50) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add   NamThanhLapBDCu nvarchar(50) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  SoPhatHanhCu nvarchar(250) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  SoVaoSoGCNCu nvarchar(250) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add   NgayCapCu nvarchar(50) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add   MaVachCu nvarchar(50) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  NguonGocTat nvarchar(50) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  NguonGocDatO nvarchar(50) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  NgayCapGCN nvarchar(50) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  MucDichSuDung nvarchar(50) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  SoHoSoGoc nvarchar(50) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  MSLoaiGCN int Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  HanSuDung2 nvarchar(50) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  HanSuDungDatO nvarchar(50) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE Nguoi  add  soDienThoai nvarchar(50) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				// The one column added to DaMucDichSuDung here.
				sql = "ALTER TABLE DaMucDichSuDung  add  KyHieuNguonGoc2 nvarchar(50) Null";
				doSQLKH(sql);
			}
			catch
			{
			}

			// All twelve Nguoi code columns share one block, but each ALTER is attempted on its
			// own, so one that already exists does not stop the remaining ones.
			try
			{
				sql = "ALTER TABLE Nguoi  add  codetendc int Null";
				try { doSQLKH(sql); } catch {}
				sql = "ALTER TABLE Nguoi  add  codeten int Null";
				try { doSQLKH(sql); } catch {}
				sql = "ALTER TABLE Nguoi  add  codeten2 int Null";
				try { doSQLKH(sql); } catch {}
				sql = "ALTER TABLE Nguoi  add  codeten3 int Null";
				try { doSQLKH(sql); } catch {}
				sql = "ALTER TABLE Nguoi  add  codeten4 int Null";
				try { doSQLKH(sql); } catch {}
				sql = "ALTER TABLE Nguoi  add  codeten5 int Null";
				try { doSQLKH(sql); } catch {}
				sql = "ALTER TABLE Nguoi  add  codeten6 int Null";
				try { doSQLKH(sql); } catch {}
				sql = "ALTER TABLE Nguoi  add  codeten7 int Null";
				try { doSQLKH(sql); } catch {}
				sql = "ALTER TABLE Nguoi  add  codeten8 int Null";
				try { doSQLKH(sql); } catch {}
				// codeten9 is the only text column in this group; the others are int.
				sql = "ALTER TABLE Nguoi  add  codeten9 nvarchar(50) null";
				try { doSQLKH(sql); } catch {}
				sql = "ALTER TABLE Nguoi  add  codeten89 int Null";
				try { doSQLKH(sql); } catch {}
				sql = "ALTER TABLE Nguoi  add  codeten99 int Null";
				try { doSQLKH(sql); } catch {}
			}
			catch
			{
			}

			try
			{
				// Adds kyHieuSo as an int column on LoaiMucDichSuDung.
				sql = "ALTER TABLE LoaiMucDichSuDung  add kyHieuSo int Null";
				doSQLKH(sql);
			}
			catch
			{
			}


			//----------------Kiem tra va tao bang download
			try
			{
				// Runs through lsCls.DoSQL rather than doSQLKH, so it goes wherever lsCls sends
				// statements; AUTOINCREMENT and Text(100) are Access-style types, and any error,
				// such as an existing Download table, is swallowed.
				sql = "CREATE TABLE Download(MSDownload AUTOINCREMENT PRIMARY KEY, DownloadTime Text(100) null)";
				lsCls.DoSQL(sql); 
			}catch{}
			
			//-----them truong nhap don

			try
			{
				sql = "ALTER TABLE ThuaDat  add  NgayNhapDon nvarchar(50) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				// NgayNhapDon is added to both ThuaDat and Nguoi, each in its own try, so either
				// can succeed without the other.
				sql = "ALTER TABLE Nguoi  add  NgayNhapDon nvarchar(50) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  GiayToKemTheo nvarchar(500) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			try
			{
				sql = "ALTER TABLE ThuaDat  add  SDChung nvarchar(100) Null";
				doSQLKH(sql);
			}
			catch
			{
			}	try
			{
				// This try starts on the same line as the previous catch but is a separate block,
				// so MucDichChinh is attempted even when adding SDChung fails.
				sql = "ALTER TABLE ThuaDat  add  MucDichChinh nvarchar(100) Null";
				doSQLKH(sql);
			}
			catch
			{
			}
			
		}

	}
}
