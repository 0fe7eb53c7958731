using System;
using System.Data;
using A;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Globalization;

using LIS;
using LIS.Components;
namespace LIS
{
    public partial class frmLayThongTinTuPhanMemKhac
    {

        private void brnChuyenDuLieu_Click(object sender, EventArgs e)
        {
            if (this.ce52b373a83fcd8efd0459ddfd3c9f4bf.DataSource != null)
            {
                this.prbThucHien.Visible = true;
                int i = 0;
                int j = 0;
                string strMaCSD = "";
                string strHoCSD = ".", strTenCSD = ".";
                string strHoVaTen = "";
                int intFindPos = 0;
                string strGCN = "";
                string strNoiCap = "";
                string so_hs_cu = "";
                string strMaMDSD = "";
                string strTenMDSD = "";
                string strMaLD = "";
                string strMaNguonGoc = "";
                string strDiaDanh = "";
                string strSoHieuThua = "";
                c3a5284bda04829d1197efa2211707da5 = "alter table ThuaDat add LoaiHoSo text(250) NULL";
                Boolean b = oProcessDB.DoSQL(c3a5284bda04829d1197efa2211707da5);
                foreach (DataRow dr in c023d46c4cf0c7a313d595e81b4c72a7e.Rows)
                {
                    i = i + 1;
                    strSoHieuThua = dr[0].ToString().Trim();
                    if ((dr[9].ToString().Trim() != "") && (dr[8].ToString().Trim() != ""))
                    {
                        if (dr[1].ToString().Trim() != "")
                        {
                            strHoVaTen = dr[1].ToString().Trim();
                            if (strHoVaTen != String.Empty)
                            {
                                intFindPos = strHoVaTen.LastIndexOf(' ');

                                if (intFindPos > 0)
                                {
                                    strTenCSD = strHoVaTen.Substring(intFindPos);
                                    strHoCSD = strHoVaTen.Substring(0, intFindPos);
                                }
                                else
                                {
                                    strTenCSD = ".";
                                    strHoCSD = strHoVaTen;
                                }
                            }
                        }
                        else
                        {
                            strHoCSD = "";
                            strTenCSD = "";
                        }
                        strMaCSD = c7f6b9ce38181e8927a92078212694b6b.MaCSD(oProcessDB.oConnect, dr[9].ToString().Trim(), dr[8].ToString().Trim());
                        if (strMaCSD != string.Empty)
                        {
                            c3a5284bda04829d1197efa2211707da5 = "Update CHUSD Set ";
                            if (chkCapNhatMDSD.Checked)
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " DN =  true ";
                            }
                            else
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " DN =  false ";
                            }

                            if (dr[1].ToString().Trim() != "")
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , HO_CSD = '" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(strHoCSD.Trim().Replace("'", "''")) + "'";
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , TEN_CSD = '" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(strTenCSD.Trim().Replace("'", "''")) + "'";
                            }

                            if (dr[14].ToString().Trim() != "")
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", MA_DTSD = '" + LayMaDTSD(dr[14].ToString().Trim()) + "'";
                            }
                            else
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", MA_DTSD =  '1' ";
                            }
                            if (dr[2].ToString().Trim() != "")
                            {
                                if (dr[2].ToString().Trim() == "1" || dr[2].ToString().Trim() == "Nam" || dr[2].ToString().Trim() == "nam")
                                {
                                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", Gioi_Tinh =  true ";
                                }
                                else
                                {
                                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", Gioi_Tinh =  False ";
                                }
                            }
                            else
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", Gioi_Tinh =  True ";
                            }
                            if ((dr[3].ToString().Trim() == "1") || (dr[3].ToString().Trim() == "Hộ") || (dr[3].ToString().Trim() == "Hé") || (dr[3].ToString().Trim() == "hộ") || (dr[3].ToString().Trim() == "hé"))
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", ChuHo = True";
                            }
                            else
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", ChuHo = False";
                            }
                            if (dr[4].ToString().Trim() != "")
                            {
                                if (dr[4].ToString().Trim() == "Xâm canh")
                                {
                                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", Dia_DanhO = 'Xâm canh'";
                                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", Dia_Chi = '" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(dr[5].ToString().Trim()).Replace("'", "''") + "'";
                                }
                                else
                                {
                                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", Dia_DanhO = '" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(dr[4].ToString().Trim()).Replace("'", "''") + "'";
                                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", Dia_Chi = null ";
                                }
                            }
                            else
                            {
                            }
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " Where Ma_CSD = '" + strMaCSD + "'";
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                            oProcessDB.DoSQL(c3a5284bda04829d1197efa2211707da5);
                        }
                        //Ghi thông tin vào bảng Thửa Đất.
                        c3a5284bda04829d1197efa2211707da5 = "Update ThuaDat Set ";
                        if (chkDuDieuKienCapGiay.Checked)
                        {
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " DuDieuKienCapGiay =  true ";
                        }
                        else
                        {
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " DuDieuKienCapGiay =  false ";
                        }
                        if (chkCapNhatMDSD.Checked)
                        {
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " ,DaDKTongHopTrinh =  true ";
                        }
                        else
                        {
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " ,DaDKTongHopTrinh =  false ";
                        }
                        string strGiaoSoTK = dr[1].ToString().Trim();
                        if (dr[6].ToString().Trim() != "")
                        {
                            if (dr[19].ToString().Trim() != "")
                            {
                                strDiaDanh = dr[6].ToString().Trim() + "-" + dr[19].ToString().Trim();
                            }
                            else
                            {
                                strDiaDanh = dr[6].ToString().Trim();
                            }
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", LoaiHoSo = '" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(strDiaDanh).Replace("'", "''") + "'";
                        }
                        else
                        {
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", LoaiHoSo = null ";
                        }
                        if (dr[7].ToString().Trim() != "")
                        {
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", LoaiDon = " + LaySo(dr[7].ToString().Trim(), "0");
                        }
                        else
                        {
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", LoaiDon = 0 ";
                        }
                        if (dr[10].ToString().Trim() != "")
                        {
                            if (dr[10].ToString().Trim() != "0")
                            {
                                string strDienTich = LaySo(dr[10].ToString().Trim(), "");
                                if (strDienTich != "")
                                {
                                    c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , DienTichPhapLy = " + strDienTich;
                                }
                            }

                        }

                        //Giay chung nhan
                        if (dr[11].ToString().Trim() != "")
                        {
                            so_hs_cu = dr[11].ToString().Trim();
                            strGCN = so_hs_cu;
                            strNoiCap = "";
                            if (strGCN.Length > 1)
                            {

                                strNoiCap = strGCN.Substring(0, 1);
                                if ((strNoiCap == "T") || (strNoiCap == "H"))
                                {
                                    strGCN = strGCN.Substring(1);
                                }
                                else
                                {
                                    strNoiCap = "";
                                    if (strGCN.Length > 2)
                                    {
                                        strNoiCap = strGCN.Substring(0, 2);
                                        if ((strNoiCap == "CH") || (strNoiCap == "CS") || (strNoiCap == "CT"))
                                        {
                                            strGCN = strGCN.Substring(2);
                                        }
                                        else
                                        {
                                            strNoiCap = "";
                                        }
                                    }
                                }
                            }
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , SoGCN = '" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(strGCN.Trim()).Replace("'", "''") + "'";

                            if (strNoiCap != "")
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , NoiCapGCN = '" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(strNoiCap.Trim()).Replace("'", "''") + "'";
                            }
                            else
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , NoiCapGCN = 'CH'";
                            }
                        }
                        else
                        {
                        }
                        if (dr[12].ToString().Trim() != "")
                        {
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , SoPhatHanhGCN = '" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(dr[12].ToString().Trim()).Replace("'", "''") + "'";
                        }
                        else
                        {
                        }
                        if (dr[13].ToString().Trim() != "")
                        {
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , Dia_Danh = '" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(dr[13].ToString().Trim()).Replace("'", "''") + "'";
                        }
                        else
                        {
                        }
                        if (dr[14].ToString().Trim() != "")
                        {
                            strMaMDSD = dr[14].ToString().Trim();
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , Ma_MDSD = '" + dr[14].ToString().Trim().Replace("'", "''") + "'";
                            strTenMDSD = c7f6b9ce38181e8927a92078212694b6b.TenMDSD(oProcessDB.oConnect, strMaMDSD);
                            strMaLD = c7f6b9ce38181e8927a92078212694b6b.MaLD(oProcessDB.oConnect, strMaMDSD);
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , Ma_LD = '" + strMaLD + "'";
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , MDSDKiemKe = '" + strTenMDSD + "'";
                        }
                        else
                        {
                        }
                        if (dr[15].ToString().Trim() != "")
                        {
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , HanSuDung = '" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(dr[15].ToString().Trim()).Replace("'", "''") + "'";
                        }
                        else
                        {
                        }
                        if (dr[17].ToString().Trim() != "")
                        {
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , NguonGocTat = '" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(dr[17].ToString().Trim()).Replace("'", "''") + "'";
                            if (dr[16].ToString().Trim() == "")
                            {
                                strMaNguonGoc = c7f6b9ce38181e8927a92078212694b6b.MaND(oProcessDB.oConnect, dr[17].ToString().Trim());
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , NguonGoc = '" + strMaNguonGoc + "'";
                            }
                            else
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , NguonGoc = '" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(dr[16].ToString().Trim()).Replace("'", "''") + "'";
                            }
                        }
                        else
                        {
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , NguonGocTat = 'CNQ-KTT'";
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , NguonGoc = 'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất' ";
                        }

                        if (dr[18].ToString().Trim() != "")
                        {
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , GhiChu = '" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(dr[18].ToString().Trim()).Replace("'", "''") + "'";
                        }
                        else
                        {
                        }
                        if (dr[20].ToString().Trim() != "")
                        {
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " , GhiChuTongHopTrinh = '" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(dr[20].ToString().Trim()).Replace("'", "''") + "'";
                        }
                        else
                        {

                        }
                        c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " Where SH_BD = " + LaySo(dr[9].ToString().Trim(), "NULL") + " and Ma_Thua = " + LaySo(dr[8].ToString().Trim(), "NULL");
                        c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";

                        Boolean bln = oProcessDB.DoSQL(c3a5284bda04829d1197efa2211707da5);

                        if (TonTaiThuaSoSanh(dr[9].ToString().Trim(), dr[8].ToString().Trim()) == false)
                        {
                            c3a5284bda04829d1197efa2211707da5 = " INSERT INTO SoSanhDuLieuBanDo(Ma_Xa, ToBanDo,  ThuaSo, HoVaTenCSD,  DienTich, MaMDSD,HoCSD,TenCSD,DiaChiDat,SoVaoSoGCN,SoPhatHanhGCN,DiaDanhO,DiaChiChuSD,GhiChuTongHopTrinh,LoaiDuLieu)";
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " Values( '" + GlobalDefining.strMaXa + "'";
                            if (dr[9].ToString().Trim() != "")
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",'" + dr[9].ToString().Trim().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", null ";
                            }
                            if (dr[8].ToString().Trim() != "")
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",'" + dr[8].ToString().Trim().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", null ";
                            }
                            if (strGiaoSoTK.Trim() != string.Empty)
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",'" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(strGiaoSoTK.Trim().Replace("'", "''")) + "' ";
                            }
                            else
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", null ";
                            }

                            if (dr[10].ToString().Trim() != string.Empty)
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",'" + dr[10].ToString().Trim().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", null ";
                            }
                            if (dr[14].ToString().Trim() != "")
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",'" + dr[14].ToString().Trim().Replace("'", "''") + "' ";
                            }
                            else
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", null ";
                            }

                            if (strHoCSD.Trim() != "")
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",'" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(strHoCSD.Trim().Replace("'", "''")) + "' ";
                            }
                            else
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", 'Kh«ng râ' ";
                            }
                            if (strTenCSD != "")
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",'" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(strTenCSD.Trim().Replace("'", "''")) + "' ";
                            }
                            else
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", 'Tªn' ";
                            }
                            if (dr[13].ToString().Trim() != "")
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",'" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(dr[13].ToString().Trim().Replace("'", "''")) + "' ";
                            }
                            else
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", null ";
                            }
                            if (dr[11].ToString().Trim() != "")
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",'" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(dr[11].ToString().Trim()).Replace("'", "''") + "' ";
                            }
                            else
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", null ";
                            }
                            if (dr[12].ToString().Trim() != string.Empty)
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",'" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(dr[12].ToString().Trim()).Replace("'", "''") + "' ";
                            }
                            else
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", null ";
                            }
                            if (dr[4].ToString().Trim() != "")
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",'" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(dr[4].ToString().Trim()).Replace("'", "''") + "' ";
                            }
                            else
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", null ";
                            }
                            if (dr[5].ToString().Trim() != "")
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",'" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(dr[5].ToString().Trim()).Replace("'", "''") + "' ";
                            }
                            else
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", null ";
                            }
                            if (dr[20].ToString().Trim() != "")
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",'" + cb066ee4b09025552bd3eac95769c36db.ToUnsignVN(dr[20].ToString().Trim()).Replace("'", "''") + "' ";
                            }
                            else
                            {
                                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ", null ";
                            }
                            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + ",  'DL EXCEL')";
                            b = oProcessDB.DoSQL(c3a5284bda04829d1197efa2211707da5);
                        }

                    }
                    else
                    {
                        DialogResult dsslg = MessageBox.Show("Lỗi từ file Excel dòng thứ tự = " + i + "-" + strSoHieuThua + ". Nếu bỏ qua lỗi tiếp tục thì chọn Yes. Nếu thoát khỏi chọn No.", GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                        if (dsslg == DialogResult.No)
                        {
                            return;
                        }
                    }
                    if (this.prbThucHien.Value < 100)
                    {
                        this.prbThucHien.Value = prbThucHien.Value + 1;
                    }
                    else
                    {

                    }
                    j = j + 1;
                }
                DialogResult ds = MessageBox.Show("Đã cập nhật xong dữ liệu từ file Excel! = " + i + "-" + strSoHieuThua);
                prbThucHien.Value = 0;
                this.prbThucHien.Visible = false;
            }
            else
            {
                DialogResult ds = MessageBox.Show("Vui lòng chọn và xem trước thông tin file excel trước khi chuyển vào phần mềm !");
            }
        }

        private static string LaySo(string strGiaTri, string strMacDinh)
        {
            double dbl;
            if (double.TryParse(strGiaTri, NumberStyles.Float, CultureInfo.InvariantCulture, out dbl) && !double.IsNaN(dbl) && !double.IsInfinity(dbl))
            {
                return dbl.ToString("R", CultureInfo.InvariantCulture);
            }
            return strMacDinh;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.componentContainer != null))
            {
                this.componentContainer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
