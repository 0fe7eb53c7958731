namespace LIS {
  using LIS.Properties;
  using System.Windows.Forms;
  using System.ComponentModel;
  using System.Drawing;
  using LIS.Components;

  public partial class frmGMLXML : Form {

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      pnlVienTren = new System.Windows.Forms.Panel();
      lblTieuDeForm = new System.Windows.Forms.Label();
      grpLuaChon = new System.Windows.Forms.GroupBox();
      grpGhiChu = new System.Windows.Forms.GroupBox();
      lblGhiChuMotThua = new System.Windows.Forms.Label();
      lblGhiChuCaTo = new System.Windows.Forms.Label();
      lblGhiChuCaXa = new System.Windows.Forms.Label();
      grpTuyChon = new System.Windows.Forms.GroupBox();
      txtDenThua = new System.Windows.Forms.TextBox();
      lblToBanDo = new System.Windows.Forms.Label();
      lblDenThua = new System.Windows.Forms.Label();
      lblTuThua = new System.Windows.Forms.Label();
      txtTuThua = new System.Windows.Forms.TextBox();
      txtSoTo = new System.Windows.Forms.TextBox();
      lblThongBao = new System.Windows.Forms.Label();
      prbThucHien = new System.Windows.Forms.ProgressBar();
      pnlVienDuoi = new System.Windows.Forms.Panel();
      pnlVienTieuDe = new System.Windows.Forms.Panel();
      lblTenChucNang = new System.Windows.Forms.Label();
      btnChuyenXml = new LIS.Components.MyXPButton();
      pnlVienPhai = new System.Windows.Forms.Panel();
      pnlVienTren.SuspendLayout();
      grpLuaChon.SuspendLayout();
      grpGhiChu.SuspendLayout();
      grpTuyChon.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnForm
      // 
      pnlVienTren.Controls.Add(pnlVienPhai);
      pnlVienTren.Controls.Add(lblTieuDeForm);
      pnlVienTren.Controls.Add(grpLuaChon);
      pnlVienTren.Controls.Add(pnlVienDuoi);
      pnlVienTren.Controls.Add(pnlVienTieuDe);
      pnlVienTren.Controls.Add(lblTenChucNang);
      pnlVienTren.Dock = System.Windows.Forms.DockStyle.Fill;
      pnlVienTren.Location = new System.Drawing.Point(0, 0);
      pnlVienTren.Name = "panel1";
      pnlVienTren.Size = new System.Drawing.Size(540, 388);
      pnlVienTren.TabIndex = 0;
      // 
      // lblTieuDe
      // 
      lblTieuDeForm.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      lblTieuDeForm.ForeColor = System.Drawing.Color.SteelBlue;
      lblTieuDeForm.Location = new System.Drawing.Point(1, 7);
      lblTieuDeForm.Name = "lblTieuDe";
      lblTieuDeForm.Size = new System.Drawing.Size(535, 29);
      lblTieuDeForm.TabIndex = 577;
      lblTieuDeForm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // gbChon
      // 
      grpLuaChon.Controls.Add(grpGhiChu);
      grpLuaChon.Controls.Add(grpTuyChon);
      grpLuaChon.Controls.Add(lblThongBao);
      grpLuaChon.Controls.Add(btnChuyenXml);
      grpLuaChon.Controls.Add(prbThucHien);
      grpLuaChon.Location = new System.Drawing.Point(8, 84);
      grpLuaChon.Name = "groupBox2";
      grpLuaChon.Size = new System.Drawing.Size(521, 296);
      grpLuaChon.TabIndex = 576;
      grpLuaChon.TabStop = false;
      // 
      // groupBox3
      // 
      grpGhiChu.Controls.Add(lblGhiChuMotThua);
      grpGhiChu.Controls.Add(lblGhiChuCaTo);
      grpGhiChu.Controls.Add(lblGhiChuCaXa);
      grpGhiChu.Location = new System.Drawing.Point(9, 86);
      grpGhiChu.Name = "groupBox3";
      grpGhiChu.Size = new System.Drawing.Size(502, 125);
      grpGhiChu.TabIndex = 543;
      grpGhiChu.TabStop = false;
      // 
      // label1
      // 
      lblGhiChuMotThua.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      lblGhiChuMotThua.ForeColor = System.Drawing.Color.Black;
      lblGhiChuMotThua.Location = new System.Drawing.Point(7, 83);
      lblGhiChuMotThua.Name = "label1";
      lblGhiChuMotThua.Size = new System.Drawing.Size(483, 31);
      lblGhiChuMotThua.TabIndex = 543;
      lblGhiChuMotThua.Text = "- Nếu nhập \"Số tờ bản đồ\";  nhập \"Từ thửa số\", để trống \"đến thửa số\" thì kết xuất ra " +
    "1 file XML của  tờ bản đồ-thửa số";
      // 
      // label6
      // 
      lblGhiChuCaTo.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      lblGhiChuCaTo.ForeColor = System.Drawing.Color.Black;
      lblGhiChuCaTo.Location = new System.Drawing.Point(7, 48);
      lblGhiChuCaTo.Name = "label6";
      lblGhiChuCaTo.Size = new System.Drawing.Size(483, 51);
      lblGhiChuCaTo.TabIndex = 542;
      lblGhiChuCaTo.Text = "- Nếu nhập \"Số tờ bản đồ\"; để trống \"Từ thửa số\" và  \"đến thửa số\" thì kết xuất ra XML" +
    " của cả tờ bản đồ";
      // 
      // label7
      // 
      lblGhiChuCaXa.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      lblGhiChuCaXa.ForeColor = System.Drawing.Color.Black;
      lblGhiChuCaXa.Location = new System.Drawing.Point(7, 18);
      lblGhiChuCaXa.Name = "label7";
      lblGhiChuCaXa.Size = new System.Drawing.Size(302, 23);
      lblGhiChuCaXa.TabIndex = 541;
      lblGhiChuCaXa.Text = "- Nếu để trống cả 3 ô trên thì kết xuất ra XML cả xã";
      // 
      // groupBox1
      // 
      grpTuyChon.Controls.Add(txtDenThua);
      grpTuyChon.Controls.Add(lblToBanDo);
      grpTuyChon.Controls.Add(lblDenThua);
      grpTuyChon.Controls.Add(lblTuThua);
      grpTuyChon.Controls.Add(txtTuThua);
      grpTuyChon.Controls.Add(txtSoTo);
      grpTuyChon.Location = new System.Drawing.Point(10, 20);
      grpTuyChon.Name = "groupBox1";
      grpTuyChon.Size = new System.Drawing.Size(501, 53);
      grpTuyChon.TabIndex = 542;
      grpTuyChon.TabStop = false;
      // 
      // txtDenThuaSo
      // 
      txtDenThua.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      txtDenThua.ForeColor = System.Drawing.Color.Black;
      txtDenThua.Location = new System.Drawing.Point(438, 19);
      txtDenThua.Name = "txtDenThuaSo";
      txtDenThua.Size = new System.Drawing.Size(35, 22);
      txtDenThua.TabIndex = 537;
      txtDenThua.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label4
      // 
      lblToBanDo.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      lblToBanDo.ForeColor = System.Drawing.Color.Black;
      lblToBanDo.Location = new System.Drawing.Point(13, 21);
      lblToBanDo.Name = "label4";
      lblToBanDo.Size = new System.Drawing.Size(75, 23);
      lblToBanDo.TabIndex = 538;
      lblToBanDo.Text = "Số tờ bản đồ";
      // 
      // label5
      // 
      lblDenThua.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      lblDenThua.ForeColor = System.Drawing.Color.Black;
      lblDenThua.Location = new System.Drawing.Point(365, 21);
      lblDenThua.Name = "label5";
      lblDenThua.Size = new System.Drawing.Size(82, 23);
      lblDenThua.TabIndex = 540;
      lblDenThua.Text = "đến thửa số";
      // 
      // label3
      // 
      lblTuThua.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      lblTuThua.ForeColor = System.Drawing.Color.Black;
      lblTuThua.Location = new System.Drawing.Point(244, 21);
      lblTuThua.Name = "label3";
      lblTuThua.Size = new System.Drawing.Size(67, 23);
      lblTuThua.TabIndex = 539;
      lblTuThua.Text = "Từ thửa số";
      // 
      // txtTuThuaSo
      // 
      txtTuThua.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      txtTuThua.ForeColor = System.Drawing.Color.Black;
      txtTuThua.Location = new System.Drawing.Point(311, 19);
      txtTuThua.Name = "txtTuThuaSo";
      txtTuThua.Size = new System.Drawing.Size(35, 22);
      txtTuThua.TabIndex = 536;
      txtTuThua.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // txtToBanDo
      // 
      txtSoTo.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      txtSoTo.ForeColor = System.Drawing.Color.Black;
      txtSoTo.Location = new System.Drawing.Point(92, 19);
      txtSoTo.Name = "txtToBanDo";
      txtSoTo.Size = new System.Drawing.Size(35, 22);
      txtSoTo.TabIndex = 535;
      txtSoTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lbThongBao
      // 
      lblThongBao.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      lblThongBao.Location = new System.Drawing.Point(7, 257);
      lblThongBao.Name = "lbThongBao";
      lblThongBao.Size = new System.Drawing.Size(508, 23);
      lblThongBao.TabIndex = 540;
      lblThongBao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // prbar
      // 
      prbThucHien.Location = new System.Drawing.Point(0, 283);
      prbThucHien.Name = "prbar";
      prbThucHien.Size = new System.Drawing.Size(521, 12);
      prbThucHien.TabIndex = 537;
      prbThucHien.Step = 1;
      // 
      // panel2
      // 
      pnlVienDuoi.BackColor = System.Drawing.Color.SteelBlue;
      pnlVienDuoi.Location = new System.Drawing.Point(-2, 380);
      pnlVienDuoi.Name = "panel2";
      pnlVienDuoi.Size = new System.Drawing.Size(541, 8);
      pnlVienDuoi.TabIndex = 575;
      // 
      // panel3
      // 
      pnlVienTieuDe.BackColor = System.Drawing.Color.SteelBlue;
      pnlVienTieuDe.Location = new System.Drawing.Point(2, 76);
      pnlVienTieuDe.Name = "panel3";
      pnlVienTieuDe.Size = new System.Drawing.Size(537, 5);
      pnlVienTieuDe.TabIndex = 574;
      // 
      // label15
      // 
      lblTenChucNang.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      lblTenChucNang.ForeColor = System.Drawing.Color.SteelBlue;
      lblTenChucNang.Location = new System.Drawing.Point(58, 41);
      lblTenChucNang.Name = "label15";
      lblTenChucNang.Size = new System.Drawing.Size(427, 29);
      lblTenChucNang.TabIndex = 573;
      lblTenChucNang.Text = "Chuyển hồ sơ sang XML, GML";
      lblTenChucNang.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // btnToXML
      // 
      btnChuyenXml.AdjustImageLocation = new System.Drawing.Point(0, 0);
      btnChuyenXml.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
      btnChuyenXml.BtnStyle = LIS.Components.emunType.XPStyle.Default;
      btnChuyenXml.Location = new System.Drawing.Point(155, 217);
      btnChuyenXml.Name = "btnToXML";
      btnChuyenXml.Size = new System.Drawing.Size(357, 26);
      btnChuyenXml.TabIndex = 538;
      btnChuyenXml.Text = "Chuyển dữ liệu thuôc tính, hồ sơ quét sang XML";
      btnChuyenXml.UseVisualStyleBackColor = true;
      btnChuyenXml.Click += btnChuyenXml_Click;
      // 
      // panel6
      // 
      pnlVienPhai.BackColor = System.Drawing.Color.SteelBlue;
      pnlVienPhai.Location = new System.Drawing.Point(536, -3);
      pnlVienPhai.Name = "panel6";
      pnlVienPhai.Size = new System.Drawing.Size(3, 390);
      pnlVienPhai.TabIndex = 616;
      // 
      // frmGMLXML
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(540, 388);
      this.Controls.Add(pnlVienTren);
      MaximizeBox = false;
      this.Name = "frmGMLXML";
      this.Text = "XML GML";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmGMLXML_FormClosing);
      pnlVienTren.ResumeLayout(false);
      grpLuaChon.ResumeLayout(false);
      grpGhiChu.ResumeLayout(false);
      grpTuyChon.ResumeLayout(false);
      grpTuyChon.PerformLayout();
      this.ResumeLayout(false);
    }

    private void frmGMLXML_FormClosing(object sender,System.Windows.Forms.FormClosingEventArgs e) {
      fForm = null;
    }

    /// <summary>
    /// Clean up any resources being used
    /// </summary>
    protected override void Dispose(bool disposing) {
      if(disposing&&componentContainer!=null) {
        componentContainer.Dispose();
      }
      base.Dispose( disposing );
    }
  }
}
