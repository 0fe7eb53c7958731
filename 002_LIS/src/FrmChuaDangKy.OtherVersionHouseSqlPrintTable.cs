/*
 * Builds SQL UPDATE text for ThuaDat rows from the form's house and forest/tree input boxes, reads
 * details of up to six parcels selected in a list view, and defines the column layout of the print
 * table dtInDon. Both builders and ChuanBiInNhieuThua write to the shared strSQL field, so any
 * statement text must be used before another of them runs. Each builder resets strSQL, adds one
 * assignment per form field, adds a WHERE clause built from GlobalDefining.strMaXa, strSoHieuBanDo
 * and strMaThua, and returns the text without running it. TaoCotBangIn only adds columns; no rows
 * are filled here.
 */
namespace LIS
{
    using LIS.Components;
    using MdiTabControl;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class FrmChuaDangKy : Form
    {
        /// <summary>
        /// Builds the house-data UPDATE for the current parcel. Every text box adds exactly one
        /// assignment. A box that is blank after Trim writes SQL null; otherwise the trimmed text
        /// goes in as a quoted literal. Single quotes are doubled so the value stays inside its
        /// literal: an entry of O'Neil becomes 'O''Neil'. Only the first assignment has no leading
        /// comma and every later one starts with ", ". A new field therefore needs the comma unless
        /// it is put first. Numeric-looking fields are also sent quoted, e.g. txtSoTang "3" gives
        /// ", SoTang = '3'", so the database converts them to the column type.
        /// </summary>
        private string BuildSqlCapNhatNha()
        {
            // Resets strSQL so text left from an earlier statement is not carried into this one.
            this.strSQL = "Update ThuaDat Set ";
            if (this.txtDienTichXayDung.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + "  DienTichXayDung = '" + this.txtDienTichXayDung.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + "  DienTichXayDung = null ";
            }
            // Unlike the other boxes, this one is tested and written without Trim. An address of
            // only spaces is stored as that quoted whitespace rather than null, and surrounding
            // spaces are kept.
            if (this.txtDiaChiNha.Text != "")
            {
                this.strSQL = this.strSQL + ",  DiaChiNha = '" + this.txtDiaChiNha.Text.Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  DiaChiNha = null ";
            }
            if (this.txtDienTichSan.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  DienTichSan = '" + this.txtDienTichSan.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  DienTichSan = null ";
            }
            if (this.txtSoTang.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  SoTang = '" + this.txtSoTang.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  SoTang = null ";
            }
            if (this.txtSoTangHam.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  SoTangHam = '" + this.txtSoTangHam.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  SoTangHam = null ";
            }
            if (this.txtHinhThucSoHuuChung.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  HinhThucSoHuuChung = '" + this.txtHinhThucSoHuuChung.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  HinhThucSoHuuChung = null ";
            }
            if (this.txtHinhThucSoHuuRieng.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  HinhThucSoHuuRieng = '" + this.txtHinhThucSoHuuRieng.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  HinhThucSoHuuRieng = null ";
            }
            if (this.txtKetCau.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  KetCau = '" + this.txtKetCau.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  KetCau = null ";
            }
            if (this.txtLoaiNha.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  LoaiNha = '" + this.txtLoaiNha.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  LoaiNha = null ";
            }
            if (this.txtCapHang.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  CapHang = '" + this.txtCapHang.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  CapHang = null ";
            }
            if (this.txtNamHoanThanhXayDung.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  NamHoanThanhXayDung = '" + this.txtNamHoanThanhXayDung.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  NamHoanThanhXayDung = null ";
            }
            // From here the same columns repeat with the Cu suffix, filled from the matching Cu
            // text boxes by the same blank-to-null rule.
            if (this.txtThoiHanSoHuu.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ", ThoiHanSoHuu = '" + this.txtThoiHanSoHuu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ", ThoiHanSoHuu = null ";
            }
            if (this.txtDienTichXayDungCu.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ", DienTichXayDungCu = '" + this.txtDienTichXayDungCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  DienTichXayDungCu = null ";
            }
            // Like DiaChiNha, this box is compared and written untrimmed.
            if (this.txtDiaChiNhaCu.Text != "")
            {
                this.strSQL = this.strSQL + ",  DiaChiNhaCu = '" + this.txtDiaChiNhaCu.Text.Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  DiaChiNhaCu = null ";
            }
            if (this.txtDienTichSanCu.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  DienTichSanCu = '" + this.txtDienTichSanCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  DienTichSanCu = null ";
            }
            if (this.txtSoTangCu.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  SoTangCu = '" + this.txtSoTangCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  SoTangCu = null ";
            }
            if (this.txtHinhThucSoHuuChungCu.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  HinhThucSoHuuChungCu = '" + this.txtHinhThucSoHuuChungCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  HinhThucSoHuuChungCu = null ";
            }
            if (this.txtHinhThucSoHuuRiengCu.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  HinhThucSoHuuRiengCu = '" + this.txtHinhThucSoHuuRiengCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  HinhThucSoHuuRiengCu = null ";
            }
            if (this.txtKetCauCu.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  KetCauCu = '" + this.txtKetCauCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  KetCauCu = null ";
            }
            if (this.txtLoaiNhaCu.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  LoaiNhaCu = '" + this.txtLoaiNhaCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  LoaiNhaCu = null ";
            }
            if (this.txtCapHangCu.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  CapHangCu = '" + this.txtCapHangCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  CapHangCu = null ";
            }
            if (this.txtNamHoanThanhXayDungCu.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  NamHoanThanhXayDungCu = '" + this.txtNamHoanThanhXayDungCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  NamHoanThanhXayDungCu = null ";
            }
            if (this.txtThoiHanSoHuuCu.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ", ThoiHanSoHuuCu = '" + this.txtThoiHanSoHuuCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ", ThoiHanSoHuuCu = null ";
            }
            // This is the last SET assignment; the WHERE clause is appended directly after it.
            if (this.txtThongTinNhaThayDoi.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  ThongTinNhaThayDoi = '" + this.txtThongTinNhaThayDoi.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  ThongTinNhaThayDoi = null ";
            }
            // Ma_Xa is quoted, but SH_BD and Ma_Thua are joined unquoted. strSoHieuBanDo and
            // strMaThua must therefore hold non-empty values the database reads as numbers: "12"
            // and "45" give "SH_BD = 12 and Ma_Thua = 45".
            this.strSQL = this.strSQL + "  Where Ma_Xa = '" + GlobalDefining.strMaXa + "' and SH_BD = " + this.strSoHieuBanDo + " and Ma_Thua = " + this.strMaThua;
            return this.strSQL;
        }

        /// <summary>
        /// Builds the forest and tree UPDATE for the current parcel with the same rules as the
        /// house builder. Text boxes blank after Trim become null, other text is quoted with single
        /// quotes doubled, and only the first assignment lacks a leading comma. The three check
        /// boxes are written as integers instead of quoted text.
        /// </summary>
        private string BuildSqlCapNhatRungCay()
        {
            // Overwrites any statement still held in strSQL from an earlier call.
            this.strSQL = "Update ThuaDat Set ";
            if (this.txtDienTichCoRung.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + "  DienTichCoRung = '" + this.txtDienTichCoRung.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + "  DienTichCoRung = null ";
            }
            if (this.txtDienTichRungChung.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  DienTichRungChung = '" + this.txtDienTichRungChung.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  DienTichRungChung = null ";
            }
            if (this.txtDienTichRungRieng.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  DienTichRungRieng = '" + this.txtDienTichRungRieng.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  DienTichRungRieng = null ";
            }
            if (this.txtThoiHanSoHuuRung.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  ThoiHanSoHuuRung = '" + this.txtThoiHanSoHuuRung.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  ThoiHanSoHuuRung = null ";
            }
            if (this.txtMSTrangThaiRung.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  MSTrangThaiRung = '" + this.txtMSTrangThaiRung.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  MSTrangThaiRung = null ";
            }
            if (this.txtHoSoGiaoRung.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  HoSoGiaoRung = '" + this.txtHoSoGiaoRung.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  HoSoGiaoRung = null ";
            }
            if (this.txtNguonVonTrongRung.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  NguonVonTrongRung = '" + this.txtNguonVonTrongRung.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  NguonVonTrongRung = null ";
            }
            if (this.txtThongTinRungTrenGCNCu.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  ThongTinRungTrenGCNCu = '" + this.txtThongTinRungTrenGCNCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  ThongTinRungTrenGCNCu = null ";
            }
            if (this.txtThongTinRungCoThayDoi.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  ThongTinRungCoThayDoi = '" + this.txtThongTinRungCoThayDoi.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  ThongTinRungCoThayDoi = null ";
            }
            // Check boxes never produce null: checked writes 1 and unchecked writes 0. Saving with
            // a box cleared overwrites an earlier 1.
            if (this.chkTuTrongRung.Checked)
            {
                this.strSQL = this.strSQL + ",  TuTrongRung = 1 ";
            }
            else
            {
                this.strSQL = this.strSQL + ",  TuTrongRung = 0 ";
            }
            if (this.chkNhaNuocGiaoKTT.Checked)
            {
                this.strSQL = this.strSQL + ",  NhaNuocGiaoKTT = 1 ";
            }
            else
            {
                this.strSQL = this.strSQL + ",  NhaNuocGiaoKTT = 0 ";
            }

            if (this.chkNhanChuyenQuyen.Checked)
            {
                this.strSQL = this.strSQL + ",  NhanChuyenQuyen = 1 ";
            }
            else
            {
                this.strSQL = this.strSQL + ",  NhanChuyenQuyen = 0 ";
            }
            // The tree fields follow the forest flags and use the same blank-to-null rule.
            if (this.txtDienTichCoCay.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  DienTichCoCay = '" + this.txtDienTichCoCay.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  DienTichCoCay = null ";
            }

            if (this.txtLoaiCayGanVoiDat.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  LoaiCayGanVoiDat = '" + this.txtLoaiCayGanVoiDat.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  LoaiCayGanVoiDat = null ";
            }
            if (this.txtNguonGocTaoLapCay.Text.Trim() != "")
            {
                this.strSQL = this.strSQL + ",  NguonGocTaoLapCay = '" + this.txtNguonGocTaoLapCay.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.strSQL = this.strSQL + ",  NguonGocTaoLapCay = null ";
            }
            // Same field, same strSQL and same pattern, written without the this. qualifier.
            if (txtThongTinCayTrenGCNCu.Text.Trim() != "")
            {
                strSQL = strSQL + ",  ThongTinCayTrenGCNCu = '" + txtThongTinCayTrenGCNCu.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",  ThongTinCayTrenGCNCu = null ";
            }
            if (txtThongTinCayCoThayDoi.Text.Trim() != "")
            {
                strSQL = strSQL + ",  ThongTinCayCoThayDoi = '" + txtThongTinCayCoThayDoi.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                strSQL = strSQL + ",  ThongTinCayCoThayDoi = null ";
            }
            // Same WHERE clause as the house statement. The returned text is also left in strSQL.
            strSQL = strSQL + "  Where Ma_Xa = '" + GlobalDefining.strMaXa + "' and SH_BD = " + this.strSoHieuBanDo + " and Ma_Thua = " + this.strMaThua;
            return this.strSQL;
        }

        /// <summary>
        /// Gathers printing data for up to six parcels selected in lvDanhSachThua, taken in list
        /// order. Each parcel is queried one at a time through oDataAccess. loaiHan picks the term
        /// column: 0 reads Th_Han, and any other value reads HanSuDung. Per-parcel values go into
        /// thongTinThua. The method also builds comma-joined sheet and parcel lists, a total area,
        /// a parcel count and the owner's title-plus-name text.
        /// </summary>
        private void ChuanBiInNhieuThua(int loaiHan)
        {
            // One row per selected parcel, capped at six. Columns: 0 sheet number, 1 parcel
            // number, 2 Dia_Danh, 3 Dien_Tich, 4 Ma_MDSD, 5 term, 6 NguonGoc.
            string[,] thongTinThua = new string[6, 7];
            double tongDienTich = 0.0;
            string danhSachThua = "";
            string danhSachTo = "";
            int soThua = 0;
            // Pre-fills every cell with "" so rows with no selection, or parcels whose query finds
            // nothing, read as empty text rather than null.
            for (int i = 0; i < 6; i++)
            {
                for (int cot = 0; cot < 7; cot++)
                {
                    thongTinThua[i, cot] = "";
                }
            }
            int index = 0;
            for (int j = 0; j < this.lvDanhSachThua.Items.Count; j++)
            {
                // Selections past the sixth are skipped, but the loop still walks the rest of the
                // list.
                if (this.lvDanhSachThua.Items[j].Selected && index < 6)
                {
                    thongTinThua[index, 0] = this.lvDanhSachThua.Items[j].SubItems[0].Text;
                    thongTinThua[index, 1] = this.lvDanhSachThua.Items[j].SubItems[1].Text;
                    // Only the first entry goes in without a separator. Selecting sheet 3 parcel
                    // 10 and then sheet 3 parcel 11 gives danhSachTo "3, 3" and danhSachThua "10,
                    // 11".
                    if (index > 0)
                    {
                        danhSachTo = danhSachTo + ", " + thongTinThua[index, 0];
                    }
                    else
                    {
                        danhSachTo = danhSachTo + thongTinThua[index, 0];
                    }
                    if (index > 0)
                    {
                        danhSachThua = danhSachThua + ", " + thongTinThua[index, 1];
                    }
                    else
                    {
                        danhSachThua = danhSachThua + thongTinThua[index, 1];
                    }
                    // The inner join on Ma_MDSD = b.MDSuDung returns no row when the parcel's use
                    // code has no LoaiDat entry. Columns 2–6 then stay "".
                    this.strSQL = "Select Ma_MDSD, Dia_Danh, Dien_Tich, Th_Han, HanSuDung, NguonGoc    From ThuaDat a, LoaiDat b  ";
                    this.strSQL = this.strSQL + " Where  a.Ma_MDSD = b.MDSuDung and a.Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                    // The sheet and parcel numbers come straight from the list-view text and are
                    // placed unquoted, like the WHERE clause of the update builders.
                    this.strSQL = this.strSQL + " and SH_BD = " + thongTinThua[index, 0] + " and Ma_Thua = " + thongTinThua[index, 1];
                    if (index < 6)
                    {
                        // Runs the query and then reads its result from oDataAccess.oDataSet.
                        this.oDataAccess.ConnectDB(this.strSQL);
                        if (this.oDataAccess.oDataSet.Tables.Count > 0)
                        {
                            // soThua counts queries that returned a table, even one with no rows.
                            // It can therefore be higher than the number of parcels that actually
                            // supplied data.
                            soThua++;
                            DataTable table = this.oDataAccess.oDataSet.Tables[0];
                            if (table.Rows.Count > 0)
                            {
                                // Only the first matching row is used. If the join yields several
                                // rows for one parcel, the rest are ignored.
                                DataRow row = table.Rows[0];
                                thongTinThua[index, 2] = row["Dia_Danh"].ToString();
                                thongTinThua[index, 3] = row["Dien_Tich"].ToString();
                                // double.Parse follows the current culture and throws
                                // FormatException when Dien_Tich is null (ToString gives "") or
                                // not numeric. Areas of 120.5 and 80 add up to 200.5.
                                tongDienTich += double.Parse(thongTinThua[index, 3]);
                                thongTinThua[index, 4] = row["Ma_MDSD"].ToString();
                                if (loaiHan == 0)
                                {
                                    thongTinThua[index, 5] = row["Th_Han"].ToString();
                                }
                                else
                                {
                                    thongTinThua[index, 5] = row["HanSuDung"].ToString();
                                }
                                thongTinThua[index, 6] = row["NguonGoc"].ToString();
                            }
                        }
                    }
                    // index moves forward only for selected items taken within the cap, so
                    // thongTinThua rows stay contiguous from row 0.
                    index++;
                }
            }
            // Adds soThua and a fixed suffix in parentheses, e.g. "10, 11" with two found becomes
            // "10, 11 (2 …)".
            danhSachThua = danhSachThua + " (" + soThua + " thöa)";
            string dPhanChuSuDungIn = "";
            // Four outcomes: household or individual, from chkHoGiaDinh, combined with male or
            // female, from rdoNam. Each outcome picks one fixed title string.
            if (this.chkHoGiaDinh.Checked)
            {
                dPhanChuSuDungIn = this.rdoNam.Checked ? "Hộ ông" : "Hộ bà";
            }
            else
            {
                dPhanChuSuDungIn = this.rdoNam.Checked ? "Ông" : "Bà";
            }
            // The title, two spaces, the middle name, one space and the given name, in that order.
            dPhanChuSuDungIn = dPhanChuSuDungIn + "  " + this.txtHoDem.Text + " " + this.txtTen.Text;
        }

        /// <summary>
        /// Adds the print table's columns to dtInDon, each typed through Type.GetType, which gives
        /// typeof(string) or typeof(double). Adding a name that already exists throws
        /// DuplicateNameException, so this must run once, on a table without these columns. The
        /// column order here sets the index order that code reading by position would see.
        /// </summary>
        private void TaoCotBangIn()
        {
            // Identity and owner block: codes, two owner title/name/info sets, and residence and
            // address fields.
            this.dtInDon.Columns.Add("MaCSD", Type.GetType("System.String"));
            DataColumn colMaXa = this.dtInDon.Columns.Add("MaXa", Type.GetType("System.String"));
            this.dtInDon.Columns.Add("TieuDeHoTen1", Type.GetType("System.String"));
            DataColumn colHoTen1 = this.dtInDon.Columns.Add("HoTen1", Type.GetType("System.String"));
            DataColumn colThongTinChu1 = this.dtInDon.Columns.Add("ThongTinChu1", Type.GetType("System.String"));
            this.dtInDon.Columns.Add("TieuDeHoTen2", Type.GetType("System.String"));
            DataColumn colHoTen2 = this.dtInDon.Columns.Add("HoTen2", Type.GetType("System.String"));
            DataColumn colThongTinChu2 = this.dtInDon.Columns.Add("ThongTinChu2", Type.GetType("System.String"));
            DataColumn colHoKhau = this.dtInDon.Columns.Add("HoKhau", Type.GetType("System.String"));
            DataColumn colDiaChi1 = this.dtInDon.Columns.Add("DiaChi1", Type.GetType("System.String"));
            this.dtInDon.Columns.Add("DiaChi2", Type.GetType("System.String"));
            // Land block for the current parcel: sheet, parcel, areas, location, use, restriction,
            // term and origin.
            DataColumn colTenTC = this.dtInDon.Columns.Add("TENTC", Type.GetType("System.String"));
            this.dtInDon.Columns.Add("ToBanDo", Type.GetType("System.String"));
            DataColumn colThuaSo = this.dtInDon.Columns.Add("ThuaSo", Type.GetType("System.String"));
            // Area columns are Double. A value stored into them must convert to a number or be
            // DBNull; text such as "abc" makes the row assignment throw ArgumentException.
            this.dtInDon.Columns.Add("DienTich", Type.GetType("System.Double"));
            DataColumn colDienTichTho = this.dtInDon.Columns.Add("DienTichTho", Type.GetType("System.Double"));
            DataColumn colDTSuDungRieng = this.dtInDon.Columns.Add("DTSuDungRieng", Type.GetType("System.Double"));
            DataColumn colDTSuDungChung = this.dtInDon.Columns.Add("DTSuDungChung", Type.GetType("System.Double"));
            DataColumn colDiaChiDat = this.dtInDon.Columns.Add("DiaChiDat", Type.GetType("System.String"));
            DataColumn colMDSuDung = this.dtInDon.Columns.Add("MDSuDung", Type.GetType("System.String"));
            DataColumn colHanCheQSD = this.dtInDon.Columns.Add("HanCheQSD", Type.GetType("System.String"));
            DataColumn colHanSuDung = this.dtInDon.Columns.Add("HanSuDung", Type.GetType("System.String"));
            DataColumn colNguonGoc = this.dtInDon.Columns.Add("NguonGoc", Type.GetType("System.String"));
            // Old-parcel and old-certificate block, holding the earlier sheet, parcel, area and
            // issuing details.
            this.dtInDon.Columns.Add("ToCu", Type.GetType("System.String"));
            DataColumn colThuaCu = this.dtInDon.Columns.Add("ThuaCu", Type.GetType("System.String"));
            DataColumn colDienTichCu = this.dtInDon.Columns.Add("DienTichCu", Type.GetType("System.Double"));
            this.dtInDon.Columns.Add("DienTichThoCu", Type.GetType("System.Double"));
            DataColumn colMDSDCu = this.dtInDon.Columns.Add("MDSDCu", Type.GetType("System.String"));
            DataColumn colSoPhatHanhCu = this.dtInDon.Columns.Add("SoPhatHanhCu", Type.GetType("System.String"));
            DataColumn colSoVaoSoGCNCu = this.dtInDon.Columns.Add("SoVaoSoGCNCu", Type.GetType("System.String"));
            DataColumn colCoQuanCapCu = this.dtInDon.Columns.Add("CoQuanCapCu", Type.GetType("System.String"));
            DataColumn colNgayCapCu = this.dtInDon.Columns.Add("NgayCapCu", Type.GetType("System.String"));
            DataColumn colHanSuDungCu = this.dtInDon.Columns.Add("HanSuDungCu", Type.GetType("System.String"));
            // House block: name, address, areas, structure, grade, floors, completion year and
            // ownership term.
            DataColumn colTenCongTrinh = this.dtInDon.Columns.Add("TenCongTrinh", Type.GetType("System.String"));
            DataColumn colDiaChiNha = this.dtInDon.Columns.Add("DiaChiNha", Type.GetType("System.String"));
            this.dtInDon.Columns.Add("DTXayDung", Type.GetType("System.Double"));
            DataColumn colDTSoHuuChung = this.dtInDon.Columns.Add("DTSoHuuChung", Type.GetType("System.Double"));
            DataColumn colDTSoHuuRieng = this.dtInDon.Columns.Add("DTSoHuuRieng", Type.GetType("System.Double"));
            this.dtInDon.Columns.Add("KetCau", Type.GetType("System.String"));
            this.dtInDon.Columns.Add("CapHang", Type.GetType("System.String"));
            DataColumn colSoTang = this.dtInDon.Columns.Add("SoTang", Type.GetType("System.String"));
            DataColumn colNamHTXayDung = this.dtInDon.Columns.Add("NamHTXayDung", Type.GetType("System.String"));
            DataColumn colThoiHanSoHuu = this.dtInDon.Columns.Add("ThoiHanSoHuu", Type.GetType("System.String"));
            this.dtInDon.Columns.Add("DienTichCoRung", Type.GetType("System.Double"));
            this.dtInDon.Columns.Add("NguonVonTrongRung", Type.GetType("System.String"));
            // These three flags are String columns, while the forest update writes them to ThuaDat
            // as integers 1 or 0. Code filling this table has to supply text for them.
            DataColumn colTuTrongRung = this.dtInDon.Columns.Add("TuTrongRung", Type.GetType("System.String"));
            DataColumn colNhanChuyenQuyen = this.dtInDon.Columns.Add("NhanChuyenQuyen", Type.GetType("System.String"));
            this.dtInDon.Columns.Add("NhaNuocGiaoKTT", Type.GetType("System.String"));
            this.dtInDon.Columns.Add("ThongTinRungTrenGCNCu", Type.GetType("System.String"));
            DataColumn colThongTinRungCoThayDoi = this.dtInDon.Columns.Add("ThongTinRungCoThayDoi", Type.GetType("System.String"));
            // Tree block, followed by the request's reason, attachments, administrative names and
            // registrant.
            this.dtInDon.Columns.Add("DienTichCoCay", Type.GetType("System.Double"));
            DataColumn colLoaiCayGanVoiDat = this.dtInDon.Columns.Add("LoaiCayGanVoiDat", Type.GetType("System.String"));
            DataColumn colNguonGocTaoLapCay = this.dtInDon.Columns.Add("NguonGocTaoLapCay", Type.GetType("System.String"));
            DataColumn colThongTinCayTrenGCNCu = this.dtInDon.Columns.Add("ThongTinCayTrenGCNCu", Type.GetType("System.String"));
            DataColumn colThongTinCayCoThayDoi = this.dtInDon.Columns.Add("ThongTinCayCoThayDoi", Type.GetType("System.String"));
            this.dtInDon.Columns.Add("LyDo", Type.GetType("System.String"));
            DataColumn colGiayToKemTheo = this.dtInDon.Columns.Add("GiayToKemTheo", Type.GetType("System.String"));
            this.dtInDon.Columns.Add("TenXa", Type.GetType("System.String"));
            this.dtInDon.Columns.Add("TenHuyen", Type.GetType("System.String"));
            DataColumn colTenTinh = this.dtInDon.Columns.Add("TenTinh", Type.GetType("System.String"));
            DataColumn colNguoiDangKy = this.dtInDon.Columns.Add("NguoiDangKy", Type.GetType("System.String"));
        }

    }
}
