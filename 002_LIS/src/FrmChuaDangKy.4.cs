using System;
using System.Windows.Forms;

namespace LIS
{
    public partial class FrmChuaDangKy
    {
        private String GetSqlInsertPerson(bool isOwner)
        {
            this.c3a5284bda04829d1197efa2211707da5 = " INSERT INTO CHUSD ( Ma_Xa, MA_DTSD,Ma_CSD, HO_CSD, TEN_CSD, LoaiGiayTo1, So_CMND,Ngay_cap,Cap_Tai,Nam_Sinh,So_HoKhau,NgayCapHK,Dia_danho,DIA_CHI,";
            this.c3a5284bda04829d1197efa2211707da5 += "  [HO_TEN(V/C)],DiaChiVC, NamSinhVC, LoaiGiayTo2, CMNDVC,NgayCapVC, CapTaiVC,SoNha, TenTC,  ";
            this.c3a5284bda04829d1197efa2211707da5 += "  DongChuSuDung,QuocTich, NgheNghiep, QuocTichVC, NamMat, NamMatVC, DienThoai, CHUHO, VoChong, GioiTinhDongSuDung,DN, MSDanToc1, MSDanToc2,Gioi_Tinh)";
            this.c3a5284bda04829d1197efa2211707da5 += " Values('" + LIS.Components.GlobalDefining.strMaXa + "',";

            if (this.c60f47bec409590853dcc3a2e59a59c56.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " '" + this.c60f47bec409590853dcc3a2e59a59c56.Text.Trim().Replace("'", "''") + "', ";
            else
                this.c3a5284bda04829d1197efa2211707da5 += " '1',";

            this.c3a5284bda04829d1197efa2211707da5 += " '" + this.cab6d0fe8cf697f9faef86a94612f477d.Text.Trim().Replace("'", "''") + "' ";

            if (this.ca91494b75f8b1059bdd4dff005b28719.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += ", '" + this.ca91494b75f8b1059bdd4dff005b28719.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ", '.' ";

            if (this.c89232aecb82233179f34fd64c0360bb1.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += ", '" + this.c89232aecb82233179f34fd64c0360bb1.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ", '.' ";

            if (this.c5d4f17433cfacc8fbcd445b6953b3c1b.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += ", '" + this.c5d4f17433cfacc8fbcd445b6953b3c1b.Text.Trim().Replace("'", "''") + "' ";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ", 'CMND' ";

            if (this.c348b9327a2d522bb491fda63df28304c.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.c348b9327a2d522bb491fda63df28304c.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.cb15a99d0ba2ffcb6e5a6758edb762ede.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.cb15a99d0ba2ffcb6e5a6758edb762ede.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.c8570dcd6156e7c268e1f076d902a5b87.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.c8570dcd6156e7c268e1f076d902a5b87.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.c34890bd6c99d201f8d0b26520410eb24.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.c34890bd6c99d201f8d0b26520410eb24.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.c6a10e51f5c3763cc516f2775df2a05ea.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.c6a10e51f5c3763cc516f2775df2a05ea.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.cc5c46d220f31932a986ff2a4612d9e5c.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.cc5c46d220f31932a986ff2a4612d9e5c.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.c2d4652a04c0137ffeb81320650f9e4aa.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.c2d4652a04c0137ffeb81320650f9e4aa.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.c7eb84539c1c3521363930bec17f3f282.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.c7eb84539c1c3521363930bec17f3f282.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.cff51d4d1ae2e656d95c665408a1b339f.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.cff51d4d1ae2e656d95c665408a1b339f.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.c4c1d73d25641b76cac7f2e6f9f273a6f.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.c4c1d73d25641b76cac7f2e6f9f273a6f.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.cd5907f324363f32af11a2f60eba32120.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.cd5907f324363f32af11a2f60eba32120.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.cd380656f6b5a4f2bee17e098f7dc2acd.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += ", '" + this.cd380656f6b5a4f2bee17e098f7dc2acd.Text.Trim().Replace("'", "''") + "' ";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ", 'CMND' ";

            if (this.c2b442e9c1138801ee15742d2dbce3500.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.c2b442e9c1138801ee15742d2dbce3500.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.cebb5c95688f8b1a4963666cd46d05af2.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.cebb5c95688f8b1a4963666cd46d05af2.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.c751a997ed5a21cce361587bacf113808.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.c751a997ed5a21cce361587bacf113808.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.cfa8fec8836f908407507455ad06d2c57.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.cfa8fec8836f908407507455ad06d2c57.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.c353a903ec562ac5833c8d1b80e10181b.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.c353a903ec562ac5833c8d1b80e10181b.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.c7b440b728ed4909bec351c63e00dc037.Checked)
                this.c3a5284bda04829d1197efa2211707da5 += " , 1 ";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ", 0 ";

            if (this.cfd8ae42109e4f9c3fd7877bc07975a7f.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.cfd8ae42109e4f9c3fd7877bc07975a7f.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",'Việt Nam' ";

            if (this.c2f9584282d69770639ce5ebcf4c1a3ec.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.c2f9584282d69770639ce5ebcf4c1a3ec.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.c71df4f38024d9fefbad6c9d974dfdf69.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.c71df4f38024d9fefbad6c9d974dfdf69.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.cad4e42ca3924b8246c1c9c6b247abd58.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.cad4e42ca3924b8246c1c9c6b247abd58.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.c2c66d31a80d31538207c7d3c68e6d2ad.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.c2c66d31a80d31538207c7d3c68e6d2ad.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.ccf152c1f2e48085742e47a3924c7e710.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.ccf152c1f2e48085742e47a3924c7e710.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (isOwner)
                this.c3a5284bda04829d1197efa2211707da5 += " ,  " + this.c177617d8ff073658599be1841db9bcd5.Checked.ToString();
            else
                this.c3a5284bda04829d1197efa2211707da5 += " ,  " + (!this.c177617d8ff073658599be1841db9bcd5.Checked).ToString();

            this.c3a5284bda04829d1197efa2211707da5 += " ,  " + this.c59fda5b7e52d252331836606f4500d0d.Checked.ToString();
            this.c3a5284bda04829d1197efa2211707da5 += " ,  " + this.c79e117a7e851d546cbe2e1b5a8f16df6.Checked.ToString();
            this.c3a5284bda04829d1197efa2211707da5 += " ,  " + this.c0d8e4d3136ca24370f8971558c94b239.Checked.ToString();

            if (this.c509fea55960192f4e16a31ab5351a262.Text != "")
                this.c3a5284bda04829d1197efa2211707da5 += ", " + this.c509fea55960192f4e16a31ab5351a262.SelectedValue + " ";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ", 1 ";

            if (this.ce0ffb11bc4afdee66b71ad18959c3141.Text != "")
                this.c3a5284bda04829d1197efa2211707da5 += ", " + this.ce0ffb11bc4afdee66b71ad18959c3141.SelectedValue + " ";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ", 1 ";

            this.c3a5284bda04829d1197efa2211707da5 += " ,  " + this.cba8e877c8437b975307cb67eff0b0d48.Checked.ToString() + ")";
            return this.c3a5284bda04829d1197efa2211707da5;
        }

        private String GetSqlInsertOrganization(bool isOwner)
        {
            String loaiGiayTo = "";
            if (this.cae701dbd7f2d3615a574eb972b179496.Text.Trim() != "")
                loaiGiayTo = this.cae701dbd7f2d3615a574eb972b179496.Text.Trim();

            this.c3a5284bda04829d1197efa2211707da5 = " INSERT INTO CHUSD ( Ma_Xa, MA_DTSD, Ma_CSD, HO_CSD, TEN_CSD, TenTC, LoaiGiayTo1, ";
            if (loaiGiayTo == "QĐTL")
                this.c3a5284bda04829d1197efa2211707da5 += " So_QDTL, ";
            else if (loaiGiayTo == "GPKD")
                this.c3a5284bda04829d1197efa2211707da5 += " GiayPhepDKKD, ";
            else
                this.c3a5284bda04829d1197efa2211707da5 += " So_CMND, ";
            this.c3a5284bda04829d1197efa2211707da5 += " Ngay_cap,Cap_Tai, ";
            this.c3a5284bda04829d1197efa2211707da5 += " Dia_danho, DIA_CHI, SoNha,  DienThoai, CHUHO, VoChong, GioiTinhDongSuDung, DN, Gioi_Tinh)";
            this.c3a5284bda04829d1197efa2211707da5 += " Values('" + LIS.Components.GlobalDefining.strMaXa + "',";

            if (this.c68229005153e70c7db4b9dfb7b7e6662.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " '" + this.c68229005153e70c7db4b9dfb7b7e6662.Text.Trim().Replace("'", "''") + "', ";
            else
                this.c3a5284bda04829d1197efa2211707da5 += " '3',";

            this.c3a5284bda04829d1197efa2211707da5 += " '" + this.cab6d0fe8cf697f9faef86a94612f477d.Text.Trim().Replace("'", "''") + "' ";

            if (this.c353a903ec562ac5833c8d1b80e10181b.Text.Trim() != "")
            {
                this.c3a5284bda04829d1197efa2211707da5 += ", '" + this.c353a903ec562ac5833c8d1b80e10181b.Text.Trim().Replace("'", "''") + "'";
                this.c3a5284bda04829d1197efa2211707da5 += ", null ";
                this.c3a5284bda04829d1197efa2211707da5 += ", '" + this.c353a903ec562ac5833c8d1b80e10181b.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                this.c3a5284bda04829d1197efa2211707da5 += ", '.' ";
                this.c3a5284bda04829d1197efa2211707da5 += ", null ";
                this.c3a5284bda04829d1197efa2211707da5 += ", '.' ";
            }

            if (this.cae701dbd7f2d3615a574eb972b179496.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += ", '" + this.cae701dbd7f2d3615a574eb972b179496.Text.Trim().Replace("'", "''") + "' ";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ", null ";

            if (this.ca7fe3d3bb7769bccadea92ea323d2bea.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.ca7fe3d3bb7769bccadea92ea323d2bea.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.ca80b1ef18d5bf0789070e97cb93d37e3.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.ca80b1ef18d5bf0789070e97cb93d37e3.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.c0dd6438435e4d7e18878c4b28c133c0d.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.c0dd6438435e4d7e18878c4b28c133c0d.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.c725f49526e9ce6247f3345d0173e3515.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.c725f49526e9ce6247f3345d0173e3515.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.c88ee9e8afbb622df673c9781fb636505.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.c88ee9e8afbb622df673c9781fb636505.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.c82296e3e34ca3eb1b186883726c093c9.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.c82296e3e34ca3eb1b186883726c093c9.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            if (this.c8fb91b48f3f69b8f04d971afa3e4d3fc.Text.Trim() != "")
                this.c3a5284bda04829d1197efa2211707da5 += " ,'" + this.c8fb91b48f3f69b8f04d971afa3e4d3fc.Text.Trim().Replace("'", "''") + "'";
            else
                this.c3a5284bda04829d1197efa2211707da5 += ",null";

            this.c3a5284bda04829d1197efa2211707da5 += " ,  False ";
            this.c3a5284bda04829d1197efa2211707da5 += " ,  True ";
            this.c3a5284bda04829d1197efa2211707da5 += " ,  False ";
            this.c3a5284bda04829d1197efa2211707da5 += " ,  " + this.c6ba071c3daf83763f233c03d1f60b606.Checked.ToString();
            this.c3a5284bda04829d1197efa2211707da5 += " ,  True  )";
            return this.c3a5284bda04829d1197efa2211707da5;
        }
    }
}
