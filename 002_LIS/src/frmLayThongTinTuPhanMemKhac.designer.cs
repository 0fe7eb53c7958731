namespace LIS
{
    public partial class frmLayThongTinTuPhanMemKhac
    {
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.chkDuDKCG = new System.Windows.Forms.CheckBox();
            this.chkDaDangKy = new System.Windows.Forms.CheckBox();
            this.btnCapNhatTongHopHauGiang = new LIS.Components.MyXPButton();
            this.btnCapNhatMaDTSD = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chkCapNhatNNChiTiet = new System.Windows.Forms.CheckBox();
            this.btnCapNhatNguonGocTT24 = new System.Windows.Forms.Button();
            this.btnCapNhatNguonGocTT17 = new System.Windows.Forms.Button();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btnCapNhatDLMELLAZA = new System.Windows.Forms.Button();
            this.chkCapNhatNguonGocTat = new System.Windows.Forms.CheckBox();
            this.chkCapNhatSoPH = new System.Windows.Forms.CheckBox();
            this.btnCapNhatDSDaTrinhKy = new System.Windows.Forms.Button();
            this.btnCapNhatDSInGCN = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnSSChenhLech = new System.Windows.Forms.Button();
            this.btnInsertDSExcel = new System.Windows.Forms.Button();
            this.btnSoSanhChenhLech = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnCapNhatDSDuDKCG = new System.Windows.Forms.Button();
            this.btnCapNhatNguonGocDon = new System.Windows.Forms.Button();
            this.btnSoSanhDSDaDK = new System.Windows.Forms.Button();
            this.btnCapNhatDiaChi = new System.Windows.Forms.Button();
            this.btnCapNhatMaLD = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.chkCapNhatLoaiDon = new System.Windows.Forms.CheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnCapNhatSoPHGCN = new System.Windows.Forms.Button();
            this.btnCapNhatDaDK = new System.Windows.Forms.Button();
            this.txtMa_CSD = new System.Windows.Forms.TextBox();
            this.btnThemThuaTuBD = new System.Windows.Forms.Button();
            this.btnCapNhatTuBD = new System.Windows.Forms.Button();
            this.btnXuatExcel = new System.Windows.Forms.Button();
            this.btnChuyenThongTinBanDo = new System.Windows.Forms.Button();
            this.btnOpenFileDlgBanDo = new System.Windows.Forms.Button();
            this.txtFileNameBanDo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.chkCapNhatDaDk = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dgvExcel = new System.Windows.Forms.DataGridView();
            this.btnChuyenThongTinEXCEL = new LIS.Components.MyXPButton();
            this.btnOpenFileDlgEXCEL = new LIS.Components.MyXPButton();
            this.txtFileNameEXCEL = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCapNhatHOSO = new System.Windows.Forms.Button();
            this.btnChuyenThongTin = new LIS.Components.MyXPButton();
            this.prbar = new System.Windows.Forms.ProgressBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblTieuDe = new System.Windows.Forms.Label();
            this.btnOpenFileDlg = new LIS.Components.MyXPButton();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.lblFilename = new System.Windows.Forms.Label();
            this.btnCapNhatNguonInGiayTHIEU = new LIS.Components.MyXPButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExcel)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCapNhatNguonInGiayTHIEU);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.chkDuDKCG);
            this.panel1.Controls.Add(this.chkDaDangKy);
            this.panel1.Controls.Add(this.btnCapNhatTongHopHauGiang);
            this.panel1.Controls.Add(this.btnCapNhatMaDTSD);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.panel11);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.chkCapNhatNNChiTiet);
            this.panel1.Controls.Add(this.btnCapNhatNguonGocTT24);
            this.panel1.Controls.Add(this.btnCapNhatNguonGocTT17);
            this.panel1.Controls.Add(this.panel10);
            this.panel1.Controls.Add(this.panel9);
            this.panel1.Controls.Add(this.btnCapNhatDLMELLAZA);
            this.panel1.Controls.Add(this.chkCapNhatNguonGocTat);
            this.panel1.Controls.Add(this.chkCapNhatSoPH);
            this.panel1.Controls.Add(this.btnCapNhatDSDaTrinhKy);
            this.panel1.Controls.Add(this.btnCapNhatDSInGCN);
            this.panel1.Controls.Add(this.panel8);
            this.panel1.Controls.Add(this.btnSSChenhLech);
            this.panel1.Controls.Add(this.btnInsertDSExcel);
            this.panel1.Controls.Add(this.btnSoSanhChenhLech);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.btnCapNhatDSDuDKCG);
            this.panel1.Controls.Add(this.btnCapNhatNguonGocDon);
            this.panel1.Controls.Add(this.btnSoSanhDSDaDK);
            this.panel1.Controls.Add(this.btnCapNhatDiaChi);
            this.panel1.Controls.Add(this.btnCapNhatMaLD);
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Controls.Add(this.chkCapNhatLoaiDon);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.btnCapNhatSoPHGCN);
            this.panel1.Controls.Add(this.btnCapNhatDaDK);
            this.panel1.Controls.Add(this.txtMa_CSD);
            this.panel1.Controls.Add(this.btnThemThuaTuBD);
            this.panel1.Controls.Add(this.btnCapNhatTuBD);
            this.panel1.Controls.Add(this.btnXuatExcel);
            this.panel1.Controls.Add(this.btnChuyenThongTinBanDo);
            this.panel1.Controls.Add(this.btnOpenFileDlgBanDo);
            this.panel1.Controls.Add(this.txtFileNameBanDo);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.chkCapNhatDaDk);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dgvExcel);
            this.panel1.Controls.Add(this.btnChuyenThongTinEXCEL);
            this.panel1.Controls.Add(this.btnOpenFileDlgEXCEL);
            this.panel1.Controls.Add(this.txtFileNameEXCEL);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnCapNhatHOSO);
            this.panel1.Controls.Add(this.btnChuyenThongTin);
            this.panel1.Controls.Add(this.prbar);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.lblTieuDe);
            this.panel1.Controls.Add(this.btnOpenFileDlg);
            this.panel1.Controls.Add(this.txtFileName);
            this.panel1.Controls.Add(this.lblFilename);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1064, 749);
            this.panel1.TabIndex = 0;
            this.button1.Location = new System.Drawing.Point(251, 166);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(142, 35);
            this.button1.TabIndex = 622;
            this.button1.Text = "6. Cập nhật Đưa về Chưa ĐK,Chưa Đủ ĐKCG";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnXoaTatCa_Click);
            // 
            // chkDuDKCG
            // 
            this.chkDuDKCG.AutoSize = true;
            this.chkDuDKCG.Checked = true;
            this.chkDuDKCG.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDuDKCG.ForeColor = System.Drawing.Color.DarkViolet;
            this.chkDuDKCG.Location = new System.Drawing.Point(144, 183);
            this.chkDuDKCG.Name = "chkDuDKCG";
            this.chkDuDKCG.Size = new System.Drawing.Size(101, 17);
            this.chkDuDKCG.TabIndex = 621;
            this.chkDuDKCG.Text = "Đủ ĐK cấp giấy";
            this.chkDuDKCG.UseVisualStyleBackColor = true;
            // 
            // chkDaDangKy
            // 
            this.chkDaDangKy.AutoSize = true;
            this.chkDaDangKy.Checked = true;
            this.chkDaDangKy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDaDangKy.ForeColor = System.Drawing.Color.DarkViolet;
            this.chkDaDangKy.Location = new System.Drawing.Point(144, 165);
            this.chkDaDangKy.Name = "chkDaDangKy";
            this.chkDaDangKy.Size = new System.Drawing.Size(83, 17);
            this.chkDaDangKy.TabIndex = 620;
            this.chkDaDangKy.Text = "Đã Đăng ký";
            this.chkDaDangKy.UseVisualStyleBackColor = true;
            // 
            // btnCapNhatTongHopHauGiang
            // 
            this.btnCapNhatTongHopHauGiang.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnCapNhatTongHopHauGiang.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnCapNhatTongHopHauGiang.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnCapNhatTongHopHauGiang.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCapNhatTongHopHauGiang.ForeColor = System.Drawing.Color.SteelBlue;
            this.btnCapNhatTongHopHauGiang.Location = new System.Drawing.Point(142, 206);
            this.btnCapNhatTongHopHauGiang.Name = "btnCapNhatTongHopHauGiang";
            this.btnCapNhatTongHopHauGiang.Size = new System.Drawing.Size(251, 46);
            this.btnCapNhatTongHopHauGiang.TabIndex = 619;
            this.btnCapNhatTongHopHauGiang.Text = "7. Cập nhật từ file excel Tổng hợp Hậu Giang (Đủ ĐKCG, Số PH GCN,Số vào sổ,Chua D" +
    "K)";
            this.btnCapNhatTongHopHauGiang.UseVisualStyleBackColor = true;
            this.btnCapNhatTongHopHauGiang.Click += new System.EventHandler(this.brnChuyenDuLieu_Click);
            // 
            // btnCapNhatMaDTSD
            // 
            this.btnCapNhatMaDTSD.Location = new System.Drawing.Point(8, 161);
            this.btnCapNhatMaDTSD.Name = "btnCapNhatMaDTSD";
            this.btnCapNhatMaDTSD.Size = new System.Drawing.Size(130, 22);
            this.btnCapNhatMaDTSD.TabIndex = 618;
            this.btnCapNhatMaDTSD.Text = "1. Cập nhật Mã ĐTSD";
            this.btnCapNhatMaDTSD.UseVisualStyleBackColor = true;
            this.btnCapNhatMaDTSD.Click += new System.EventHandler(this.cmdLayTHongTinDoiTuongSD_Click);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(3, 141);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(808, 22);
            this.label5.TabIndex = 617;
            this.label5.Text = "Công Trình Châu Thành - Hậu Giang";
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.SteelBlue;
            this.panel11.Location = new System.Drawing.Point(2, 258);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(889, 10);
            this.panel11.TabIndex = 616;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.SteelBlue;
            this.panel4.Location = new System.Drawing.Point(888, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(3, 635);
            this.panel4.TabIndex = 615;
            // 
            // chkCapNhatNNChiTiet
            // 
            this.chkCapNhatNNChiTiet.AutoSize = true;
            this.chkCapNhatNNChiTiet.Checked = true;
            this.chkCapNhatNNChiTiet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCapNhatNNChiTiet.Location = new System.Drawing.Point(225, 472);
            this.chkCapNhatNNChiTiet.Name = "chkCapNhatNNChiTiet";
            this.chkCapNhatNNChiTiet.Size = new System.Drawing.Size(189, 17);
            this.chkCapNhatNNChiTiet.TabIndex = 561;
            this.chkCapNhatNNChiTiet.Text = "Cập nhật N.gốc Chi tiết (Đất vườn)";
            this.chkCapNhatNNChiTiet.UseVisualStyleBackColor = true;
            // 
            // btnCapNhatNguonGocTT24
            // 
            this.btnCapNhatNguonGocTT24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCapNhatNguonGocTT24.Location = new System.Drawing.Point(679, 480);
            this.btnCapNhatNguonGocTT24.Name = "btnCapNhatNguonGocTT24";
            this.btnCapNhatNguonGocTT24.Size = new System.Drawing.Size(185, 27);
            this.btnCapNhatNguonGocTT24.TabIndex = 560;
            this.btnCapNhatNguonGocTT24.Text = "Cập nhật Nguồn gốc TT24";
            this.btnCapNhatNguonGocTT24.UseVisualStyleBackColor = true;
            this.btnCapNhatNguonGocTT24.Click += new System.EventHandler(this.cmdNguonGoc_TU_FileExcel_Click);
            // 
            // btnCapNhatNguonGocTT17
            // 
            this.btnCapNhatNguonGocTT17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCapNhatNguonGocTT17.Location = new System.Drawing.Point(679, 442);
            this.btnCapNhatNguonGocTT17.Name = "btnCapNhatNguonGocTT17";
            this.btnCapNhatNguonGocTT17.Size = new System.Drawing.Size(185, 27);
            this.btnCapNhatNguonGocTT17.TabIndex = 559;
            this.btnCapNhatNguonGocTT17.Text = "Cập nhật Nguồn gốc TT17";
            this.btnCapNhatNguonGocTT17.UseVisualStyleBackColor = true;
            this.btnCapNhatNguonGocTT17.Click += new System.EventHandler(this.cmdUpdateApp_Click);
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.SteelBlue;
            this.panel10.Location = new System.Drawing.Point(648, 425);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(10, 97);
            this.panel10.TabIndex = 558;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.SteelBlue;
            this.panel9.Location = new System.Drawing.Point(414, 425);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(10, 97);
            this.panel9.TabIndex = 557;
            // 
            // btnCapNhatDLMELLAZA
            // 
            this.btnCapNhatDLMELLAZA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCapNhatDLMELLAZA.ForeColor = System.Drawing.Color.Olive;
            this.btnCapNhatDLMELLAZA.Location = new System.Drawing.Point(225, 489);
            this.btnCapNhatDLMELLAZA.Name = "btnCapNhatDLMELLAZA";
            this.btnCapNhatDLMELLAZA.Size = new System.Drawing.Size(182, 27);
            this.btnCapNhatDLMELLAZA.TabIndex = 556;
            this.btnCapNhatDLMELLAZA.Text = "Cập nhật dữ liệu MELLAZA";
            this.btnCapNhatDLMELLAZA.UseVisualStyleBackColor = true;
            this.btnCapNhatDLMELLAZA.Click += new System.EventHandler(this.cmdLayThongTinMDSD_ODT_ONT_TUPHANMEMKHAC_Click);
            // 
            // chkCapNhatNguonGocTat
            // 
            this.chkCapNhatNguonGocTat.AutoSize = true;
            this.chkCapNhatNguonGocTat.Checked = true;
            this.chkCapNhatNguonGocTat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCapNhatNguonGocTat.Location = new System.Drawing.Point(225, 452);
            this.chkCapNhatNguonGocTat.Name = "chkCapNhatNguonGocTat";
            this.chkCapNhatNguonGocTat.Size = new System.Drawing.Size(138, 17);
            this.chkCapNhatNguonGocTat.TabIndex = 555;
            this.chkCapNhatNguonGocTat.Text = "Cập nhật nguồn gốc tắt";
            this.chkCapNhatNguonGocTat.UseVisualStyleBackColor = true;
            // 
            // chkCapNhatSoPH
            // 
            this.chkCapNhatSoPH.AutoSize = true;
            this.chkCapNhatSoPH.Location = new System.Drawing.Point(225, 432);
            this.chkCapNhatSoPH.Name = "chkCapNhatSoPH";
            this.chkCapNhatSoPH.Size = new System.Drawing.Size(191, 17);
            this.chkCapNhatSoPH.TabIndex = 554;
            this.chkCapNhatSoPH.Text = "Cập nhật Khoảng trắng số PHGCN";
            this.chkCapNhatSoPH.UseVisualStyleBackColor = true;
            // 
            // btnCapNhatDSDaTrinhKy
            // 
            this.btnCapNhatDSDaTrinhKy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCapNhatDSDaTrinhKy.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.btnCapNhatDSDaTrinhKy.Location = new System.Drawing.Point(430, 435);
            this.btnCapNhatDSDaTrinhKy.Name = "btnCapNhatDSDaTrinhKy";
            this.btnCapNhatDSDaTrinhKy.Size = new System.Drawing.Size(95, 39);
            this.btnCapNhatDSDaTrinhKy.TabIndex = 553;
            this.btnCapNhatDSDaTrinhKy.Text = "Cập nhật DS đã trình ký";
            this.btnCapNhatDSDaTrinhKy.UseVisualStyleBackColor = true;
            this.btnCapNhatDSDaTrinhKy.Click += new System.EventHandler(this.btnMapToMELLAZA_Click);
            // 
            // btnCapNhatDSInGCN
            // 
            this.btnCapNhatDSInGCN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCapNhatDSInGCN.ForeColor = System.Drawing.Color.ForestGreen;
            this.btnCapNhatDSInGCN.Location = new System.Drawing.Point(430, 480);
            this.btnCapNhatDSInGCN.Name = "btnCapNhatDSInGCN";
            this.btnCapNhatDSInGCN.Size = new System.Drawing.Size(95, 39);
            this.btnCapNhatDSInGCN.TabIndex = 552;
            this.btnCapNhatDSInGCN.Text = "Cập nhật DS In GCN";
            this.btnCapNhatDSInGCN.UseVisualStyleBackColor = true;
            this.btnCapNhatDSInGCN.Click += new System.EventHandler(this.cmdApp_Click);
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.SteelBlue;
            this.panel8.Location = new System.Drawing.Point(531, 427);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(10, 95);
            this.panel8.TabIndex = 551;
            // 
            // btnSSChenhLech
            // 
            this.btnSSChenhLech.Location = new System.Drawing.Point(62, 493);
            this.btnSSChenhLech.Name = "btnSSChenhLech";
            this.btnSSChenhLech.Size = new System.Drawing.Size(57, 23);
            this.btnSSChenhLech.TabIndex = 550;
            this.btnSSChenhLech.Text = "Mở file EXCEL";
            this.btnSSChenhLech.UseVisualStyleBackColor = true;
            this.btnSSChenhLech.Click += new System.EventHandler(this.btnDSKhongCoTrongMELLAZA_Click);
            // 
            // btnInsertDSExcel
            // 
            this.btnInsertDSExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInsertDSExcel.Location = new System.Drawing.Point(3, 432);
            this.btnInsertDSExcel.Name = "btnInsertDSExcel";
            this.btnInsertDSExcel.Size = new System.Drawing.Size(197, 25);
            this.btnInsertDSExcel.TabIndex = 549;
            this.btnInsertDSExcel.Text = "Lấy Thông tin từ Excel";
            this.btnInsertDSExcel.UseVisualStyleBackColor = true;
            this.btnInsertDSExcel.Click += new System.EventHandler(this.btSaveTo_Click);
            // 
            // btnSoSanhChenhLech
            // 
            this.btnSoSanhChenhLech.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSoSanhChenhLech.ForeColor = System.Drawing.Color.OrangeRed;
            this.btnSoSanhChenhLech.Location = new System.Drawing.Point(6, 463);
            this.btnSoSanhChenhLech.Name = "btnSoSanhChenhLech";
            this.btnSoSanhChenhLech.Size = new System.Drawing.Size(197, 26);
            this.btnSoSanhChenhLech.TabIndex = 548;
            this.btnSoSanhChenhLech.Text = "Lấy Excel SS Chênh lệch";
            this.btnSoSanhChenhLech.UseVisualStyleBackColor = true;
            this.btnSoSanhChenhLech.Click += new System.EventHandler(this.btnSapNhap_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(779, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 547;
            this.label4.Text = "label4";
            this.label4.Visible = false;
            // 
            // btnCapNhatDSDuDKCG
            // 
            this.btnCapNhatDSDuDKCG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCapNhatDSDuDKCG.ForeColor = System.Drawing.Color.Indigo;
            this.btnCapNhatDSDuDKCG.Location = new System.Drawing.Point(6, 386);
            this.btnCapNhatDSDuDKCG.Name = "btnCapNhatDSDuDKCG";
            this.btnCapNhatDSDuDKCG.Size = new System.Drawing.Size(197, 28);
            this.btnCapNhatDSDuDKCG.TabIndex = 546;
            this.btnCapNhatDSDuDKCG.Text = "Cập nhật Danh sách Đủ ĐKCG";
            this.btnCapNhatDSDuDKCG.UseVisualStyleBackColor = true;
            this.btnCapNhatDSDuDKCG.Click += new System.EventHandler(this.btPhanBoSung_Click);
            // 
            // btnCapNhatNguonGocDon
            // 
            this.btnCapNhatNguonGocDon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCapNhatNguonGocDon.ForeColor = System.Drawing.Color.Crimson;
            this.btnCapNhatNguonGocDon.Location = new System.Drawing.Point(673, 627);
            this.btnCapNhatNguonGocDon.Name = "btnCapNhatNguonGocDon";
            this.btnCapNhatNguonGocDon.Size = new System.Drawing.Size(45, 35);
            this.btnCapNhatNguonGocDon.TabIndex = 544;
            this.btnCapNhatNguonGocDon.Text = "Cập nhật nguồn gốc trong W_DON";
            this.btnCapNhatNguonGocDon.UseVisualStyleBackColor = true;
            this.btnCapNhatNguonGocDon.Visible = false;
            this.btnCapNhatNguonGocDon.Click += new System.EventHandler(this.butNguonGocDon_Click);
            // 
            // btnSoSanhDSDaDK
            // 
            this.btnSoSanhDSDaDK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSoSanhDSDaDK.Location = new System.Drawing.Point(658, 385);
            this.btnSoSanhDSDaDK.Name = "btnSoSanhDSDaDK";
            this.btnSoSanhDSDaDK.Size = new System.Drawing.Size(221, 28);
            this.btnSoSanhDSDaDK.TabIndex = 542;
            this.btnSoSanhDSDaDK.Text = "So sánh Danh sách đã đăng ký";
            this.btnSoSanhDSDaDK.UseVisualStyleBackColor = true;
            this.btnSoSanhDSDaDK.Click += new System.EventHandler(this.btnIn_Click);
            // 
            // btnCapNhatDiaChi
            // 
            this.btnCapNhatDiaChi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCapNhatDiaChi.ForeColor = System.Drawing.Color.DarkMagenta;
            this.btnCapNhatDiaChi.Location = new System.Drawing.Point(547, 480);
            this.btnCapNhatDiaChi.Name = "btnCapNhatDiaChi";
            this.btnCapNhatDiaChi.Size = new System.Drawing.Size(95, 39);
            this.btnCapNhatDiaChi.TabIndex = 541;
            this.btnCapNhatDiaChi.Text = "Cập nhật Địa chỉ ";
            this.btnCapNhatDiaChi.UseVisualStyleBackColor = true;
            this.btnCapNhatDiaChi.Click += new System.EventHandler(this.btnLayThongTinChuSDDiaChi_Click);
            // 
            // btnCapNhatMaLD
            // 
            this.btnCapNhatMaLD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCapNhatMaLD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnCapNhatMaLD.Location = new System.Drawing.Point(547, 435);
            this.btnCapNhatMaLD.Name = "btnCapNhatMaLD";
            this.btnCapNhatMaLD.Size = new System.Drawing.Size(95, 39);
            this.btnCapNhatMaLD.TabIndex = 541;
            this.btnCapNhatMaLD.Text = "Cập nhật Mã loại đất";
            this.btnCapNhatMaLD.UseVisualStyleBackColor = true;
            this.btnCapNhatMaLD.Click += new System.EventHandler(this.btnLayThongTinThua_Click);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.SteelBlue;
            this.panel7.Location = new System.Drawing.Point(-1, 419);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(889, 10);
            this.panel7.TabIndex = 540;
            // 
            // chkCapNhatLoaiDon
            // 
            this.chkCapNhatLoaiDon.AutoSize = true;
            this.chkCapNhatLoaiDon.ForeColor = System.Drawing.Color.DarkViolet;
            this.chkCapNhatLoaiDon.Location = new System.Drawing.Point(8, 312);
            this.chkCapNhatLoaiDon.Name = "chkCapNhatLoaiDon";
            this.chkCapNhatLoaiDon.Size = new System.Drawing.Size(228, 17);
            this.chkCapNhatLoaiDon.TabIndex = 539;
            this.chkCapNhatLoaiDon.Text = "Cập nhật Loại đơn cho thửa chưa đăng ký";
            this.chkCapNhatLoaiDon.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Location = new System.Drawing.Point(209, 334);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(10, 188);
            this.panel6.TabIndex = 538;
            // 
            // btnCapNhatSoPHGCN
            // 
            this.btnCapNhatSoPHGCN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCapNhatSoPHGCN.ForeColor = System.Drawing.Color.MediumVioletRed;
            this.btnCapNhatSoPHGCN.Location = new System.Drawing.Point(6, 346);
            this.btnCapNhatSoPHGCN.Name = "btnCapNhatSoPHGCN";
            this.btnCapNhatSoPHGCN.Size = new System.Drawing.Size(197, 34);
            this.btnCapNhatSoPHGCN.TabIndex = 537;
            this.btnCapNhatSoPHGCN.Text = "Cập nhật số phát hành GCN       (từ file Excel)";
            this.btnCapNhatSoPHGCN.UseVisualStyleBackColor = true;
            this.btnCapNhatSoPHGCN.Click += new System.EventHandler(this.btnLoadExcel2016_Click);
            // 
            // btnCapNhatDaDK
            // 
            this.btnCapNhatDaDK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCapNhatDaDK.ForeColor = System.Drawing.Color.Crimson;
            this.btnCapNhatDaDK.Location = new System.Drawing.Point(255, 384);
            this.btnCapNhatDaDK.Name = "btnCapNhatDaDK";
            this.btnCapNhatDaDK.Size = new System.Drawing.Size(351, 29);
            this.btnCapNhatDaDK.TabIndex = 536;
            this.btnCapNhatDaDK.Text = "Cập nhật Danh sách đã đăng ký và Loại đơn";
            this.btnCapNhatDaDK.UseVisualStyleBackColor = true;
            this.btnCapNhatDaDK.Click += new System.EventHandler(this.btnLoadExcel_Click);
            // 
            // txtMa_CSD
            // 
            this.txtMa_CSD.Location = new System.Drawing.Point(817, 61);
            this.txtMa_CSD.Name = "txtMa_CSD";
            this.txtMa_CSD.Size = new System.Drawing.Size(61, 20);
            this.txtMa_CSD.TabIndex = 535;
            this.txtMa_CSD.Visible = false;
            // 
            // btnThemThuaTuBD
            // 
            this.btnThemThuaTuBD.Location = new System.Drawing.Point(476, 87);
            this.btnThemThuaTuBD.Name = "btnThemThuaTuBD";
            this.btnThemThuaTuBD.Size = new System.Drawing.Size(238, 35);
            this.btnThemThuaTuBD.TabIndex = 534;
            this.btnThemThuaTuBD.Text = "5. Thêm thửa thiếu từ Bản đồ vào MELLAZA";
            this.btnThemThuaTuBD.UseVisualStyleBackColor = true;
            this.btnThemThuaTuBD.Click += new System.EventHandler(this.btnThemMoiChuSDKhongLayDuocTuBD_Click);
            // 
            // btnCapNhatTuBD
            // 
            this.btnCapNhatTuBD.Location = new System.Drawing.Point(77, 86);
            this.btnCapNhatTuBD.Name = "btnCapNhatTuBD";
            this.btnCapNhatTuBD.Size = new System.Drawing.Size(295, 35);
            this.btnCapNhatTuBD.TabIndex = 533;
            this.btnCapNhatTuBD.Text = "4. Cập nhật Diện tích từ Bản đồ vào dữ liệu MELLAZA";
            this.btnCapNhatTuBD.UseVisualStyleBackColor = true;
            this.btnCapNhatTuBD.Click += new System.EventHandler(this.btnCapNhatDienTichSauDoDacDo_Click);
            // 
            // btnXuatExcel
            // 
            this.btnXuatExcel.Location = new System.Drawing.Point(6, 230);
            this.btnXuatExcel.Name = "btnXuatExcel";
            this.btnXuatExcel.Size = new System.Drawing.Size(130, 22);
            this.btnXuatExcel.TabIndex = 532;
            this.btnXuatExcel.Text = "3. Mở file EXCEL";
            this.btnXuatExcel.UseVisualStyleBackColor = true;
            this.btnXuatExcel.Click += new System.EventHandler(this.cmdSoSanhExcel_Click);
            // 
            // btnChuyenThongTinBanDo
            // 
            this.btnChuyenThongTinBanDo.Location = new System.Drawing.Point(8, 189);
            this.btnChuyenThongTinBanDo.Name = "btnChuyenThongTinBanDo";
            this.btnChuyenThongTinBanDo.Size = new System.Drawing.Size(128, 35);
            this.btnChuyenThongTinBanDo.TabIndex = 531;
            this.btnChuyenThongTinBanDo.Text = "2. So sánh Dữ liệu GDS và Bản đồ";
            this.btnChuyenThongTinBanDo.UseVisualStyleBackColor = true;
            this.btnChuyenThongTinBanDo.Click += new System.EventHandler(this.btnTaoSoSanh_Click);
            // 
            // btnOpenFileDlgBanDo
            // 
            this.btnOpenFileDlgBanDo.Location = new System.Drawing.Point(609, 57);
            this.btnOpenFileDlgBanDo.Name = "btnOpenFileDlgBanDo";
            this.btnOpenFileDlgBanDo.Size = new System.Drawing.Size(202, 26);
            this.btnOpenFileDlgBanDo.TabIndex = 530;
            this.btnOpenFileDlgBanDo.Text = "Chọn file *.mdb (Dữ liệu Bản đồ)";
            this.btnOpenFileDlgBanDo.UseVisualStyleBackColor = true;
            this.btnOpenFileDlgBanDo.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // txtFileNameBanDo
            // 
            this.txtFileNameBanDo.Location = new System.Drawing.Point(32, 60);
            this.txtFileNameBanDo.Name = "txtFileNameBanDo";
            this.txtFileNameBanDo.Size = new System.Drawing.Size(571, 20);
            this.txtFileNameBanDo.TabIndex = 529;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 16);
            this.label3.TabIndex = 528;
            this.label3.Text = "File";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.SteelBlue;
            this.panel5.Location = new System.Drawing.Point(1, 128);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(889, 10);
            this.panel5.TabIndex = 527;
            // 
            // chkCapNhatDaDk
            // 
            this.chkCapNhatDaDk.Location = new System.Drawing.Point(422, 627);
            this.chkCapNhatDaDk.Name = "chkCapNhatDaDk";
            this.chkCapNhatDaDk.Size = new System.Drawing.Size(119, 17);
            this.chkCapNhatDaDk.TabIndex = 526;
            this.chkCapNhatDaDk.Text = "Cập nhật Đã ĐK theo bảng W_DON";
            this.chkCapNhatDaDk.UseVisualStyleBackColor = true;
            this.chkCapNhatDaDk.Visible = false;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(655, 334);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(229, 56);
            this.label2.TabIndex = 525;
            this.label2.Text = "Chú ý: File EXCEL phải xóa các dòng tiêu đề. Để lại 1 dòng trắng và 1 dòng tiêu đ" +
    "ề bảng ";
            // 
            // dgvExcel
            // 
            this.dgvExcel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExcel.Location = new System.Drawing.Point(-2, 522);
            this.dgvExcel.Name = "dgvExcel";
            this.dgvExcel.Size = new System.Drawing.Size(879, 206);
            this.dgvExcel.TabIndex = 524;
            // 
            // btnChuyenThongTinEXCEL
            // 
            this.btnChuyenThongTinEXCEL.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnChuyenThongTinEXCEL.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnChuyenThongTinEXCEL.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnChuyenThongTinEXCEL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChuyenThongTinEXCEL.ForeColor = System.Drawing.Color.SteelBlue;
            this.btnChuyenThongTinEXCEL.Location = new System.Drawing.Point(255, 337);
            this.btnChuyenThongTinEXCEL.Name = "btnChuyenThongTinEXCEL";
            this.btnChuyenThongTinEXCEL.Size = new System.Drawing.Size(351, 35);
            this.btnChuyenThongTinEXCEL.TabIndex = 523;
            this.btnChuyenThongTinEXCEL.Text = "Cập nhật dữ liệu từ file excel (Đủ ĐKCG, Số PH GCN,Số vào sổ)";
            this.btnChuyenThongTinEXCEL.UseVisualStyleBackColor = true;
            this.btnChuyenThongTinEXCEL.Click += new System.EventHandler(this.btnServeAcceptNo_Click);
            // 
            // btnOpenFileDlgEXCEL
            // 
            this.btnOpenFileDlgEXCEL.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnOpenFileDlgEXCEL.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnOpenFileDlgEXCEL.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnOpenFileDlgEXCEL.Location = new System.Drawing.Point(609, 274);
            this.btnOpenFileDlgEXCEL.Name = "btnOpenFileDlgEXCEL";
            this.btnOpenFileDlgEXCEL.Size = new System.Drawing.Size(105, 26);
            this.btnOpenFileDlgEXCEL.TabIndex = 522;
            this.btnOpenFileDlgEXCEL.Text = "Chọn file excel";
            this.btnOpenFileDlgEXCEL.UseVisualStyleBackColor = true;
            this.btnOpenFileDlgEXCEL.Click += new System.EventHandler(this.BrowserExcel);
            // 
            // txtFileNameEXCEL
            // 
            this.txtFileNameEXCEL.Location = new System.Drawing.Point(32, 278);
            this.txtFileNameEXCEL.Name = "txtFileNameEXCEL";
            this.txtFileNameEXCEL.Size = new System.Drawing.Size(571, 20);
            this.txtFileNameEXCEL.TabIndex = 521;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 280);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 520;
            this.label1.Text = "File";
            // 
            // btnCapNhatHOSO
            // 
            this.btnCapNhatHOSO.Location = new System.Drawing.Point(624, 629);
            this.btnCapNhatHOSO.Name = "btnCapNhatHOSO";
            this.btnCapNhatHOSO.Size = new System.Drawing.Size(43, 35);
            this.btnCapNhatHOSO.TabIndex = 518;
            this.btnCapNhatHOSO.Text = "Cập nhật HOSO vào HOSO_LUU";
            this.btnCapNhatHOSO.UseVisualStyleBackColor = true;
            this.btnCapNhatHOSO.Visible = false;
            this.btnCapNhatHOSO.Click += new System.EventHandler(this.m_ChuyenDLHoso);
            // 
            // btnChuyenThongTin
            // 
            this.btnChuyenThongTin.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnChuyenThongTin.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnChuyenThongTin.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnChuyenThongTin.Location = new System.Drawing.Point(572, 629);
            this.btnChuyenThongTin.Name = "btnChuyenThongTin";
            this.btnChuyenThongTin.Size = new System.Drawing.Size(46, 35);
            this.btnChuyenThongTin.TabIndex = 517;
            this.btnChuyenThongTin.Text = "Chuyển dữ liệu từ phần mềm Tiền Giang vào Mellaza";
            this.btnChuyenThongTin.UseVisualStyleBackColor = true;
            this.btnChuyenThongTin.Visible = false;
            this.btnChuyenThongTin.Click += new System.EventHandler(this.btnTien_Click);
            // 
            // prbar
            // 
            this.prbar.Location = new System.Drawing.Point(1, 734);
            this.prbar.Name = "prbar";
            this.prbar.Size = new System.Drawing.Size(879, 18);
            this.prbar.Step = 1;
            this.prbar.TabIndex = 516;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Location = new System.Drawing.Point(-2, 756);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(891, 10);
            this.panel2.TabIndex = 515;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Location = new System.Drawing.Point(-1, 35);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(889, 10);
            this.panel3.TabIndex = 514;
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTieuDe.Location = new System.Drawing.Point(3, 0);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.Size = new System.Drawing.Size(811, 32);
            this.lblTieuDe.TabIndex = 513;
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOpenFileDlg
            // 
            this.btnOpenFileDlg.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnOpenFileDlg.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnOpenFileDlg.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnOpenFileDlg.Location = new System.Drawing.Point(648, 599);
            this.btnOpenFileDlg.Name = "btnOpenFileDlg";
            this.btnOpenFileDlg.Size = new System.Drawing.Size(96, 26);
            this.btnOpenFileDlg.TabIndex = 479;
            this.btnOpenFileDlg.Text = "Chọn file *.mdb (Phần mềm GDS)";
            this.btnOpenFileDlg.UseVisualStyleBackColor = true;
            this.btnOpenFileDlg.Visible = false;
            this.btnOpenFileDlg.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(558, 603);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(84, 20);
            this.txtFileName.TabIndex = 478;
            this.txtFileName.Visible = false;
            // 
            // lblFilename
            // 
            this.lblFilename.Location = new System.Drawing.Point(529, 605);
            this.lblFilename.Name = "lblFilename";
            this.lblFilename.Size = new System.Drawing.Size(56, 16);
            this.lblFilename.TabIndex = 477;
            this.lblFilename.Text = "File";
            //
            // btnCapNhatNguonInGiayTHIEU
            //
            this.btnCapNhatNguonInGiayTHIEU.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnCapNhatNguonInGiayTHIEU.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
            this.btnCapNhatNguonInGiayTHIEU.BtnStyle = LIS.Components.emunType.XPStyle.Default;
            this.btnCapNhatNguonInGiayTHIEU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCapNhatNguonInGiayTHIEU.ForeColor = System.Drawing.Color.SteelBlue;
            this.btnCapNhatNguonInGiayTHIEU.Location = new System.Drawing.Point(407, 161);
            this.btnCapNhatNguonInGiayTHIEU.Name = "btnCapNhatNguonInGiayTHIEU";
            this.btnCapNhatNguonInGiayTHIEU.Size = new System.Drawing.Size(269, 39);
            this.btnCapNhatNguonInGiayTHIEU.TabIndex = 623;
            this.btnCapNhatNguonInGiayTHIEU.Text = "8. Cập nhật từ file excel NGUON IN GIAY (THIEU)";
            this.btnCapNhatNguonInGiayTHIEU.UseVisualStyleBackColor = true;
            this.btnCapNhatNguonInGiayTHIEU.Click += new System.EventHandler(this.btnLayTinh_Click);
            //
            // frmLayThongTinTuPhanMemKhac
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1064, 749);
            this.Controls.Add(this.panel1);
            this.Name = "frmLayThongTinTuPhanMemKhac";
            this.Text = "Lấy thông tin từ phần mềm khác";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLayThongTinTuPhanMemKhac_Closed);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExcel)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
