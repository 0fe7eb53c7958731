/*
 * Loads one land parcel record from the ThuaDat table into the registration form, chosen by map
 * sheet number, parcel number and the current commune code, covering parcel, land-use purpose,
 * house, tree and forest fields. ReNewInfo clears the parcel and house controls, opens the shared
 * connection and reads the first matching row. It copies the columns into text boxes, check boxes
 * and combo boxes, and calls Function helpers on the same open connection to turn stored codes
 * into names or list values. A land-use string of '+'-joined codes is split across up to three
 * purpose panels, with their areas derived from the total. Owners are loaded and buttons refreshed
 * only when a row is found, and isReady stays false for the whole load until the finally block
 * sets it back to true.
 */
namespace LIS
{
    using A;
    using LIS.Components;
    using System;
    using System.Data.OleDb;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FrmDangKy : Form
    {
        /// <summary>
        /// ssh and stb are bound to SH_BD and Ma_Thua in the query and are passed on to LoadOwners,
        /// but the sheet and parcel text boxes and all labels are filled from the mapSheetNumber
        /// and parcelNumber fields, so the numbers shown come from those fields, not from the
        /// arguments.
        /// </summary>
        private void ReNewInfo(string ssh, string stb)
        {
            // isReady is cleared before any control changes and restored only in the finally
            // block, so it stays false for the whole time the controls are cleared and refilled,
            // whether the load ends normally or through an exception.
            isReady = false;
            // Clearing first means that when no row matches, the form is left empty rather than
            // still showing the previous parcel.
            ClearParcelControls();
            ClearHouseControls();
            string landUseCodes = "";
            command = new System.Data.OleDb.OleDbCommand();
            // These two boxes are filled before the query runs, so they show the requested numbers
            // even when no row is found.
            txtSheetNumber.Text = mapSheetNumber;
            txtParcelNumber.Text = parcelNumber;
            // The connection is opened here and closed only at the end of the method, also when an
            // exception is thrown in between, together with the command and reader.
            dbConnect.oConnect.Open();
            try
            {
            sqlText = "Select * From ThuaDat Where SH_BD = ? and Ma_Thua = ?";
            string baseSql = sqlText;
            // The Ma_Xa condition limits the match to the commune code held in
            // GlobalDefining.strMaXa, so a sheet and parcel pair from another commune is not
            // loaded.
            sqlText = baseSql + "    and Ma_Xa = ? ";
            command = new OleDbCommand(sqlText, dbConnect.oConnect);
            // OleDb binds the ? placeholders by position, not by name, so these three AddWithValue
            // calls must stay in the same order as SH_BD, Ma_Thua and Ma_Xa in the SQL text; the
            // "@..." names act only as labels.
            command.Parameters.AddWithValue("@SH_BD", ssh);
            command.Parameters.AddWithValue("@Ma_Thua", stb);
            command.Parameters.AddWithValue("@Ma_Xa", GlobalDefining.strMaXa);
            // The reader stays open through the whole block below, and every helper lookup is
            // handed the same open connection.
            reader = command.ExecuteReader();
            // Only the first matching row is read. With no match, the whole block is skipped, so
            // owners are not loaded and RefreshButtons is not called.
            if (reader.Read())
            {
                Function function = new Function();
                // For sheet 12 and parcel 34, for example, lblSheetParcel becomes "Tờ số: 12, thửa
                // đất số: 34".
                this.lblParcelCode.Text = "Mã thửa đất: " + function.BuildParcelCode(this.mapSheetNumber, this.parcelNumber);
                this.lblScanTitle.Text = "Hồ sơ quét thửa đất số:   " + this.parcelNumber + " (" + this.mapSheetNumber + ")";
                this.lblMapSheetParcel.Text = "Tờ bản đồ số: " + this.mapSheetNumber + ", thửa đất số: " + this.parcelNumber;
                this.lblSheetParcel.Text = "Tờ số: " + this.mapSheetNumber + ", thửa đất số: " + this.parcelNumber;
                // A DBNull column turns into an empty string through ToString, so null columns
                // show as empty boxes rather than failing.
                this.cboApplicationType.SelectedValue = this.reader["LoaiDon"].ToString();
                this.txtArea.Text = this.reader["Dien_Tich"].ToString();
                this.txtLegalArea.Text = this.reader["DienTichPhapLy"].ToString();
                // landUseCodes keeps the raw Ma_MDSD string, because txtLandUseCode is later
                // overwritten with only the first code when the parcel has several purposes.
                landUseCodes = this.reader["Ma_MDSD"].ToString();
                this.txtOrigin.Text = this.reader["NguonGoc"].ToString();
                this.txtLandUseCode.Text = this.reader["Ma_MDSD"].ToString();
                this.txtPlannedLandUse.Text = this.reader["MDSDQuyHoach"].ToString();
                this.txtInventoryLandUse.Text = this.reader["MDSDKiemKe"].ToString();
                this.txtLandUseDetail.Text = this.reader["MDSDChiTiet"].ToString();
                this.txtOldLandUse.Text = this.reader["MDSDCu"].ToString();
                this.txtOldSheet.Text = this.reader["ToCu"].ToString();
                this.txtOldParcel.Text = this.reader["ThuaCu"].ToString();
                this.txtParcelNo.Text = this.reader["ThuaSo"].ToString();
                this.txtOldArea.Text = this.reader["DienTichCu"].ToString();
                this.txtUsageTerm.Text = this.reader["HanSuDung"].ToString();
                this.txtOriginCode.Text = this.reader["NguonGocTat"].ToString();
                this.txtUseRestriction.Text = this.reader["HanCheQSDD"].ToString();
                this.txtAdjacentRestriction.Text = this.reader["HanCheQSDThuaLienKe"].ToString();
                this.txtOldSerialNumber.Text = this.reader["SoPhatHanhCu"].ToString();
                this.txtOldRegisterNumber.Text = this.reader["SoVaoSoGCNCu"].ToString();
                this.txtOldIssueDate.Text = this.reader["NgayCapCu"].ToString();
                this.txtOldIssuer.Text = this.reader["CoQuanCapCu"].ToString();
                this.txtOldMapYear.Text = this.reader["NamThanhLapBDCu"].ToString();
                this.txtReason.Text = this.reader["LyDo"].ToString();
                this.txtAttachedDocuments.Text = this.reader["GiayToKemTheo"].ToString();
                this.txtChangeHistory.Text = this.reader["QuaTrinhThayDoi"].ToString();
                this.txtUseChangeDate.Text = this.reader["NgayThayDoiSuDungDat"].ToString();
                this.txtFirstRegistrationDate.Text = this.reader["NgayDangKyLanDau"].ToString();
                this.txtCertificateDate.Text = this.reader["NgayCapGCN"].ToString();
                this.txtCadastreEntryDate.Text = this.reader["NgayVaoSoDiaChinh"].ToString();
                this.txtCertificateSerial.Text = this.reader["SoPhatHanhGCN"].ToString();
                this.txtCertificateNumber.Text = this.reader["SoGCN"].ToString();
                this.txtCertificateIssuer.Text = this.reader["NoiCapGCN"].ToString();
                this.cboOwnershipForm.SelectedValue = this.reader["HinhThucSoHuu"].ToString();
                this.txtLegalBasis.Text = this.reader["CanCuPhapLy"].ToString();
                this.txtChangeTime.Text = this.reader["ThoiDiemBienDong"].ToString();
                this.txtUseStartTime.Text = this.reader["ThoiDiemSuDungDat"].ToString();
                this.txtNote.Text = this.reader["GhiChu"].ToString();
                this.txtOldResidentialArea.Text = this.reader["DienTichThoCu"].ToString();
                this.txtOldUsageTerm.Text = this.reader["HanSuDungCu"].ToString();
                this.txtOldBarcode.Text = this.reader["MaVachCu"].ToString();
                // Convert.ToBoolean on a string accepts only "True" or "False" (any case,
                // surrounding blanks allowed). An empty string from a null column, or text such as
                // "1", throws FormatException, which ends the load through the finally block.
                this.chkEligible.Checked = Convert.ToBoolean(this.reader["DuDieuKienCapGiay"].ToString());
                this.chkRegistered.Checked = Convert.ToBoolean(this.reader["DaDangKy"].ToString());
                this.chkResidentialZone.Checked = Convert.ToBoolean(this.reader["KhuDanCu"].ToString());
                this.txtPartialTransfer.Text = this.reader["ChuyenMotPhanDT"].ToString();
                this.txtSplitFromParcel.Text = this.reader["ThuaCuTach"].ToString();
                this.txtOldUsageTerm.Text = this.reader["HanSuDungCu"].ToString();
                this.txtOldUser.Text = this.reader["NguoiSDCu"].ToString();
                this.txtOldAddress.Text = this.reader["DiaChiCu"].ToString();
                this.txtOldOwnerAddress.Text = this.reader["DiaChiChuCu"].ToString();
                this.txtIneligibleReason.Text = this.reader["ChuaDuDieuKien"].ToString();
                this.txtOriginDocuments.Text = this.reader["GiayToVeNguonGoc"].ToString();
                this.txtFinancialObligation.Text = this.reader["NghiaVuTaiChinh"].ToString();
                // When a place code is stored, the box shows the code and the name found by
                // GetPlaceName. Otherwise both the code and name boxes are cleared together.
                if (this.reader["Dia_Danh"].ToString() != string.Empty)
                {
                    this.txtPlaceCode.Text = this.reader["Dia_Danh"].ToString();
                    this.txtPlaceName.Text = function.GetPlaceName(this.dbConnect.oConnect, this.reader["Dia_Danh"].ToString());
                }
                else
                {
                    this.txtPlaceName.Text = string.Empty;
                    this.txtPlaceCode.Text = string.Empty;
                }
                if (this.reader["KyHieuBienDong"].ToString() != string.Empty)
                {
                    this.txtChangeCode.Text = this.reader["KyHieuBienDong"].ToString();
                    // GetChangeTypeCode maps the stored change symbol to the value the change-type
                    // combo uses. An empty result leaves the combo's current selection as it was.
                    string changeTypeCode = function.GetChangeTypeCode(this.dbConnect.oConnect, this.reader["KyHieuBienDong"].ToString());
                    if (changeTypeCode != "")
                    {
                        this.cboChangeType.SelectedValue = changeTypeCode;
                    }
                }
                else
                {
                    this.txtChangeCode.Text = string.Empty;
                    this.cboChangeType.Text = string.Empty;
                }
                // With no certificate type stored, cboCertificateType keeps whatever selection it
                // had. This differs from the registration batch below, which is cleared with
                // SelectedIndex -1.
                if (this.reader["MSLoaiGCN"].ToString() != string.Empty)
                {
                    this.cboCertificateType.SelectedValue = this.reader["MSLoaiGCN"].ToString();
                }
                if (this.reader["MSDotDangKy"].ToString() != string.Empty)
                {
                    this.cboRegistrationBatch.SelectedValue = this.reader["MSDotDangKy"].ToString();
                }
                else
                {
                    this.cboRegistrationBatch.SelectedIndex = -1;
                }
                // Both "1" and "-1" count as set, so either stored form of a true flag ticks the
                // box. Any other text, including empty, leaves it unticked.
                if ((this.reader["TachHop"].ToString() == "1") || (this.reader["TachHop"].ToString() == "-1"))
                {
                    this.chkSplitMerge.Checked = true;
                }
                else
                {
                    this.chkSplitMerge.Checked = false;
                }
                // A stored barcode always wins. Only an eligible parcel without one gets a
                // placeholder, and an ineligible parcel without one gets an empty box.
                if (this.reader["MaVach"].ToString() != string.Empty)
                {
                    this.txtBarcode.Text = this.reader["MaVach"].ToString();
                }
                else if (this.chkEligible.Checked)
                {
                    DateTime now = DateTime.Now;
                    // With barcodeOption "1" and a certificate issuer of exactly "CH" after
                    // trimming, the province code is left out; every other case prefixes
                    // strMaTinh. Year.ToString().Substring(2) keeps the last two digits of the
                    // four-digit current year, and "xxxxxx" fills the rest of the placeholder.
                    if (this.barcodeOption == "1")
                    {
                        if (this.txtCertificateIssuer.Text.Trim() == "CH")
                        {
                            this.txtBarcode.Text = LIS.Components.GlobalDefining.strMaXa + now.Year.ToString().Substring(2) + "xxxxxx";
                        }
                        else
                        {
                            this.txtBarcode.Text = LIS.Components.GlobalDefining.strMaTinh + LIS.Components.GlobalDefining.strMaXa + now.Year.ToString().Substring(2) + "xxxxxx";
                        }
                    }
                    else
                    {
                        this.txtBarcode.Text = LIS.Components.GlobalDefining.strMaTinh + LIS.Components.GlobalDefining.strMaXa + now.Year.ToString().Substring(2) + "xxxxxx";
                    }
                }
                else
                {
                    this.txtBarcode.Text = "";
                }
                // The fallback runs after the barcode box is filled, so GetSheetNumberFromBarcode
                // receives either the stored barcode or the placeholder just built. Moving the
                // barcode block below this point would change the result.
                if (this.reader["SoHoSoGoc"].ToString() != "")
                {
                    this.txtOriginalFileNumber.Text = this.reader["SoHoSoGoc"].ToString();
                }
                else
                {
                    this.txtOriginalFileNumber.Text = GetSheetNumberFromBarcode(this.txtBarcode.Text);
                }
                // Here txtLandUseCode still holds the whole Ma_MDSD string. For a split
                // multi-purpose parcel, the name is looked up again below using only the first
                // code.
                this.txtLandUseName.Text = function.GetLandUseName(this.dbConnect.oConnect, this.txtLandUseCode.Text);
                this.cboOrigin.SelectedValue = this.txtOriginCode.Text.Trim();
                // parcelLoaded is set once the main parcel fields are filled, before the purpose
                // and house sections, so it is already true if a later step throws.
                this.parcelLoaded = true;
                // These lines reset the single-purpose layout: residential area hidden, second and
                // third purpose panels hidden, and the add-purpose box shown but unticked. The
                // split below reopens only the panels this parcel needs.
                this.lblResidentialArea.Visible = false;
                this.txtResidentialArea.Visible = false;
                this.chkAddPurpose.Checked = false;
                this.chkAddPurpose.Visible = true;
                this.lblAddPurpose.Visible = true;
                this.pnlPurpose2.Visible = false;
                this.pnlPurpose2Details.Visible = false;
                this.pnlPurpose3Details.Visible = false;
                this.chkMainPurpose3.Visible = false;
                this.lblPurpose3.Visible = false;
                this.pnlPurpose3.Visible = false;
                double residentialArea = 0.0;
                double secondArea = 0.0;
                // TryParse leaves 0 for empty or non-numeric text. A missing DienTichTho therefore
                // keeps the single-purpose layout, and a missing DienTich2 is treated like a zero
                // second area.
                bool hasResidentialArea = double.TryParse(this.reader["DienTichTho"].ToString(), out residentialArea);
                bool hasSecondArea = double.TryParse(this.reader["DienTich2"].ToString(), out secondArea);
                // The split happens only when the land-use string is longer than three characters,
                // the residential area is positive, and the string contains '+'. For example,
                // "A+B" has just three characters and stays in the single-purpose layout.
                if ((landUseCodes.Length > 3) && (residentialArea > 0.0))
                {
                    int purposeCount = 0;
                    string landUse1 = "";
                    string landUse2 = "";
                    string landUse3 = "";
                    string originCodes = "";
                    string origin1 = "";
                    string origin2 = "";
                    string origin3 = "";
                    string plannedCodes = "";
                    string planned1 = "";
                    string planned2 = "";
                    string planned3 = "";
                    string inventoryCodes = "";
                    string inventory1 = "";
                    string inventory2 = "";
                    string inventory3 = "";
                    double totalArea = 0.0;
                    double area1 = 0.0;
                    double area3 = 0.0;
                    double area2 = 0.0;
                    bool shared1 = false;
                    bool shared2 = false;
                    bool shared3 = false;
                    string sharedUseFlags = this.reader["SuDungChung"].ToString();
                    // main1 starts true and is cleared only by an explicit "0". main2 and main3
                    // start false and are set only by "1".
                    bool main1 = true;
                    bool main2 = false;
                    bool main3 = false;
                    string mainPurposeFlags = this.reader["MucDichChinh"].ToString();
                    if (landUseCodes.Contains<char>('+'))
                    {
                        string[] parts = landUseCodes.Split(new char[] { '+' });
                        purposeCount = parts.Length;
                        // When DienTich2 is zero, purposeCount is forced to 2 however many '+'
                        // parts there are, so the third panel is not shown.
                        if (secondArea == 0.0)
                        {
                            purposeCount = 2;
                        }
                        if (parts.Length > 1)
                        {
                            landUse1 = parts[0];
                            // Example: "A+B+C" with DienTich2 0 gives landUse1 "A" and landUse2
                            // "B+C", the whole remainder after the first '+'. With DienTich2 50 it
                            // gives "A", "B" and "C". Parts after the third are dropped.
                            if (secondArea == 0.0)
                            {
                                landUse2 = landUseCodes.Substring(landUse1.Length + 1);
                            }
                            else
                            {
                                landUse2 = parts[1];
                                if (parts.Length > 2)
                                {
                                    landUse3 = parts[2];
                                }
                            }
                        }
                        // The origin, inventory and planned strings are split by the same rule.
                        // When one of them has no '+', the whole string stays in slot 1, because
                        // it is assigned before the split.
                        originCodes = this.reader["NguonGocTat"].ToString();
                        origin1 = originCodes;
                        parts = originCodes.Split(new char[] { '+' });
                        if (parts.Length > 1)
                        {
                            origin1 = parts[0];
                            if (secondArea == 0.0)
                            {
                                origin2 = originCodes.Substring(origin1.Length + 1);
                            }
                            else
                            {
                                origin2 = parts[1];
                                if (parts.Length > 2)
                                {
                                    origin3 = parts[2];
                                }
                            }
                        }
                        inventoryCodes = this.reader["MDSDKiemKe"].ToString();
                        inventory1 = inventoryCodes;
                        parts = inventoryCodes.Split(new char[] { '+' });
                        if (parts.Length > 1)
                        {
                            inventory1 = parts[0];
                            if (secondArea == 0.0)
                            {
                                inventory2 = inventoryCodes.Substring(inventory1.Length + 1);
                            }
                            else
                            {
                                inventory2 = parts[1];
                                if (parts.Length > 2)
                                {
                                    inventory3 = parts[2];
                                }
                            }
                        }
                        plannedCodes = this.reader["MDSDQuyHoach"].ToString();
                        planned1 = plannedCodes;
                        parts = plannedCodes.Split(new char[] { '+' });
                        if (parts.Length > 1)
                        {
                            planned1 = parts[0];
                            if (secondArea == 0.0)
                            {
                                planned2 = plannedCodes.Substring(planned1.Length + 1);
                            }
                            else
                            {
                                planned2 = parts[1];
                                if (parts.Length > 2)
                                {
                                    planned3 = parts[2];
                                }
                            }
                        }
                        // Shared-use flags are read only when there are at least two '+' parts,
                        // and a part counts only if it is "1" after trimming. A single value
                        // leaves all three shared boxes unticked.
                        parts = sharedUseFlags.Split(new char[] { '+' });
                        if (parts.Length > 1)
                        {
                            if (parts[0].Trim() == "1")
                            {
                                shared1 = true;
                            }
                            if (parts[1].Trim() == "1")
                            {
                                shared2 = true;
                            }
                            if (parts.Length > 2)
                            {
                                if (parts[2].Trim() == "1")
                                {
                                    shared3 = true;
                                }
                            }
                        }
                        parts = mainPurposeFlags.Split(new char[] { '+' });
                        if (parts.Length > 1)
                        {
                            if (parts[0].Trim() == "0")
                            {
                                main1 = false;
                            }
                            if (parts[1].Trim() == "1")
                            {
                                main2 = true;
                            }
                            if (parts.Length > 2)
                            {
                                if (parts[2].Trim() == "1")
                                {
                                    main3 = true;
                                }
                            }
                        }
                        if (purposeCount > 1)
                        {
                            this.pnlPurpose2.Visible = true;
                            this.lblResidentialArea.Visible = true;
                            this.txtResidentialArea.Visible = true;
                            // Example: Dien_Tich 300 and DienTichTho 100 give area2 200 for the
                            // second purpose. If DienTich2 is 50 and a third purpose is shown,
                            // area2 becomes 150 and area3 50. Unparseable values count as 0, so
                            // area2 is not kept from going below zero.
                            double.TryParse(this.reader["Dien_Tich"].ToString(), out totalArea);
                            double.TryParse(this.reader["DienTichTho"].ToString(), out area1);
                            double.TryParse(this.reader["DienTich2"].ToString(), out area3);
                            area2 = totalArea - area1;
                            this.txtLandUseCode.Text = landUse1;
                            this.txtInventoryLandUse.Text = inventory1;
                            this.txtPlannedLandUse.Text = planned1;
                            // The first purpose takes its detail, term and origin from the
                            // residential columns MDSDDatO, HanSuDungDatO and NguonGocDatO. The
                            // second purpose takes MDSDChiTiet, HanSuDung and NguonGocTat, which
                            // the single-purpose layout above showed for the whole parcel.
                            this.txtLandUseDetail.Text = this.reader["MDSDDatO"].ToString();
                            this.txtUsageTerm.Text = this.reader["HanSuDungDatO"].ToString();
                            this.txtOriginCode.Text = this.reader["NguonGocDatO"].ToString();
                            this.chkSharedUse1.Checked = shared1;
                            this.chkMainPurpose1.Checked = main1;
                            this.txtResidentialArea.Text = area1.ToString();
                            // The name lookup and origin combo are redone because the code box now
                            // holds only the first purpose's code.
                            this.txtLandUseName.Text = function.GetLandUseName(this.dbConnect.oConnect, this.txtLandUseCode.Text);
                            this.cboOrigin.SelectedValue = this.txtOriginCode.Text.Trim();
                            this.txtLandUseCode2.Text = landUse2;
                            this.txtInventoryLandUse2.Text = inventory2;
                            this.txtPlannedLandUse2.Text = planned2;
                            this.txtLandUseDetail2.Text = this.reader["MDSDChiTiet"].ToString();
                            this.txtUsageTerm2.Text = this.reader["HanSuDung"].ToString();
                            this.chkSharedUse2.Checked = shared2;
                            this.chkMainPurpose2.Checked = main2;
                            this.txtArea2.Text = area2.ToString();
                            this.txtOriginCode2.Text = this.reader["NguonGocTat"].ToString();
                            if (purposeCount > 2)
                            {
                                // ShowThirdPurpose runs before the third panel is made visible and
                                // filled. In the else branch, HideThirdPurpose is called instead.
                                this.ShowThirdPurpose();
                                this.pnlPurpose3.Visible = true;
                                this.txtLandUseCode3.Text = landUse3;
                                this.txtInventoryLandUse3.Text = inventory3;
                                this.txtPlannedLandUse3.Text = planned3;
                                this.txtLandUseDetail3.Text = this.reader["MDSDChiTiet2"].ToString();
                                this.chkSharedUse3.Checked = shared3;
                                this.chkMainPurpose3.Checked = main3;
                                // area2 is recalculated with area3 also subtracted, so the three
                                // shown areas add up to Dien_Tich.
                                area2 = (totalArea - area1) - area3;
                                this.txtArea2.Text = area2.ToString();
                                this.txtArea3.Text = area3.ToString();
                                this.txtOriginCode2.Text = this.reader["NguonGocTat"].ToString();
                                this.txtOriginCode3.Text = this.reader["NguonGocTat2"].ToString();
                                this.txtUsageTerm3.Text = this.reader["HanSuDung2"].ToString();
                            }
                            else
                            {
                                this.HideThirdPurpose();
                            }
                        }
                    }
                }
                // House fields are read for every parcel that is found, whatever the purpose
                // split.
                this.txtHouseAddress.Text = this.reader["DiaChiNha"].ToString();
                this.txtFloors.Text = this.reader["SoTang"].ToString();
                this.txtBasementFloors.Text = this.reader["SoTangHam"].ToString();
                this.txtBuildingArea.Text = this.reader["DienTichXayDung"].ToString();
                this.txtFloorArea.Text = this.reader["DienTichSan"].ToString();
                this.txtSharedOwnership.Text = this.reader["HinhThucSoHuuChung"].ToString();
                this.txtPrivateOwnership.Text = this.reader["HinhThucSoHuuRieng"].ToString();
                this.txtBuildingGrade.Text = this.reader["CapHang"].ToString();
                this.txtCompletionYear.Text = this.reader["NamHoanThanhXayDung"].ToString();
                this.txtOwnershipTerm.Text = this.reader["ThoiHanSoHuu"].ToString();
                this.txtHouseChanges.Text = this.reader["ThongTinNhaThayDoi"].ToString();
                this.txtOldHouseAddress.Text = this.reader["DiaChiNhaCu"].ToString();
                this.txtOldFloors.Text = this.reader["SoTangCu"].ToString();
                this.txtOldBuildingArea.Text = this.reader["DienTichXayDungCu"].ToString();
                this.txtOldFloorArea.Text = this.reader["DienTichSanCu"].ToString();
                this.txtOldSharedOwnership.Text = this.reader["HinhThucSoHuuChungCu"].ToString();
                this.txtOldPrivateOwnership.Text = this.reader["HinhThucSoHuuRiengCu"].ToString();
                this.txtOldBuildingGrade.Text = this.reader["CapHangCu"].ToString();
                this.txtOldCompletionYear.Text = this.reader["NamHoanThanhXayDungCu"].ToString();
                this.txtOldOwnershipTerm.Text = this.reader["ThoiHanSoHuuCu"].ToString();
                if (this.reader["LoaiNha"].ToString() != string.Empty)
                {
                    // The stored house type goes through GetHouseTypeCode, and the combo is
                    // selected by the returned code, so the box and the combo hold the same value.
                    this.txtHouseType.Text = function.GetHouseTypeCode(this.dbConnect.oConnect, this.reader["LoaiNha"].ToString());
                    this.cboHouseType.SelectedValue = this.txtHouseType.Text;
                }
                else
                {
                    this.txtHouseType.Text = string.Empty;
                    this.cboHouseType.Text = string.Empty;
                }
                if (this.reader["KetCau"].ToString() != string.Empty)
                {
                    // Only the structure lookup is wrapped: any exception from GetStructureCode or
                    // from selecting the combo clears both controls and the load carries on. The
                    // house-type and old-structure lookups have no such guard, so an exception
                    // there ends the load.
                    try
                    {
                        this.txtStructure.Text = function.GetStructureCode(this.dbConnect.oConnect, this.reader["KetCau"].ToString());
                        this.cboStructure.SelectedValue = this.txtStructure.Text;
                    }
                    catch
                    {
                        this.txtStructure.Text = string.Empty;
                        this.cboStructure.Text = string.Empty;
                    }
                }
                else
                {
                    this.txtStructure.Text = string.Empty;
                    this.cboStructure.Text = string.Empty;
                }
                if (this.reader["LoaiNhaCu"].ToString() != string.Empty)
                {
                    this.txtOldHouseType.Text = function.GetHouseTypeCode(this.dbConnect.oConnect, this.reader["LoaiNhaCu"].ToString());
                    int oldHouseType = 0;
                    // The old house-type code is parsed to an int before selecting the combo, so
                    // "03" selects "3". Text that does not parse leaves 0, so "0" is selected.
                    bool parsed = int.TryParse(this.txtOldHouseType.Text, out oldHouseType);
                    this.cboOldHouseType.SelectedValue = oldHouseType.ToString();
                }
                else
                {
                    this.txtOldHouseType.Text = string.Empty;
                    this.cboOldHouseType.Text = string.Empty;
                }
                if (this.reader["KetCauCu"].ToString() != string.Empty)
                {
                    this.txtOldStructure.Text = function.GetStructureCode(this.dbConnect.oConnect, this.reader["KetCauCu"].ToString());
                    this.cboOldStructure.SelectedValue = this.txtOldStructure.Text;
                }
                else
                {
                    this.txtOldStructure.Text = string.Empty;
                    this.cboOldStructure.Text = string.Empty;
                }
                this.txtTreeArea.Text = this.reader["DienTichCoCay"].ToString();
                this.txtTreeType.Text = this.reader["LoaiCayGanVoiDat"].ToString();
                this.txtTreeOrigin.Text = this.reader["NguonGocTaoLapCay"].ToString();
                this.txtOldTreeInfo.Text = this.reader["ThongTinCayTrenGCNCu"].ToString();
                this.txtTreeChanges.Text = this.reader["ThongTinCayCoThayDoi"].ToString();
                this.txtForestArea.Text = this.reader["DienTichCoRung"].ToString();
                this.txtSharedForestArea.Text = this.reader["DienTichRungChung"].ToString();
                this.txtPrivateForestArea.Text = this.reader["DienTichRungRieng"].ToString();
                this.txtForestOwnershipTerm.Text = this.reader["ThoiHanSoHuuRung"].ToString();
                this.txtForestAllocationFile.Text = this.reader["HoSoGiaoRung"].ToString();
                this.txtForestFunding.Text = this.reader["NguonVonTrongRung"].ToString();
                this.txtOldForestInfo.Text = this.reader["ThongTinRungTrenGCNCu"].ToString();
                this.txtForestChanges.Text = this.reader["ThongTinRungCoThayDoi"].ToString();
                this.txtForestArea.Text = this.reader["DienTichCoRung"].ToString();
                // These three forest flags go through Convert.ToBoolean like the parcel flags
                // above, with the same "True"/"False" rule.
                this.chkSelfPlanted.Checked = Convert.ToBoolean(this.reader["TuTrongRung"].ToString());
                this.chkStateAllocated.Checked = Convert.ToBoolean(this.reader["NhaNuocGiaoKTT"].ToString());
                this.chkTransferred.Checked = Convert.ToBoolean(this.reader["NhanChuyenQuyen"].ToString());
                // An empty forest status clears the combo with SelectedIndex -1 rather than
                // keeping the previous parcel's selection.
                if (this.reader["MSTrangThaiRung"].ToString() != string.Empty)
                {
                    this.cboForestStatus.SelectedValue = this.reader["MSTrangThaiRung"].ToString();
                }
                else
                {
                    this.cboForestStatus.SelectedIndex = -1;
                }
                // Owners are loaded with the same ssh and stb while the reader and connection are
                // still open, and RefreshButtons runs after them.
                this.LoadOwners(ssh, stb);
                this.RefreshButtons();
            }
            }
            finally
            {
            // The finally block runs after a success, after no match, and after an exception. The
            // null check covers a first call in which ExecuteReader threw before reader was ever
            // assigned.
            this.command.Dispose();
            if (this.reader != null)
            {
                this.reader.Close();
            }
            this.dbConnect.oConnect.Close();
            // isReady goes back to true even after a failed load, so the form does not stay in the
            // loading state.
            this.isReady = true;
            }
        }
    }
}
