using System;
using System.Globalization;
using System.Windows.Forms;

namespace LIS
{
  public partial class FrmChuaDangKy : Form
  {
    #region -FormMethod-

    /// <summary>
    /// Doubling single quotes lets the value sit inside a quoted SQL literal. For example, O'Hara
    /// becomes O''Hara. A null value is returned unchanged.
    /// </summary>
    static string SqlText(string value)
    {
      return value == null ? value : value.Replace("'", "''");
    }

    /// <summary>
    /// Parses with the invariant culture, so " -5" gives "-5" and "0012" gives "12". Text that is
    /// not a whole number, such as "12a" or "1,000", gives "NULL", and a comparison with NULL
    /// matches no row.
    /// </summary>
    static string SqlNumber(string value)
    {
      long number;
      return long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number.ToString(CultureInfo.InvariantCulture) : "NULL";
    }

    /// <summary>
    /// Rebuilds the owner list for the current commune. An empty parcelFilter queries CHUSD alone,
    /// and anything else joins ThuaDat. A non-empty ownerFilter replaces the ownerType condition
    /// instead of adding to it.
    /// </summary>
    void cc6131a55d318ef84e5ea9c9f59cf5de8(string ownerFilter, string parcelFilter, string selectedOwner, string ownerType = "All")
    {

      if (parcelFilter == string.Empty)
      {
        c919b6ce36f4b0f13c689952f21f2f6c4 = "Select Ma_CSD, Ho_CSD , Ten_CSD  " +
            "From CHUSD " +
            "Where DN = 0  " +
            " and Ma_Xa = '" + Components.GlobalDefining.strMaXa + "' ";
        if (ownerFilter != string.Empty)
          c919b6ce36f4b0f13c689952f21f2f6c4 += ownerFilter;
        else
        {
          // "ToChuc" keeps every owner whose Ma_DTSD is not '1'. "All" adds no condition. Any
          // other value must match Ma_DTSD exactly.
          if (ownerType != "ToChuc")
          {
            if (ownerType != "All")
              c919b6ce36f4b0f13c689952f21f2f6c4 = c919b6ce36f4b0f13c689952f21f2f6c4 + " and Ma_DTSD = '" + ownerType + "'";
          }
          else
            c919b6ce36f4b0f13c689952f21f2f6c4 += " and Ma_DTSD <> '1' ";
        }
        c919b6ce36f4b0f13c689952f21f2f6c4 += " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89, Ho_CSD ";
      }
      else
      {
        c919b6ce36f4b0f13c689952f21f2f6c4 = "Select a.Ma_CSD, Ho_CSD , Ten_CSD  " +
            "From CHUSD a, ThuaDat b " +
            "Where DN = 0  " +
            " and a.Ma_Xa = '" + Components.GlobalDefining.strMaXa + "' ";

        // The join matches on both Ma_CSD and Ma_Xa, so an owner is only paired with parcels in
        // the same commune.
        c919b6ce36f4b0f13c689952f21f2f6c4 += " and a.Ma_CSD = b.Ma_CSD and a.Ma_Xa = b.Ma_Xa ";

        c919b6ce36f4b0f13c689952f21f2f6c4 += parcelFilter;

        // Grouping turns an owner with several matching parcels into a single row. The sort
        // columns are included in the group so that the order by below can still use them.
        c919b6ce36f4b0f13c689952f21f2f6c4 += " group by a.Ma_CSD, Ho_CSD , Ten_CSD ";
        c919b6ce36f4b0f13c689952f21f2f6c4 += " ,codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8, codeten89 , Ho_CSD";

        c919b6ce36f4b0f13c689952f21f2f6c4 += " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8 , codeten89, Ho_CSD ";
      }

      c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4);

      ca49734c9e40ef933aa0880a99e0ee460.Items.Clear();
      A.c717233dd1730ab3c33e13ba7a0ed3a94 listHelper = new A.c717233dd1730ab3c33e13ba7a0ed3a94();
      // When the query returns no table, the list stays cleared and the selected owner is left as
      // it was.
      if (c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables.Count > 0)
      {
        listHelper.c4c768e51f934c609dde0b20fd76c2864(ca49734c9e40ef933aa0880a99e0ee460, c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0]);
        if (ca49734c9e40ef933aa0880a99e0ee460.Items.Count > 0)
        {
          // With no owner requested, the first row is selected and its text becomes the current
          // owner.
          if (selectedOwner == string.Empty)
          {
            ca49734c9e40ef933aa0880a99e0ee460.Items[0].Selected = true;
            cec7eedf101f9574d8bcb72188bc4e957 = ca49734c9e40ef933aa0880a99e0ee460.Items[ca49734c9e40ef933aa0880a99e0ee460.SelectedIndices[0]].Text;
          }
          else
          {
            listHelper.c13cb85051ad434c0589085588485c448(ca49734c9e40ef933aa0880a99e0ee460, selectedOwner);
            cec7eedf101f9574d8bcb72188bc4e957 = selectedOwner;
          }
          cab6d0fe8cf697f9faef86a94612f477d.Text = cec7eedf101f9574d8bcb72188bc4e957;
          // The id box and the detail panel are both driven by the same current owner value.
          c4d3fff95df73c0e01f34e1ce29d99041(cec7eedf101f9574d8bcb72188bc4e957);
        }
        else
        {
          // The not-found message appears only for parcel searches. A name or letter search with
          // no hits just leaves the list empty.
          if (parcelFilter != string.Empty)
          {
            DialogResult result = MessageBox.Show("Không tìm thấy chủ sử dụng thửa đất này!", Components.GlobalDefining.messCaption);
          }
        }
      }
    }
    /// <summary>
    /// Lists every owner of the commune in the same sort order as the filtered queries. An empty
    /// argument selects the first row, and any other argument selects that owner.
    /// </summary>
    public void loadDataPara(string strChuSuDung)
    {
      c919b6ce36f4b0f13c689952f21f2f6c4 = "Select Ma_CSD, Ho_CSD , Ten_CSD  " +
        "From CHUSD " +
        "Where DN = 0  " +
        " and Ma_Xa = '" + Components.GlobalDefining.strMaXa + "' ";
      c919b6ce36f4b0f13c689952f21f2f6c4 += " order by codetendc , codeten, codeten2, codeten3, codeten4, codeten5, codeten6, codeten7, codeten8,codeten89 , Ho_CSD ";

      c372bf4d2ae6bb1101031e4284f567d82.ConnectDB(c919b6ce36f4b0f13c689952f21f2f6c4);

      ca49734c9e40ef933aa0880a99e0ee460.Items.Clear();
      A.c717233dd1730ab3c33e13ba7a0ed3a94 listHelper = new A.c717233dd1730ab3c33e13ba7a0ed3a94();
      listHelper.c4c768e51f934c609dde0b20fd76c2864(ca49734c9e40ef933aa0880a99e0ee460, c372bf4d2ae6bb1101031e4284f567d82.oDataSet.Tables[0]);
      if (ca49734c9e40ef933aa0880a99e0ee460.Items.Count > 0)
      {
        if (strChuSuDung == string.Empty)
        {
          ca49734c9e40ef933aa0880a99e0ee460.Items[0].Selected = true;
          cec7eedf101f9574d8bcb72188bc4e957 = ca49734c9e40ef933aa0880a99e0ee460.Items[ca49734c9e40ef933aa0880a99e0ee460.SelectedIndices[0]].Text;
        }
        else
        {
          listHelper.c13cb85051ad434c0589085588485c448(ca49734c9e40ef933aa0880a99e0ee460, strChuSuDung);
          cec7eedf101f9574d8bcb72188bc4e957 = strChuSuDung;
        }
        cab6d0fe8cf697f9faef86a94612f477d.Text = cec7eedf101f9574d8bcb72188bc4e957;
        c4d3fff95df73c0e01f34e1ce29d99041(cec7eedf101f9574d8bcb72188bc4e957);
      }
    }

    /// <summary>
    /// The index variables are never read. Only the order in which the items are added matters,
    /// because it sets each item's index.
    /// </summary>
    void c7895096e6b3d2eef65e58bac80e61f49()
    {
      int indexCccd = c5d4f17433cfacc8fbcd445b6953b3c1b.Items.Add("CCCD");
      int indexCmnd = c5d4f17433cfacc8fbcd445b6953b3c1b.Items.Add("CMND");
      int indexCmcand = c5d4f17433cfacc8fbcd445b6953b3c1b.Items.Add("CMCAND");
      c5d4f17433cfacc8fbcd445b6953b3c1b.Items.Add("CMSQQĐND");
      int indexGks = c5d4f17433cfacc8fbcd445b6953b3c1b.Items.Add("GKS");
      int indexHc = c5d4f17433cfacc8fbcd445b6953b3c1b.Items.Add("HC");
      int indexHk = c5d4f17433cfacc8fbcd445b6953b3c1b.Items.Add("HK");
      int indexGtk = c5d4f17433cfacc8fbcd445b6953b3c1b.Items.Add("GTK");

      cd380656f6b5a4f2bee17e098f7dc2acd.Items.Add("CCCD");
      int indexCmnd2 = cd380656f6b5a4f2bee17e098f7dc2acd.Items.Add("CMND");
      int indexCmcand2 = cd380656f6b5a4f2bee17e098f7dc2acd.Items.Add("CMCAND");
      int indexCmsqqdnd2 = cd380656f6b5a4f2bee17e098f7dc2acd.Items.Add("CMSQQĐND");
      int indexGks2 = cd380656f6b5a4f2bee17e098f7dc2acd.Items.Add("GKS");
      int indexHc2 = cd380656f6b5a4f2bee17e098f7dc2acd.Items.Add("HC");
      cd380656f6b5a4f2bee17e098f7dc2acd.Items.Add("HK");
      cd380656f6b5a4f2bee17e098f7dc2acd.Items.Add("GTK");

      int indexBlank = cae701dbd7f2d3615a574eb972b179496.Items.Add("");
      int indexQdtl = cae701dbd7f2d3615a574eb972b179496.Items.Add("QĐTL");
      cae701dbd7f2d3615a574eb972b179496.Items.Add("GPKD");
      int indexGpdt = cae701dbd7f2d3615a574eb972b179496.Items.Add("GPĐT");
    }
    void cce1df40b32612846ea9a322fdfe06779()
    {
      int indexCh = cc868897c68935615ee7d1046b8a15905.Items.Add("CH");
      int indexCs = cc868897c68935615ee7d1046b8a15905.Items.Add("CS");
      cc868897c68935615ee7d1046b8a15905.Items.Add("CT");
    }
    /// <summary>
    /// Each item pairs an ID with a display name. ValueMember and DisplayMember point the combo at
    /// those two properties.
    /// </summary>
    void c822618fb9f332c395a632f9d62046db0()
    {
      Components.ListItem itemCapMoi = new Components.ListItem("0", "CÊp míi");
      Components.ListItem itemCapDoi = new Components.ListItem("1", "CÊp ®æi");
      Components.ListItem itemBienDong = new Components.ListItem("2", "BiÕn ®éng");
      Components.ListItem itemCapMoiBienDong = new Components.ListItem("3", "CÊp míi BiÕn ®éng");
      this.cb1ae5ebca999212e824a81bf077e3fbc.Items.Add(itemCapMoi);
      this.cb1ae5ebca999212e824a81bf077e3fbc.Items.Add(itemCapDoi);
      this.cb1ae5ebca999212e824a81bf077e3fbc.Items.Add(itemBienDong);
      int indexLast = this.cb1ae5ebca999212e824a81bf077e3fbc.Items.Add(itemCapMoiBienDong);
      this.cb1ae5ebca999212e824a81bf077e3fbc.ValueMember = "ID";
      this.cb1ae5ebca999212e824a81bf077e3fbc.DisplayMember = "Name";
    }

    /// <summary>
    /// A button whose text is a single character filters by the first letter of the trimmed
    /// Ten_CSD, and only among owners with Ma_DTSD '1'. A button with longer text filters by the
    /// hamlet in the combo, unless the combo shows the entry compared on the next line, in which
    /// case no filter is added.
    /// </summary>
    private void btnChuNhanSuDung_Click(object sender, EventArgs e)
    {
      c2353fd382cece6b4258c9289697b6f9b();
      Button button = (Button)sender;
      this.c3a5284bda04829d1197efa2211707da5 = button.Text;
      if (c3a5284bda04829d1197efa2211707da5.Length > 1)
      {
        this.c3a5284bda04829d1197efa2211707da5 = "";
        if (c718c035a0db195078b76dad730c521da.Text != "- Tất cả thôn(ấp, khu phố) -")
          this.c3a5284bda04829d1197efa2211707da5 = " and  Dia_DanhO = '" + SqlText(c718c035a0db195078b76dad730c521da.Text) + "' ";
      }
      else
        this.c3a5284bda04829d1197efa2211707da5 = "  and Trim(Ten_CSD) Like '" + SqlText(c3a5284bda04829d1197efa2211707da5) + "%' and Ma_DTSD = '1' ";

      cc6131a55d318ef84e5ea9c9f59cf5de8(c3a5284bda04829d1197efa2211707da5, "", "");
    }

    /// <summary>
    /// Maps the button label to a Ma_DTSD code. Any label not listed falls through to "ToChuc",
    /// which means every owner except type '1'.
    /// </summary>
    private void c316db76df5ffc25a96975e11e0baaaf8(object sender, EventArgs e)
    {
      c2353fd382cece6b4258c9289697b6f9b();
      Button button = (Button)sender;
      c3a5284bda04829d1197efa2211707da5 = button.Text.Trim();
      string ownerType = "";

      switch (c3a5284bda04829d1197efa2211707da5)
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
      cc6131a55d318ef84e5ea9c9f59cf5de8("", "", "", ownerType);
    }
    #endregion

    #region -Events-

    /// <summary>
    /// Search needs at least one of the seven boxes filled in. Surname and given name go into the
    /// owner filter as prefix matches. The other boxes go into the parcel filter, which switches
    /// the query to the CHUSD and ThuaDat join.
    /// </summary>
    void c1c5e47bcf059988604cdada7fc0545a8(object sender, EventArgs e)
    {
      c3a5284bda04829d1197efa2211707da5 = "";
      string parcelFilter = "";
      if (c40fd02b930d213dea53181f084ca79b7.Text.Trim() == string.Empty &&
          c29475bfda9c1985a4e47621636b06f5d.Text.Trim() == string.Empty &&
          c80102b3716ed26f5990a1865f81ac1d5.Text.Trim() == string.Empty &&
          cbed7fe808d6513d92a5f71b93d3a1c49.Text.Trim() == string.Empty &&
          cdf608333916ec55c7264b671f19400ec.Text.Trim() == string.Empty &&
          c9807bb17802c65751aa932ff80975f34.Text.Trim() == string.Empty &&
          cdd85dfee252c192c023b3030df367949.Text.Trim() == string.Empty)
      {
        MessageBox.Show("Vui lòng nhập thông tin tìm kiếm!", Components.GlobalDefining.messCaption);
      }
      else
      {
        c2353fd382cece6b4258c9289697b6f9b();
        if (c40fd02b930d213dea53181f084ca79b7.Text.Trim() != string.Empty)
          c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " and  trim(Ho_CSD) Like '" + SqlText(c40fd02b930d213dea53181f084ca79b7.Text.Trim()) + "%' ";

        if (c29475bfda9c1985a4e47621636b06f5d.Text.Trim() != string.Empty)
          c3a5284bda04829d1197efa2211707da5 = c3a5284bda04829d1197efa2211707da5 + " and  trim(Ten_CSD) Like '" + SqlText(c29475bfda9c1985a4e47621636b06f5d.Text.Trim()) + "%' ";

        // SH_BD and Ma_Thua are compared as numbers, so their text goes through SqlNumber. The
        // other parcel fields are compared as quoted text.
        if (c80102b3716ed26f5990a1865f81ac1d5.Text.Trim() != string.Empty)
          parcelFilter = parcelFilter + " and  SH_BD = " + SqlNumber(c80102b3716ed26f5990a1865f81ac1d5.Text.Trim()) + " ";
        if (cbed7fe808d6513d92a5f71b93d3a1c49.Text.Trim() != string.Empty)
          parcelFilter = parcelFilter + " and  Ma_Thua = " + SqlNumber(cbed7fe808d6513d92a5f71b93d3a1c49.Text.Trim()) + " ";
        if (cdf608333916ec55c7264b671f19400ec.Text.Trim() != string.Empty)
          parcelFilter = parcelFilter + " and  ToCu = '" + SqlText(cdf608333916ec55c7264b671f19400ec.Text.Trim()) + "' ";
        if (cdd85dfee252c192c023b3030df367949.Text.Trim() != string.Empty)
          parcelFilter = parcelFilter + " and  ThuaCu = '" + SqlText(cdd85dfee252c192c023b3030df367949.Text.Trim()) + "' ";
        if (c9807bb17802c65751aa932ff80975f34.Text.Trim() != string.Empty)
          parcelFilter = parcelFilter + " and  SoPhatHanhGCN = '" + SqlText(c9807bb17802c65751aa932ff80975f34.Text.Trim()) + "'  ";

        cc6131a55d318ef84e5ea9c9f59cf5de8(c3a5284bda04829d1197efa2211707da5, parcelFilter, "");
      }
    }

    /// <summary>
    /// When the owner kind is 1, the surname or the given name must be filled in. For any other
    /// kind, the organisation name is required. An owner must also be selected before anything is
    /// written.
    /// </summary>
    void cd55cfa68ac2db74b8731f82e301a3fe6(object sender, EventArgs e)
    {
      bool isValid = true;
      if (caaeb9205a78f6732a57581184d031b53 == 1)
      {
        if (ca91494b75f8b1059bdd4dff005b28719.Text.Trim() == "" &&
            c89232aecb82233179f34fd64c0360bb1.Text.Trim() == "")
        {
          isValid = false;
          DialogResult result = MessageBox.Show("Vui long nhap ho va ten chu su dung.");
        }
      }
      else
      {
        if (c353a903ec562ac5833c8d1b80e10181b.Text.Trim() == "")
        {
          isValid = false;
          DialogResult result = MessageBox.Show("Vui long nhap ten to chuc.");
        }
      }
      if (!isValid)
        return;

      if (cec7eedf101f9574d8bcb72188bc4e957 != string.Empty)
      {
        bool updated;
        if (caaeb9205a78f6732a57581184d031b53 == 1)
        {
          updated = c372bf4d2ae6bb1101031e4284f567d82.DoSQL(cc09243299de44535452daf346c6dbbdf());
          if (updated)
          {
            // When the transfer box is ticked, a successful update also marks the owner as
            // registered in DangKy and marks the owner's parcels in ThuaDat. The registration
            // screen then opens modally and this form closes afterwards.
            if (c0d8e4d3136ca24370f8971558c94b239.Checked)
            {
              c5720e3ce5bae2cebcd939b60a5280697.Text = ca91494b75f8b1059bdd4dff005b28719.Text + " " + c89232aecb82233179f34fd64c0360bb1.Text;
              c84720a325be54c3f7fd23d9f75f103c8(true, cec7eedf101f9574d8bcb72188bc4e957);
              c70c49cb28d423ce1e635ab357c53c70c(true, cec7eedf101f9574d8bcb72188bc4e957);

              FrmDangKy frmDangKy = new FrmDangKy();
              DialogResult result = MessageBox.Show("Da cap nhat thong tin Chu su dung va chuyen sang Dang ky!", Components.GlobalDefining.messCaption);
              frmDangKy.Load += delegate { frmDangKy.loadDataPara(cec7eedf101f9574d8bcb72188bc4e957); };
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
        else
        {
          updated = c372bf4d2ae6bb1101031e4284f567d82.DoSQL(c376cd05c95e57bebe0d455188cfba07f());
          if (updated)
          {
            if (c6ba071c3daf83763f233c03d1f60b606.Checked)
            {
              c84720a325be54c3f7fd23d9f75f103c8(true, cec7eedf101f9574d8bcb72188bc4e957);
              c70c49cb28d423ce1e635ab357c53c70c(true, cec7eedf101f9574d8bcb72188bc4e957);

              FrmDangKy frmDangKy = new FrmDangKy();
              DialogResult result = MessageBox.Show("Da cap nhat thong tin To chuc va chuyen sang Dang ky!", Components.GlobalDefining.messCaption);
              frmDangKy.Load += delegate { frmDangKy.loadDataPara(cec7eedf101f9574d8bcb72188bc4e957); };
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
    /// bool.ToString gives "True" or "False", and that word is placed in the statement without
    /// quotes.
    /// </summary>
    void c84720a325be54c3f7fd23d9f75f103c8(bool registered, string ownerId)
    {
      c3a5284bda04829d1197efa2211707da5 = "Update DangKy set DangKy = " + registered.ToString() +
          " Where MSChu = '" + SqlText(ownerId) + "' and MSXa = '" + Components.GlobalDefining.strMaXa + "'";

      bool done = c372bf4d2ae6bb1101031e4284f567d82.DoSQL(c3a5284bda04829d1197efa2211707da5);
    }
    /// <summary>
    /// Sets the flag on every parcel of the owner within the current commune. The result of the
    /// write is not read.
    /// </summary>
    void c70c49cb28d423ce1e635ab357c53c70c(bool registered, string ownerId)
    {
      c3a5284bda04829d1197efa2211707da5 = "Update ThuaDat set DaDangKy = " + registered.ToString() +
          " Where Ma_CSD = '" + SqlText(ownerId) + "' and Ma_Xa = '" + Components.GlobalDefining.strMaXa + "'";

      c372bf4d2ae6bb1101031e4284f567d82.DoSQL(c3a5284bda04829d1197efa2211707da5);
    }
    /// <summary>
    /// Names are only checked when the id box holds a value. Whether the save succeeds or fails,
    /// the buttons are put back to their browse state.
    /// </summary>
    private void ccab8d6f146e0404c8bfe3758e7df137d(object sender, EventArgs e)
    {
      bool isValid = true;
      if (caaeb9205a78f6732a57581184d031b53 == 1)
      {
        if (cab6d0fe8cf697f9faef86a94612f477d.Text != string.Empty &&
            ca91494b75f8b1059bdd4dff005b28719.Text.Trim() == "" &&
            c89232aecb82233179f34fd64c0360bb1.Text.Trim() == "")
        {
          isValid = false;
          DialogResult result = MessageBox.Show("Vui long nhap ho va ten chu su dung.");
        }
      }
      else
      {
        if (cab6d0fe8cf697f9faef86a94612f477d.Text != string.Empty &&
            c353a903ec562ac5833c8d1b80e10181b.Text.Trim() == "")
        {
          isValid = false;
          DialogResult result = MessageBox.Show("Vui long nhap ten to chuc.");
        }
      }
      if (!isValid)
        return;

      try
      {
        caed8c6dd54c5444551e1a915b2a8e78a(true, cab6d0fe8cf697f9faef86a94612f477d.Text);
      }
      catch
      {
        MessageBox.Show("Chua them duoc Chu su dung moi, vui long lam lai !", Components.GlobalDefining.messCaption);
      }
      cfb8cb55d7f8a1a8fe57dc44be84cd85a.Enabled = true;
      cc94051e99b8ee41f84148c9baf6f2a08.Enabled = true;
      c427407918269914ea7cec6f4d0719c49.Enabled = true;
      c6607f881e2c70fae7271cb9b25d078b2.Enabled = false;

    }
    /// <summary>
    /// The next id is the helper's result plus one. When that result cannot be parsed, nextId stays
    /// 0, so the copy gets id "1".
    /// </summary>
    private void cf762228aa6b61490bf0df41a86f831dd(object sender, EventArgs e)
    {
      A.cd5b09e995256779c43dc733a4221ac8f idHelper = new A.cd5b09e995256779c43dc733a4221ac8f();
      int nextId = 0;
      bool parsed = int.TryParse(idHelper.c000b607e6db501303b4416df9812cbcd(c372bf4d2ae6bb1101031e4284f567d82.oConnect), out nextId);
      nextId += 1;
      cab6d0fe8cf697f9faef86a94612f477d.Text = nextId.ToString();

      caed8c6dd54c5444551e1a915b2a8e78a(false, cab6d0fe8cf697f9faef86a94612f477d.Text);
    }
    /// <summary>
    /// isNew only chooses between the add messages and the copy messages. The same insert builder
    /// handles both.
    /// </summary>
    void caed8c6dd54c5444551e1a915b2a8e78a(bool isNew, string selectedOwner)
    {
      if (caaeb9205a78f6732a57581184d031b53 == 1)
      {
        bool saved = c372bf4d2ae6bb1101031e4284f567d82.DoSQL(c5cff773cdd1b562882439003f2a88354(isNew));
        if (saved)
        {
          if (isNew)
          {
            DialogResult result = MessageBox.Show("Da them Chu su dung moi nay!", Components.GlobalDefining.messCaption);
          }
          else
          {
            DialogResult result = MessageBox.Show("Da copy Chu su dung nay, vui long nhap Thua dat cho Chu su dung nay!", Components.GlobalDefining.messCaption);
          }

          // Errors while reloading the list are swallowed, so a record that was saved is never
          // reported as failed.
          try
          {
            cc6131a55d318ef84e5ea9c9f59cf5de8("", "", selectedOwner);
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
            DialogResult result = MessageBox.Show("Chua copy duoc Chu su dung nay, vui long lam lai !", Components.GlobalDefining.messCaption);
          }
        }
      }
      else
      {
        bool saved = c372bf4d2ae6bb1101031e4284f567d82.DoSQL(c055fb799900403ea01cdddcf3f3369eb(isNew));
        if (saved)
        {
          if (isNew)
          {
            DialogResult result = MessageBox.Show("Da them To chuc moi nay!", Components.GlobalDefining.messCaption);
          }
          else
          {
            DialogResult result = MessageBox.Show("Da copy Chu su dung nay, vui long nhap Thua dat cho Chu su dung nay!", Components.GlobalDefining.messCaption);
          }

          try
          {
            cc6131a55d318ef84e5ea9c9f59cf5de8("", "", selectedOwner);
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
            DialogResult result = MessageBox.Show("Chua copy duoc Chu su dung nay, vui long lam lai !", Components.GlobalDefining.messCaption);
          }
        }
      }
    }

    /// <summary>
    /// Prepares a new owner. It fills in the next id, locks the browse buttons, enables save, and
    /// clears the transfer box so a new owner is not sent to registration by default.
    /// </summary>
    void c569fadcf972a98de68bb5331e9930754(object sender, EventArgs e)
    {
      c2353fd382cece6b4258c9289697b6f9b();
      bool focused = ca91494b75f8b1059bdd4dff005b28719.Focus();

      A.cd5b09e995256779c43dc733a4221ac8f idHelper = new A.cd5b09e995256779c43dc733a4221ac8f();
      long nextId = 0;
      bool parsed = long.TryParse(idHelper.c000b607e6db501303b4416df9812cbcd(c372bf4d2ae6bb1101031e4284f567d82.oConnect), out nextId);
      nextId += 1;
      cab6d0fe8cf697f9faef86a94612f477d.Text = nextId.ToString();

      cfb8cb55d7f8a1a8fe57dc44be84cd85a.Enabled = false;
      cc94051e99b8ee41f84148c9baf6f2a08.Enabled = false;
      c427407918269914ea7cec6f4d0719c49.Enabled = false;
      c6607f881e2c70fae7271cb9b25d078b2.Enabled = true;
      c0d8e4d3136ca24370f8971558c94b239.Checked = false;
    }

    private void c97ed52949d638f9c919e252d589a607f(object sender, EventArgs e)
    {
      // Owner "-1" is the trash that holds orphaned parcels, so it must never be deleted.
      if (cec7eedf101f9574d8bcb72188bc4e957 == "-1")
      {
        DialogResult result = MessageBox.Show("Vui lòng không xóa thùng rác!", Components.GlobalDefining.messCaption);
      }
      else
      {
        if (MessageBox.Show("Bạn muốn xoá chủ sử dụng này không? Nếu bạn xoá thì tất cả các thửa đất của chủ sử dụng này sẽ sang thùng rác. ", Components.GlobalDefining.messCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
        {
          // Parcels are moved to the trash owner before the owner row is deleted. The owner row is
          // only deleted if that move succeeded, so parcels are not left pointing at a removed
          // owner.
          c919b6ce36f4b0f13c689952f21f2f6c4 = "Update THUADAT  Set Ma_CSD = '-1'  " +
          "Where Ma_Xa = '" + Components.GlobalDefining.strMaXa + "'  and Ma_CSD = '" + SqlText(cec7eedf101f9574d8bcb72188bc4e957) + "' ";
          bool movedToTrash = c372bf4d2ae6bb1101031e4284f567d82.DoSQL(c919b6ce36f4b0f13c689952f21f2f6c4);

          c919b6ce36f4b0f13c689952f21f2f6c4 = "Delete from CHUSD Where Ma_CSD = '" + SqlText(cec7eedf101f9574d8bcb72188bc4e957) + "' and Ma_Xa = '" + Components.GlobalDefining.strMaXa + "'";

          if (movedToTrash)
          {
            // The success message is shown and the list reloaded without checking whether the
            // delete itself succeeded.
            bool deleted = c372bf4d2ae6bb1101031e4284f567d82.DoSQL(c919b6ce36f4b0f13c689952f21f2f6c4);
            DialogResult result = MessageBox.Show("Đã xoá chủ sử dụng này!", Components.GlobalDefining.messCaption);

            cc6131a55d318ef84e5ea9c9f59cf5de8("", "", "");
          }
          else
          {
            DialogResult result = MessageBox.Show("Chưa xoá được, vui lòng làm lại !", Components.GlobalDefining.messCaption);
          }
        }
      }
    }
    #endregion
  }
}
