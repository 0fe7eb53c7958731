using System;
using System.Windows.Forms;

namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        /// <summary>
        /// Returns the application and certificate fields to the defaults for a new entry. It ends
        /// by calling ResetLandCertificate, so the certificate fields are cleared as well.
        /// </summary>
        private void ResetForm()
        {
            cf28f71da7300a4ac9d1cf835f42eb436.Text = null;
            c5f960efb419c9076bf09d5592f3716ac.Text = null;
            cafb9eade60ab42478196817c8e739b32.Text = null;
            cb967a1d4f6dca242974570cf45626516.Text = "Công nhận QSDĐ như giao đất có thu tiền sử dụng đất";
            cboNguonGocMD1.Text = "Công nhận QSDĐ như giao đất có thu tiền sử dụng đất";
            // ResetLandCertificate sets this same value again, so changing the default means
            // editing both places.
            c12c86e5dc81ba5f0ee5f3587293fa9b0.Text = "CNQ-KTT";
            c7291e2255ef88126b2405a9592c68e7c.Text = null;
            c7131e44b7a9c3f86ae2a8539582f32c5.Text = null;
            cfb4a4d480c8786337e4b7619efe7793d.Text = null;
            c26ed9baad6b4bd2acf24d19a23be6702.Text = null;
            cdedf9acc8073fe6eafba20bfd92c73e3.Text = null;
            ca10e9fbe5fdf0a1ccce368afe4d3452e.Text = null;
            c5c206a443a4df140f191529e78f9c88d.Text = null;
            c54cd29098197b56529691f0d63c3448d.Text = null;
            cb97392829731edd5fdc957e24b306ee1.Text = null;
            c0771444faec090cf07ab8661b6d0391b.Text = null;
            cf2210245c4d181802495578bcdd7d82b.Text = null;
            c4145488caf409e6f2e7c36acda613a72.Text = null;
            c21f17dfdc110f49d2432a680721b4915.Text = null;
            c03fb1fe4bf1d5ec8fe9bd65d3a97349b.Text = null;
            c17d1b85cc681c651678ac69871cf2b6c.Text = null;
            ce1bef0579eb3bb80b2c92ccce0e85ac7.Text = null;
            cd0d3ea1ea1bbf37f58c0b013d98920c7.Text = null;
            cf350f945e63b0363e936a6a0db9a96c9.Text = null;
            c62fbff68ddcc9d3e815ec23b17cd8210.Text = null;
            c3b0fc012a65de3800ce21e52728c6d27.Text = null;
            ce58e1fbcaa359ab0e6ebcfcdfab27fc1.Text = null;
            cc026ca49b268630fbff0bd8d017e0781.Text = null;
            c3b0fc012a65de3800ce21e52728c6d27.Text = null;
            c9228a4e56e276517c7ffbfbc754ee11e.Text = null;
            cfb034f78f06c22f5866ddeb1c295baca.Text = null;
            txtHanSuDungThuaMoi.Text = null;
            c4808dcae6f9564c916351006c45f9904.Text = null;
            ce0765fed7129c0240caf3e492819a78b.Text = null;
            c6cfe6c2f5558b1efb2f1d2bcbf77c9ae.Text = null;
            c2db76b5a09b195c29d68d83bf8280222.Text = null;
            c9ea70b67b6e9a744988d136868aeeca2.Text = null;
            txtMucDichChiTietThuaMoi.Text = null;
            c9d0340221e3289fd4e0aba41ea0eb4fd.Text = null;
            c9ea70b67b6e9a744988d136868aeeca2.Text = null;
            cbb411bf610331610d06423764227e1cb.Text = null;
            c3c559ebed1a8f80a2ea29b620f0261a8.Text = null;
            ca7d5bd236c6c0f69a8a5545fecf612c2.Text = null;
            c8da4fec9e7b30cfcc05c211526e9b7b2.Text = null;
            // The value is set before the display text. If the list lacks "11", the text line
            // still leaves the intended caption in the box.
            cfea9a2fcd1c27a8b542a7b76ee2d1683.SelectedValue = "11";
            cfea9a2fcd1c27a8b542a7b76ee2d1683.Text = "GCN 2014 theo NĐ 43/NĐ-CP";
            cb1ae5ebca999212e824a81bf077e3fbc.SelectedValue = 0;
            cc868897c68935615ee7d1046b8a15905.Text = "CH";
            c46cff620d144093f01ed9be1be6065df.Checked = true;
            chkDuDieuKienCapGiay.Checked = true;
            c42a4170b2be32b7595e63888d7bf9e3c.Checked = false;
            cd1ee2b8fe657b975185e46b2cb102735.Checked = true;
            c6a9c9f7b8f98c8f78be924bdb9b21b96.Text = null;
            cboHinhThucSoHuu.SelectedValue = "5";
            // Hiding this group switches off the area summary in ReportC and Reportcc.
            ca773cf0f5b3b80b092c4f576e423acdc.Visible = false;
            c78a46d0e768ce64d525efd373cc50c8b.Text = null;
            cfdcb1fb2dd174a123556c17f126f8d90.Text = null;
            ResetLandCertificate();
        }
        private void ResetSearch()
        {
            txtSoBienNhan.Text = null;
            txtNgayBienNhan.Text = null;
            c1b6d13e2a530e51fcf0d6cccdf2e1edc.Text = null;
            txtKhuVuc.Text = null;
            txtViTri.Text = null;
            txtPhamVi.Text = null;
            txtLoaiDuong.Text = null;
            txtSoVanBanThue.Text = null;
            c3f7b6788494c2e527450a4e13709534d.Text = null;
            cbe71b58327074dda27cb77e86ab1bfcd.Text = null;
        }

        /// <summary>
        /// Clears the certificate and purpose fields and unticks their checkboxes. It does not
        /// change which purpose fields are visible.
        /// </summary>
        void ResetLandCertificate()
        {
            c0a481b7b38526531db70070daa45a490.Checked = false;
            c0e89d1783f7f0317ba8e769c0ba3b2fa.Checked = false;
            // This clears the first purpose, which both report methods use as the start of their
            // text.
            cd6dd7de756234320d0e3d69744e1dc93.Text = "";
            cd619d45efeeb3afe12bc6dbe62dd84c1.Text = null;
            ccfa378ea4fdb733f4c4308a08d81babd.Text = null;
            c1002a0857f2452406fe5dfe845246680.Text = null;
            c12c86e5dc81ba5f0ee5f3587293fa9b0.Text = "CNQ-KTT";
            ca10e9fbe5fdf0a1ccce368afe4d3452e.Text = null;
            c506d096a8bb65db2ad6ed922278a9ba9.Text = null;
            c7c139174acdd2b2de50ea346c3f59d36.Text = null;
            ca1dbc5a9649fdec50dcd2a8838cdb18d.Text = null;
            caa6641fff6af0cfc53da3ac92c0e86cd.Text = null;
            cc30ae90176282c6924fa5187f3fc02c5.Text = null;
            c00c01b3e5bdf672d9253d84d0cd1d97a.Text = null;
            c8c1f6a48cb7f9be827416d7cf91adbcf.Text = null;
            c5113bd5d06ed5283d0d18d1a89597e84.Text = null;
            c720a9365227ed912ade79dd5d2bbf5a5.Text = null;
            ca23a20c30ffeebb2947be50ab371678c.Text = null;
            c84ce7db17008d5059e92a8ed10448c8a.Text = null;
            c5df4883b3630ff1c0afb88062236aed0.Text = null;
            c1ad8663679961edfab93e71a7bf3fcb1.Text = null;
            c35044ffa2c5a73c523e5b3a4e30477eb.Text = null;
            c2a9e8872766a6b8ac3dbb8632f62f480.Text = null;
            chkSuDungChung1.Checked = false;
            chkSuDungChung2.Checked = false;
            chkSuDungChung3.Checked = false;
            c846a06dde36d3adefcbf9825f9945e6c.Text = null;
            c073d0d2d8e0230939f2ba20928141560.Text = null;
            c568f3b87b0e860eb54ee2eb50476d392.Text = null;
        }

        /// <summary>
        /// Shows the fields for both the second and third purposes and relabels the group to match.
        /// </summary>
        void ShowMucDichSuDung3()
        {
            c0e89d1783f7f0317ba8e769c0ba3b2fa.Visible = false;
            cce770de54b1778c292b75804687191f2.Visible = false;
            // The checkbox hidden just above is also unticked, so a box the user can no longer see
            // never stays ticked.
            c0e89d1783f7f0317ba8e769c0ba3b2fa.Checked = false;
            c6ca11e0be273707afd694ca1cfee6116.Visible = true;
            c515e31b7ba0005a4fcc1b4e703635a8c.Visible = true;
            ca773cf0f5b3b80b092c4f576e423acdc.Text = "Mục đích sử dụng 2, 3";
            c720a9365227ed912ade79dd5d2bbf5a5.Visible = true;
            ca23a20c30ffeebb2947be50ab371678c.Visible = true;
            c84ce7db17008d5059e92a8ed10448c8a.Visible = true;
            c5df4883b3630ff1c0afb88062236aed0.Visible = true;
            c1ad8663679961edfab93e71a7bf3fcb1.Visible = true;
            c35044ffa2c5a73c523e5b3a4e30477eb.Visible = true;
            c2a9e8872766a6b8ac3dbb8632f62f480.Visible = true;
            cfe186269c0a74141be3c0d09c62bb572.Visible = true;
            c7e7fe749e7c465213bed929dc0030a9a.Visible = true;
            c3ea985b18afc8fef03dd4f1fb859fec0.Visible = true;
            ce9f1a67c7e410cd03c125a8954aa9295.Visible = true;
            c24f8edcdc2ee913052628f0a23987337.Visible = true;
            ceeba8634f7b78f58cf9412b21582f536.Visible = true;
            cdfdc5dbff6943762fcd796964a69aada.Visible = true;
            c28cd985f5f84cfd77523fe5d2ebd5b30.Visible = true;
            c72530f15d3ef3afdd655f3410a90bb12.Visible = true;
        }

        /// <summary>
        /// Goes back to showing only the second purpose. Values typed into the third-purpose fields
        /// are kept, not cleared.
        /// </summary>
        void HideMucDichSuDung3()
        {
            c0e89d1783f7f0317ba8e769c0ba3b2fa.Visible = true;
            cce770de54b1778c292b75804687191f2.Visible = true;
            ca773cf0f5b3b80b092c4f576e423acdc.Text = "Mục đích sử dụng 2";
            // Hiding these fields does not clear them. ReportC and Reportcc skip
            // c35044ffa2c5a73c523e5b3a4e30477eb while it is hidden, so an old third-purpose area
            // is left out of the printed text.
            c720a9365227ed912ade79dd5d2bbf5a5.Visible = false;
            ca23a20c30ffeebb2947be50ab371678c.Visible = false;
            c84ce7db17008d5059e92a8ed10448c8a.Visible = false;
            c5df4883b3630ff1c0afb88062236aed0.Visible = false;
            c1ad8663679961edfab93e71a7bf3fcb1.Visible = false;
            c35044ffa2c5a73c523e5b3a4e30477eb.Visible = false;
            c2a9e8872766a6b8ac3dbb8632f62f480.Visible = false;
            cfe186269c0a74141be3c0d09c62bb572.Visible = false;
            c7e7fe749e7c465213bed929dc0030a9a.Visible = false;
            c3ea985b18afc8fef03dd4f1fb859fec0.Visible = false;
            ce9f1a67c7e410cd03c125a8954aa9295.Visible = false;
            c24f8edcdc2ee913052628f0a23987337.Visible = false;
            ceeba8634f7b78f58cf9412b21582f536.Visible = false;
            cdfdc5dbff6943762fcd796964a69aada.Visible = false;
            c28cd985f5f84cfd77523fe5d2ebd5b30.Visible = false;
            c72530f15d3ef3afdd655f3410a90bb12.Visible = false;
            c6ca11e0be273707afd694ca1cfee6116.Visible = false;
            c515e31b7ba0005a4fcc1b4e703635a8c.Visible = false;
        }

        /// <summary>
        /// Builds the print text for land-use purposes and their areas. It starts from the first
        /// purpose name, after mapping it through ce4bd6ad0470ecceacf52a7d0837df7db. Areas are
        /// added only while the extra-purpose group is visible, so with that group hidden the
        /// result is just the purpose name.
        /// </summary>
        private string ReportC()
        {
            string s = ce4bd6ad0470ecceacf52a7d0837df7db(cd6dd7de756234320d0e3d69744e1dc93.Text.Trim());
            double TSAC = 0, tssr = 0, TSAVP = 0, TSAT = 0; ;
            // Any field that fails to parse leaves its value at 0. Blank or non-numeric text
            // therefore counts as "no area", and its part is left out of the text.
            bool check = double.TryParse(cafb9eade60ab42478196817c8e739b32.Text.Trim(), out TSAC);
            bool CTVS = double.TryParse(c506d096a8bb65db2ad6ed922278a9ba9.Text.Trim(), out tssr);
            bool CTT = double.TryParse(c8c1f6a48cb7f9be827416d7cf91adbcf.Text.Trim(), out TSAVP);
            bool CTVP = double.TryParse(c35044ffa2c5a73c523e5b3a4e30477eb.Text.Trim(), out TSAT);
            if (!c35044ffa2c5a73c523e5b3a4e30477eb.Visible)
                TSAT = 0;
            // ResetForm hides this group, so after a reset no area text is added until the group
            // is shown again.
            if (ca773cf0f5b3b80b092c4f576e423acdc.Visible == true)
            {
                // The first purpose gets its area only when a second or third area is positive. A
                // single-purpose parcel prints just the name, without ": area".
                if (TSAVP > 0 || TSAT > 0)
                    s = s + ": " + tssr + cb6eff59e9c5bd4403f35c4d868a98827;
                if (TSAVP > 0)
                {
                    s = s + "; " + ce4bd6ad0470ecceacf52a7d0837df7db(c7c139174acdd2b2de50ea346c3f59d36.Text) + ": " + TSAVP + cb6eff59e9c5bd4403f35c4d868a98827;
                }
                // The third purpose is appended whenever its fields are shown and its own area is
                // positive, even if the second area is 0. With areas 0 and 40, the text reads
                // "first: X; third: 40" with no second part.
                if (TSAT > 0)
                {
                    s = s + "; " + ce4bd6ad0470ecceacf52a7d0837df7db(c720a9365227ed912ade79dd5d2bbf5a5.Text) + ": " + TSAT + cb6eff59e9c5bd4403f35c4d868a98827;
                }
            }
            return s;
        }

        /// <summary>
        /// This is a variant of ReportC that prints the text typed in the fields rather than the
        /// parsed numbers. The parsed values serve only to decide which parts appear.
        /// </summary>
        private string Reportcc()
        {
            // With the group hidden or no positive extra area, the result is just this field's
            // trimmed text, with no purpose name.
            string s = ca10e9fbe5fdf0a1ccce368afe4d3452e.Text.Trim();
            double TSAC = 0, tssr = 0, TSAVP = 0, TSAT = 0;
            bool check = double.TryParse(cafb9eade60ab42478196817c8e739b32.Text.Trim(), out TSAC);
            bool CTVS = double.TryParse(c506d096a8bb65db2ad6ed922278a9ba9.Text.Trim(), out tssr);
            bool CTT = double.TryParse(c8c1f6a48cb7f9be827416d7cf91adbcf.Text.Trim(), out TSAVP);
            bool CTVP = double.TryParse(c35044ffa2c5a73c523e5b3a4e30477eb.Text.Trim(), out TSAT);
            if (!c35044ffa2c5a73c523e5b3a4e30477eb.Visible)
                TSAT = 0;
            if (ca773cf0f5b3b80b092c4f576e423acdc.Visible == true)
            {
                // Here s is replaced rather than appended to, so the purpose name appears in front
                // of the first field only when an extra part follows.
                if (TSAVP > 0 || TSAT > 0)
                    s = ce4bd6ad0470ecceacf52a7d0837df7db(cd6dd7de756234320d0e3d69744e1dc93.Text.Trim()) + ": " + ca10e9fbe5fdf0a1ccce368afe4d3452e.Text.Trim();
                if (TSAVP > 0)
                {
                    // This prints the raw text of c00c01b3e5bdf672d9253d84d0cd1d97a, while the
                    // check above used c8c1f6a48cb7f9be827416d7cf91adbcf. The printed text and the
                    // tested value therefore come from different fields.
                    s = s + "; " + ce4bd6ad0470ecceacf52a7d0837df7db(c7c139174acdd2b2de50ea346c3f59d36.Text) + ": " + c00c01b3e5bdf672d9253d84d0cd1d97a.Text.Trim();
                }
                if (TSAT > 0)
                {
                    s = s + "; " + ce4bd6ad0470ecceacf52a7d0837df7db(c720a9365227ed912ade79dd5d2bbf5a5.Text) + ": " + c1ad8663679961edfab93e71a7bf3fcb1.Text.Trim();
                }
            }
            return s;
        }
    }
}
