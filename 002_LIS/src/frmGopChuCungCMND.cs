/*
 * Merges CHUSD rows of the commune in GlobalDefining.strMaXa that match on one of three sets of
 * columns. Each of the three buttons calls one merge method. That method reads the commune's CHUSD
 * rows into parallel arrays, then for each row looks up the matching owners that still have
 * THUADAT rows and repoints their THUADAT and DangKy rows to that row's MA_CSD. Each merge ends by
 * deleting CHUSD rows left with no THUADAT row and closing the connection held in cSoapv. One form
 * instance is shared through the static fForm, which JustOnly hands out and FormClosing clears.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using LIS.Components;
namespace LIS
{
	public class frmGopChuCungCMND :Form 
	{
		/// <summary>
		/// Shared by every merge: ConnectDB loads a query's rows into oDataSet, DoSQL runs the
		/// updates and deletes, and CloseDB ends a merge. The constructor uses its oConnect
		/// directly.
		/// </summary>
		private LIS.Components.ProcessData cSoapv ;
		private A.clsLIS  imPro;
        private A.clsCommon imCom;
		public static frmGopChuCungCMND fForm;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label69;
		private System.Windows.Forms.CheckBox chkDangKy;
		private LIS.Components.MyXPButton btnGopChuSD2;
		private LIS.Components.MyXPButton btnGopChuSD;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblTieuDe;
		private System.Windows.Forms.ProgressBar prbar;
		private LIS.Components.MyXPButton btnCungDiaChi;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel3;
	
		private System.ComponentModel.IContainer components = null;
		public frmGopChuCungCMND()
		{
			InitializeComponent();
		
			imPro = new A.clsLIS();
			cSoapv = new LIS.Components.ProcessData();
			this.imCom = new A.clsCommon();
			// Without a commune code the form is still built, but the title stays blank and the
			// progress bar keeps its designer range of 0 to 100 and stays visible.
			if(GlobalDefining.strMaXa == string.Empty || GlobalDefining.strMaXa == "")
			{
				DialogResult ret;
				ret = System.Windows.Forms.MessageBox.Show("Vui lòng chọn xã (phường, thị trấn) làm việc !",
						GlobalDefining.messCaption);

			}
			else
			{
				// The connection is opened only to read the title text and is closed again at
				// once; the merges reach the database through ConnectDB and DoSQL.
				cSoapv.OpenConnect ();
				lblTieuDe.Text = imPro.TieuDeFormNhapDL (cSoapv.oConnect);
				cSoapv.oConnect.Close ();

				// The merge loops step once per repointed row, so a range of 0 to 900 fills at the
				// 900th step and stays full until the loop clears it after step 1001.
				prbar.Minimum = 0;
				prbar.Maximum = 900;
				prbar.Step = 1;
				prbar.Visible = false;

			}
		
		}
		/// <summary>
		/// Returns the shared instance and builds it on first use or after the last one closed, so
		/// the constructor's commune check and title query run only on creation.
		/// </summary>
		public static frmGopChuCungCMND JustOnly()
		{
			if (fForm == null)  fForm = new frmGopChuCungCMND();
			return fForm;
		}

		/// <summary>
		/// Doubles single quotes so a value can sit inside a '...' SQL literal, e.g. ab'c becomes
		/// ab''c; null is returned as is and concatenates as empty text.
		/// </summary>
		private static string QuoteSql(string value)
		{
			return value == null ? value : value.Replace("'", "''");
		}
	
		private void frmGopChuCungCMND_Closed(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			fForm = null;
		}

		/// <summary>
		/// Wired to btnGopChuSD2; the name and NAM_SINH merge runs only after a Yes.
		/// </summary>
		private void cmdQuaylai_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.DialogResult Res;
			Res = System.Windows.Forms.MessageBox.Show(
				"Bạn muốn gộp những chủ sử dụng trùng họ tên và năm sinh không? Bạn nên cân nhắc trước khi sử dụng chức năng này. ", 
				GlobalDefining.messCaption, 
				System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Stop);
			if(Res == DialogResult.Yes)
			{
				prbar.Visible = true;
				GopChuSDgiongTenngaySinh ();
				DialogResult ret;
				ret = System.Windows.Forms.MessageBox.Show("Đã gộp những chủ sử dụng trùng họ tên và năm sinh !");
				prbar.Visible = false;
			}
	
		}
		/// <summary>
		/// Wired to btnGopChuSD; unlike the other two buttons it runs its merge without asking
		/// first.
		/// </summary>
		private void cmd_Click(object sender, System.EventArgs e)
		{
			prbar.Visible = true;
		
			GopChuSDgiongTenSoCMND ();
			DialogResult ret;
			ret = System.Windows.Forms.MessageBox.Show("Đã gộp những chủ sử dụng cùng tên, số chứng minh nhân dân và cùng là hộ gia đình hoặc cùng là cá nhân  !");
			prbar.Visible = false;
		}

		/// <summary>
		/// Merges owners that share TEN_CSD, DN, ChuHo, SO_CMND and, when the scanned row has one,
		/// Ngay_Cap. Rows are visited in ORDER BY sequence, and each visit pulls the group's
		/// parcels onto that row, so they end on the group's last scanned owner. With A sorted
		/// before B, pass A moves B's parcels to A, pass B moves them all to B, and the final
		/// delete drops A.
		/// </summary>
		private void GopChuSDgiongTenSoCMND ()
		{
 
			string sSQL;
			int iCount=0;

			// Checked is the designer default; it limits the scanned rows to ABS(DN) = 1, and
			// since the lookup compares on the scanned row's DN, only such owners are merged.
			if(chkDangKy.Checked) 
			{
				sSQL = " SELECT MA_CSD,TEN_CSD,HO_CSD,SO_CMND, NGAY_CAP, ChuHo, DN  From CHUSD  Where ABS(DN) = 1  and So_CMND <> \" \" and So_CMND is not null ";
			}
			else 
			{
				sSQL = " SELECT MA_CSD,TEN_CSD,HO_CSD,SO_CMND, NGAY_CAP, ChuHo, DN  From CHUSD  Where So_CMND <> \" \" and So_CMND is not null ";
			}
			sSQL = sSQL + " and Ma_Xa = '" + QuoteSql(GlobalDefining.strMaXa) + "' ";
			// This sort order decides which owner of a group keeps the parcels; MA_CSD last fixes
			// the order among ties.
			sSQL = sSQL + " ORDER BY codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, MA_CSD ;";

			// With zero rows n is 0, both loops do nothing and only the final delete runs.
			this.cSoapv.ConnectDB(sSQL) ;
			if(this.cSoapv.oDataSet.Tables.Count >0)
			{
				int n,j, i;
				string []strCSD , strCMND , strTenCSD, strHoCSD ,strChuHo, strNgayCap;
				int [] iDN;

				DataTable myTable =  this.cSoapv.oDataSet.Tables[0];
				n = myTable.Rows.Count;

				strCSD = new string[n];
				strCMND = new string[n];
				strTenCSD = new string[n];
				strHoCSD = new string[n];
				strChuHo = new string[n];
				iDN = new int[n];
				strNgayCap = new string[n];
		
				j = 0;
				while(j < n )
				{
					DataRow myrow = myTable.Rows[j] ;
					// Values are copied into arrays indexed by j so the table can be released
					// before the per-row queries reuse cSoapv.
					strCSD[j] = myrow["MA_CSD"].ToString ().Trim ();

					strTenCSD[j] = myrow["TEN_CSD"].ToString ().Trim ();
					strHoCSD[j] = myrow["HO_CSD"].ToString ().Trim ();
					strChuHo[j] = myrow["ChuHo"].ToString ().Trim ();
					strNgayCap[j] = myrow["Ngay_Cap"].ToString ().Trim ();
					// An empty SO_CMND becomes "0", which the second loop skips; a stored "0" is
					// skipped the same way, while spaces only are trimmed to "" and still take
					// part.
					if(myrow["SO_CMND"].ToString () != "")
					{
						strCMND[j] = myrow["SO_CMND"].ToString ().Trim ();
					}
					else
					{
						strCMND[j] = "0";
					}
					// DN's text is parsed as a boolean and turned into 0 or 1 for the ABS(DN)
					// comparison in the lookup, so a true stored as 1 or as -1 matches either way.
					if(Convert.ToBoolean (myrow["DN"].ToString ()) == false)
					{
						iDN[j] = 0;
					}
					else
					{
						iDN[j] = 1;
					}
					j = j+1;
				}
				myTable.Dispose ();
				this.cSoapv.oDataSet.Dispose ();
		
				j = 0;
				while(j < n)
				{
					if(strCMND[j] != "0")
					{
						// The join with THUADAT limits matches to owners that still hold parcels
						// and gives one row per parcel. An owner with three parcels is repointed
						// three times, and the later updates find nothing left to move; row j's
						// own parcels are rewritten to the same code.
						sSQL = "SELECT a.MA_CSD From CHUSD a, THUADAT b ";
						sSQL = sSQL + " Where  a.Ma_CSD = b.MA_CSD  and  Trim(Ten_CSD) = '" + QuoteSql(strTenCSD[j]) + "'";
						sSQL = sSQL + "   and ABS(DN) =  " + iDN [j];
						sSQL = sSQL + " and a.Ma_Xa = '" + QuoteSql(GlobalDefining.strMaXa)  + "'   ";
						sSQL = sSQL + " and Trim(SO_CMND) = '" + QuoteSql(strCMND [j]) + "'";
						// ChuHo goes in without quotes, so it is compared as a number.
						sSQL = sSQL + " and ChuHo = " + strChuHo[j];
						// When the scanned row has no Ngay_Cap the date is not compared, so owners
						// with any date still match.
						if(strNgayCap[j] != "")
						{
							sSQL = sSQL + " and Trim(Ngay_Cap) = '" + QuoteSql(strNgayCap [j]) + "'";
						}
				
						sSQL = sSQL + " ORDER BY codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, a.MA_CSD " ;
						this.cSoapv.ConnectDB(sSQL) ;
						if(this.cSoapv.oDataSet.Tables.Count >0)
						{
							DataTable myTable2 =  this.cSoapv.oDataSet.Tables[0];
							for (i = 0; i < myTable2.Rows.Count; i++)
							{
								DataRow dr  =  myTable2.Rows[i];
						
								sSQL = " Update THUADAT Set ";
								sSQL = sSQL + " MA_CSD = '" + QuoteSql(strCSD [j]) + "'";
								sSQL = sSQL + "   Where MA_CSD = '" + QuoteSql(dr["MA_CSD"].ToString ()) + "' and Ma_Xa = '" + QuoteSql(GlobalDefining.strMaXa) + "'";
								// THUADAT must be repointed before the final delete, which decides
								// from THUADAT alone which CHUSD rows are no longer used.
								this.cSoapv.DoSQL (sSQL);

								// Registrations move along with the parcels in all three merges.
								sSQL = " Update DangKy Set ";
								sSQL = sSQL + " MSChu = '" + QuoteSql(strCSD [j]) + "'";
								sSQL = sSQL + "   Where MSChu = '" + QuoteSql(dr["MA_CSD"].ToString ()) + "' and MSXa = '" + QuoteSql(GlobalDefining.strMaXa) + "'";
								this.cSoapv.DoSQL (sSQL);
								
								iCount = iCount +1;
							
								// Step 1001 clears the bar, so it restarts from 1 on the next
								// PerformStep.
								if(iCount > 1000)
								{
									iCount = 0;
									prbar.Value = 0;
								}
								prbar.PerformStep();
							}
						}
					}
					j = j+1;
				}
		
				
			}


			// Runs even when the lookup returned no table, so every CHUSD row of the commune without
			// a parcel is removed on each click, not just the ones merged here. The row whose MA_CSD
			// is '-1' is always kept.
			sSQL = "Delete from CHUSD Where  Ma_CSD <> '-1' and  MA_CSD not in ";
			sSQL += " ( Select MA_CSD From  THUADAT Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' ";
			sSQL += "   Group by MA_CSD) and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
			this.cSoapv.DoSQL (sSQL) ;
			this.cSoapv.CloseDB() ;
			// Leaves the bar at 0 for the next run; the caller hides it.
			prbar.Value = 0;
		}

		/// <summary>
		/// Uses the same scan, repoint order and cleanup as GopChuSDgiongTenSoCMND, but owners
		/// match on TEN_CSD, HO_CSD, NAM_SINH and DN. SO_CMND and ChuHo are not considered, and
		/// rows without SO_CMND are scanned too.
		/// </summary>
		private void GopChuSDgiongTenngaySinh ()
		{
 
			string sSQL;
			int iCount=0;
			if(chkDangKy.Checked) 
			{
				sSQL = " SELECT MA_CSD,TEN_CSD,HO_CSD,SO_CMND, ChuHo, NAM_SINH, DN  From CHUSD  Where ABS(DN) = 1 and Ma_Xa = '" + QuoteSql(GlobalDefining.strMaXa) + "' ";
			}
			else 
			{
				sSQL = " SELECT MA_CSD,TEN_CSD,HO_CSD,SO_CMND, ChuHo, NAM_SINH, DN  From CHUSD  Where Ma_Xa = '" + QuoteSql(GlobalDefining.strMaXa) + "' ";
			}
			sSQL = sSQL + " ORDER BY codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, MA_CSD ;";
			this.cSoapv.ConnectDB(sSQL) ;
			if(this.cSoapv.oDataSet.Tables.Count >0)
			{
				int n,j, i;
				string []strCSD , strCMND , strTenCSD, strHoCSD ,strChuHo, strNamSinh;
				int [] iDN;

				DataTable myTable =  this.cSoapv.oDataSet.Tables[0];
				n = myTable.Rows.Count;

				strCSD = new string[n];
				strCMND = new string[n];
				strTenCSD = new string[n];
				strHoCSD = new string[n];
				strChuHo = new string[n];
				iDN = new int[n];
				strNamSinh = new string[n];
		
				j = 0;
				while(j < n )
				{
					DataRow myrow = myTable.Rows[j] ;
					strCSD[j] = myrow["MA_CSD"].ToString ().Trim ();

					strTenCSD[j] = myrow["TEN_CSD"].ToString ().Trim ();
					strHoCSD[j] = myrow["HO_CSD"].ToString ().Trim ();
					strChuHo[j] = myrow["ChuHo"].ToString ().Trim ();
					strNamSinh[j] = myrow["NAM_SINH"].ToString ().Trim ();
					if(myrow["SO_CMND"].ToString () != "")
					{
						strCMND[j] = myrow["SO_CMND"].ToString ().Trim ();
					}
					else
					{
						strCMND[j] = "0";
					}
					if(Convert.ToBoolean (myrow["DN"].ToString ()) == false)
					{
						iDN[j] = 0;
					}
					else
					{
						iDN[j] = 1;
					}
					j = j+1;
				}
				myTable.Dispose ();
				this.cSoapv.oDataSet.Dispose ();
		
				j = 0;
				while(j < n)
				{
					// Both sides are trimmed, so NAM_SINH values that differ only by surrounding
					// spaces still match, and owners whose NAM_SINH is empty text match each
					// other.
					sSQL = "SELECT a.MA_CSD From CHUSD a, THUADAT b ";
					sSQL = sSQL + " Where  a.Ma_CSD = b.MA_CSD  and  Trim(Ten_CSD) = '" + QuoteSql(strTenCSD[j]) + "'";
					sSQL = sSQL + "   and ABS(DN) =  " + iDN [j];
					sSQL = sSQL + "   and a.Ma_Xa = '" + QuoteSql(GlobalDefining.strMaXa) + "'   ";
					sSQL = sSQL + " and Trim(HO_CSD) = '" + QuoteSql(strHoCSD [j]) + "'";
					sSQL = sSQL + " and Trim(NAM_SINH) = '" + QuoteSql(strNamSinh [j]) + "'";
				
					sSQL = sSQL + " ORDER BY codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, a.MA_CSD " ;
					this.cSoapv.ConnectDB(sSQL) ;
					if(this.cSoapv.oDataSet.Tables.Count >0)
					{
						DataTable myTable2 =  this.cSoapv.oDataSet.Tables[0];
						for (i = 0; i < myTable2.Rows.Count; i++)
						{
							DataRow dr  =  myTable2.Rows[i];
						
							sSQL = " Update THUADAT Set ";
							sSQL = sSQL + " MA_CSD = '" + QuoteSql(strCSD [j]) + "'";
							sSQL = sSQL + "   Where MA_CSD = '" + QuoteSql(dr["MA_CSD"].ToString ()) + "' and Ma_Xa = '" + QuoteSql(GlobalDefining.strMaXa) + "'";
							this.cSoapv.DoSQL (sSQL);

							sSQL = " Update DangKy Set ";
							sSQL = sSQL + " MSChu = '" + QuoteSql(strCSD [j]) + "'";
							sSQL = sSQL + "   Where MSChu = '" + QuoteSql(dr["MA_CSD"].ToString ()) + "' and MSXa = '" + QuoteSql(GlobalDefining.strMaXa) + "'";
							this.cSoapv.DoSQL (sSQL);
						
							iCount = iCount +1;
							if(iCount > 1000)
							{
								iCount = 0;
								prbar.Value = 0;
							}
							prbar.PerformStep();
						}
					}
					j = j+1;
				}
		
				
			}


			sSQL = "Delete from CHUSD Where  Ma_CSD <> '-1' and  MA_CSD not in ";
			sSQL += " ( Select MA_CSD From  THUADAT Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' ";
			sSQL += "   Group by MA_CSD) and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
			this.cSoapv.DoSQL (sSQL) ;
			this.cSoapv.CloseDB() ;
			prbar.Value = 0;
		}





		/// <summary>
		/// Matches on TEN_CSD, HO_CSD, Dia_danhO and DN, with the same last-scanned-owner order and
		/// the same cleanup as the other two merges.
		/// </summary>
		private void GopChuSDgiongTenngSinhvaDC ()
		{
 
			string sSQL;
			int iCount=0;

			if(chkDangKy.Checked) 
			{
				sSQL = " SELECT MA_CSD,TEN_CSD,HO_CSD,SO_CMND, ChuHo, NAM_SINH, DN, Dia_danhO  From CHUSD  Where ABS(DN) = 1 and Ma_Xa = '" + QuoteSql(GlobalDefining.strMaXa) + "' ";
			}
			else 
			{
				sSQL = " SELECT MA_CSD,TEN_CSD,HO_CSD,SO_CMND, ChuHo, NAM_SINH, DN, Dia_danhO   From CHUSD  Where Ma_Xa = '" + QuoteSql(GlobalDefining.strMaXa) + "' ";
			}
			sSQL = sSQL + " ORDER BY codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, MA_CSD ;";
			this.cSoapv.ConnectDB(sSQL) ;
			if(this.cSoapv.oDataSet.Tables.Count >0)
			{
				int n,j, i;
				string []strCSD , strCMND , strTenCSD, strHoCSD ,strChuHo, strNamSinh, strDiachi;
				int [] iDN;

				DataTable myTable =  this.cSoapv.oDataSet.Tables[0];
				n = myTable.Rows.Count;

				strCSD = new string[n];
				strCMND = new string[n];
				strTenCSD = new string[n];
				strHoCSD = new string[n];
				strChuHo = new string[n];
				iDN = new int[n];
				strNamSinh = new string[n];
				strDiachi = new string[n];
		
				j = 0;
				while(j < n )
				{
					DataRow myrow = myTable.Rows[j] ;
					strCSD[j] = myrow["MA_CSD"].ToString ().Trim ();

					strTenCSD[j] = myrow["TEN_CSD"].ToString ().Trim ();
					strHoCSD[j] = myrow["HO_CSD"].ToString ().Trim ();
					strChuHo[j] = myrow["ChuHo"].ToString ().Trim ();
					strNamSinh[j] = myrow["Nam_Sinh"].ToString ().Trim ();
					strDiachi[j] = myrow["Dia_danhO"].ToString ().Trim ();
					if(myrow["SO_CMND"].ToString () != "")
					{
						strCMND[j] = myrow["SO_CMND"].ToString ().Trim ();
					}
					else
					{
						strCMND[j] = "0";
					}
					if(Convert.ToBoolean (myrow["DN"].ToString ()) == false)
					{
						iDN[j] = 0;
					}
					else
					{
						iDN[j] = 1;
					}
					j = j+1;
				}
				myTable.Dispose ();
				this.cSoapv.oDataSet.Dispose ();
		
				j = 0;
				while(j < n)
				{
					sSQL = "SELECT a.MA_CSD From CHUSD a, THUADAT b ";
					sSQL = sSQL + " Where  a.Ma_CSD = b.MA_CSD  and  Trim(Ten_CSD) = '" + QuoteSql(strTenCSD[j]) + "'";
					sSQL = sSQL + "   and ABS(DN) =  " + iDN [j];
					sSQL = sSQL + "   and a.Ma_Xa = '" + QuoteSql(GlobalDefining.strMaXa) + "'   ";
					sSQL = sSQL + " and Trim(HO_CSD) = '" + QuoteSql(strHoCSD [j]) + "'";
					// Dia_danhO is trimmed on both sides, so addresses that differ only by
					// surrounding spaces count as the same.
					sSQL = sSQL + " and Trim(Dia_danhO) = '" + QuoteSql(strDiachi [j]) + "'";
				
					sSQL = sSQL + " ORDER BY codetendc, codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, a.MA_CSD " ;
					this.cSoapv.ConnectDB(sSQL) ;
					if(this.cSoapv.oDataSet.Tables.Count >0)
					{
						DataTable myTable2 =  this.cSoapv.oDataSet.Tables[0];
						for (i = 0; i < myTable2.Rows.Count; i++)
						{
							DataRow dr  =  myTable2.Rows[i];
						
							sSQL = " Update THUADAT Set ";
							sSQL = sSQL + " MA_CSD = '" + QuoteSql(strCSD [j]) + "'";
							sSQL = sSQL + "   Where MA_CSD = '" + QuoteSql(dr["MA_CSD"].ToString ()) + "' and Ma_Xa = '" + QuoteSql(GlobalDefining.strMaXa) + "'";
							this.cSoapv.DoSQL (sSQL);

							sSQL = " Update DangKy Set ";
							sSQL = sSQL + " MSChu = '" + QuoteSql(strCSD [j]) + "'";
							sSQL = sSQL + "   Where MSChu = '" + QuoteSql(dr["MA_CSD"].ToString ()) + "' and MSXa = '" + QuoteSql(GlobalDefining.strMaXa) + "'";
							this.cSoapv.DoSQL (sSQL);
						
							iCount = iCount +1;
							if(iCount > 1000)
							{
								iCount = 0;
								prbar.Value = 0;
							}
							prbar.PerformStep();
						}
					}
					j = j+1;
				}
		
				
			}


			sSQL = "Delete from CHUSD Where  Ma_CSD <> '-1' and  MA_CSD not in ";
			sSQL += " ( Select MA_CSD From  THUADAT Where Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "' ";
			sSQL += "   Group by MA_CSD) and Ma_Xa = '" + LIS.Components.GlobalDefining.strMaXa + "'";
			this.cSoapv.DoSQL (sSQL) ;
			this.cSoapv.CloseDB() ;
			prbar.Value = 0;
		}



		#region regionSocPanel 

		/// <summary>
		/// Wired to btnCungDiaChi; GopChuSDgiongTenngSinhvaDC runs only after a Yes.
		/// </summary>
		private void btnGopSDTrungTenSoDienThoai_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show("Bạn muốn gộp những chủ sử dụng trùng họ tên và địa chỉ không? Bạn nên cân nhắc trước khi sử dụng chức năng này. ",
				GlobalDefining.messCaption,
				MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.Yes)
			{
				prbar.Visible = true;
			
				this.GopChuSDgiongTenngSinhvaDC ();
				System.Windows.Forms.MessageBox.Show("Đã gộp những chủ sử dụng trùng họ tên và địa chỉ !");
				prbar.Visible = false;

			}
		}

	
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCungDiaChi = new LIS.Components.MyXPButton();
            this.label69 = new System.Windows.Forms.Label();
            this.chkDangKy = new System.Windows.Forms.CheckBox();
            this.btnGopChuSD2 = new LIS.Components.MyXPButton();
            this.btnGopChuSD = new LIS.Components.MyXPButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.btnCungDiaChi);
            this.panel1.Controls.Add(this.label69);
            this.panel1.Controls.Add(this.chkDangKy);
            this.panel1.Controls.Add(this.btnGopChuSD2);
            this.panel1.Controls.Add(this.btnGopChuSD);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.lblTieuDe);
            this.panel1.Controls.Add(this.prbar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(390, 260);
            this.panel1.TabIndex = 0;
            // 
            // btnCungDiaChi
            // 
            this.btnCungDiaChi.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnCungDiaChi.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnCungDiaChi.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnCungDiaChi.Location = new System.Drawing.Point(67, 103);
            this.btnCungDiaChi.Name = "btnCungDiaChi";
            this.btnCungDiaChi.Size = new System.Drawing.Size(260, 26);
            this.btnCungDiaChi.TabIndex = 507;
            this.btnCungDiaChi.Text = "Gộp những chủ sử dụng cùng họ tên và  địa chỉ";
            this.btnCungDiaChi.UseVisualStyleBackColor = true;
            this.btnCungDiaChi.Click += new System.EventHandler(this.btnGopSDTrungTenSoDienThoai_Click);
            // 
            // label69
            // 
            this.label69.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label69.Location = new System.Drawing.Point(97, 75);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(182, 22);
            this.label69.TabIndex = 506;
            this.label69.Text = "Chỉ gộp những chủ đã đăng ký";
            // 
            // chkDangKy
            // 
            this.chkDangKy.Checked = true;
            this.chkDangKy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDangKy.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDangKy.Location = new System.Drawing.Point(322, 71);
            this.chkDangKy.Name = "chkDangKy";
            this.chkDangKy.Size = new System.Drawing.Size(24, 24);
            this.chkDangKy.TabIndex = 505;
            // 
            // btnGopChuSD2
            // 
            this.btnGopChuSD2.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnGopChuSD2.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnGopChuSD2.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnGopChuSD2.Location = new System.Drawing.Point(48, 141);
            this.btnGopChuSD2.Name = "btnGopChuSD2";
            this.btnGopChuSD2.Size = new System.Drawing.Size(292, 26);
            this.btnGopChuSD2.TabIndex = 504;
            this.btnGopChuSD2.Text = "Gộp những chủ sử dụng cùng họ tên và năm sinh";
            this.btnGopChuSD2.UseVisualStyleBackColor = true;
            this.btnGopChuSD2.Click += new System.EventHandler(this.cmdQuaylai_Click);
            // 
            // btnGopChuSD
            // 
            this.btnGopChuSD.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnGopChuSD.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnGopChuSD.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnGopChuSD.Location = new System.Drawing.Point(30, 179);
            this.btnGopChuSD.Name = "btnGopChuSD";
            this.btnGopChuSD.Size = new System.Drawing.Size(325, 49);
            this.btnGopChuSD.TabIndex = 501;
            this.btnGopChuSD.Text = "Gộp những chủ sử dụng cùng tên, số chứng minh nhân dân và cùng là hộ gia đình hoặc" +
                " cùng là cá nhân ";
            this.btnGopChuSD.UseVisualStyleBackColor = true;
            this.btnGopChuSD.Click += new System.EventHandler(this.cmd_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Location = new System.Drawing.Point(-3, 42);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(391, 8);
            this.panel2.TabIndex = 499;
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDe.Location = new System.Drawing.Point(-3, 1);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(386, 38);
            this.lblTieuDe.TabIndex = 498;
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // prbar
            // 
            this.prbar.Location = new System.Drawing.Point(1, 236);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(387, 12);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 496;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(385, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(3, 265);
            this.panel6.TabIndex = 570;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Location = new System.Drawing.Point(-3, 251);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(391, 8);
            this.panel3.TabIndex = 571;
            // 
            // frmGopChuCungCMND
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 260);
            this.Controls.Add(this.panel1);
            this.Name = "frmGopChuCungCMND";
            this.Text = "Gộp chủ sử dụng";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGopChuCungCMND_Closed);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

	}
}
