/*
 * Loads gCadas XML records and shows their contents. The user picks XML files through a dialog,
 * which fills ooFileNames and a checkbox list. The convert button then walks the checked list
 * items in order and passes each full path to GetxmlData. GetxmlData reads every HoSoXml record:
 * its registration header, each land parcel with its use-purpose and origin entries, and up to two
 * individual owners. It shows them in message boxes. The constructor reads header text from the
 * configuration database, and JustOnly keeps a single live instance that FormClosing releases.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Xml;
using A;
using LIS.Components;
namespace LIS {
    public partial class frmLayThongTinTuXML : System.Windows.Forms.Form {
        #region Define data member     
        /// <summary>
        /// Holds the database connection the constructor opens to read the configuration values;
        /// the connection is closed again before the constructor returns.
        /// </summary>
        Components.ProcessData oPro;
        string mName;
        string mTitle;
        string mAddress;
        string mPhone;
        string mNote;
        string mSoXa;
        string GPTL = "";
        long mSoTo = 1;
        string strUnitArea = " m²";

        OpenFileDialog openFileDialog1;
        /// <summary>
        /// Full paths from the last dialog closed with OK. It stays null until then, and the
        /// convert button checks that null to decide whether any files were ever chosen.
        /// </summary>
        string[] ooFileNames;
        OleDbCommand oComD;
        B_LANDATA oB; 
        DataSet ooDataSet;
        string sConnectionString;
        DataTable ooDataTableCSDL;       
        A.Config oConfig;
        /// <summary>
        /// The single open instance handed out by JustOnly; FormClosing sets it back to null.
        /// </summary>
        public static frmLayThongTinTuXML fForm;
        #endregion
        #region Constructor
        public frmLayThongTinTuXML() {
            InitializeComponent();
            oPro = new Components.ProcessData();
            oComD = new OleDbCommand();
            oB = new B_LANDATA();            
            oConfig = new Config();
            openFileDialog1 = new OpenFileDialog();
            //Thiết lập các giá trị cho prbar

            this.prbar.Minimum = 0;
            // A 0–100 range lets the fixed value 77 set by the convert button display as a partly
            // filled bar.
            this.prbar.Maximum = 100;
            this.prbar.Step = 1;

            // The connection must be open for all the Config reads that follow and is closed right
            // after them, so no connection stays open while the form is shown.
            oPro.OpenConnect();
            mName = oConfig.Get_ShortName(oPro.oConnect);
            mTitle = oConfig.Get_ChucDanh(oPro.oConnect);
            mAddress = oConfig.Get_DiaChi(oPro.oConnect);
            mPhone = oConfig.Get_SoDienThoai(oPro.oConnect);
            lblTieuDe.Text = oConfig.Get_TieuDeBaoCao(oPro.oConnect);
            mSoXa = oConfig.Get_Xa(oPro.oConnect);
            oPro.oConnect.Close();
            //
            openFileDialog1.Multiselect = true;
        }
        #endregion
        #region Static VarName
        /// <summary>
        /// Builds the form on first use and returns the same instance on later calls until
        /// FormClosing clears fForm, after which the next call builds a fresh form.
        /// </summary>
        public static frmLayThongTinTuXML JustOnly() {
            if (fForm == null) { fForm = new frmLayThongTinTuXML(); }

            return fForm;
        }
        #endregion        
        #region Event handle
        /// <summary>
        /// Clears the list before showing the dialog, so cancelling leaves the list empty while
        /// ooFileNames keeps the previous selection. GetInfoFromgCADAS then finds no checked item
        /// and asks the user to tick files.
        /// </summary>
        private void btnOpenFileDlg_Click(object sender, EventArgs e) {
            openFileDialog1.InitialDirectory = "c:\\";
            openFileDialog1.Filter = "gCadas files (*.xml)| *.xml";
           
            // This assignment replaces the directory set two lines above, so the dialog opens from
            // the application's own path.
            openFileDialog1.InitialDirectory = Application.ExecutablePath;
            int i = 0;
            lvwFile.Items.Clear();
            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                
                if (openFileDialog1.FileName != null && openFileDialog1.CheckFileExists == true) {
                     // FileNames carries every file picked in multi-select mode. Each becomes one
                     // checked list row numbered from 1.
                     ooFileNames = openFileDialog1.FileNames;
                    foreach (string kpFile in ooFileNames) {
                        ListViewItem lvwItem = new ListViewItem();
                        lvwItem.Text = (i + 1).ToString();
                        // Everything after the last path separator is shown as the file name; the full
                        // path goes in the hidden third column.
                        int indexofColon = kpFile.LastIndexOfAny(new[] { '\\', '/' });
                        // LastIndexOfAny returns -1 when there is no separator, so the +1 makes
                        // the whole string the name. Example: "C:\data\a.xml" gives "a.xml", and
                        // "a.xml" alone also gives "a.xml".
                        lvwItem.SubItems.Add(kpFile.Substring(indexofColon + 1));
                        lvwItem.SubItems.Add(kpFile);
                        lvwItem.Checked = true;
                        ListViewItem oItem = lvwFile.Items.Add(lvwItem);
                        i++;
                    }
                }
            }
           
        }
         /// <summary>
         /// Releasing the static reference makes the next JustOnly call build a new form instead of
         /// returning a disposed one.
         /// </summary>
         private void frmLayThongTinTuXML_FormClosing(object sender, FormClosingEventArgs e) {
            fForm = null;
        }

        private void btnXML_to_SQLteTemp_Click(object sender, EventArgs e)
        {
            // ooFileNames is null only before any dialog was accepted. Once set it is never
            // cleared, even if the list is later emptied.
            if (ooFileNames == null)
            {
                MessageBox.Show("Vui lòng mở các file *.xml của để lấy thông tin !", GlobalDefining.messCaption);
            }
            else
            {
                prbar.Value = 77; prbar.Visible = true;
                GetInfoFromgCADAS();
            }
        }
        /// <summary>
        /// Processes checked rows in list order, one file at a time. No exception handler wraps
        /// GetxmlData, so a file that fails to load or parse stops the loop and the files after it
        /// are not read.
        /// </summary>
        private void GetInfoFromgCADAS()
        {
            if (ooFileNames.Length != 0)
            {
                int prCount = lvwFile.Items.Count;
                int i, j = 0;
                string kpFileName = "";
                for (i = 0; i < prCount; i++)
                {
                    if (lvwFile.Items[i].Checked == true)
                    {
                        j++;
                        // Collects the row numbers shown in the first column, not file names.
                        // Example: rows 1 and 3 checked give "1, 3" in the closing message.
                        if (kpFileName != "")
                        {
                            kpFileName = kpFileName + ", " + lvwFile.Items[i].Text;
                        }
                        else
                        {
                            kpFileName = lvwFile.Items[i].Text;
                        }

                        // SubItems[2] is the full path stored when the row was added; SubItems[1]
                        // holds only the short name.
                        GetxmlData(lvwFile.Items[i].SubItems[2].Text);
                    }
                }
                // j counts checked rows. Zero means every row was unticked, so the user is asked
                // to tick files instead.
                if (j > 0)
                {
                    MessageBox.Show("Đã lấy xong dữ liệu từ gCadas: " + kpFileName + " vào MELLAZA", GlobalDefining.messCaption);
                }
                else
                {
                    MessageBox.Show("Vui lòng tích chọn các file *.gtp của gCadas để lấy thông tin !", GlobalDefining.messCaption);
                }
            }
            else
            {
                MessageBox.Show("Vui lòng mở các file *.gtp của gCadas để lấy thông tin !", GlobalDefining.messCaption);
            }
        }

        /// <summary>
        /// Reads one XML file and shows one message box per registration record, per parcel, and
        /// per owner slot. Nothing is stored.
        /// </summary>
        private void GetxmlData(string kpFileItems)
        {
            MessageBox.Show(kpFileItems);
            XmlDocument fileXML = new XmlDocument();
            // With no resolver, loading does not fetch external resources such as DTDs or entities
            // referenced by the file.
            fileXML.XmlResolver = null;

            fileXML.Load(kpFileItems);

            int intX = 0;

            // The path is relative to the document node, so HoSoXml must sit directly under a
            // ThongTinHoSo root element. Any other layout yields an empty list and no output.
            XmlNodeList hosoXMLList = fileXML.SelectNodes("ThongTinHoSo/HoSoXml");
            
            foreach (XmlNode hosoItem in hosoXMLList)
            {                                
                //Load thông tin hợp đồng
                XmlNodeList hopDongXmlList = hosoItem.SelectNodes("DC_TinhHinhDangKy");
                // Only the first DC_TinhHinhDangKy of a record is read. It and its maXa and
                // tinhHinhDangKyId children are required, because InnerText is taken without a
                // null check.
                XmlNode node = hopDongXmlList[0];

                string maXa = node.SelectSingleNode("maXa").InnerText.ToString();
                string id = node.SelectSingleNode("tinhHinhDangKyId").InnerText;
                DialogResult r = MessageBox.Show("Mã xã: " + maXa + ", id: " + id);

                //Load DSach thửa đất
                XmlNodeList thuadatList = hosoItem.SelectNodes("ThongTinTaiSan/ThongTinThuaDat/DC_ThuaDat");
                foreach (XmlNode itthua in thuadatList)
                {
                    string dienTich = "0";
                    string dienTichPL = "0";
                    string dienTichTH = "0";
                    string dctt = "";
                    string loaiThuaDat = "";
                    string lydoTho = "";
                    string mdsd = "";
                    string lydoThoTruoc = "";
                    string ngTho = "";
                    string ngDaTo = "";
                    string ngCT = "";
                    string hansd = "";
                    string hansdTho = "";
                    // thuaDatId, soHieuToBanDo and soThuTuThua are required in every DC_ThuaDat.
                    // The fields below fall back to "0" or "" when their node is missing.
                    string maThua = itthua.SelectSingleNode("thuaDatId").InnerText.ToString();
                    string soTo = itthua.SelectSingleNode("soHieuToBanDo").InnerText;
                    string soThua = itthua.SelectSingleNode("soThuTuThua").InnerText;
                    if (itthua.SelectSingleNode("dienTich") != null) dienTich = itthua.SelectSingleNode("dienTich").InnerText;
                    if (itthua.SelectSingleNode("dienTichPhapLy") != null)
                    {
                        dienTichPL = itthua.SelectSingleNode("dienTichPhapLy").InnerText;
                    }
                    if (itthua.SelectSingleNode("diaChi") != null) dctt = itthua.SelectSingleNode("diaChi").InnerText;
                    if (itthua.SelectSingleNode("loaiThuaDat") != null) loaiThuaDat = itthua.SelectSingleNode("loaiThuaDat").InnerText;

                    //Load mdsd
                    XmlNodeList mdsdList = itthua.SelectNodes("ThongTinMucDichSuDung/DC_MucDichSuDung");
                    // intX counts the use-purpose entries of this parcel; the single-entry check
                    // after the loop depends on that count.
                    intX = 0;
                    foreach (XmlNode itmdsd in mdsdList)
                    {
                        // A missing code leaves lydoTho at the previous entry's value, so that
                        // entry adds nothing to mdsd and is handled in the same branch as the
                        // entry before it.
                        if (itmdsd.SelectSingleNode("maMucDichSuDung") != null) lydoTho = itmdsd.SelectSingleNode("maMucDichSuDung").InnerText.ToString();

                        // Codes join with "+" only when they differ from the entry just before.
                        // Example: ONT, ONT, CLN gives "ONT+CLN". Repeats that are not adjacent
                        // are appended again.
                        if (lydoTho != lydoThoTruoc)
                        {
                            if (mdsd != "") mdsd += "+";
                            mdsd += lydoTho;
                        }

                        XmlNodeList dgocList = itmdsd.SelectNodes("ThongTinNguonGocDat/DC_NguonGocDat");
                        string DGOC = "";
                        string DGOC_CT = "";
                        string DGOC_CQ = "";
                        string DGOC_Chitiet = "";
                        foreach (XmlNode itdgoc in dgocList)
                        {
                            if (itdgoc.SelectSingleNode("nguonGoc") != null) DGOC = itdgoc.SelectSingleNode("nguonGoc").InnerText;
                            if (itdgoc.SelectSingleNode("nguonGocChuyenQuyen") != null) DGOC_CQ = itdgoc.SelectSingleNode("nguonGocChuyenQuyen").InnerText;
                            // The separator is added for every origin after the first, even one
                            // without nguonGocChiTiet, so a missing detail leaves an empty slot
                            // between semicolons.
                            if (DGOC_Chitiet != "") DGOC_Chitiet += ";";
                            if (itdgoc.SelectSingleNode("nguonGocChiTiet") != null)
                            {
                                DGOC_Chitiet += itdgoc.SelectSingleNode("nguonGocChiTiet").InnerText;
                                // DGOC_CT is set only when the detail node exists and a transfer
                                // source is present. It joins the transfer source and origin with
                                // no separator. Example: "A" and "B" give "AB".
                                if (DGOC_CQ != "") DGOC_CT = DGOC_CQ + DGOC;
                            }
                        }

                        // ONT and ODT entries keep their own area, term and origin in separate
                        // variables. All other codes share hansd (last one wins) and append their
                        // origins and details to the ";"-joined lists.
                        if (lydoTho == "ONT" || lydoTho == "ODT")
                        {
                            if (itmdsd.SelectSingleNode("dienTich") != null) dienTichTH = itmdsd.SelectSingleNode("dienTich").InnerText;
                            if (itmdsd.SelectSingleNode("thoiHanSuDung") != null) hansdTho = itmdsd.SelectSingleNode("thoiHanSuDung").InnerText;
                            ngTho = DGOC_CT;
                        }
                        else
                        {
                            if (itmdsd.SelectSingleNode("thoiHanSuDung") != null) hansd = itmdsd.SelectSingleNode("thoiHanSuDung").InnerText;
                            if (ngDaTo != "") ngDaTo += ";";
                            ngDaTo += DGOC_CT;

                            if (ngCT != "") ngCT += ";";
                            ngCT += DGOC_Chitiet;
                        }
                        // Remembering this code drives the adjacent-duplicate check on the next
                        // pass.
                        lydoThoTruoc = lydoTho;
                        intX++;
                    }
                    // After the loop lydoThoTruoc always equals lydoTho, so this append does not
                    // add anything.
                    if (lydoTho != lydoThoTruoc)
                    {
                        if (mdsd != "") mdsd += "+";
                        mdsd += lydoTho;
                    }

                    // When the parcel's only use-purpose entry is ONT or ODT, its term and origin
                    // move into the general fields and dienTichTH drops to "0". Example: a single
                    // ONT entry leaves hansd as that entry's term and dttho as 0.
                    if (intX == 1 && (lydoTho == "ONT" || lydoTho == "ODT"))
                    {
                        hansd = hansdTho;
                        ngDaTo = ngTho;
                        dienTichTH = "0";
                    }
                    r = MessageBox.Show("ID thửa: " + maThua + ", số tờ: " + soTo + ", số thửa: " + soThua + ", dt: " + dienTich + ", dtpl: " + dienTichPL + ", dttho: " + dienTichTH + ", mdsd: " + mdsd + ", ng: " + ngDaTo + ", ngdato: " + ngTho + ", ngct: " + ngCT + ", hansd: " + hansd + ", dc: " + dctt);
                }
                //
                string mscdcn, hoTen, namSinh, loaiGiayTo, soGiayTo, ngayCap, noiCap, diaChiHT, gioiTinh;
                string hoTen1, namSinh1, loaiGiayTo1, soGiayTo1, ngayCap1, noiCap1, diaChiHT1, gioiTinh1;
                string hoTen2, namSinh2, loaiGiayTo2, soGiayTo2, ngayCap2, noiCap2, diaChiHT2, gioiTinh2;
                // Slot 1 and slot 2 hold the first two individuals; both start empty so unused
                // slots print as blanks.
                mscdcn = hoTen = namSinh = loaiGiayTo = soGiayTo = ngayCap = noiCap = diaChiHT = gioiTinh = "";
                hoTen1 = namSinh1 = loaiGiayTo1 = soGiayTo1 = ngayCap1 = noiCap1 = diaChiHT1 = gioiTinh1 = "";
                hoTen2 = namSinh2 = loaiGiayTo2 = soGiayTo2 = ngayCap2 = noiCap2 = diaChiHT2 = gioiTinh2 = "";

                bool sodong = false;
                intX = 0;

                XmlNodeList cacnhanList = hosoItem.SelectNodes("ThongTinChu/ThongTinCaNhan/DC_CaNhan");
                if (cacnhanList.Count > 0)
                {
                    foreach (XmlNode itcanhan in cacnhanList)
                    {
                        // hoTen, namSinh, gioiTinh and diaChi are required for every DC_CaNhan.
                        // The paper fields below are optional.
                        hoTen = itcanhan.SelectSingleNode("hoTen").InnerText.ToString();
                        namSinh = itcanhan.SelectSingleNode("namSinh").InnerText.ToString();
                        gioiTinh = itcanhan.SelectSingleNode("gioiTinh").InnerText.ToString();
                        diaChiHT = itcanhan.SelectSingleNode("diaChi").InnerText.ToString();

                        XmlNodeList giaytoList = itcanhan.SelectNodes("ThongTinGiayToTuyThan/DC_GiayToTuyThan");
                        // Identity-paper fields are reset per person, so an owner without
                        // papers shows blank paper details. With several papers,
                        // the last one's fields win.
                        loaiGiayTo = soGiayTo = ngayCap = noiCap = "";
                        foreach (XmlNode itgiayto in giaytoList)
                        {
                            if (itgiayto.SelectSingleNode("loaiGiayToTuyThan") != null) loaiGiayTo = itgiayto.SelectSingleNode("loaiGiayToTuyThan").InnerText.ToString();
                            if (itgiayto.SelectSingleNode("soGiayTo") != null) soGiayTo = itgiayto.SelectSingleNode("soGiayTo").InnerText.ToString();
                            if (itgiayto.SelectSingleNode("ngayCap") != null) ngayCap = itgiayto.SelectSingleNode("ngayCap").InnerText.ToString();
                            if (itgiayto.SelectSingleNode("noiCap") != null) noiCap = itgiayto.SelectSingleNode("noiCap").InnerText.ToString();
                        }

                        // The record's owner id comes only from the first person. A third or later
                        // person only sets sodong, and their details are not kept.
                        if (intX == 0)
                        {
                            mscdcn = itcanhan.SelectSingleNode("caNhanId").InnerText.ToString();
                            hoTen1 = hoTen;
                            namSinh1 = namSinh;
                            loaiGiayTo1 = loaiGiayTo;
                            soGiayTo1 = soGiayTo;
                            ngayCap1 = ngayCap;
                            noiCap1 = noiCap;
                            gioiTinh1 = gioiTinh;
                            diaChiHT1 = diaChiHT;
                        }
                        else if (intX == 1)
                        {
                            hoTen2 = hoTen;
                            namSinh2 = namSinh;
                            loaiGiayTo2 = loaiGiayTo;
                            soGiayTo2 = soGiayTo;
                            ngayCap2 = ngayCap;
                            noiCap2 = noiCap;
                            gioiTinh2 = gioiTinh;
                            diaChiHT2 = diaChiHT;
                        }
                        else
                        {
                            sodong = true;
                        }
                        intX++;                      
                    }
                }
                else
                {
                    // For organisation and community owners the node lists are selected but none
                    // of their fields are read, so both slots stay empty.
                    cacnhanList = hosoItem.SelectNodes("ThongTinChu/ThongTinToChuc/DC_CaNhan");
                    if (cacnhanList.Count > 0)
                    {

                    }
                    else
                    {
                        cacnhanList = hosoItem.SelectNodes("ThongTinChu/ThongTinCongDong/DC_CaNhan");
                        if (cacnhanList.Count > 0)
                        {

                        }
                    }
                }
                // Both owner slots are shown for every record, even when only one person, or
                // nobody, was found.
                r = MessageBox.Show("mcsd: " + mscdcn + ", họ tên: " + hoTen1 + ", namsinh: " + namSinh1 + ", gioitinh " + gioiTinh1 + ", năm sinh: " + namSinh1 + ", laoi gt: " + loaiGiayTo1 + ", số gt: " + soGiayTo1 + ", nơi cấp " + noiCap1 + ", dc: " + diaChiHT1);
                r = MessageBox.Show("mcsd: " + mscdcn + ", họ tên: " + hoTen2 + ", namsinh: " + namSinh2 + ", gioitinh " + gioiTinh2 + ", năm sinh: " + namSinh2 + ", laoi gt: " + loaiGiayTo2 + ", số gt: " + soGiayTo2 + ", nơi cấp " + noiCap2 + ", dc: " + diaChiHT2);
            }
            
        }

        #endregion

    }
}
