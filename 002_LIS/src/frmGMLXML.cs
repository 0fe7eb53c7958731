/*
 * Sets up an export form for one commune's land records. The constructor opens a connection, reads
 * the current certificate entry number, serial numbers and highest NguoiID, resolves the commune's
 * XaID and creates the output folder, then closes the connection. Each lookup helper builds one
 * SQL string, runs it through clsPro.ConnectDB and reads the first row of clsPro.oDataSet, so the
 * helpers depend on the dataset that ConnectDB leaves behind. The code-mapping helpers turn source
 * codes into target codes, and GetGiayChungNhanTruocBienDongID rebuilds certificate XML fragments
 * from XML text stored in the database.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using System.IO;
using System.Xml;
using LIS.Components;
using System.Linq;

namespace LIS
{
    public partial class frmGMLXML : Form
    {
        /// <summary>
        /// Holds the last SQL text built by a lookup helper; every query overwrites it, so its
        /// value only reflects the most recent call.
        /// </summary>
        string strSQLConect = "";
        /// <summary>
        /// Output folder set by the constructor as StartupPath\&lt;MaXa&gt;\&lt;MaXa&gt;XML; for a
        /// commune code X1 this is StartupPath\X1\X1XML.
        /// </summary>
        string strDuongDanFile = "";
        /// <summary>
        /// Stays "" when no commune code is selected; GetXaID sets it to "0" when the code has no
        /// matching row.
        /// </summary>
        string strXaID = "";
        /// <summary>
        /// Highest NguoiID found when the form was created; it stays 0 if the Nguoi table is empty.
        /// </summary>
        long lngMaxNguoiMoi = 0;

        ProcessData clsPro;
        A.XL clsXL;
        /// <summary>
        /// Written by GetGiayChungNhanTruocBienDongID; the other helpers declare a local dTab that
        /// hides this field.
        /// </summary>
        DataTable dTab = null;
        /// <summary>
        /// Both values are read from clsXL while the constructor's connection is open.
        /// </summary>
        string strSoVaoSoGCN = "";
        string strSerialGCN = "";

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private GroupBox groupBox1;
        private Panel panel2;
        private Panel panel3;
        private Label lb1;
        private ProgressBar prgThucHien;
        private MyXPButton btTruyXuatDuLieu;
        private Label lbSerial;
        private Label lb5;
        private GroupBox groupBox2;
        private TextBox textBox1;
        private Label lb2;
        private Label lb3;
        private Label lb4;
        private TextBox textBox2;
        private TextBox textBox3;
        private GroupBox groupBox3;
        private Label lb6;
        private Label lb7;
        private Label lb8;
        private Panel panel4;

        public static frmGMLXML fForm;
        /// <summary>
        /// Returns the same cached instance on every call after the first one.
        /// </summary>
        public static frmGMLXML JustOnly()
        {
            // nếu fForm là null => tạo mới, ngược lại trả về fForm
            if (fForm == null)
                fForm = new frmGMLXML();
            return fForm;
        }
        public frmGMLXML()
        {
            // Must run first, because the progress bar and labels used below are created here.
            this.InitializeComponent();
            clsPro = new ProcessData();
            clsXL = new A.XL();
            // The connection must be open for the three clsXL calls that receive clsPro.oConnect,
            // and it is closed immediately after them.
            clsPro.OpenConnect();
            // With a range of 0–100 and a step of 1, each step advances the bar by one percent.
            prgThucHien.Minimum = 0;
            prgThucHien.Maximum = 100;
            prgThucHien.Step = 1;
            strSoVaoSoGCN = clsXL.GetMax_SoVaoSoGCN(clsPro.oConnect);
            strSerialGCN = clsXL.GetMax_SerialGCN(clsPro.oConnect);
            lbSerial.Text = clsXL.GetSerialCurrent(clsPro.oConnect);
            clsPro.oConnect.Close();
            // When no commune is chosen, only a message is shown; strXaID stays "" and the folder
            // paths below are built with an empty code.
            if (GlobalDefining.strMaXa != "")
                strXaID = GetXaID(GlobalDefining.strMaXa);
            else
            {
                DialogResult res = MessageBox.Show("Vui lòng chọn xã (phường, thị trấn)!", GlobalDefining.messCaption,
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Information);
            }
            // The commune folder is created before its XML subfolder, so the paths exist before
            // anything is written to them.
            string strPath = Application.StartupPath + "\\" + GlobalDefining.strMaXa;
            if (!System.IO.Directory.Exists(strPath))
            {
                System.IO.Directory.CreateDirectory(strPath);
            }
            strDuongDanFile = Application.StartupPath + "\\" + GlobalDefining.strMaXa+ "\\"  + GlobalDefining.strMaXa + "XML";
            if (!System.IO.Directory.Exists(strDuongDanFile))
            {
                System.IO.Directory.CreateDirectory(strDuongDanFile);
            }
            lb5.Text = "Hồ sơ Xml tại: " + strDuongDanFile;

            // GetMax_NguoiID returns "0" when there are no rows, and TryParse leaves 0 when the
            // text is not a number.
            long.TryParse(GetMax_NguoiID(), out this.lngMaxNguoiMoi);
        }
        /// <summary>
        /// Single quotes in the code are doubled before it is placed in the SQL, so O'B becomes
        /// O''B; the result is "0" when no row or an empty XaID comes back.
        /// </summary>
        private string GetXaID(string pMaXa)
        {
            string strRetXaID = "0";
            strSQLConect = "Select XaID From Xa Where MaXa ='" + (pMaXa ?? "").Replace("'", "''") + "'";
            clsPro.ConnectDB(strSQLConect);

            //Kiểm tra trạng thái hoạt động của Database
            if (clsPro.oDataSet.Tables.Count > 0)
            {
                DataTable dTab = clsPro.oDataSet.Tables[0];
                if (dTab.Rows.Count > 0)
                {
                    if (dTab.Rows[0]["XaID"].ToString() != "")
                    {
                        strRetXaID = dTab.Rows[0]["XaID"].ToString();
                    }

                }
                dTab.Dispose();
            }

            return strRetXaID;
        }

        /// <summary>
        /// MAX over an empty table returns one row holding NULL, which converts to "", so the
        /// method returns "0" in that case.
        /// </summary>
        private string GetMax_NguoiID()
        {
            string strRetNguoiID = "0";
            strSQLConect = "Select Max(NguoiID) as a From Nguoi ";
            clsPro.ConnectDB(strSQLConect);

            //Kiểm tra trạng thái hoạt động của Database
            if (clsPro.oDataSet.Tables.Count > 0)
            {
                DataTable dTab = clsPro.oDataSet.Tables[0];
                if (dTab.Rows.Count > 0)
                {
                    if (dTab.Rows[0]["a"].ToString() != "")
                    {
                        strRetNguoiID = dTab.Rows[0]["a"].ToString();
                    }

                }
                dTab.Dispose();
            }

            return strRetNguoiID;
        }

        /// <summary>
        /// Returns "" when the ID has no row or the symbol is empty; quotes are doubled as in
        /// GetXaID.
        /// </summary>
        private string GetKyHieuLoaiDoiTuong(string pLoaiDoiTuongID)
        {
            string strKyHieu = "";
            strSQLConect = "Select kyHieuLoaiDoiTuong From LoaiDoiTuong Where LoaiDoiTuongID ='" + (pLoaiDoiTuongID ?? "").Replace("'", "''") + "'";
            clsPro.ConnectDB(strSQLConect);

            //Kiểm tra trạng thái hoạt động của Database
            if (clsPro.oDataSet.Tables.Count > 0)
            {
                DataTable dTab = clsPro.oDataSet.Tables[0];
                if (dTab.Rows.Count > 0)
                {
                    if (dTab.Rows[0]["kyHieuLoaiDoiTuong"].ToString() != "")
                    {
                        strKyHieu = dTab.Rows[0]["kyHieuLoaiDoiTuong"].ToString();
                    }

                }
                dTab.Dispose();
            }

            return strKyHieu;
        }
        /// <summary>
        /// Works the same way as GetKyHieuLoaiDoiTuong, but against LoaiMucDichSuDung; it returns
        /// "" when nothing matches.
        /// </summary>
        private string GetKyHieuMucDich(string pMucDichID)
        {
            string strKyHieu = "";
            strSQLConect = "Select kyHieuMucDich From LoaiMucDichSuDung Where LoaiMucDichSuDungID ='" + (pMucDichID ?? "").Replace("'", "''") + "'";
            clsPro.ConnectDB(strSQLConect);

            //Kiểm tra trạng thái hoạt động của Database
            if (clsPro.oDataSet.Tables.Count > 0)
            {
                DataTable dTab = clsPro.oDataSet.Tables[0];
                if (dTab.Rows.Count > 0)
                {
                    if (dTab.Rows[0]["kyHieuMucDich"].ToString() != "")
                    {
                        strKyHieu = dTab.Rows[0]["kyHieuMucDich"].ToString();
                    }

                }
                dTab.Dispose();
            }

            return strKyHieu;
        }


        /// <summary>
        /// The export file name is the commune code followed by -GLis.xml, so code X1 gives
        /// X1-GLis.xml.
        /// </summary>
        private void btTruyXuatDuLieu_Click(object sender, EventArgs e)
        {
            ThucHienTruyXuatDuLieu(GlobalDefining.strMaXa + "-GLis.xml");
        }

        /// <summary>
        /// Codes 45 through 53 map in order to 1 through 9, and 54 maps to 17; 42, any other code
        /// and null all give 15.
        /// </summary>
        private string GetPheDuyet(string pLoaiSoThuaID)
        {
            string strRetPheDuyet = "15";
            string strCurrCode = pLoaiSoThuaID;

            switch (strCurrCode)
            {
                case "42":
                    strRetPheDuyet = "15";
                    break;
                case "45":
                    strRetPheDuyet = "1";
                    break;
                case "46":
                    strRetPheDuyet = "2";
                    break;
                case "47":
                    strRetPheDuyet = "3";
                    break;
                case "48":
                    strRetPheDuyet = "4";
                    break;
                case "49":
                    strRetPheDuyet = "5";
                    break;
                case "50":
                    strRetPheDuyet = "6";
                    break;
                case "51":
                    strRetPheDuyet = "7";
                    break;
                case "52":
                    strRetPheDuyet = "8";
                    break;
                case "53":
                    strRetPheDuyet = "9";
                    break;
                case "54":
                    strRetPheDuyet = "17";
                    break;
                default:
                    strRetPheDuyet = "15";
                    break;
            }
            return strRetPheDuyet;
        }

        /// <summary>
        /// Takes three-letter origin codes such as NCD (giving 1) or NPC (giving 19); an unknown
        /// code or null falls to the default 15.
        /// </summary>
        private string GetXuatXu(string pLoaiSoThuaID)
        {
            string strRetXuatSu = "15";//Nguồn gốc đất không rõ
            string strCurrCode = pLoaiSoThuaID;

            switch (strCurrCode)
            {
                case "NPC":
                    strRetXuatSu = "19";
                    break;
                case "NCD":
                    strRetXuatSu = "1";
                    break;
                case "NCN":
                    strRetXuatSu = "2";
                    break;
                case "NTK":
                    strRetXuatSu = "3";
                    break;
                case "NGV":
                    strRetXuatSu = "4";
                    break;
                case "NTC":
                    strRetXuatSu = "5";
                    break;
                case "NTB":
                    strRetXuatSu = "7";
                    break;
                case "NTA":
                    strRetXuatSu = "17";
                    break;
                case "NCA":
                    strRetXuatSu = "18";
                    break;
                default:
                    strRetXuatSu = "15";
                    break;
            }

            return strRetXuatSu;
        }
        /// <summary>
        /// ReadXml infers the schema, so each repeated element becomes its own table and the first
        /// table belongs to the outer element. The DTD is ignored and the resolver is null, so no
        /// external entities are loaded. Malformed XML throws here.
        /// </summary>
        private DataSet ConvertXmlToDataSet(String xmlData)
        {
            DataSet xmlDS = new DataSet();
            StringReader stream = new StringReader(xmlData);

            // Now create an XmlTextReader with the result, and use ReadXml to load it into the dataset
            XmlTextReader reader = new XmlTextReader(stream);
            reader.DtdProcessing = DtdProcessing.Ignore;
            reader.XmlResolver = null;
            xmlDS.ReadXml(reader);
            return xmlDS;
        }

        /// <summary>
        /// Returns two strings: [0] is a GiayChungNhanID and [1] is the accumulated
        /// DC_GiayChungNhan fragment. Rows are read newest ID first, and strRetValue keeps growing
        /// across rows. So with two stored records, [1] holds both fragments (newest first), while
        /// [0] ends up with the ID from the oldest record that had content.
        /// </summary>
        private string[] GetGiayChungNhanTruocBienDongID(string pBienDongHoSoID)
        {
            string[] strThuTuThuaID = new string[2];
            strThuTuThuaID[0] = "";
            strThuTuThuaID[1] = "";
            string strRetValue = "";
            strSQLConect = " select * from GiayChungNhanTruocBienDong Where bienDongID = '" + (pBienDongHoSoID ?? "").Replace("'", "''") + "'";
            strSQLConect += " order by GiayChungNhanTruocBienDongID desc ";
            clsPro.ConnectDB(strSQLConect);

            //Kiểm tra trạng thái hoạt động của Database
            if (clsPro.oDataSet.Tables.Count > 0)
            {
                // Assigns the shared dTab field rather than a local variable.
                dTab = clsPro.oDataSet.Tables[0];
                if (dTab.Rows.Count > 0)
                {
                    foreach (DataRow dRow in dTab.Rows)
                    {
                        string strNDung = dRow["noidung"].ToString().Trim();
                        // Records with empty stored XML add nothing to the result.
                        if (strNDung == "")
                            continue;
                        DataSet dataSet = ConvertXmlToDataSet(strNDung);
                        if (dataSet.Tables.Count == 0)
                        {
                            dataSet.Dispose();
                            continue;
                        }
                        DataTable dSub = dataSet.Tables[0];
                        if (dSub.Rows.Count > 0)
                        {
                            // Only the first row of the first table in each stored XML is used.
                            DataRow dr = dataSet.Tables[0].Rows[0];

                            string strKyHieuGiayChungNhan = "";
                            string strSoVaoSo = "";
                            string strMaVach = "";
                            string strLoaiGiayChungNhanID = "";

                            DataColumnCollection columns = dSub.Columns;


                            // Optional columns that are missing produce empty elements, but
                            // GiayChungNhanID is read without a check, so the stored XML must
                            // contain it.
                            if (columns.Contains("soHieuGiayChungNhan"))
                                strKyHieuGiayChungNhan = dr["soHieuGiayChungNhan"].ToString().Trim();
                            if (columns.Contains("soVaoSo"))
                                strSoVaoSo = dr["soVaoSo"].ToString().Trim();
                            if (columns.Contains("maVach"))
                                strMaVach = dr["maVach"].ToString().Trim();

                            if (columns.Contains("LoaiGiayChungNhanID"))
                                strLoaiGiayChungNhanID = dr["LoaiGiayChungNhanID"].ToString().Trim();


                            strRetValue += "                  <DC_GiayChungNhan>\n";
                            strRetValue += "                     <giayChungNhanId>" + dr["GiayChungNhanID"].ToString().Trim() + "</giayChungNhanId>\n";
                            strRetValue += "                     <loaiGiayChungNhan>" + strLoaiGiayChungNhanID + "</loaiGiayChungNhan>\n";

                            strRetValue += "                     <soVaoSo>" + strSoVaoSo + "</soVaoSo>\n";
                            strRetValue += "                     <soPhatHanh>" + strKyHieuGiayChungNhan + "</soPhatHanh>\n";

                            strRetValue += "                     <maVach>" + strMaVach + "</maVach>\n";
                            // ngayCap and banQuet are always written empty.
                            strRetValue += "                     <ngayCap></ngayCap>\n";

                            strRetValue += "                     <banQuet></banQuet>\n";
                            strRetValue += "                  </DC_GiayChungNhan>\n";

                            // Overwritten on every row that has content, so the last processed row
                            // decides both slots.
                            strThuTuThuaID[0] = dr["GiayChungNhanID"].ToString().Trim();
                            strThuTuThuaID[1] = strRetValue;
                        }
                        dataSet.Dispose();
                        dSub.Dispose();
                    }
                }
                dTab.Dispose();

            }
            return strThuTuThuaID;
        }

        /// <summary>
        /// Returns a code from 0 to 4 for the certificate label case, based on pSoHieuGiay, pConNo
        /// and pNgayCap. For example, ("1","True",any) gives 2, ("1","0","x") gives 1, ("1","0","")
        /// gives 0, ("11",any,any) gives 4 and ("5",any,any) gives 3.
        /// </summary>
        private int NhanMatTrieuLailu(string pSoHieuGiay, string pConNo, string pNgayCap)
        {
            int intRet = 0;
            //Trường hợp mới cấp lần đầu (chưa có sổ) (Nhãn mật trống. phần Đính chính, thu hồi)
            if (pSoHieuGiay == "1")
            {
                // The not-received flag is accepted either as the text True or as 1.
                if ((pConNo == "True") || (pConNo == "1"))
                {
                    intRet = 2;//b) Trường hợp mới cấp lần đầu (chưa có sổ), mà không nhận giấy 
                }
                else
                {
                    if (pNgayCap != "")
                        intRet = 1;//a) Trường hợp mới cấp lần đầu (chưa có sổ), mà đính chính có TBĐĐ
                    else
                        intRet = 0;
                }
            }
            else //(Nhãn mật ghi rõ số hoặc Ghi “được thay thế theo TBĐĐ số :…… ngày … tháng .. năm ….”) (ben canh nhãn mật)
            {
                // The four change kinds 10 to 13 give 4; any other value that is not 1 gives 3.
                if ((pSoHieuGiay == "10") ||// Trường hợp tách thửa
                    (pSoHieuGiay == "11") ||// Trường hợp Hợp thửa
                    (pSoHieuGiay == "12") ||// Trường hợp Đổi tên chủ sử dụng
                    (pSoHieuGiay == "13"))  // Trường hợp cấp đổi giấy, điều chỉnh ranh giới
                {
                    intRet = 4;
                }
                else
                {
                    intRet = 3;
                }
            }
            return intRet;
        }

    }
}
