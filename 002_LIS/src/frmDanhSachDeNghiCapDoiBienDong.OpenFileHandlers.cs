/*
 * Opens a prebuilt Excel workbook chosen by which form checkbox is ticked and whether the
 * household option is selected, looking in a folder under the startup path named by
 * GlobalDefining.strMaXa. The two CheckedChanged handlers keep boxes 5 and 6 from staying ticked
 * alongside the other form boxes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Diagnostics;
using LIS.Components;

namespace LIS
{
    public partial class frmDanhSachDeNghiCapDoiBienDong : System.Windows.Forms.Form
    {
        private void btnXemFile_Click(object sender, System.EventArgs e)
        {
            string strFileName = "";
            // Boxes are tested in priority order 1, 4, 3, 2, 6. The first ticked box wins, so with
            // 2 and 3 both ticked, the "3" workbook opens. If none of these is ticked, the GCN5
            // name is used, which also covers the case where no box is ticked.
            if (chkMauSo1.Checked)
            {
                strFileName = "DSDeNghiCapDoiBienDong.xls";
                // In each branch, an unticked household option switches to the DSTC variant of the
                // same form.
                if (!optDoiTuongHoGiaDinh.Checked)
                    strFileName = "DSTCCapDoiBienDong.xls";
            }
            else
            {
                if (!chkMauSo4.Checked)
                {
                    if (!chkMauSo3.Checked)
                    {
                        if (!chkMauSo2.Checked)
                        {
                            if (!chkMauSo6.Checked)
                            {
                                strFileName = "DSDangKyCapDoiGCN5.xls";
                                if (!optDoiTuongHoGiaDinh.Checked)
                                    strFileName = "DSTCDangKyCapDoiGCN5.xls";

                            }
                            else
                            {
                                strFileName = "DSDeNghiCapDoiBienDong6.xls";
                                if (!optDoiTuongHoGiaDinh.Checked)
                                    strFileName = "DSTCCapDoiBienDong6.xls";
                            }
                        }
                        else
                        {
                            strFileName = "DSDeNghiCapDoiBienDong2.xls";
                            if (!optDoiTuongHoGiaDinh.Checked)
                                strFileName = "DSTCCapDoiBienDong2.xls";
                        }
                    }
                    else
                    {
                        strFileName = "DSDeNghiCapDoiBienDong3.xls";
                        if (!optDoiTuongHoGiaDinh.Checked)
                            strFileName = "DSTCCapDoiBienDong3.xls";
                    }

                }
                else
                {
                    strFileName = "DSDeNghiCapDoiBienDong4.xls";
                    if (!optDoiTuongHoGiaDinh.Checked)
                        strFileName = "DSTCCapDoiBienDong4.xls";
                }
            }
            // The file name is prefixed with the code, not just placed in its folder. A code "X"
            // with form 1 gives StartupPath\X\XDSDeNghiCapDoiBienDong.xls.
            FileInfo fileInfo = new FileInfo(Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\" + GlobalDefining.strMaXa + strFileName);
            if (fileInfo.Exists)
            {
                // Process.Start hands the path to the shell, which opens it with whatever program
                // is associated with .xls.
                Process.Start(Application.StartupPath + @"\" + GlobalDefining.strMaXa + @"\" + GlobalDefining.strMaXa + strFileName);
            }
            else
            {
                // Nothing is generated here, so a missing workbook only produces this message.
                MessageBox.Show("Vui long Tao thong tin cap doi, cap lai, dang ky bien dong !", GlobalDefining.messCaption);
            }
        }
        private void chkMau5_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkMauSo5.Checked)
            {
                // Unticking box 6 raises its CheckedChanged, but that handler acts only when its
                // box becomes ticked, so no loop follows.
                chkMauSo1.Checked = false;
                chkMauSo3.Checked = false;
                chkMauSo4.Checked = false;
                chkMauSo2.Checked = false;
                chkMauSo6.Checked = false;
            }
        }
        private void chkMau6_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkMauSo6.Checked)
            {
                chkMauSo1.Checked = false;
                chkMauSo3.Checked = false;
                chkMauSo4.Checked = false;
                chkMauSo2.Checked = false;
                chkMauSo5.Checked = false;
            }
        }
    }
}
