using System;
using System.Data;
using System.Windows.Forms;
using LIS.Components;

namespace LIS
{
    /// <summary>
    /// Entry of the certificate numbers (serial SoPhatHanhGCN, register number SoGCN, issue date)
    /// of the commune's parcels, one value of a ThuaDat column (map sheet or place) at a time; the
    /// empty value takes the parcels without one (Null or "", compared as text).
    /// </summary>
    public class frmNhapSoPhatHanh<T> : frmDanhSachTheoXa<T> where T : frmNhapSoPhatHanh<T>, new()
    {
        public ComboBox cboLoc;

        public frmNhapSoPhatHanh(string strTieuDe, string strCot, string strTenFile)
            : base(strTieuDe, "Select SH_BD, Ma_Thua, Dia_Danh, Dien_Tich, SoPhatHanhGCN, SoGCN, NgayCapGCN, Ma_Xa from ThuaDat Where Ma_Xa = ? and "
                + strCot + " & '' = ? & '' Order by SH_BD, Ma_Thua", strTenFile, true)
        {
            cboLoc = new ComboBox();
            cboLoc.DropDownStyle = ComboBoxStyle.DropDownList;
            pnlNut.Controls.Add(cboLoc);
            pnlNut.Controls.SetChildIndex(cboLoc, 0);
            cboLoc.DisplayMember = cboLoc.ValueMember = strCot;
            cboLoc.DataSource = Doc("Select Distinct " + strCot + " from ThuaDat Where Ma_Xa = ? Order by " + strCot, GlobalDefining.strMaXa);
            cboLoc.SelectedIndexChanged += delegate { LoadData(); };
            LoadData();
        }

        protected override object[] ThamSo()
        {
            return new object[] { GlobalDefining.strMaXa, cboLoc == null ? null : cboLoc.SelectedValue };
        }
    }
}
