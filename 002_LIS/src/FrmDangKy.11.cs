using System;
using System.Globalization;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    public partial class FrmDangKy : Form
    {
        #region Muc dich su dung

        /// <summary>
        /// Deletes the third purpose and gives its area to the second: second area = total - first
        /// area. Example: total 500 and first 300 give 200 for the second.
        /// </summary>
        private void btnXoaMucDich3_Click(object sender, EventArgs e)
        {
            double tongDienTich = 0;
            double dienTich1 = 0;
            double dienTich2 = 0;
            double.TryParse(cafb9eade60ab42478196817c8e739b32.Text.Trim(), out tongDienTich);
            double.TryParse(c506d096a8bb65db2ad6ed922278a9ba9.Text.Trim(), out dienTich1);
            // If the total is zero or does not parse, nothing is redistributed and only the third
            // row is deleted.
            if (tongDienTich > 0)
            {
                // phan dien tich con lai chuyen sang muc dich thu hai
                dienTich2 = tongDienTich - dienTich1;
                c8c1f6a48cb7f9be827416d7cf91adbcf.Text = dienTich2.ToString();
                c3a5284bda04829d1197efa2211707da5 = "update MucDichSuDung set DienTich = " + dienTich2.ToString(CultureInfo.InvariantCulture) + " Where MSMucDichSuDung = " + SqlNumber(c073d0d2d8e0230939f2ba20928141560.Text);
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " and MSXa = '" + SqlText(GlobalDefining.strMaXa) + "'";
                c372bf4d2ae6bb1101031e4284f567d82.DoSQL(c3a5284bda04829d1197efa2211707da5);
                // The parcel's purpose code becomes only the first two codes joined by "+",
                // because the third one is being removed.
                c3a5284bda04829d1197efa2211707da5 = "Update ThuaDat set Ma_MDSD = '" + SqlText(cd6dd7de756234320d0e3d69744e1dc93.Text + "+" + c7c139174acdd2b2de50ea346c3f59d36.Text) + "' ";
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " Where SH_BD = " + SqlNumber(cf28f71da7300a4ac9d1cf835f42eb436.Text) + " and Ma_Thua = " + SqlNumber(c5f960efb419c9076bf09d5592f3716ac.Text);
                c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " and Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "'";
                c372bf4d2ae6bb1101031e4284f567d82.DoSQL(c3a5284bda04829d1197efa2211707da5);
            }
            // The delete runs after the area move, so the row that is removed is never the one
            // that was just updated.
            c3a5284bda04829d1197efa2211707da5 = "Delete from MucDichSuDung Where MSMucDichSuDung = " + SqlNumber(c568f3b87b0e860eb54ee2eb50476d392.Text);
            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " and MSXa = '" + SqlText(GlobalDefining.strMaXa) + "'";
            c372bf4d2ae6bb1101031e4284f567d82.DoSQL(c3a5284bda04829d1197efa2211707da5);
            // Runs after every path, including when no area was moved.
            cd180468f29f7a44a748d5f4abd4013d4();
        }

        /// <summary>
        /// Deletes the second purpose. Its area goes to the first purpose when no third is shown,
        /// and to the third purpose otherwise.
        /// </summary>
        private void btnXoaMucDich2_Click(object sender, EventArgs e)
        {
            double tongDienTich = 0;
            double dienTich1 = 0;
            double dienTich3 = 0;
            double.TryParse(cafb9eade60ab42478196817c8e739b32.Text.Trim(), out tongDienTich);
            double.TryParse(c506d096a8bb65db2ad6ed922278a9ba9.Text.Trim(), out dienTich1);
            if (tongDienTich > 0)
            {
                if (ca773cf0f5b3b80b092c4f576e423acdc.Visible)
                {
                    // With no third purpose left, the first row takes the whole total, the second
                    // box is zeroed, and the parcel keeps only the first code.
                    if (!c35044ffa2c5a73c523e5b3a4e30477eb.Visible)
                    {
                        // chi con mot muc dich: nhan toan bo dien tich
                        c8c1f6a48cb7f9be827416d7cf91adbcf.Text = "0";
                        c3a5284bda04829d1197efa2211707da5 = "Update ThuaDat set Ma_MDSD = '" + SqlText(cd6dd7de756234320d0e3d69744e1dc93.Text) + "' ";
                        c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " Where SH_BD = " + SqlNumber(cf28f71da7300a4ac9d1cf835f42eb436.Text) + " and Ma_Thua = " + SqlNumber(c5f960efb419c9076bf09d5592f3716ac.Text);
                        c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " and Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "'";
                        c372bf4d2ae6bb1101031e4284f567d82.DoSQL(c3a5284bda04829d1197efa2211707da5);
                        c3a5284bda04829d1197efa2211707da5 = "update MucDichSuDung set DienTich = " + tongDienTich.ToString(CultureInfo.InvariantCulture) + " Where MSMucDichSuDung = " + SqlNumber(c846a06dde36d3adefcbf9825f9945e6c.Text);
                        c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " and MSXa = '" + SqlText(GlobalDefining.strMaXa) + "'";
                        c372bf4d2ae6bb1101031e4284f567d82.DoSQL(c3a5284bda04829d1197efa2211707da5);
                    }
                    else
                    {
                        // phan dien tich con lai chuyen sang muc dich thu ba
                        dienTich3 = tongDienTich - dienTich1;
                        c35044ffa2c5a73c523e5b3a4e30477eb.Text = dienTich3.ToString();
                        c3a5284bda04829d1197efa2211707da5 = "Update ThuaDat set Ma_MDSD = '" + SqlText(cd6dd7de756234320d0e3d69744e1dc93.Text + "+" + c720a9365227ed912ade79dd5d2bbf5a5.Text) + "' ";
                        c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " Where SH_BD = " + SqlNumber(cf28f71da7300a4ac9d1cf835f42eb436.Text) + " and Ma_Thua = " + SqlNumber(c5f960efb419c9076bf09d5592f3716ac.Text);
                        c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " and Ma_Xa = '" + SqlText(GlobalDefining.strMaXa) + "'";
                        c372bf4d2ae6bb1101031e4284f567d82.DoSQL(c3a5284bda04829d1197efa2211707da5);
                        c3a5284bda04829d1197efa2211707da5 = "update MucDichSuDung set DienTich = " + dienTich3.ToString(CultureInfo.InvariantCulture) + " Where MSMucDichSuDung = " + SqlNumber(c568f3b87b0e860eb54ee2eb50476d392.Text);
                        c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " and MSXa = '" + SqlText(GlobalDefining.strMaXa) + "'";
                        c372bf4d2ae6bb1101031e4284f567d82.DoSQL(c3a5284bda04829d1197efa2211707da5);
                    }
                }
            }
            // The second row is deleted even when the total was not positive and no area was
            // moved.
            c3a5284bda04829d1197efa2211707da5 = "Delete from MucDichSuDung Where MSMucDichSuDung = " + SqlNumber(c073d0d2d8e0230939f2ba20928141560.Text);
            c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " and MSXa = '" + SqlText(GlobalDefining.strMaXa) + "'";
            c372bf4d2ae6bb1101031e4284f567d82.DoSQL(c3a5284bda04829d1197efa2211707da5);
            cd180468f29f7a44a748d5f4abd4013d4();
        }

        /// <summary>
        /// Saves up to three purpose rows for the current parcel.
        /// </summary>
        private void LuuMucDichSuDung()
        {
            double dienTich2 = 0;
            double dienTich3 = 0;
            // An empty first code is stored as "BCS".
            string maMucDich = "BCS";
            if (cd6dd7de756234320d0e3d69744e1dc93.Text.Trim() != "") maMucDich = cd6dd7de756234320d0e3d69744e1dc93.Text.Trim();
            double.TryParse(c8c1f6a48cb7f9be827416d7cf91adbcf.Text.Trim(), out dienTich2);
            double.TryParse(c35044ffa2c5a73c523e5b3a4e30477eb.Text.Trim(), out dienTich3);
            double dienTich1 = 0;
            // When the second-purpose group is hidden, the parcel has one purpose, so the first
            // row takes the whole total. Otherwise it takes its own area box.
            if (!ca773cf0f5b3b80b092c4f576e423acdc.Visible)
                double.TryParse(cafb9eade60ab42478196817c8e739b32.Text.Trim(), out dienTich1);
            else
                double.TryParse(c506d096a8bb65db2ad6ed922278a9ba9.Text.Trim(), out dienTich1);

            ccbd23f445e6a0d63bfdf27a9aaf8a57d(cf28f71da7300a4ac9d1cf835f42eb436.Text, c5f960efb419c9076bf09d5592f3716ac.Text, dienTich1.ToString(), maMucDich,
                ccfa378ea4fdb733f4c4308a08d81babd.Text, cd619d45efeeb3afe12bc6dbe62dd84c1.Text, c1002a0857f2452406fe5dfe845246680.Text, ca10e9fbe5fdf0a1ccce368afe4d3452e.Text,
                c12c86e5dc81ba5f0ee5f3587293fa9b0.Text, chkSuDungChung1.Checked, chkMucDichChinh1.Checked);
            // The second and third rows are written only when their area is above zero. Text that
            // does not parse counts as zero, so that row is skipped.
            if (dienTich2 > 0)
            {
                ccbd23f445e6a0d63bfdf27a9aaf8a57d(cf28f71da7300a4ac9d1cf835f42eb436.Text, c5f960efb419c9076bf09d5592f3716ac.Text, c8c1f6a48cb7f9be827416d7cf91adbcf.Text, c7c139174acdd2b2de50ea346c3f59d36.Text,
                    caa6641fff6af0cfc53da3ac92c0e86cd.Text, ca1dbc5a9649fdec50dcd2a8838cdb18d.Text, cc30ae90176282c6924fa5187f3fc02c5.Text, c00c01b3e5bdf672d9253d84d0cd1d97a.Text,
                    c5113bd5d06ed5283d0d18d1a89597e84.Text, chkSuDungChung2.Checked, chkMucDichChinh2.Checked);
            }
            if (dienTich3 > 0)
            {
                ccbd23f445e6a0d63bfdf27a9aaf8a57d(cf28f71da7300a4ac9d1cf835f42eb436.Text, c5f960efb419c9076bf09d5592f3716ac.Text, c35044ffa2c5a73c523e5b3a4e30477eb.Text, c720a9365227ed912ade79dd5d2bbf5a5.Text,
                    c84ce7db17008d5059e92a8ed10448c8a.Text, ca23a20c30ffeebb2947be50ab371678c.Text, c5df4883b3630ff1c0afb88062236aed0.Text, c1ad8663679961edfab93e71a7bf3fcb1.Text,
                    c2a9e8872766a6b8ac3dbb8632f62f480.Text, chkSuDungChung3.Checked, c6ca11e0be273707afd694ca1cfee6116.Checked);
            }
        }

        #endregion Muc dich su dung

        #region Nut lenh

        /// <summary>
        /// Updating needs both parcel keys. Otherwise the warning depends on the flag that
        /// btnThemMoi_Click clears: when it is set, the user is asked to pick a parcel, and when it
        /// is clear, to enter a new map sheet and parcel.
        /// </summary>
        private void btnCapNhat_Click(object sender, EventArgs e)
        {
            if (cdff1f114554be320f0222af1cb0f78db != string.Empty && c07dd034a42bcba2432f09ccab33788dd != string.Empty)
            {
                c469f541fd204fa65e3dc5ed13b13c35c();
                c8d97d99bd6a5096f20e377bc13fc42c0(cb67266f580f484fc8d9cf6f72334d032);
            }
            else if (cb67266f580f484fc8d9cf6f72334d032)
            {
                MessageBox.Show("Ban vui long hay chon Thua dat can cap nhat ! ", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                MessageBox.Show("Ban vui long nhap to ban do, thua dat moi ! ", GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Clears the form for a new parcel and clears the flag that btnCapNhat_Click uses to
        /// choose its warning.
        /// </summary>
        private void btnThemMoi_Click(object sender, EventArgs e)
        {
            c6706a10fb19f48a1fc3486f0c150b8fe();
            cf28f71da7300a4ac9d1cf835f42eb436.Focus();
            cb67266f580f484fc8d9cf6f72334d032 = false;
        }

        private void btnChon0_Click(object sender, EventArgs e)
        {
            cb3941a46b257fb230de5eb6fc2d242bd("0");
        }

        private void btnChon1_Click(object sender, EventArgs e)
        {
            cb3941a46b257fb230de5eb6fc2d242bd("1");
        }

        private void btnTachHopThua_Click(object sender, EventArgs e)
        {
            // The form is shown before its data is loaded, and it receives the two parcel keys
            // that btnCapNhat_Click requires.
            frmTachHopThua frm = new frmTachHopThua();
            frm.Show();
            frm.loadDataParaTachHop(cdff1f114554be320f0222af1cb0f78db, c07dd034a42bcba2432f09ccab33788dd);
        }

        #endregion Nut lenh

        #region Chuoi hien thi

        /// <summary>
        /// A single purpose gives only its name. With more than one, each part gets its area and
        /// unit, e.g. "A: 300&lt;unit&gt;; B: 200&lt;unit&gt;".
        /// </summary>
        private string LayChuoiMucDichSuDung()
        {
            string ketQua = GetLandTypeName(cd6dd7de756234320d0e3d69744e1dc93.Text.Trim());
            double dienTich1 = 0;
            double dienTich2 = 0;
            double dienTich3 = 0;
            double.TryParse(c506d096a8bb65db2ad6ed922278a9ba9.Text.Trim(), out dienTich1);
            double.TryParse(c8c1f6a48cb7f9be827416d7cf91adbcf.Text.Trim(), out dienTich2);
            double.TryParse(c35044ffa2c5a73c523e5b3a4e30477eb.Text.Trim(), out dienTich3);
            if (ca773cf0f5b3b80b092c4f576e423acdc.Visible)
            {
                // The area is added after the first name only when some other purpose has an area,
                // so a single-purpose parcel shows the bare name.
                if (dienTich2 > 0 || dienTich3 > 0)
                    ketQua = ketQua + ": " + dienTich1 + cb6eff59e9c5bd4403f35c4d868a98827;
                if (dienTich2 > 0)
                    ketQua = ketQua + "; " + GetLandTypeName(c7c139174acdd2b2de50ea346c3f59d36.Text) + ": " + dienTich2 + cb6eff59e9c5bd4403f35c4d868a98827;
                if (dienTich3 > 0)
                    ketQua = ketQua + "; " + GetLandTypeName(c720a9365227ed912ade79dd5d2bbf5a5.Text) + ": " + dienTich3 + cb6eff59e9c5bd4403f35c4d868a98827;
            }
            return ketQua;
        }

        /// <summary>
        /// Same layout as LayChuoiMucDichSuDung, but each purpose gets its term instead of its
        /// area. A single purpose yields the bare term.
        /// </summary>
        private string LayChuoiThongTinSuDung()
        {
            string ketQua = ca10e9fbe5fdf0a1ccce368afe4d3452e.Text.Trim();
            double dienTich2 = 0;
            double dienTich3 = 0;
            double.TryParse(c8c1f6a48cb7f9be827416d7cf91adbcf.Text.Trim(), out dienTich2);
            double.TryParse(c35044ffa2c5a73c523e5b3a4e30477eb.Text.Trim(), out dienTich3);
            if (ca773cf0f5b3b80b092c4f576e423acdc.Visible)
            {
                if (dienTich2 > 0 || dienTich3 > 0)
                    ketQua = GetLandTypeName(cd6dd7de756234320d0e3d69744e1dc93.Text.Trim()) + ": " + ca10e9fbe5fdf0a1ccce368afe4d3452e.Text.Trim();
                if (dienTich2 > 0)
                    ketQua = ketQua + "; " + GetLandTypeName(c7c139174acdd2b2de50ea346c3f59d36.Text) + ": " + c00c01b3e5bdf672d9253d84d0cd1d97a.Text.Trim();
                if (dienTich3 > 0)
                    ketQua = ketQua + "; " + GetLandTypeName(c720a9365227ed912ade79dd5d2bbf5a5.Text) + ": " + c1ad8663679961edfab93e71a7bf3fcb1.Text.Trim();
            }
            return ketQua;
        }

        #endregion Chuoi hien thi
    }
}
