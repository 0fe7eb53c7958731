/*
 * Lists land-use owners (CHUSD rows with DN = 0 in the current commune's Ma_Xa) in lvChuSuDung and
 * lets the user filter, add, copy, update and delete them. Button handlers build SQL filter
 * fragments in strQuery or a local parcelFilter and pass them to FillListView. FillListView runs
 * the query through oProcessDB, fills the list, selects a row, stores its code in sMaCSD and shows
 * it with HienThiChuSD. The edit handlers choose person or organization SQL by nLoaiChu, write
 * through oProcessDB.DoSQL and then reload the list. sSQL, strQuery and sMaCSD are form fields
 * that each call overwrites, so read them right after they are set.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace LIS
{
  public partial class FrmChuaDangKy : Form
  {
    #region -FormMethod-

    /// <summary>
    /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
    /// becomes O''Neil; null comes back unchanged.
    /// </summary>
    static string SqlText(string value)
    {
      return value == null ? value : value.Replace("'", "''");
    }

    /// <summary>
    /// Accepts only an integer in invariant culture (surrounding whitespace and a leading sign
    /// allowed) and writes it back in canonical form, e.g. " 07" gives "7". Anything else, such as
    /// "12a", gives the SQL keyword NULL, so raw text never reaches an unquoted numeric comparison.
    /// </summary>
    static string SqlNumber(string value)
    {
      long number;
      return long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number.ToString(CultureInfo.InvariantCulture) : "NULL";
    }

    /// <summary>
    /// ownerFilter is appended verbatim and must start with " and"; parcelFilter does the same
    /// against the joined ThuaDat table. selectedOwner picks the row to select; empty means the
    /// first row. ownerType is used only when both filters are empty: "All" adds no condition,
    /// "ToChuc" keeps owners whose Ma_DTSD is not '1', and any other value is compared with Ma_DTSD
    /// directly.
    /// </summary>
    void FillListView(string ownerFilter, string parcelFilter, string selectedOwner, string ownerType = "All")
    {

      if (parcelFilter == string.Empty)
      {
        sSQL = "Select Ma_CSD, Ho_CSD , Ten_CSD  " +
            "From CHUSD " +
            "Where DN = 0  " +
            " and Ma_Xa = '" + Components.GlobalDefining.strMaXa + "' ";
        if (ownerFilter != string.Empty)
          sSQL += ownerFilter;
        else
        {
          if (ownerType != "ToChuc")
          {
            if (ownerType != "All")
              sSQL = sSQL + " and Ma_DTSD = '" + ownerType + "'";
          }
          else
            sSQL += " and Ma_DTSD <> '1' ";
        }
        // Sorts on the chain of code columns first and uses Ho_CSD only as the final tiebreak.
        sSQL += " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89, Ho_CSD ";
      }
      else
      {
        // This branch joins owners to their parcels and applies only parcelFilter; ownerFilter and
        // ownerType are not used here.
        sSQL = "Select a.Ma_CSD, Ho_CSD , Ten_CSD  " +
            "From CHUSD a, ThuaDat b " +
            "Where DN = 0  " +
            " and a.Ma_Xa = '" + Components.GlobalDefining.strMaXa + "' ";

        sSQL += " and a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa ";

        sSQL += parcelFilter;

        // Grouping collapses an owner with several matching parcels into one row. The sort columns
        // are grouped too so the ORDER BY below may refer to them.
        sSQL += " group by a.Ma_CSD, Ho_CSD , Ten_CSD ";
        sSQL += " ,codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 , Ho_CSD";

        sSQL += " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89, Ho_CSD ";
      }

      // ConnectDB fills oProcessDB.oDataSet, and the rows are read from its first table.
      oProcessDB.ConnectDB(sSQL);

      lvChuSuDung.Items.Clear();
      A.ListViewChuHelper listHelper = new A.ListViewChuHelper();
      // With no result table the list stays cleared, sMaCSD keeps its old value and no message is
      // shown.
      if (oProcessDB.oDataSet.Tables.Count > 0)
      {
        listHelper.fillListViewChu(lvChuSuDung, oProcessDB.oDataSet.Tables[0]);
        if (lvChuSuDung.Items.Count > 0)
        {
          if (selectedOwner == string.Empty)
          {
            lvChuSuDung.Items[0].Selected = true;
            sMaCSD = lvChuSuDung.Items[lvChuSuDung.SelectedIndices[0]].Text;
          }
          else
          {
            // sMaCSD takes the requested code even though the select call may find no matching
            // row.
            listHelper.SelectItemByMaCSD(lvChuSuDung, selectedOwner);
            sMaCSD = selectedOwner;
          }
          txtMaChuSD.Text = sMaCSD;
          HienThiChuSD(sMaCSD);
        }
        else
        {
          // The not-found message appears only for parcel searches; an empty owner-name or letter
          // search just leaves the list blank.
          if (parcelFilter != string.Empty)
          {
            MessageBox.Show("Không tìm thấy chủ sử dụng thửa đất này!", Components.GlobalDefining.messCaption);
          }
        }
      }
    }
    /// <summary>
    /// Unfiltered form of FillListView: lists every owner of the commune in the same order and
    /// selects strChuSuDung, or the first row when it is empty. Unlike FillListView, it reads
    /// Tables[0] without checking the table count.
    /// </summary>
    public void loadDataPara(string strChuSuDung)
    {
      sSQL = "Select Ma_CSD, Ho_CSD , Ten_CSD  " +
        "From CHUSD " +
        "Where DN = 0  " +
        " and Ma_Xa = '" + Components.GlobalDefining.strMaXa + "' ";
      sSQL += " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8,codeten89 , Ho_CSD ";

      oProcessDB.ConnectDB(sSQL);

      lvChuSuDung.Items.Clear();
      A.ListViewChuHelper listHelper = new A.ListViewChuHelper();
      listHelper.fillListViewChu(lvChuSuDung, oProcessDB.oDataSet.Tables[0]);
      if (lvChuSuDung.Items.Count > 0)
      {
        if (strChuSuDung == string.Empty)
        {
          lvChuSuDung.Items[0].Selected = true;
          sMaCSD = lvChuSuDung.Items[lvChuSuDung.SelectedIndices[0]].Text;
        }
        else
        {
          listHelper.SelectItemByMaCSD(lvChuSuDung, strChuSuDung);
          sMaCSD = strChuSuDung;
        }
        txtMaChuSD.Text = sMaCSD;
        HienThiChuSD(sMaCSD);
      }
    }

    /// <summary>
    /// Both personal document combos get the same eight codes in the same order. The organization
    /// combo starts with an empty entry, so no document type can also be chosen.
    /// </summary>
    void LoadLoaiGiayTo()
    {
      cboLoaiGiayTo1.Items.Add("CCCD");
      cboLoaiGiayTo1.Items.Add("CMND");
      cboLoaiGiayTo1.Items.Add("CMCAND");
      cboLoaiGiayTo1.Items.Add("CMSQQĐND");
      cboLoaiGiayTo1.Items.Add("GKS");
      cboLoaiGiayTo1.Items.Add("HC");
      cboLoaiGiayTo1.Items.Add("HK");
      cboLoaiGiayTo1.Items.Add("GTK");

      cboLoaiGiayTo2.Items.Add("CCCD");
      cboLoaiGiayTo2.Items.Add("CMND");
      cboLoaiGiayTo2.Items.Add("CMCAND");
      cboLoaiGiayTo2.Items.Add("CMSQQĐND");
      cboLoaiGiayTo2.Items.Add("GKS");
      cboLoaiGiayTo2.Items.Add("HC");
      cboLoaiGiayTo2.Items.Add("HK");
      cboLoaiGiayTo2.Items.Add("GTK");

      cboLoaiGiayToTC.Items.Add("");
      cboLoaiGiayToTC.Items.Add("QĐTL");
      cboLoaiGiayToTC.Items.Add("GPKD");
      cboLoaiGiayToTC.Items.Add("GPĐT");
    }
    void cce1df40b32612846ea9a322fdfe06779()
    {
      cc868897c68935615ee7d1046b8a15905.Items.Add("CH");
      cc868897c68935615ee7d1046b8a15905.Items.Add("CS");
      cc868897c68935615ee7d1046b8a15905.Items.Add("CT");
    }
    /// <summary>
    /// Fills the application-type combo with ListItem objects whose IDs run from "0" to "3".
    /// ValueMember and DisplayMember make the combo display the Name property and report the ID
    /// property as its value.
    /// </summary>
    void LoadLoaiDon()
    {
      Components.ListItem itemCapMoi = new Components.ListItem("0", "CÊp míi");
      Components.ListItem itemCapDoi = new Components.ListItem("1", "CÊp ®æi");
      Components.ListItem itemBienDong = new Components.ListItem("2", "BiÕn ®éng");
      Components.ListItem itemCapMoiBienDong = new Components.ListItem("3", "CÊp míi BiÕn ®éng");
      this.cboLoaiDonDK.Items.Add(itemCapMoi);
      this.cboLoaiDonDK.Items.Add(itemCapDoi);
      this.cboLoaiDonDK.Items.Add(itemBienDong);
      this.cboLoaiDonDK.Items.Add(itemCapMoiBienDong);
      this.cboLoaiDonDK.ValueMember = "ID";
      this.cboLoaiDonDK.DisplayMember = "Name";
    }

    /// <summary>
    /// The clicked button's caption decides the filter. A caption longer than one character filters
    /// by the hamlet chosen in cboThon, or not at all while cboThon shows the all-hamlets
    /// placeholder. A one-character caption such as "B" yields " and Trim(Ten_CSD) Like 'B%' and
    /// Ma_DTSD = '1' ".
    /// </summary>
    private void btnChuNhanSuDung_Click(object sender, EventArgs e)
    {
      ResetChuSuDung();
      Button button = (Button)sender;
      this.strQuery = button.Text;
      if (strQuery.Length > 1)
      {
        this.strQuery = "";
        if (cboThon.Text != "- Tất cả thôn(ấp, khu phố) -")
          this.strQuery = " and  Dia_DanhO = '" + SqlText(cboThon.Text) + "' ";
      }
      else
        this.strQuery = "  and Trim(Ten_CSD) Like '" + SqlText(strQuery) + "%' and Ma_DTSD = '1' ";

      FillListView(strQuery, "", "");
    }

    /// <summary>
    /// Maps the button caption to a Ma_DTSD code passed as ownerType, e.g. "TKT" gives " and
    /// Ma_DTSD = '2'". "Tất cả chủ" lists every owner, and any unlisted caption falls to "ToChuc",
    /// which lists every owner whose Ma_DTSD is not '1'.
    /// </summary>
    private void btnChuNhanSuDungTC_Click(object sender, EventArgs e)
    {
      ResetChuSuDung();
      Button button = (Button)sender;
      strQuery = button.Text.Trim();
      string ownerType = "";

      switch (strQuery)
      {
        case "TCN":
          ownerType = "3";
          break;
        case "TKT":
          ownerType = "2";
          break;
        case "TSN":
          ownerType = "4";
          break;
        case "CDS":
          ownerType = "9";
          break;
        case "TKH":
          ownerType = "5";
          break;
        case "UBQ":
          ownerType = "10";
          break;
        case "Tất cả chủ":
          ownerType = "All";
          break;
        case "TKQ":
          ownerType = "12";
          break;
        default:
          ownerType = "ToChuc";
          break;
      }
      FillListView("", "", "", ownerType);
    }
    #endregion

    #region -Events-

    /// <summary>
    /// Surname and given-name prefixes go into the owner filter, while map sheet, parcel number,
    /// old sheet, old parcel and certificate number go into parcelFilter. As soon as one parcel
    /// field is filled, FillListView takes its join branch.
    /// </summary>
    void btnTimKiem_Click(object sender, EventArgs e)
    {
      strQuery = "";
      string parcelFilter = "";
      if (txtTimHo.Text.Trim() == string.Empty &&
          txtTimTen.Text.Trim() == string.Empty &&
          txtTimToBD.Text.Trim() == string.Empty &&
          txtTimThuaSo.Text.Trim() == string.Empty &&
          txtTimToCu.Text.Trim() == string.Empty &&
          txtTimSoPhatHanh.Text.Trim() == string.Empty &&
          txtTimThuaCu.Text.Trim() == string.Empty)
      {
        MessageBox.Show("Vui lòng nhập thông tin tìm kiếm!", Components.GlobalDefining.messCaption);
      }
      else
      {
        ResetChuSuDung();
        if (txtTimHo.Text.Trim() != string.Empty)
          strQuery = strQuery + " and  trim(Ho_CSD) Like '" + SqlText(txtTimHo.Text.Trim()) + "%' ";

        if (txtTimTen.Text.Trim() != string.Empty)
          strQuery = strQuery + " and  trim(Ten_CSD) Like '" + SqlText(txtTimTen.Text.Trim()) + "%' ";

        // Map sheet and parcel number are compared as numbers through SqlNumber; the other parcel
        // fields must match as exact quoted text.
        if (txtTimToBD.Text.Trim() != string.Empty)
          parcelFilter = parcelFilter + " and  SH_BD = " + SqlNumber(txtTimToBD.Text.Trim()) + " ";
        if (txtTimThuaSo.Text.Trim() != string.Empty)
          parcelFilter = parcelFilter + " and  Ma_Thua = " + SqlNumber(txtTimThuaSo.Text.Trim()) + " ";
        if (txtTimToCu.Text.Trim() != string.Empty)
          parcelFilter = parcelFilter + " and  ToCu = '" + SqlText(txtTimToCu.Text.Trim()) + "' ";
        if (txtTimThuaCu.Text.Trim() != string.Empty)
          parcelFilter = parcelFilter + " and  ThuaCu = '" + SqlText(txtTimThuaCu.Text.Trim()) + "' ";
        if (txtTimSoPhatHanh.Text.Trim() != string.Empty)
          parcelFilter = parcelFilter + " and  SoPhatHanhGCN = '" + SqlText(txtTimSoPhatHanh.Text.Trim()) + "'  ";

        FillListView(strQuery, parcelFilter, "");
      }
    }

    /// <summary>
    /// A person must have at least a surname or a given name, and an organization must have a name.
    /// If the registered box is ticked after a successful update, the owner's DangKy and ThuaDat
    /// rows are flagged and FrmDangKy opens modally on this owner.
    /// </summary>
    void btnCapNhat_Click(object sender, EventArgs e)
    {
      bool isValid = true;
      if (nLoaiChu == 1)
      {
        if (txtHoCSD.Text.Trim() == "" &&
            txtTenChuSD.Text.Trim() == "")
        {
          isValid = false;
          DialogResult result = MessageBox.Show("Vui long nhap ho va ten chu su dung.");
        }
      }
      else
      {
        if (txtTenToChuc.Text.Trim() == "")
        {
          isValid = false;
          DialogResult result = MessageBox.Show("Vui long nhap ten to chuc.");
        }
      }
      if (!isValid)
        return;

      // An empty sMaCSD means no owner is selected, so no update is attempted.
      if (sMaCSD != string.Empty)
      {
        bool updated;
        if (nLoaiChu == 1)
        {
          updated = oProcessDB.DoSQL(GetSqlUpdatePerson());
          if (updated)
          {
            if (chkDaDangKy.Checked)
            {
              txtHoTenCSD.Text = txtHoCSD.Text + " " + txtTenChuSD.Text;
              UpdateDangKy(true, sMaCSD);
              UpdateDataThuaDat(true, sMaCSD);

              FrmDangKy frmDangKy = new FrmDangKy();
              DialogResult result = MessageBox.Show("Da cap nhat thong tin Chu su dung va chuyen sang Dang ky!", Components.GlobalDefining.messCaption);
              // The handler is attached before ShowDialog so loadDataPara runs while FrmDangKy
              // loads. It reads the sMaCSD field at that moment.
              frmDangKy.Load += delegate { frmDangKy.loadDataPara(sMaCSD); };
              DialogResult dialogResult = frmDangKy.ShowDialog();

              // Close runs only after the modal FrmDangKy has been dismissed.
              this.Close();
            }
            else
            {
              DialogResult result = MessageBox.Show("Da cap nhat thong tin Chu su dung nay!", Components.GlobalDefining.messCaption);
            }
          }
          else
          {
            DialogResult result = MessageBox.Show("Chua cap nhat duoc, vui long lam lai !", Components.GlobalDefining.messCaption);
          }
        }
        else
        {
          updated = oProcessDB.DoSQL(GetSqlUpdateOrganization());
          if (updated)
          {
            if (chkDaDangKyTC.Checked)
            {
              UpdateDangKy(true, sMaCSD);
              UpdateDataThuaDat(true, sMaCSD);

              FrmDangKy frmDangKy = new FrmDangKy();
              DialogResult result = MessageBox.Show("Da cap nhat thong tin To chuc va chuyen sang Dang ky!", Components.GlobalDefining.messCaption);
              frmDangKy.Load += delegate { frmDangKy.loadDataPara(sMaCSD); };
              DialogResult dialogResult = frmDangKy.ShowDialog();

              this.Close();
            }
            else
            {
              DialogResult result = MessageBox.Show("Da cap nhat thong tin Chu su dung nay!", Components.GlobalDefining.messCaption);
            }
          }
          else
          {
            DialogResult result = MessageBox.Show("Chua cap nhat duoc, vui long lam lai !", Components.GlobalDefining.messCaption);
          }
        }
      }
      else
        MessageBox.Show("Ban vui long chon Chu su dung can cap nhat ?", Components.GlobalDefining.messCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }
    /// <summary>
    /// bool.ToString inserts an unquoted True or False, e.g. "Update DangKy set DangKy = True Where
    /// MSChu = '12' …". The DoSQL result is not checked, and the call overwrites strQuery.
    /// </summary>
    void UpdateDangKy(bool registered, string ownerId)
    {
      strQuery = "Update DangKy set DangKy = " + registered.ToString() +
          " Where MSChu = '" + SqlText(ownerId) + "' and MSXa = '" + Components.GlobalDefining.strMaXa + "'";

      oProcessDB.DoSQL(strQuery);
    }
    /// <summary>
    /// Same pattern as UpdateDangKy, applied to every parcel of the owner in ThuaDat.
    /// </summary>
    void UpdateDataThuaDat(bool registered, string ownerId)
    {
      strQuery = "Update ThuaDat set DaDangKy = " + registered.ToString() +
          " Where Ma_CSD = '" + SqlText(ownerId) + "' and Ma_Xa = '" + Components.GlobalDefining.strMaXa + "'";

      oProcessDB.DoSQL(strQuery);
    }
    /// <summary>
    /// Name validation applies only when a code is present in txtMaChuSD. Any exception from the
    /// insert is reported as a failed add.
    /// </summary>
    private void btnLuu_Click(object sender, EventArgs e)
    {
      bool isValid = true;
      if (nLoaiChu == 1)
      {
        if (txtMaChuSD.Text != string.Empty &&
            txtHoCSD.Text.Trim() == "" &&
            txtTenChuSD.Text.Trim() == "")
        {
          isValid = false;
          DialogResult result = MessageBox.Show("Vui long nhap ho va ten chu su dung.");
        }
      }
      else
      {
        if (txtMaChuSD.Text != string.Empty &&
            txtTenToChuc.Text.Trim() == "")
        {
          isValid = false;
          DialogResult result = MessageBox.Show("Vui long nhap ten to chuc.");
        }
      }
      if (!isValid)
        return;

      try
      {
        ThemChuSD(true, txtMaChuSD.Text);
      }
      catch
      {
        MessageBox.Show("Chua them duoc Chu su dung moi, vui long lam lai !", Components.GlobalDefining.messCaption);
      }
      // Restores the button states that btnThemMoi_Click switched, whether or not the insert
      // succeeded.
      btnThemMoi.Enabled = true;
      btnSaoChep.Enabled = true;
      btnCapNhat.Enabled = true;
      btnLuu.Enabled = false;

    }
    /// <summary>
    /// Copies the current owner under a new code equal to the largest existing code plus one, e.g.
    /// 41 gives 42. If the maximum does not parse as an int, the code becomes 1.
    /// </summary>
    private void btnSaoChep_Click(object sender, EventArgs e)
    {
      A.ThongTinXa idHelper = new A.ThongTinXa();
      int nextId = 0;
      int.TryParse(idHelper.GetMaxMaCSD(oProcessDB.oConnect), out nextId);
      nextId += 1;
      txtMaChuSD.Text = nextId.ToString();

      ThemChuSD(false, txtMaChuSD.Text);
    }
    /// <summary>
    /// isNew selects the message wording and is passed on to the insert SQL builders. On success
    /// the list reloads with selectedOwner selected. Errors from that reload are swallowed, so the
    /// success message already shown still stands.
    /// </summary>
    void ThemChuSD(bool isNew, string selectedOwner)
    {
      if (nLoaiChu == 1)
      {
        bool saved = oProcessDB.DoSQL(SqlInsertPerson(isNew));
        if (saved)
        {
          if (isNew)
          {
            MessageBox.Show("Da them Chu su dung moi nay!", Components.GlobalDefining.messCaption);
          }
          else
          {
            MessageBox.Show("Da copy Chu su dung nay, vui long nhap Thua dat cho Chu su dung nay!", Components.GlobalDefining.messCaption);
          }

          try
          {
            FillListView("", "", selectedOwner);
          }
          catch
          {
          }
        }
        else
        {
          if (isNew)
          {
            DialogResult result = MessageBox.Show("Chua them duoc Chu su dung moi, vui long lam lai !", Components.GlobalDefining.messCaption);
          }
          else
          {
            MessageBox.Show("Chua copy duoc Chu su dung nay, vui long lam lai !", Components.GlobalDefining.messCaption);
          }
        }
      }
      else
      {
        bool saved = oProcessDB.DoSQL(SqlInsertOrganization(isNew));
        if (saved)
        {
          if (isNew)
          {
            DialogResult result = MessageBox.Show("Da them To chuc moi nay!", Components.GlobalDefining.messCaption);
          }
          else
          {
            MessageBox.Show("Da copy Chu su dung nay, vui long nhap Thua dat cho Chu su dung nay!", Components.GlobalDefining.messCaption);
          }

          try
          {
            FillListView("", "", selectedOwner);
          }
          catch
          {
          }
        }
        else
        {
          if (isNew)
          {
            MessageBox.Show("Chua them duoc Chu su dung moi, vui long lam lai !", Components.GlobalDefining.messCaption);
          }
          else
          {
            MessageBox.Show("Chua copy duoc Chu su dung nay, vui long lam lai !", Components.GlobalDefining.messCaption);
          }
        }
      }
    }

    /// <summary>
    /// Prepares a blank entry with the next free code (largest plus one, parsed as long; a failed
    /// parse gives 1). Only Save stays enabled until btnLuu_Click restores the other buttons.
    /// </summary>
    void btnThemMoi_Click(object sender, EventArgs e)
    {
      ResetChuSuDung();
      txtHoCSD.Focus();

      A.ThongTinXa idHelper = new A.ThongTinXa();
      long nextId = 0;
      long.TryParse(idHelper.GetMaxMaCSD(oProcessDB.oConnect), out nextId);
      nextId += 1;
      txtMaChuSD.Text = nextId.ToString();

      btnThemMoi.Enabled = false;
      btnSaoChep.Enabled = false;
      btnCapNhat.Enabled = false;
      btnLuu.Enabled = true;
      chkDaDangKy.Checked = false;
    }

    private void btnXoaChu_Click(object sender, EventArgs e)
    {
      // Code "-1" is the trash owner that receives the parcels of deleted owners, so it cannot be
      // deleted.
      if (sMaCSD == "-1")
      {
        DialogResult result = MessageBox.Show("Vui lòng không xóa thùng rác!", Components.GlobalDefining.messCaption);
      }
      else
      {
        if (MessageBox.Show("Bạn muốn xoá chủ sử dụng này không? Nếu bạn xoá thì tất cả các thửa đất của chủ sử dụng này sẽ sang thùng rác. ", Components.GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
        {
          // Parcels are moved to the trash owner first. The owner row is deleted only if that move
          // succeeded, so its parcels never keep pointing at a missing owner.
          sSQL = "Update THUADAT  Set Ma_CSD = '-1'  " +
          "Where Ma_Xa = '" + Components.GlobalDefining.strMaXa + "'  and Ma_CSD = '" + SqlText(sMaCSD) + "' ";
          bool movedToTrash = oProcessDB.DoSQL(sSQL);

          sSQL = "Delete from CHUSD Where Ma_CSD = '" + SqlText(sMaCSD) + "' and Ma_Xa = '" + Components.GlobalDefining.strMaXa + "'";

          if (movedToTrash)
          {
            // The delete's result is not checked; the success message and reload follow
            // regardless, and the reload selects the first row.
            oProcessDB.DoSQL(sSQL);
            DialogResult result = MessageBox.Show("Đã xoá chủ sử dụng này!", Components.GlobalDefining.messCaption);

            FillListView("", "", "");
          }
          else
          {
            MessageBox.Show("Chưa xoá được, vui lòng làm lại !", Components.GlobalDefining.messCaption);
          }
        }
      }
    }
    #endregion
  }
}
