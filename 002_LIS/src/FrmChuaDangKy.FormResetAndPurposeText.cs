/*
 * Resets the form's input controls to their defaults and builds the print text for the land-use
 * purposes. ResetForm clears the parcel fields, restores the default selections, hides grpMucDich2
 * and then calls ResetLandCertificate. ShowMucDichSuDung3 and HideMucDichSuDung3 switch the
 * third-purpose row on and off. ReportC and Reportcc read the shown state: both add extra purposes
 * only while grpMucDich2 is visible and ignore the third area while txtDienTich3 is hidden. After
 * a reset, both reports therefore return only the first-purpose value.
 */
using System;
using System.Windows.Forms;

namespace LIS
{
    public partial class FrmChuaDangKy : Form
    {
        /// <summary>
        /// Puts the form back to a new-entry state, with fixed default texts, selections and
        /// checkboxes instead of blanks for some controls. Because it hides grpMucDich2, ReportC
        /// and Reportcc produce single-purpose text until that group is shown again.
        /// </summary>
        private void ResetForm()
        {
            txtSoTo.Text = null;
            txtSoThua.Text = null;
            txtDienTichThua.Text = null;
            cb967a1d4f6dca242974570cf45626516.Text = "Công nhận QSDĐ như giao đất có thu tiền sử dụng đất";
            cboNguonGocMD1.Text = "Công nhận QSDĐ như giao đất có thu tiền sử dụng đất";
            txtNguonGoc1.Text = "CNQ-KTT";
            c7291e2255ef88126b2405a9592c68e7c.Text = null;
            c7131e44b7a9c3f86ae2a8539582f32c5.Text = null;
            cfb4a4d480c8786337e4b7619efe7793d.Text = null;
            c26ed9baad6b4bd2acf24d19a23be6702.Text = null;
            cdedf9acc8073fe6eafba20bfd92c73e3.Text = null;
            txtHanSuDung1.Text = null;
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
            // SelectedValue is set first and Text after it, so the caption shown ends up as the
            // fixed string even if no item with value "11" is found.
            cboLoaiGCN.SelectedValue = "11";
            cboLoaiGCN.Text = "GCN 2014 theo NĐ 43/NĐ-CP";
            cboLoaiDonDK.SelectedValue = 0;
            cc868897c68935615ee7d1046b8a15905.Text = "CH";
            chkCapNhatMDSD.Checked = true;
            chkDuDieuKienCapGiay.Checked = true;
            c42a4170b2be32b7595e63888d7bf9e3c.Checked = false;
            cd1ee2b8fe657b975185e46b2cb102735.Checked = true;
            c6a9c9f7b8f98c8f78be924bdb9b21b96.Text = null;
            cboHinhThucSoHuu.SelectedValue = "5";
            // Hiding the group here is what makes both report methods skip every area check after
            // a reset.
            grpMucDich2.Visible = false;
            c78a46d0e768ce64d525efd373cc50c8b.Text = null;
            cfdcb1fb2dd174a123556c17f126f8d90.Text = null;
            // This runs last, so its values win for any control set in both places. txtNguonGoc1,
            // for example, ends up as "CNQ-KTT" either way.
            ResetLandCertificate();
        }
        /// <summary>
        /// Clears only the receipt and lookup text fields. Unlike ResetForm, it leaves the purpose
        /// rows, checkboxes and group visibility as they are.
        /// </summary>
        private void ResetSearch()
        {
            txtSoBienNhan.Text = null;
            txtNgayBienNhan.Text = null;
            txtLoaiHoSo.Text = null;
            txtKhuVuc.Text = null;
            txtViTri.Text = null;
            txtPhamVi.Text = null;
            txtLoaiDuong.Text = null;
            txtSoVanBanThue.Text = null;
            c3f7b6788494c2e527450a4e13709534d.Text = null;
            cbe71b58327074dda27cb77e86ab1bfcd.Text = null;
        }

        /// <summary>
        /// Clears all three purpose rows and their shared-use checkboxes, but leaves their
        /// visibility alone. A third row that is shown stays shown, now empty.
        /// </summary>
        void ResetLandCertificate()
        {
            c0a481b7b38526531db70070daa45a490.Checked = false;
            chkDienTichConLai.Checked = false;
            txtMucDich1.Text = "";
            txtMucDichQuyHoach1.Text = null;
            txtMucDichGCN1.Text = null;
            txtMucDichChiTiet1.Text = null;
            txtNguonGoc1.Text = "CNQ-KTT";
            txtHanSuDung1.Text = null;
            txtDienTich1.Text = null;
            cboMucDich2.Text = null;
            txtMucDichQuyHoach2.Text = null;
            txtMucDichGCN2.Text = null;
            txtMucDichChiTiet2.Text = null;
            txtHanSuDung2.Text = null;
            txtDienTich2.Text = null;
            cboNguonGocMD2.Text = null;
            cboMucDich3.Text = null;
            txtMucDichQuyHoach3.Text = null;
            txtMucDichGCN3.Text = null;
            txtMucDichChiTiet3.Text = null;
            txtHanSuDung3.Text = null;
            txtDienTich3.Text = null;
            cboNguonGocMD3.Text = null;
            chkSuDungChung1.Checked = false;
            chkSuDungChung2.Checked = false;
            chkSuDungChung3.Checked = false;
            txtMSMucDich1.Text = null;
            txtMSMucDich2.Text = null;
            txtMSMucDich3.Text = null;
        }

        /// <summary>
        /// Shows every control of the third purpose row and renames the group caption to cover
        /// purposes 2 and 3.
        /// </summary>
        void ShowMucDichSuDung3()
        {
            chkDienTichConLai.Visible = false;
            lblDienTichConLai.Visible = false;
            // chkDienTichConLai is unchecked as well as hidden, so a checked state cannot carry
            // over while the third row is in use.
            chkDienTichConLai.Checked = false;
            chkMucDichChinh3.Visible = true;
            lblMucDichChinh3.Visible = true;
            grpMucDich2.Text = "Mục đích sử dụng 2, 3";
            cboMucDich3.Visible = true;
            txtMucDichQuyHoach3.Visible = true;
            txtMucDichGCN3.Visible = true;
            txtMucDichChiTiet3.Visible = true;
            txtHanSuDung3.Visible = true;
            txtDienTich3.Visible = true;
            cboNguonGocMD3.Visible = true;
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
        /// Reverses ShowMucDichSuDung3 for visibility and caption only.
        /// </summary>
        void HideMucDichSuDung3()
        {
            // The checkbox comes back unchecked, because ShowMucDichSuDung3 cleared it and this
            // method does not restore it.
            chkDienTichConLai.Visible = true;
            lblDienTichConLai.Visible = true;
            grpMucDich2.Text = "Mục đích sử dụng 2";
            // Hiding these fields does not clear them. ReportC and Reportcc skip
            // txtDienTich3 while it is hidden, so an old third-purpose area
            // is left out of the printed text.
            cboMucDich3.Visible = false;
            txtMucDichQuyHoach3.Visible = false;
            txtMucDichGCN3.Visible = false;
            txtMucDichChiTiet3.Visible = false;
            txtHanSuDung3.Visible = false;
            txtDienTich3.Visible = false;
            cboNguonGocMD3.Visible = false;
            cfe186269c0a74141be3c0d09c62bb572.Visible = false;
            c7e7fe749e7c465213bed929dc0030a9a.Visible = false;
            c3ea985b18afc8fef03dd4f1fb859fec0.Visible = false;
            ce9f1a67c7e410cd03c125a8954aa9295.Visible = false;
            c24f8edcdc2ee913052628f0a23987337.Visible = false;
            ceeba8634f7b78f58cf9412b21582f536.Visible = false;
            cdfdc5dbff6943762fcd796964a69aada.Visible = false;
            c28cd985f5f84cfd77523fe5d2ebd5b30.Visible = false;
            c72530f15d3ef3afdd655f3410a90bb12.Visible = false;
            chkMucDichChinh3.Visible = false;
            lblMucDichChinh3.Visible = false;
        }

        /// <summary>
        /// Builds the print text for land-use purposes and their areas. It starts from the first
        /// purpose name, after mapping it through GetTenLoaiDat. Areas are
        /// added only while the extra-purpose group is visible, so with that group hidden the
        /// result is just the purpose name.
        /// </summary>
        private string ReportC()
        {
            // Trim is applied before the lookup, so stray spaces around the first purpose do not
            // change the name returned.
            string s = GetTenLoaiDat(txtMucDich1.Text.Trim());
            double TSAC = 0, tssr = 0, TSAVP = 0, TSAT = 0; ;
            // A failed parse leaves 0, so an empty or non-numeric area is treated as absent and
            // never printed. TSAC is filled here but plays no part in the result.
            double.TryParse(txtDienTichThua.Text.Trim(), out TSAC);
            double.TryParse(txtDienTich1.Text.Trim(), out tssr);
            double.TryParse(txtDienTich2.Text.Trim(), out TSAVP);
            double.TryParse(txtDienTich3.Text.Trim(), out TSAT);
            // Zeroing here is the mechanism that keeps a hidden but still filled third area out of
            // the text.
            if (!txtDienTich3.Visible)
                TSAT = 0;
            if (grpMucDich2.Visible == true)
            {
                // The first area is printed only when at least one other area is positive. For
                // example, with areas 70 and 30 and a 0 third area, the text is "name1: 70" plus
                // strDonViDienTich, then "; name2: 30" plus strDonViDienTich. With both extra
                // areas 0, only the first name is returned, even if the group is visible. Numbers
                // are formatted with the default double-to-string conversion of the current
                // culture.
                if (TSAVP > 0 || TSAT > 0)
                    s = s + ": " + tssr + strDonViDienTich;
                if (TSAVP > 0)
                {
                    s = s + "; " + GetTenLoaiDat(cboMucDich2.Text) + ": " + TSAVP + strDonViDienTich;
                }
                // The third purpose is appended whenever its fields are shown and its own area is
                // positive, even if the second area is 0. With areas 0 and 40, the text reads
                // "first: X; third: 40" with no second part.
                if (TSAT > 0)
                {
                    s = s + "; " + GetTenLoaiDat(cboMucDich3.Text) + ": " + TSAT + strDonViDienTich;
                }
            }
            return s;
        }

        /// <summary>
        /// Builds matching text for the purpose usage terms (the HanSuDung fields). It uses the
        /// same area and visibility tests as ReportC, so both texts list the same purposes in the
        /// same order.
        /// </summary>
        private string Reportcc()
        {
            // With no qualifying extra purpose, the result is the raw first term with no purpose
            // name in front of it. This is the case after ResetForm, or when both extra areas are
            // 0 or cannot be parsed.
            string s = txtHanSuDung1.Text.Trim();
            double TSAC = 0, tssr = 0, TSAVP = 0, TSAT = 0;
            bool check = double.TryParse(txtDienTichThua.Text.Trim(), out TSAC);
            double.TryParse(txtDienTich1.Text.Trim(), out tssr);
            double.TryParse(txtDienTich2.Text.Trim(), out TSAVP);
            double.TryParse(txtDienTich3.Text.Trim(), out TSAT);
            if (!txtDienTich3.Visible)
                TSAT = 0;
            if (grpMucDich2.Visible == true)
            {
                if (TSAVP > 0 || TSAT > 0)
                    s = GetTenLoaiDat(txtMucDich1.Text.Trim()) + ": " + txtHanSuDung1.Text.Trim();
                if (TSAVP > 0)
                {
                    // This prints the raw text of txtHanSuDung2, while the
                    // check above used txtDienTich2. The printed text and the
                    // tested value therefore come from different fields.
                    s = s + "; " + GetTenLoaiDat(cboMucDich2.Text) + ": " + txtHanSuDung2.Text.Trim();
                }
                if (TSAT > 0)
                {
                    // As in ReportC, the third part can appear without a second part, for example
                    // when the second area is 0 and the third area is 40.
                    s = s + "; " + GetTenLoaiDat(cboMucDich3.Text) + ": " + txtHanSuDung3.Text.Trim();
                }
            }
            return s;
        }
    }
}
