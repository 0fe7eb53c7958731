#region
using System;
using System.Windows.Forms;
using LIS.Components;
#endregion
namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        #region "Methods"

        private void OnCmdThuTuXoa_Click(object sender, EventArgs e)
        {
            if (c07dd034a42bcba2432f09ccab33788dd == string.Empty || cdff1f114554be320f0222af1cb0f78db == string.Empty)
            {
                DialogResult result = MessageBox.Show("Vui long chon thua dat muon xoa !", GlobalDefining.messCaption);
            }
            else
            {
                if (cec7eedf101f9574d8bcb72188bc4e957 != "-1") 
                {
                    if(MessageBox.Show("Ban muon xoa thua dat nay khong? Neu ban xoa thi thua dat cua Chu su dung nay se sang thung rac. ", GlobalDefining.messCaption, 
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)                
                    {
                        this.c919b6ce36f4b0f13c689952f21f2f6c4 = "Update THUADAT  Set Ma_CSD = '-1' , DaDangKy = False  Where Ma_Xa = '" + GlobalDefining.strMaXa + "' " +
                            " and SH_BD = " + cdff1f114554be320f0222af1cb0f78db + " and Ma_Thua = " + c07dd034a42bcba2432f09ccab33788dd;
                       bool _d = this.c372bf4d2ae6bb1101031e4284f567d82.DoSQL(this.c919b6ce36f4b0f13c689952f21f2f6c4);
                            if (_d)
                            {
                                this.c919b6ce36f4b0f13c689952f21f2f6c4 = "Update MucDichSuDung  Set MSChu = '-1'  Where MSXa = '" + GlobalDefining.strMaXa + "' "+
                                    " and SoHieuToBanDo = " + cdff1f114554be320f0222af1cb0f78db + " and SoThuTuThua = " + c07dd034a42bcba2432f09ccab33788dd;
                                bool _e = this.c372bf4d2ae6bb1101031e4284f567d82.DoSQL(this.c919b6ce36f4b0f13c689952f21f2f6c4);

                                this.c919b6ce36f4b0f13c689952f21f2f6c4 = "Update DangKy  Set MSChu = '-1', DangKy = False  Where MSXa = '" + GlobalDefining.strMaXa + "' "+
                                        " and SoHieuToBanDo = " + cdff1f114554be320f0222af1cb0f78db + "  and SoThuTuThua = " + c07dd034a42bcba2432f09ccab33788dd;
                                bool _f = this.c372bf4d2ae6bb1101031e4284f567d82.DoSQL(this.c919b6ce36f4b0f13c689952f21f2f6c4);

                            MessageBox.Show("Da chuyen thua nay sang thung rac !", GlobalDefining.messCaption);
                            Show_MDSD();
                        }
                            else
                        {
                            DialogResult result = MessageBox.Show("Chua xoa duoc, vui long lam lai !",
                                                                  GlobalDefining.messCaption);
                        }
                    }
                }
                else
                {
                    if (MessageBox.Show("Ban muon xoa thua dat nay khong? Neu ban xoa thi thua dat nay se mat. ", GlobalDefining.messCaption,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)                
                    {
                        this.c919b6ce36f4b0f13c689952f21f2f6c4 = "Delete from THUADAT  Where Ma_CSD = '-1'  and Ma_Xa = '" + GlobalDefining.strMaXa + "' " +
                               " and SH_BD = " + cdff1f114554be320f0222af1cb0f78db + " and Ma_Thua = " + c07dd034a42bcba2432f09ccab33788dd ;
                            bool _d = this.c372bf4d2ae6bb1101031e4284f567d82.DoSQL(this.c919b6ce36f4b0f13c689952f21f2f6c4);
                            if (_d)
                            {
                                this.c919b6ce36f4b0f13c689952f21f2f6c4 = "Delete from MucDichSuDung  Where MSChu = '-1'  and MSXa = '" + GlobalDefining.strMaXa + "' " +
                                    " and SoHieuToBanDo = " + cdff1f114554be320f0222af1cb0f78db + " and SoThuTuThua = " + c07dd034a42bcba2432f09ccab33788dd;
                                bool _e = this.c372bf4d2ae6bb1101031e4284f567d82.DoSQL(this.c919b6ce36f4b0f13c689952f21f2f6c4);

                                this.c919b6ce36f4b0f13c689952f21f2f6c4 = "Delete from DangKy  Where MSChu = '-1'  and MSXa = '" + GlobalDefining.strMaXa + "' " +
                                    " and SoHieuToBanDo = " + cdff1f114554be320f0222af1cb0f78db + " and SoThuTuThua = " + c07dd034a42bcba2432f09ccab33788dd;
                                this.c372bf4d2ae6bb1101031e4284f567d82.DoSQL(this.c919b6ce36f4b0f13c689952f21f2f6c4);
                               
                                DialogResult result = MessageBox.Show("Da xoa thua dat nay!", GlobalDefining.messCaption);
                                Show_MDSD();
                            }
                            else
                            {
                                MessageBox.Show("Chua xoa duoc, vui long lam lai !",
                                            GlobalDefining.messCaption);
                            }
                        }
                }
            }
        }
        

        private void OnChkGCN_Click(bool p_bChecked)
        {
            if (p_bChecked)
            {
                if (c5f960efb419c9076bf09d5592f3716ac.Text.Trim() == c07dd034a42bcba2432f09ccab33788dd)
                {
                    if (CheckControlConstraint())
                    {
                        bool _bResult = c372bf4d2ae6bb1101031e4284f567d82.DoSQL(StringSQL_CapNhat_SO());

                        if (_bResult)
                        {
                            CapNhat_BANG_DangKy();

                            Update_ThuaDat_MucDichSuDung(c46cff620d144093f01ed9be1be6065df.Checked, cdff1f114554be320f0222af1cb0f78db, c07dd034a42bcba2432f09ccab33788dd);

                            DialogResult result = MessageBox.Show("Da cap nhat thong tin Thua dat nay!",
                                                                          GlobalDefining.messCaption);
                        }
                        else
                        {
                            DialogResult result = MessageBox.Show("Chua cap nhat duoc, vui long lam lai !",
                                                                  GlobalDefining.messCaption);
                        }
                    }
                }
                else
                {
                    if (CheckControlConstraint())
                    {
                        if (MessageBox.Show( "Ban co dong y thay the thua " + c07dd034a42bcba2432f09ccab33788dd + " bang thua so " + c5f960efb419c9076bf09d5592f3716ac.Text + " khong ?" +
                        "\nNeu dong y thi thua so " + c07dd034a42bcba2432f09ccab33788dd + " thuoc to ban do " + cdff1f114554be320f0222af1cb0f78db + " se mat.", GlobalDefining.messCaption,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                    {
                        bool _bResult = c372bf4d2ae6bb1101031e4284f567d82.DoSQL(StringSQL_CapNhat_SO());
                        if (_bResult)
                        {
                            CapNhat_BANG_DangKy();
                            //
                            Update_ThuaDat_MucDichSuDung(c46cff620d144093f01ed9be1be6065df.Checked,
                                                         cdff1f114554be320f0222af1cb0f78db, c07dd034a42bcba2432f09ccab33788dd, this.c5f960efb419c9076bf09d5592f3716ac.Text);
                            //
                            Show_MDSD();
                            //
                            DialogResult result = MessageBox.Show("Da cap nhat thong tin Thua dat nay!",
                                                                          GlobalDefining.messCaption);
                        }
                        else
                        {
                            DialogResult result = MessageBox.Show("Chua cap nhat duoc, vui long lam lai." +
                                                                  "\nKiem tra lai xem thua " + this.c5f960efb419c9076bf09d5592f3716ac.Text + "(" + cf28f71da7300a4ac9d1cf835f42eb436.Text + ") da co nen khong the thay the duoc! ",
                                                                  GlobalDefining.messCaption);
                        }
                        }
                    }
                }
            }
            else
            {
                try
                {
                    c9add25bebe15f46c12a792002df6cfbc = new System.Data.OleDb.OleDbCommand();
                    this.c372bf4d2ae6bb1101031e4284f567d82.oConnect.Open();

                    c919b6ce36f4b0f13c689952f21f2f6c4 = "Select * From ChuSD a, ThuaDat b Where a.Ma_CSD = b.Ma_CSD" +
                            " and SH_BD = " + long.Parse(cf28f71da7300a4ac9d1cf835f42eb436.Text.Trim()).ToString() + " and Ma_Thua = " + long.Parse(c5f960efb419c9076bf09d5592f3716ac.Text.Trim()).ToString()
                            + " and a.Ma_Xa = b.Ma_Xa and a.Ma_Xa = '" + GlobalDefining.strMaXa + "' ";

                    c9add25bebe15f46c12a792002df6cfbc = new System.Data.OleDb.OleDbCommand(c919b6ce36f4b0f13c689952f21f2f6c4, this.c372bf4d2ae6bb1101031e4284f567d82.oConnect);
                    
                    c5aa37257275d6e0c1a555ce9b2973ea1 = c9add25bebe15f46c12a792002df6cfbc.ExecuteReader();

                    if (c5aa37257275d6e0c1a555ce9b2973ea1.Read())
                    {
                        //
                        ViewChuSD test = new ViewChuSD();
                        //
                        string _tenCSDcu = c5aa37257275d6e0c1a555ce9b2973ea1["Ho_CSD"].ToString() + " " + c5aa37257275d6e0c1a555ce9b2973ea1["Ten_CSD"].ToString();
                        string _tenCSD = c5aa37257275d6e0c1a555ce9b2973ea1["DN"].ToString();
                        string _tenCSDText = " (Thua nay chua duoc Dang ky)";
                        if (_tenCSD == "True")
                            _tenCSDText = " (Thua nay da Dang ky)";


                        c919b6ce36f4b0f13c689952f21f2f6c4 = "Update ThuaDat set Ma_CSD = " + cec7eedf101f9574d8bcb72188bc4e957 + " Where Ma_Xa = '" + GlobalDefining.strMaXa + "' ";
                        c919b6ce36f4b0f13c689952f21f2f6c4 += " and SH_BD = " + cf28f71da7300a4ac9d1cf835f42eb436.Text.Trim() + " and Ma_Thua = " + c5f960efb419c9076bf09d5592f3716ac.Text.Trim();

                        if (MessageBox.Show("Bạn muốn chuyển  thửa đất này" + _tenCSDText
                                            + " tu " + _tenCSDcu + "  sang " + c5720e3ce5bae2cebcd939b60a5280697.Text + " khong ?",
                                            GlobalDefining.messCaption, MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Hand) == DialogResult.Yes)
                        {
                            this.c372bf4d2ae6bb1101031e4284f567d82.DoSQL(this.c919b6ce36f4b0f13c689952f21f2f6c4);
                            //
                            c919b6ce36f4b0f13c689952f21f2f6c4 = "Update MucDichSuDung set MSChu = " + cec7eedf101f9574d8bcb72188bc4e957 + " Where MSXa = '" + GlobalDefining.strMaXa + "' ";
                            c919b6ce36f4b0f13c689952f21f2f6c4 += " and SoHieuToBanDo = " + cf28f71da7300a4ac9d1cf835f42eb436.Text.Trim() + " and SoThuTuThua = " + c5f960efb419c9076bf09d5592f3716ac.Text.Trim();
                            bool _a =this.c372bf4d2ae6bb1101031e4284f567d82.DoSQL(this.c919b6ce36f4b0f13c689952f21f2f6c4);
                            //
                            cb67266f580f484fc8d9cf6f72334d032 = true;
                        }
                    }
                    else
                    {
                        if (CheckControlConstraint())
                        {                            
                            bool _bResult = c372bf4d2ae6bb1101031e4284f567d82.DoSQL(StringSQL_ThemThuaMoi());
                            //
                            cb67266f580f484fc8d9cf6f72334d032 = true;
                            //
                            if (_bResult)
                            {
                                CapNhat_BANG_DangKy_ThuaMoi();
                                                                
                            ThemMDSD(false, cf28f71da7300a4ac9d1cf835f42eb436.Text.Trim(),
                                                           c5f960efb419c9076bf09d5592f3716ac.Text.Trim(),
                                                           txtMucDichChiTietThuaMoi.Text.Trim(), txtHanSuDungThuaMoi.Text.Trim());

                                DialogResult result = MessageBox.Show("Đã lưu thông tin thửa đất mới này!", GlobalDefining.messCaption);
                            }
                            else
                            {
                                MessageBox.Show("Chưa thêm được thửa đất, vui lòng làm lại !", GlobalDefining.messCaption);
                            }
                        }
                    }
                    
                    //
                    c9add25bebe15f46c12a792002df6cfbc.Dispose();
                    c5aa37257275d6e0c1a555ce9b2973ea1.Close();

                    this.c372bf4d2ae6bb1101031e4284f567d82.oConnect.Close();
                    Show_MDSD(cf28f71da7300a4ac9d1cf835f42eb436.Text.Trim(), c5f960efb419c9076bf09d5592f3716ac.Text.Trim());
                }
                catch
                {
                    DialogResult result = MessageBox.Show("Chưa thêm được thửa đất, vui lòng làm lại !", GlobalDefining.messCaption);
                }
                finally
                {
                    if (c5aa37257275d6e0c1a555ce9b2973ea1 != null)
                        c5aa37257275d6e0c1a555ce9b2973ea1.Close();
                    this.c372bf4d2ae6bb1101031e4284f567d82.oConnect.Close();
                }

            }
        }

        private void CapNhat_BANG_DangKy()
        {
            bool _bResult = c372bf4d2ae6bb1101031e4284f567d82.DoSQL(UpdateMucDichSuDung());
            //
            double _nDientichOld = 0;
            double _nDientichMD1 = 0;
            double _nDientichMD2 = 0;            
            //
            var _bTonTai1 = Double.TryParse(c8c1f6a48cb7f9be827416d7cf91adbcf.Text.Trim(), out _nDientichMD1);
            var _bTonTai2 = Double.TryParse(c35044ffa2c5a73c523e5b3a4e30477eb.Text.Trim(), out _nDientichMD2);
            //
            if (!ca773cf0f5b3b80b092c4f576e423acdc.Visible)
            {
                var _bTonTai = Double.TryParse(cafb9eade60ab42478196817c8e739b32.Text.Trim(), out _nDientichOld);
            }
            else
                Double.TryParse(c506d096a8bb65db2ad6ed922278a9ba9.Text.Trim(), out _nDientichOld);
            
            //
                if (c846a06dde36d3adefcbf9825f9945e6c.Text != "")
                {
                    if (_nDientichOld > 0)
                    {
                        _bResult =this.c372bf4d2ae6bb1101031e4284f567d82.DoSQL(UpdateMucDichSuDung());
                    }
                    else
                    {
                        Delete_MDSD(c846a06dde36d3adefcbf9825f9945e6c.Text);
                    }
                }
                else
                {
                    if (_nDientichOld > 0)
                    {
                        ThemMucDichSuDung(cdff1f114554be320f0222af1cb0f78db, c07dd034a42bcba2432f09ccab33788dd,
                             c506d096a8bb65db2ad6ed922278a9ba9.Text, cd6dd7de756234320d0e3d69744e1dc93.Text,
                             ccfa378ea4fdb733f4c4308a08d81babd.Text, cd619d45efeeb3afe12bc6dbe62dd84c1.Text,
                             c1002a0857f2452406fe5dfe845246680.Text, ca10e9fbe5fdf0a1ccce368afe4d3452e.Text,
                             c12c86e5dc81ba5f0ee5f3587293fa9b0.Text, chkSuDungChung1.Checked,
                             this.chkMucDichChinh1.Checked
                             );
                    }
                }
            //
                if (c073d0d2d8e0230939f2ba20928141560.Text != "")
                {
                    if (_nDientichMD1 > 0)
                    {
                        this.c372bf4d2ae6bb1101031e4284f567d82.DoSQL(UpdateMucDichSuDungGoc());
                    }
                    else
                    {
                        Delete_MDSD(c073d0d2d8e0230939f2ba20928141560.Text);
                    }
                }
                else
                {
                    if (_nDientichMD1 > 0)
                    {
                        ThemMucDichSuDung(cdff1f114554be320f0222af1cb0f78db, c07dd034a42bcba2432f09ccab33788dd,
                                 c8c1f6a48cb7f9be827416d7cf91adbcf.Text, c7c139174acdd2b2de50ea346c3f59d36.Text,
                                 caa6641fff6af0cfc53da3ac92c0e86cd.Text, ca1dbc5a9649fdec50dcd2a8838cdb18d.Text,
                                 cc30ae90176282c6924fa5187f3fc02c5.Text, c00c01b3e5bdf672d9253d84d0cd1d97a.Text,
                                 c5113bd5d06ed5283d0d18d1a89597e84.Text, this.chkSuDungChung2.Checked,
                                 this.chkMucDichChinh2.Checked);
                    }
                }
            //
                if (c568f3b87b0e860eb54ee2eb50476d392.Text != "")
                {
                    if (_nDientichMD2 > 0)
                    {
                        _bResult =this.c372bf4d2ae6bb1101031e4284f567d82.DoSQL(UpdateSuDungChung());
                    }
                    else
                    {
                        Delete_MDSD(c568f3b87b0e860eb54ee2eb50476d392.Text);
                    }
                }
                else
                {
                    if (_nDientichMD2 > 0)
                    {
                        ThemMucDichSuDung(cdff1f114554be320f0222af1cb0f78db, c07dd034a42bcba2432f09ccab33788dd,
                                 c35044ffa2c5a73c523e5b3a4e30477eb.Text, c720a9365227ed912ade79dd5d2bbf5a5.Text,
                                 c84ce7db17008d5059e92a8ed10448c8a.Text, ca23a20c30ffeebb2947be50ab371678c.Text,
                                 c5df4883b3630ff1c0afb88062236aed0.Text, c1ad8663679961edfab93e71a7bf3fcb1.Text,
                                 c2a9e8872766a6b8ac3dbb8632f62f480.Text, this.chkSuDungChung3.Checked,
                                 this.c6ca11e0be273707afd694ca1cfee6116.Checked);
                    }
                }
        }

        private void ThemMucDichSuDung(string p_sSHBD, string p_sMaThua, string p_sDienTich, string p_sMDSD,
                                       string p_sMDSD_GCN, string p_sMDSD_QH, string p_sMDSD_CT, string p_sHanSD,
                                       string p_sNguonGoc, bool p_bThuaChinh, bool p_bChinhCu)
        {
            double _nDientich = 0;
            Double.TryParse(p_sDienTich, out _nDientich);
            _nDientich = Math.Round(_nDientich, 1);
            if (_nDientich > 0)
            {
                c3a5284bda04829d1197efa2211707da5 = "Insert into MucDichSuDung(MSXa, MSChu, DienTich, SoHieuToBanDo, SoThuTuThua, MucDichSuDung, MaLoaiDat,  MucDichSuDungGCN, ";
                c3a5284bda04829d1197efa2211707da5 += " MucDichSuDungQuyHoach,  MucDichSuDungChiTiet, HanSuDung, NguonGoc, MucDichChinh, SuDungChung ) Values( ";
                c3a5284bda04829d1197efa2211707da5 += "'" + GlobalDefining.strMaXa + "', '" + cec7eedf101f9574d8bcb72188bc4e957 + "', " + _nDientich.ToString(System.Globalization.CultureInfo.InvariantCulture);
                c3a5284bda04829d1197efa2211707da5 += " , " + p_sSHBD + ", " + p_sMaThua;
                //
                if (p_sMDSD != "")
                    c3a5284bda04829d1197efa2211707da5 += ", '" + p_sMDSD + "', '" + MaLoaidatChu(p_sMDSD) + "' ";
                else
                    c3a5284bda04829d1197efa2211707da5 += ", 'BCS', '55' ";
                //
                if (p_sMDSD_GCN != "")
                    c3a5284bda04829d1197efa2211707da5 += ", '" + p_sMDSD_GCN.Replace("'", "''") + "' ";
                else if (p_sMDSD != "")
                    c3a5284bda04829d1197efa2211707da5 += ", '" + MaMucDichChinhTheoGCN(p_sMDSD) + "' ";
                else
                    c3a5284bda04829d1197efa2211707da5 += ", 'BCS' ";
                //
                if (p_sMDSD_QH != "")
                    c3a5284bda04829d1197efa2211707da5 += ", '" + p_sMDSD_QH.Replace("'", "''") + "' ";
                else
                    c3a5284bda04829d1197efa2211707da5 += ", null ";
                //
                if (p_sMDSD_CT != "")
                    c3a5284bda04829d1197efa2211707da5 += ", '" + p_sMDSD_CT.Replace("'", "''") + "' ";
                else
                    c3a5284bda04829d1197efa2211707da5 += ", null ";
                //
                if (p_sHanSD != "")
                    c3a5284bda04829d1197efa2211707da5 += ", '" + p_sHanSD.Replace("'", "''") + "' ";
                else if (p_sMDSD != "ONT" && p_sMDSD != "ODT")
                    c3a5284bda04829d1197efa2211707da5 += ", null ";
                else
                    c3a5284bda04829d1197efa2211707da5 += ", 'Lâu dài' ";
                //
                if (p_sNguonGoc != "")
                    c3a5284bda04829d1197efa2211707da5 += ", '" + p_sNguonGoc.Replace("'", "''") + "' ";
                else
                    c3a5284bda04829d1197efa2211707da5 += ", 'CNQ-KTT' ";
                //
                c3a5284bda04829d1197efa2211707da5 += ",  " + p_bChinhCu.ToString();
                c3a5284bda04829d1197efa2211707da5 += ", " + p_bThuaChinh.ToString() + ")";
                bool _bResult = this.c372bf4d2ae6bb1101031e4284f567d82.DoSQL(c3a5284bda04829d1197efa2211707da5);
            }
        }
        

        private void Delete_MDSD(string p_sMDSD)
        {
            this.c372bf4d2ae6bb1101031e4284f567d82.DoSQL("Delete from MucDichSuDung Where MSMucDichSuDung = " + p_sMDSD);
        }
        
        private void OnChkCheckedChanged(object sender, EventArgs e)
        {
            double _nDientich = 0;
            double _nDientichOld = 0;
            double _nDientichMD1 = 0;
            double _nDientichMD2 = 0;

            var _bTonTai = Double.TryParse(cafb9eade60ab42478196817c8e739b32.Text.Trim(), out _nDientich);

            Double.TryParse(c506d096a8bb65db2ad6ed922278a9ba9.Text.Trim(), out _nDientichOld);

            var _bTonTai3 = Double.TryParse(c8c1f6a48cb7f9be827416d7cf91adbcf.Text.Trim(), out _nDientichMD1);

            var _bTonTai4 = Double.TryParse(c35044ffa2c5a73c523e5b3a4e30477eb.Text.Trim(), out _nDientichMD2);

            if (_nDientich > 0)
            {
                _nDientichMD1 = _nDientich - _nDientichOld;
                c8c1f6a48cb7f9be827416d7cf91adbcf.Text = _nDientichMD1.ToString();
                c3a5284bda04829d1197efa2211707da5 = "update MucDichSuDung set DienTich = " + _nDientichMD1.ToString(System.Globalization.CultureInfo.InvariantCulture) + " Where MSMucDichSuDung = " + c073d0d2d8e0230939f2ba20928141560.Text;
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " and MSXa = '" + GlobalDefining.strMaXa + "'";
                bool _bResult = this.c372bf4d2ae6bb1101031e4284f567d82.DoSQL(c3a5284bda04829d1197efa2211707da5);
                //    
                c3a5284bda04829d1197efa2211707da5 = "Update ThuaDat set Ma_MDSD = '" + cd6dd7de756234320d0e3d69744e1dc93.Text.Replace("'", "''") + "+" + c7c139174acdd2b2de50ea346c3f59d36.Text.Replace("'", "''") + "' ";
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " Where SH_BD = " + SqlNumber(cf28f71da7300a4ac9d1cf835f42eb436.Text) + " and Ma_Thua = " + SqlNumber(c5f960efb419c9076bf09d5592f3716ac.Text);
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " and Ma_Xa = '" + GlobalDefining.strMaXa + "'";
                _bResult = this.c372bf4d2ae6bb1101031e4284f567d82.DoSQL(c3a5284bda04829d1197efa2211707da5);
            }
            //
            c3a5284bda04829d1197efa2211707da5 = "Delete from MucDichSuDung Where MSMucDichSuDung = " + c568f3b87b0e860eb54ee2eb50476d392.Text;
            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " and MSXa = '" + GlobalDefining.strMaXa + "'";
            this.c372bf4d2ae6bb1101031e4284f567d82.DoSQL(c3a5284bda04829d1197efa2211707da5);
            Show_MDSD();
        }

        #endregion
    }
}
