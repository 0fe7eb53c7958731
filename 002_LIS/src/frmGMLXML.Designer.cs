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
      c23f1e4495c00fcb5670bb73adeb9ce03 = new System.Windows.Forms.Panel();
      c6728f14b188665205d03624491eeb54f = new System.Windows.Forms.Label();
      cedb8e660a51468ef95113a137bb55f9e = new System.Windows.Forms.GroupBox();
      c24f489139fd72b04499c5864861667aa = new System.Windows.Forms.GroupBox();
      c32182f3f2b6955e7f1b17ecb1a160cdd = new System.Windows.Forms.Label();
      c6e56b4d5e5602ce92fa3b8666022b206 = new System.Windows.Forms.Label();
      c00ac4478133ea1c8f7a20f2b4639a157 = new System.Windows.Forms.Label();
      cdd788a3a90dc095b89ce5601d4b0ce1f = new System.Windows.Forms.GroupBox();
      c00b32d0e44409f2c1679a0710febff1d = new System.Windows.Forms.TextBox();
      ca1bda8528e5c056353a29db9a896d590 = new System.Windows.Forms.Label();
      c851eba2188566014e00670766d49abbd = new System.Windows.Forms.Label();
      c2005d5703b573f111d4801af7b3d1538 = new System.Windows.Forms.Label();
      c7df777321c0fb204483d1da311ed376d = new System.Windows.Forms.TextBox();
      txtSoTo = new System.Windows.Forms.TextBox();
      c59fd9abbb1e2b58d30c56d4e022658f1 = new System.Windows.Forms.Label();
      c01ae082b3568a4efd730726a776ad768 = new System.Windows.Forms.ProgressBar();
      c1ee7e27f44f510bdbb215d8727e1aebe = new System.Windows.Forms.Panel();
      c670a52712e5ebf6a0ebabebea9f96ff9 = new System.Windows.Forms.Panel();
      c5277662c25a1c19b2ac757b1213fe6fd = new System.Windows.Forms.Label();
      c7f1c7b5a42694d5314973f76b0ab61b4 = new LIS.Components.MyXPButton();
      c8f6f20003eddc68c11f578bf2d6a87bc = new System.Windows.Forms.Panel();
      c23f1e4495c00fcb5670bb73adeb9ce03.SuspendLayout();
      cedb8e660a51468ef95113a137bb55f9e.SuspendLayout();
      c24f489139fd72b04499c5864861667aa.SuspendLayout();
      cdd788a3a90dc095b89ce5601d4b0ce1f.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnForm
      // 
      c23f1e4495c00fcb5670bb73adeb9ce03.Controls.Add(c8f6f20003eddc68c11f578bf2d6a87bc);
      c23f1e4495c00fcb5670bb73adeb9ce03.Controls.Add(c6728f14b188665205d03624491eeb54f);
      c23f1e4495c00fcb5670bb73adeb9ce03.Controls.Add(cedb8e660a51468ef95113a137bb55f9e);
      c23f1e4495c00fcb5670bb73adeb9ce03.Controls.Add(c1ee7e27f44f510bdbb215d8727e1aebe);
      c23f1e4495c00fcb5670bb73adeb9ce03.Controls.Add(c670a52712e5ebf6a0ebabebea9f96ff9);
      c23f1e4495c00fcb5670bb73adeb9ce03.Controls.Add(c5277662c25a1c19b2ac757b1213fe6fd);
      c23f1e4495c00fcb5670bb73adeb9ce03.Dock = System.Windows.Forms.DockStyle.Fill;
      c23f1e4495c00fcb5670bb73adeb9ce03.Location = new System.Drawing.Point(0, 0);
      c23f1e4495c00fcb5670bb73adeb9ce03.Name = "panel1";
      c23f1e4495c00fcb5670bb73adeb9ce03.Size = new System.Drawing.Size(540, 388);
      c23f1e4495c00fcb5670bb73adeb9ce03.TabIndex = 0;
      // 
      // lblTieuDe
      // 
      c6728f14b188665205d03624491eeb54f.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      c6728f14b188665205d03624491eeb54f.ForeColor = System.Drawing.Color.SteelBlue;
      c6728f14b188665205d03624491eeb54f.Location = new System.Drawing.Point(1, 7);
      c6728f14b188665205d03624491eeb54f.Name = "lblTieuDe";
      c6728f14b188665205d03624491eeb54f.Size = new System.Drawing.Size(535, 29);
      c6728f14b188665205d03624491eeb54f.TabIndex = 577;
      c6728f14b188665205d03624491eeb54f.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // gbChon
      // 
      cedb8e660a51468ef95113a137bb55f9e.Controls.Add(c24f489139fd72b04499c5864861667aa);
      cedb8e660a51468ef95113a137bb55f9e.Controls.Add(cdd788a3a90dc095b89ce5601d4b0ce1f);
      cedb8e660a51468ef95113a137bb55f9e.Controls.Add(c59fd9abbb1e2b58d30c56d4e022658f1);
      cedb8e660a51468ef95113a137bb55f9e.Controls.Add(c7f1c7b5a42694d5314973f76b0ab61b4);
      cedb8e660a51468ef95113a137bb55f9e.Controls.Add(c01ae082b3568a4efd730726a776ad768);
      cedb8e660a51468ef95113a137bb55f9e.Location = new System.Drawing.Point(8, 84);
      cedb8e660a51468ef95113a137bb55f9e.Name = "groupBox2";
      cedb8e660a51468ef95113a137bb55f9e.Size = new System.Drawing.Size(521, 296);
      cedb8e660a51468ef95113a137bb55f9e.TabIndex = 576;
      cedb8e660a51468ef95113a137bb55f9e.TabStop = false;
      // 
      // groupBox3
      // 
      c24f489139fd72b04499c5864861667aa.Controls.Add(c32182f3f2b6955e7f1b17ecb1a160cdd);
      c24f489139fd72b04499c5864861667aa.Controls.Add(c6e56b4d5e5602ce92fa3b8666022b206);
      c24f489139fd72b04499c5864861667aa.Controls.Add(c00ac4478133ea1c8f7a20f2b4639a157);
      c24f489139fd72b04499c5864861667aa.Location = new System.Drawing.Point(9, 86);
      c24f489139fd72b04499c5864861667aa.Name = "groupBox3";
      c24f489139fd72b04499c5864861667aa.Size = new System.Drawing.Size(502, 125);
      c24f489139fd72b04499c5864861667aa.TabIndex = 543;
      c24f489139fd72b04499c5864861667aa.TabStop = false;
      // 
      // label1
      // 
      c32182f3f2b6955e7f1b17ecb1a160cdd.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      c32182f3f2b6955e7f1b17ecb1a160cdd.ForeColor = System.Drawing.Color.Black;
      c32182f3f2b6955e7f1b17ecb1a160cdd.Location = new System.Drawing.Point(7, 83);
      c32182f3f2b6955e7f1b17ecb1a160cdd.Name = "label1";
      c32182f3f2b6955e7f1b17ecb1a160cdd.Size = new System.Drawing.Size(483, 31);
      c32182f3f2b6955e7f1b17ecb1a160cdd.TabIndex = 543;
      c32182f3f2b6955e7f1b17ecb1a160cdd.Text = "- Nếu nhập \"Số tờ bản đồ\";  nhập \"Từ thửa số\", để trống \"đến thửa số\" thì kết xuất ra " +
    "1 file XML của  tờ bản đồ-thửa số";
      // 
      // label6
      // 
      c6e56b4d5e5602ce92fa3b8666022b206.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      c6e56b4d5e5602ce92fa3b8666022b206.ForeColor = System.Drawing.Color.Black;
      c6e56b4d5e5602ce92fa3b8666022b206.Location = new System.Drawing.Point(7, 48);
      c6e56b4d5e5602ce92fa3b8666022b206.Name = "label6";
      c6e56b4d5e5602ce92fa3b8666022b206.Size = new System.Drawing.Size(483, 51);
      c6e56b4d5e5602ce92fa3b8666022b206.TabIndex = 542;
      c6e56b4d5e5602ce92fa3b8666022b206.Text = "- Nếu nhập \"Số tờ bản đồ\"; để trống \"Từ thửa số\" và  \"đến thửa số\" thì kết xuất ra XML" +
    " của cả tờ bản đồ";
      // 
      // label7
      // 
      c00ac4478133ea1c8f7a20f2b4639a157.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      c00ac4478133ea1c8f7a20f2b4639a157.ForeColor = System.Drawing.Color.Black;
      c00ac4478133ea1c8f7a20f2b4639a157.Location = new System.Drawing.Point(7, 18);
      c00ac4478133ea1c8f7a20f2b4639a157.Name = "label7";
      c00ac4478133ea1c8f7a20f2b4639a157.Size = new System.Drawing.Size(302, 23);
      c00ac4478133ea1c8f7a20f2b4639a157.TabIndex = 541;
      c00ac4478133ea1c8f7a20f2b4639a157.Text = "- Nếu để trống cả 3 ô trên thì kết xuất ra XML cả xã";
      // 
      // groupBox1
      // 
      cdd788a3a90dc095b89ce5601d4b0ce1f.Controls.Add(c00b32d0e44409f2c1679a0710febff1d);
      cdd788a3a90dc095b89ce5601d4b0ce1f.Controls.Add(ca1bda8528e5c056353a29db9a896d590);
      cdd788a3a90dc095b89ce5601d4b0ce1f.Controls.Add(c851eba2188566014e00670766d49abbd);
      cdd788a3a90dc095b89ce5601d4b0ce1f.Controls.Add(c2005d5703b573f111d4801af7b3d1538);
      cdd788a3a90dc095b89ce5601d4b0ce1f.Controls.Add(c7df777321c0fb204483d1da311ed376d);
      cdd788a3a90dc095b89ce5601d4b0ce1f.Controls.Add(txtSoTo);
      cdd788a3a90dc095b89ce5601d4b0ce1f.Location = new System.Drawing.Point(10, 20);
      cdd788a3a90dc095b89ce5601d4b0ce1f.Name = "groupBox1";
      cdd788a3a90dc095b89ce5601d4b0ce1f.Size = new System.Drawing.Size(501, 53);
      cdd788a3a90dc095b89ce5601d4b0ce1f.TabIndex = 542;
      cdd788a3a90dc095b89ce5601d4b0ce1f.TabStop = false;
      // 
      // txtDenThuaSo
      // 
      c00b32d0e44409f2c1679a0710febff1d.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      c00b32d0e44409f2c1679a0710febff1d.ForeColor = System.Drawing.Color.Black;
      c00b32d0e44409f2c1679a0710febff1d.Location = new System.Drawing.Point(438, 19);
      c00b32d0e44409f2c1679a0710febff1d.Name = "txtDenThuaSo";
      c00b32d0e44409f2c1679a0710febff1d.Size = new System.Drawing.Size(35, 22);
      c00b32d0e44409f2c1679a0710febff1d.TabIndex = 537;
      c00b32d0e44409f2c1679a0710febff1d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label4
      // 
      ca1bda8528e5c056353a29db9a896d590.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      ca1bda8528e5c056353a29db9a896d590.ForeColor = System.Drawing.Color.Black;
      ca1bda8528e5c056353a29db9a896d590.Location = new System.Drawing.Point(13, 21);
      ca1bda8528e5c056353a29db9a896d590.Name = "label4";
      ca1bda8528e5c056353a29db9a896d590.Size = new System.Drawing.Size(75, 23);
      ca1bda8528e5c056353a29db9a896d590.TabIndex = 538;
      ca1bda8528e5c056353a29db9a896d590.Text = "Số tờ bản đồ";
      // 
      // label5
      // 
      c851eba2188566014e00670766d49abbd.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      c851eba2188566014e00670766d49abbd.ForeColor = System.Drawing.Color.Black;
      c851eba2188566014e00670766d49abbd.Location = new System.Drawing.Point(365, 21);
      c851eba2188566014e00670766d49abbd.Name = "label5";
      c851eba2188566014e00670766d49abbd.Size = new System.Drawing.Size(82, 23);
      c851eba2188566014e00670766d49abbd.TabIndex = 540;
      c851eba2188566014e00670766d49abbd.Text = "đến thửa số";
      // 
      // label3
      // 
      c2005d5703b573f111d4801af7b3d1538.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      c2005d5703b573f111d4801af7b3d1538.ForeColor = System.Drawing.Color.Black;
      c2005d5703b573f111d4801af7b3d1538.Location = new System.Drawing.Point(244, 21);
      c2005d5703b573f111d4801af7b3d1538.Name = "label3";
      c2005d5703b573f111d4801af7b3d1538.Size = new System.Drawing.Size(67, 23);
      c2005d5703b573f111d4801af7b3d1538.TabIndex = 539;
      c2005d5703b573f111d4801af7b3d1538.Text = "Từ thửa số";
      // 
      // txtTuThuaSo
      // 
      c7df777321c0fb204483d1da311ed376d.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      c7df777321c0fb204483d1da311ed376d.ForeColor = System.Drawing.Color.Black;
      c7df777321c0fb204483d1da311ed376d.Location = new System.Drawing.Point(311, 19);
      c7df777321c0fb204483d1da311ed376d.Name = "txtTuThuaSo";
      c7df777321c0fb204483d1da311ed376d.Size = new System.Drawing.Size(35, 22);
      c7df777321c0fb204483d1da311ed376d.TabIndex = 536;
      c7df777321c0fb204483d1da311ed376d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
      c59fd9abbb1e2b58d30c56d4e022658f1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      c59fd9abbb1e2b58d30c56d4e022658f1.Location = new System.Drawing.Point(7, 257);
      c59fd9abbb1e2b58d30c56d4e022658f1.Name = "lbThongBao";
      c59fd9abbb1e2b58d30c56d4e022658f1.Size = new System.Drawing.Size(508, 23);
      c59fd9abbb1e2b58d30c56d4e022658f1.TabIndex = 540;
      c59fd9abbb1e2b58d30c56d4e022658f1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // prbar
      // 
      c01ae082b3568a4efd730726a776ad768.Location = new System.Drawing.Point(0, 283);
      c01ae082b3568a4efd730726a776ad768.Name = "prbar";
      c01ae082b3568a4efd730726a776ad768.Size = new System.Drawing.Size(521, 12);
      c01ae082b3568a4efd730726a776ad768.TabIndex = 537;
      c01ae082b3568a4efd730726a776ad768.Step = 1;
      // 
      // panel2
      // 
      c1ee7e27f44f510bdbb215d8727e1aebe.BackColor = System.Drawing.Color.SteelBlue;
      c1ee7e27f44f510bdbb215d8727e1aebe.Location = new System.Drawing.Point(-2, 380);
      c1ee7e27f44f510bdbb215d8727e1aebe.Name = "panel2";
      c1ee7e27f44f510bdbb215d8727e1aebe.Size = new System.Drawing.Size(541, 8);
      c1ee7e27f44f510bdbb215d8727e1aebe.TabIndex = 575;
      // 
      // panel3
      // 
      c670a52712e5ebf6a0ebabebea9f96ff9.BackColor = System.Drawing.Color.SteelBlue;
      c670a52712e5ebf6a0ebabebea9f96ff9.Location = new System.Drawing.Point(2, 76);
      c670a52712e5ebf6a0ebabebea9f96ff9.Name = "panel3";
      c670a52712e5ebf6a0ebabebea9f96ff9.Size = new System.Drawing.Size(537, 5);
      c670a52712e5ebf6a0ebabebea9f96ff9.TabIndex = 574;
      // 
      // label15
      // 
      c5277662c25a1c19b2ac757b1213fe6fd.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      c5277662c25a1c19b2ac757b1213fe6fd.ForeColor = System.Drawing.Color.SteelBlue;
      c5277662c25a1c19b2ac757b1213fe6fd.Location = new System.Drawing.Point(58, 41);
      c5277662c25a1c19b2ac757b1213fe6fd.Name = "label15";
      c5277662c25a1c19b2ac757b1213fe6fd.Size = new System.Drawing.Size(427, 29);
      c5277662c25a1c19b2ac757b1213fe6fd.TabIndex = 573;
      c5277662c25a1c19b2ac757b1213fe6fd.Text = "Chuyển hồ sơ sang XML, GML";
      c5277662c25a1c19b2ac757b1213fe6fd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // btnToXML
      // 
      c7f1c7b5a42694d5314973f76b0ab61b4.AdjustImageLocation = new System.Drawing.Point(0, 0);
      c7f1c7b5a42694d5314973f76b0ab61b4.BtnShape = LIS.Components.emunType.BtnShape.Rectangle;
      c7f1c7b5a42694d5314973f76b0ab61b4.BtnStyle = LIS.Components.emunType.XPStyle.Default;
      c7f1c7b5a42694d5314973f76b0ab61b4.Location = new System.Drawing.Point(155, 217);
      c7f1c7b5a42694d5314973f76b0ab61b4.Name = "btnToXML";
      c7f1c7b5a42694d5314973f76b0ab61b4.Size = new System.Drawing.Size(357, 26);
      c7f1c7b5a42694d5314973f76b0ab61b4.TabIndex = 538;
      c7f1c7b5a42694d5314973f76b0ab61b4.Text = "Chuyển dữ liệu thuôc tính, hồ sơ quét sang XML";
      c7f1c7b5a42694d5314973f76b0ab61b4.UseVisualStyleBackColor = true;
      c7f1c7b5a42694d5314973f76b0ab61b4.Click += cba9e8ec98ddd805dfe2a6edacdfcd30d;
      // 
      // panel6
      // 
      c8f6f20003eddc68c11f578bf2d6a87bc.BackColor = System.Drawing.Color.SteelBlue;
      c8f6f20003eddc68c11f578bf2d6a87bc.Location = new System.Drawing.Point(536, -3);
      c8f6f20003eddc68c11f578bf2d6a87bc.Name = "panel6";
      c8f6f20003eddc68c11f578bf2d6a87bc.Size = new System.Drawing.Size(3, 390);
      c8f6f20003eddc68c11f578bf2d6a87bc.TabIndex = 616;
      // 
      // frmGMLXML
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(540, 388);
      this.Controls.Add(c23f1e4495c00fcb5670bb73adeb9ce03);
      MaximizeBox = false;
      this.Name = "frmGMLXML";
      this.Text = "XML GML";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmGMLXML_FormClosing);
      c23f1e4495c00fcb5670bb73adeb9ce03.ResumeLayout(false);
      cedb8e660a51468ef95113a137bb55f9e.ResumeLayout(false);
      c24f489139fd72b04499c5864861667aa.ResumeLayout(false);
      cdd788a3a90dc095b89ce5601d4b0ce1f.ResumeLayout(false);
      cdd788a3a90dc095b89ce5601d4b0ce1f.PerformLayout();
      this.ResumeLayout(false);
    }

    private void frmGMLXML_FormClosing(object sender,System.Windows.Forms.FormClosingEventArgs e) {
      fForm = null;
    }

    /// <summary>
    /// Clean up any resources being used
    /// </summary>
    protected override void Dispose(bool disposing) {
      if(disposing&&c2ec45463361423f911fe5df355437339!=null) {
        c2ec45463361423f911fe5df355437339.Dispose();
      }
      base.Dispose( disposing );
    }
  }
}
