-- The program's database (Database\qlrdvnTN.mdb, an SQLite file read through the Jet stand-in in stubs/Jet).
-- Every table and column that the SQL of 001_UpdateDatabase and 002_LIS reads or writes, typed as the code uses
-- them; the build runs this file through sqlite3 (002_LIS/Database/Database.targets).
-- The lookup rows are the ones 001_UpdateDatabase's own create/add/update steps insert, turned into Unicode by its
-- convertFontData step (ConvertFont.cUni).
CREATE TABLE [bienDong] (
  [BienDongID] TEXT,
  [TrangThai] DOUBLE
);
CREATE TABLE [ChiTietTaiLieuDoDac] (
  [MSChiTietTaiLieuDoDac] INTEGER PRIMARY KEY AUTOINCREMENT,
  [MSXa] TEXT(20),
  [MSTaiLieuDoDac] DOUBLE,
  [DonViDoDac] TEXT(255),
  [ThoiDiemHoanThanhDo] TEXT(255),
  [ThoiDiemNghiemThu] TEXT(255),
  [TyLe] TEXT(255),
  [SoBanVe] TEXT(255),
  [RanhSoHieuThua] TEXT(255),
  [SoTaiLieuDoDac] TEXT(255),
  [DonViNghiemThu] TEXT(255),
  [PhuongPhapDo] TEXT(255),
  [DoChinhXac] TEXT(255)
);
CREATE TABLE [ChuaDangKy] (
  [Ma_Xa] TEXT,
  [Trang] TEXT,
  [ToBanDo] DOUBLE,
  [ThuaSo] DOUBLE,
  [Visible] TEXT
);
CREATE TABLE [ChuSD] (
  [SO_CMND] TEXT(150),
  [HoTenVoChong] TEXT(150),
  [CMND] TEXT(50),
  [SO_HOKHAU] TEXT(20),
  [MSDanToc1] INT,
  [MSDanToc2] INT,
  [LoaiGiayTo1] TEXT(50),
  [LoaiGiayTo2] TEXT(50),
  [NoiCapHoKhau] TEXT(255),
  [So_QDTL] TEXT(150),
  [DienThoai] TEXT(20),
  [codeten99] INT,
  [TrungLap] INT,
  [TrungLap2] INT,
  [HO_CSD] TEXT(250),
  [TEN_CSD] TEXT(20),
  [NamMat] TEXT(50),
  [NamMatVC] TEXT(50),
  [QuocTichVC] TEXT(50),
  [codeten89] INT,
  [Dia_danho] TEXT(250),
  [DIA_CHI] TEXT(250),
  [HO_TEN(V/C)] TEXT(150),
  [NgheNghiep] TEXT(150),
  [GiayPhepDKKD] TEXT(150),
  [NgayCapDKKD] TEXT(150),
  [soNha1] TEXT(150),
  [tenDuongPho1] TEXT(250),
  [tenToDanPho1] TEXT(250),
  [maXa1] TEXT(10),
  [tenXa1] TEXT(150),
  [maQuan1] TEXT(10),
  [tenQuan1] TEXT(150),
  [maTinh1] TEXT(10),
  [tenTinh1] TEXT(100),
  [soNha2] TEXT(150),
  [tenDuongPho2] TEXT(250),
  [tenToDanPho2] TEXT(250),
  [maXa2] TEXT(10),
  [tenXa2] TEXT(150),
  [maQuan2] TEXT(10),
  [tenQuan2] TEXT(150),
  [maTinh2] TEXT(10),
  [tenTinh2] TEXT(100),
  [DiaChiVC] TEXT(255),
  [Ma_CSD] TEXT,
  [Ma_DTSD] TEXT,
  [MSCSDSH] TEXT(255),
  [Ma_Xa] TEXT,
  [DN] YESNO DEFAULT 0,
  [codetendc] DOUBLE,
  [codeten] DOUBLE,
  [codeten9] TEXT,
  [Nam_Sinh] TEXT,
  [GIOI_TINH] YESNO DEFAULT 0,
  [NamSinhVC] TEXT,
  [ChuHo] YESNO DEFAULT 0,
  [CapTaiVC] TEXT,
  [SoNha] TEXT,
  [VoChong] YESNO DEFAULT 0,
  [GioiTinhDongSuDung] YESNO DEFAULT 0,
  [codeten2] DOUBLE,
  [codeten3] DOUBLE,
  [codeten4] DOUBLE,
  [codeten5] DOUBLE,
  [codeten6] DOUBLE,
  [codeten7] DOUBLE,
  [codeten8] DOUBLE,
  [QuocTich] TEXT,
  [Ngay_cap] TEXT,
  [Cap_Tai] TEXT,
  [NgayCapHK] TEXT,
  [CMNDVC] TEXT,
  [NgayCapVC] TEXT,
  [TenTC] TEXT,
  [DongChuSuDung] YESNO DEFAULT 0,
  [NGAY_QD] TEXT,
  [CoQuanQDTL] TEXT,
  [QuyenSoDiaChinh] TEXT,
  [SoGiayKhaiSinhVC] TEXT,
  PRIMARY KEY ([Ma_Xa], [Ma_CSD])
);
CREATE TABLE [CoQuanKiemDinh] (
  [MSCoQuanKiemDinh] INTEGER,
  [TenCoQuanKiemDinh] TEXT(255),
  [DiaChi] TEXT(255),
  PRIMARY KEY ([MSCoQuanKiemDinh])
);
CREATE TABLE [DaDangKy] (
  [LoaiDon] INT,
  [ThuTu] INT,
  [ThuTuLoaiDon] DOUBLE,
  [Ma_Xa] TEXT,
  [DiaDanh] TEXT,
  [Trang] DOUBLE,
  [ToBanDo] DOUBLE,
  [ThuaSo] DOUBLE,
  [DTSuDung] TEXT,
  [codetendc] TEXT,
  [codeten] TEXT,
  [codeten2] TEXT,
  [codeten3] TEXT,
  [codeten4] TEXT,
  [codeten5] TEXT,
  [codeten6] TEXT,
  [codeten7] TEXT,
  [codeten8] TEXT
);
CREATE TABLE [DaMucDichSuDung] (
  [loaiMucDichSuDungKiemKeID] TEXT,
  [mucDichSudungChiTiet] TEXT,
  [soHieuToBanDo] INT,
  [soThuTuThua] INT,
  [suDungChung] INT,
  [DaMucDichSuDungID] DOUBLE,
  [TrangThai] DOUBLE,
  [DienTich] DOUBLE,
  [thoiHanSuDung] TEXT,
  [loaiMucDichSuDungID] TEXT,
  [ThuaDatID] TEXT,
  [XaID] TEXT
);
CREATE TABLE [daMucDichSuDungTruocBienDong] (
  [bienDongID] TEXT,
  [daMucDichSuDungTruocBienDongID] TEXT
);
CREATE TABLE [DangKy] (
  [MSDangKy] INTEGER PRIMARY KEY AUTOINCREMENT,
  [MSXa] TEXT(20),
  [SoHieuToBanDo] INT,
  [SoThuTuThua] INT,
  [MSChu] TEXT(20),
  [SoPhatHanh] TEXT(255),
  [MaVach] TEXT(255),
  [DonDangKy] INT,
  [DangKy] YESNO DEFAULT 0,
  [GhiChu] MEMO,
  [SoPhatHanhCu] TEXT,
  [NgayDangKy] TEXT,
  [NguonGocKhac] TEXT
);
CREATE TABLE [DangKyMDSD] (
  [DangKyID] TEXT
);
CREATE TABLE [DangKyQSDD] (
  [ThuaID] TEXT,
  [MDSD] TEXT,
  [DangKyID] TEXT
);
CREATE TABLE [DangKyThua] (
  [NguoiID] TEXT,
  [ThuaDatID] DOUBLE,
  [trangThai] DOUBLE,
  [DonDangKyID] DOUBLE,
  [GiayChungNhanID] TEXT,
  [DaMucDichSuDungID] TEXT,
  [XaID] TEXT,
  [dangKyThuaId] TEXT
);
CREATE TABLE [DanToc] (
  [MSDanToc] DOUBLE NOT NULL,
  [TenDanToc] TEXT(100),
  [TenGoiKhac] TEXT(255),
  PRIMARY KEY ([MSDanToc])
);
CREATE TABLE [Dia_Danh] (
  [DD_ID] TEXT NOT NULL,
  [Ten_DD] TEXT,
  [Ma_Xa] TEXT,
  PRIMARY KEY ([DD_ID])
);
CREATE TABLE [DiaChi] (
  [DiaChiID] DOUBLE,
  [TrangThai] DOUBLE,
  [toDanPhoId] TEXT,
  [soNha] TEXT
);
CREATE TABLE [DiaDanh] (
  [Ten_DD] TEXT,
  [Ma_Xa] TEXT,
  [DD_ID] INTEGER,
  PRIMARY KEY ([DD_ID])
);
CREATE TABLE [DonDangKy] (
  [daiDienKhaiTrinhId] INT,
  [DonDangKyID] DOUBLE,
  [ngayDangKy] TEXT,
  [MaDon] TEXT,
  [maHoSoLuu] TEXT,
  [TrangThai] DOUBLE
);
CREATE TABLE [donDangKyTruocBienDong] (
  [donDangKyTruocBienDongID] TEXT,
  [thoiDiemKetThuc] TEXT,
  [BienDongID] TEXT
);
CREATE TABLE [DongChuSuDung] (
  [MSDanToc] INT,
  [SoNha] TEXT(120),
  [NgheNghiep] TEXT(120),
  [GiayPhepDKKD] TEXT(255),
  [NgayCapDKKD] TEXT(20),
  [Ma_CSD] TEXT,
  [MaDongChuSuDung] TEXT,
  [Ho] TEXT,
  [Ten] TEXT,
  [GioiTinh] TEXT,
  [NamSinh] TEXT,
  [SoCMND] TEXT,
  [NgayCap] TEXT,
  [NoiCap] TEXT,
  [SoHoKhau] TEXT,
  [NgayCapHK] TEXT,
  [DiaChi] TEXT,
  [DiaChiXamCanh] TEXT,
  [MaDTSD] TEXT,
  [QuocTich] TEXT,
  [Ma_xa] TEXT,
  PRIMARY KEY ([Ma_xa], [Ma_CSD], [MaDongChuSuDung])
);
CREATE TABLE [DonViDoVe] (
  [MSDonViDoVe] INTEGER,
  [TenDonViDoVe] TEXT(255),
  [DiaChi] TEXT(255),
  PRIMARY KEY ([MSDonViDoVe])
);
CREATE TABLE [DotDangKy] (
  [MSDotDangKy] INTEGER PRIMARY KEY AUTOINCREMENT,
  [MSXa] TEXT(20),
  [TenDot] TEXT(255),
  [TuNgay] TEXT(255),
  [DenNgay] TEXT(255),
  [GhiChu] TEXT(255)
);
CREATE TABLE [DSThuaDaTach] (
  [DienTich] DOUBLE,
  [Dien_Tich] DOUBLE,
  [Ma_Thua] DOUBLE,
  [TachThua] DOUBLE,
  [SuDungChung] TEXT,
  [MDSuDung] TEXT,
  [MucDichSuDungGCN] TEXT,
  [Ma_Xa] TEXT,
  [SH_BD] DOUBLE,
  [MDSDCu] TEXT,
  [DienTichCu] DOUBLE,
  [DienTichThoCu] DOUBLE,
  [MucDichChinh] TEXT,
  [MA_CSD] TEXT,
  [SO_CMND] TEXT,
  [SO_HOKHAU] TEXT,
  [Ho_CSD] TEXT,
  [Ten_CSD] TEXT,
  [Gioi_Tinh] TEXT,
  [Dia_danho] TEXT,
  [NGAY_CAP] TEXT,
  [CAP_TAI] TEXT,
  [NAM_SINH] TEXT,
  [HO_TEN(V/C)] TEXT,
  [NamSinhVC] TEXT,
  [CMNDVC] TEXT,
  [NgayCapVC] TEXT,
  [CapTaiVC] TEXT,
  [DN] TEXT,
  [LoaiDoiTuong] TEXT,
  [codetendc] TEXT,
  [codeten] TEXT,
  [codeten2] TEXT,
  [codeten3] TEXT,
  [codeten4] TEXT,
  [codeten5] TEXT,
  [codeten6] TEXT,
  [codeten7] TEXT,
  [codeten8] TEXT
);
CREATE TABLE [DTSD] (
  [Ma_DTSD] TEXT NOT NULL,
  [TEN_DTSD] TEXT,
  [VietTat] TEXT,
  PRIMARY KEY ([Ma_DTSD])
);
CREATE TABLE [giaoDichBaoDam] (
  [NguoiGiaoDichID] TEXT,
  [bienDongID] TEXT,
  [TrangThai] DOUBLE,
  [giaoDichBaoDamID] TEXT
);
CREATE TABLE [GiayChungNhan] (
  [daCongNhanPhapLy] INT,
  [soPhatHanh] TEXT,
  [soVaoSo] INT,
  [soHoSoGoc] TEXT,
  [GiayChungNhanID] DOUBLE,
  [TrangThai] DOUBLE,
  [maVach] TEXT,
  [canCuPhapLy] TEXT,
  [soHieuGiayChungNhan] TEXT,
  [DonViCap] TEXT,
  [loaiGiayChungNhanID] INT
);
CREATE TABLE [giayChungNhanSauBienDong] (
  [giayChungNhanID] TEXT,
  [bienDongID] TEXT,
  [TrangThai] DOUBLE
);
CREATE TABLE [GiayChungNhanTruocBienDong] (
  [giayChungNhanID] TEXT,
  [bienDongID] TEXT,
  [TrangThai] DOUBLE,
  [GiayChungNhanTruocBienDongID] TEXT
);
CREATE TABLE [HopThua] (
  [MSHopThua] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ThuaSo] TEXT,
  [ToCu] TEXT,
  [ThuaCu] TEXT,
  [HanSuDungCu] TEXT,
  [MDSDCu] TEXT,
  [CoQuanCapCu] TEXT,
  [DienTichThoCu] DOUBLE,
  [NamThanhLapBDCu] TEXT(250),
  [MaVachCu] TEXT(50),
  [NguoiSDCu] TEXT(250),
  [DiaChiChuCu] TEXT(255),
  [ToBanDo] DOUBLE,
  [DienTich] TEXT,
  [DiaChi] TEXT,
  [SoPhatHanh] TEXT,
  [NgayCap] TEXT,
  [SoVaoSo] TEXT
);
CREATE TABLE [HoSo] (
  [MSHoSo] INT,
  [MSXa] TEXT(20),
  [ToBanDo] INT,
  [ThuaSo] INT,
  [MSChuSD] INT,
  [DotHoSo] TEXT(20),
  [SoBienNhan] TEXT(27),
  [NgayHenTra] TEXT(20),
  [NgayTra] TEXT(27),
  [LoaiQuyetDinh] INT,
  [QuyetDinhSo] MEMO,
  [NgayQuyetDinh] TEXT(50),
  [NguoiKyQuyetDinh] TEXT(100),
  [SoToTrinh] TEXT(27),
  [NgayToTrinh] TEXT(20),
  [NgayChuyenUBND] TEXT(20),
  [NgayNhanTuUBND] TEXT(20),
  [SoVanBanThue] TEXT(27),
  [NgayVanBanThue] TEXT(20),
  [LoaiTaiLieuBanDo] INT,
  [KyHieuBanVe] TEXT(20),
  [TyLeBanVe] TEXT(20),
  [NgayLapBanVe] TEXT(20),
  [DonViDoVe] INT,
  [CoQuanKiemDinh] TEXT(250),
  [NgayKiemDinh] TEXT(20),
  [PhuHopHanhLangKyThuat] YESNO DEFAULT 0,
  [GhiChuHanhLangkyThuat] MEMO,
  [TranhChap] YESNO DEFAULT 0,
  [GhiChuTranhChap] MEMO,
  [NhaDienNhaNuocQuanLy] YESNO DEFAULT 0,
  [GhiChuNhaDienNhaNuocQuanLy] MEMO,
  [CanBoThuLy] INT,
  [NgayThuLy] TEXT(20),
  [CanBoThamTra] INT,
  [NgayThamTra] TEXT(20),
  [DaThucHienNghiaVuTaiChinh] YESNO DEFAULT 0,
  [GhiChuNghiaVuTaiChinh] MEMO,
  [DaCapGiayChungNhan] YESNO DEFAULT 0,
  [YKienCuaVPDK] MEMO,
  [CoQuanThuLyCapGiayChungNhan] TEXT(255),
  [NgayBienNhan] TEXT,
  [KhuVuc] TEXT,
  [ViTri] TEXT,
  [PhamVi] TEXT,
  [LoaiDuong] TEXT,
  [LoaiHoSo] TEXT,
  PRIMARY KEY ([ToBanDo], [ThuaSo], [MSXa])
);
CREATE TABLE [HoSoQuet] (
  [giayChungNhanTruoc] TEXT(255),
  [giayChungNhanSau] TEXT(255),
  [giayMoiNhat] YESNO DEFAULT 0,
  [MSHoSoQuet] INTEGER PRIMARY KEY AUTOINCREMENT,
  [MSXa] TEXT(20),
  [MSChuSD] TEXT(20),
  [HoTen] TEXT(255),
  [SoCMND] TEXT(20),
  [SoHieuToBanDo] INT,
  [SoThuTuThua] INT,
  [SoHieuToBanDoCu] TEXT(100),
  [SoThuTuThuaCu] TEXT(100),
  [LoaiGiay] INT,
  [SoGiayChungNhan] TEXT(50),
  [NgayCap] TEXT(50),
  [SoVaoSo] TEXT(100),
  [SoGCNDauTu] TEXT(100),
  [SoHoSo] TEXT(100),
  [SoBienNhan] TEXT(100),
  [SoHoSoGoc] TEXT(100),
  [KhoHoSo] TEXT(50),
  [DayHoSo] TEXT(50),
  [HopHoSo] TEXT(50),
  [ViTriHoSo] TEXT(50),
  [SoVaoSoCu] TEXT(100),
  [NgayVaoSoCu] TEXT(20),
  [SoHoSoGocCu] TEXT(100),
  [coThua] DOUBLE,
  [Ma_Thua] TEXT,
  [hoSoQuetId] DOUBLE,
  [XaID] TEXT,
  [TrangThai] DOUBLE,
  [SoThuTu] INT,
  [GhiChu] TEXT,
  [khoHoSo2] TEXT,
  [dayHoSo2] TEXT,
  UNIQUE ([SoHieuToBanDo], [SoThuTuThua], [MSXa])
);
CREATE TABLE [Huyen] (
  [HuyenID] TEXT,
  [TinhID] TEXT,
  [Ma_Tinh] TEXT,
  [Ma_Huyen] TEXT NOT NULL,
  [Ten_Huyen] TEXT,
  PRIMARY KEY ([Ma_Huyen])
);
CREATE TABLE [LienKetDiaChi] (
  [DiaChiID] TEXT,
  [NguoiID] DOUBLE,
  [trangThai] DOUBLE,
  [ThuaDatID] DOUBLE,
  [XaID] TEXT
);
CREATE TABLE [LoaiBienDong] (
  [MSLoaiBienDong] DOUBLE,
  [KyHieuBienDong] TEXT(50) NOT NULL,
  [TenLoaiBienDong] TEXT(255),
  [MoTa] MEMO,
  [ThuTu] INT,
  [loaiBienDongId] TEXT,
  PRIMARY KEY ([KyHieuBienDong])
);
CREATE TABLE [LoaiDat] (
  [ChiTiet] INT,
  [DoiTuongSDQL] TEXT(20),
  [MDSuDung] TEXT NOT NULL,
  [LoaiMucDichSuDungID] INT,
  [Ma_LD] TEXT,
  [MDSuDungGCN] TEXT,
  [Ten_LD] TEXT,
  [ThuTu] TEXT,
  [TH_Han] TEXT,
  [MaLoaiDat] TEXT,
  [Ky_Hieu] TEXT,
  PRIMARY KEY ([MDSuDung])
);
CREATE TABLE [LoaiDoiTuong] (
  [kyHieuLoaiDoiTuong] TEXT,
  [LoaiDoiTuongID] TEXT
);
CREATE TABLE [LoaiDon] (
  [LoaiDon] DOUBLE,
  [TenLoaiDon] TEXT(80),
  PRIMARY KEY ([LoaiDon])
);
CREATE TABLE [LoaiGiayCN] (
  [MSLoaiGCN] DOUBLE NOT NULL,
  [LoaiGCN] TEXT(255),
  [TenLoaiGCN] MEMO,
  [VietTatLoaiGCN] TEXT(20),
  [ThuTu] INT,
  PRIMARY KEY ([MSLoaiGCN])
);
CREATE TABLE [LoaiHinhThucSoHuu] (
  [MSLoaiHinhThucSoHuu] DOUBLE,
  [LoaiHinhThucSoHuu] TEXT(255),
  [ThuTu] DOUBLE,
  PRIMARY KEY ([MSLoaiHinhThucSoHuu])
);
CREATE TABLE [LoaiKetCau] (
  [MSLoaiKetCau] INTEGER,
  [LoaiKetCau] TEXT(255),
  [KyHieuLoaiKetCau] TEXT(20),
  PRIMARY KEY ([MSLoaiKetCau])
);
CREATE TABLE [LoaiMucDichSuDung] (
  [loaiMucDichSuDungID] TEXT,
  [kyHieuMucDich] TEXT
);
CREATE TABLE [loaiNguonGocSuDungDat] (
  [maNguonGocSuDungDat] TEXT,
  [loaiNguonGocSuDungDatId] TEXT,
  [TrangThai] DOUBLE
);
CREATE TABLE [LoaiNha] (
  [MSLoaiNha] INTEGER,
  [LoaiNha] TEXT(255),
  PRIMARY KEY ([MSLoaiNha])
);
CREATE TABLE [LoaiQuyetDinh] (
  [MSLoaiQuyetDinh] INTEGER,
  [TenLoaiQuyetDinh] TEXT(255),
  PRIMARY KEY ([MSLoaiQuyetDinh])
);
CREATE TABLE [LuuDLBD] (
  [HO] TEXT(250),
  [Ten] TEXT(50),
  [NamSinh] TEXT(20),
  [CMND] TEXT(20),
  [NgayCapCMND] TEXT(30),
  [NoiCapCMND] TEXT(100),
  [HoTenVoChong] TEXT(120),
  [NamSinhVC] TEXT(20),
  [SoCMNDVC] TEXT(20),
  [NgayCapVC] TEXT(30),
  [NoiCapVC] TEXT(20),
  [SoHoKhau] TEXT(50),
  [NgayHoKhau] TEXT(30),
  [DTCu] DOUBLE,
  [DiaDanhDat] TEXT(250),
  [MDSDQuyHoach] TEXT(30),
  [MDSDChiTiet] TEXT(50),
  [TCT] TEXT,
  [KH1] TEXT,
  [LRD] TEXT,
  [DT] DOUBLE,
  [Ma_DTSD] TEXT,
  [DIA_CHI] TEXT,
  [TO_BD] DOUBLE,
  [Ma_PB] TEXT,
  [Ma_Xa] TEXT,
  [TEN_DD] TEXT,
  [GioiTinh] TEXT,
  [TTT] TEXT,
  [QuaTrinhThayDoi] TEXT,
  [ThoiDiemBienDong] TEXT
);
CREATE TABLE [LUUDLBDErr] (
  [TO_BD] DOUBLE,
  [KH1] TEXT,
  [TCT] TEXT,
  [LRD] TEXT,
  [DT] DOUBLE,
  [HO] TEXT,
  [TEN] TEXT,
  [Ma_DTSD] TEXT,
  [DiaDanhdat] TEXT,
  [DIA_CHI] TEXT,
  [Ma_Xa] TEXT
);
CREATE TABLE [MucDichSuDung] (
  [MaLoaiDat] TEXT(255),
  [MucDichChinh] YESNO DEFAULT 0,
  [MSXa] TEXT(20),
  [SoHieuToBanDo] INT,
  [SoThuTuThua] INT,
  [DienTich] DOUBLE,
  [MucDichSuDungChiTiet] TEXT(255),
  [HanSuDung] TEXT(255),
  [NguonGoc] TEXT(20),
  [MSMucDichSuDung] INTEGER PRIMARY KEY AUTOINCREMENT,
  [MucDichSuDung] TEXT(20),
  [MucDichSuDungGCN] TEXT(20),
  [MucDichSuDungQuyHoach] TEXT(20),
  [SuDungChung] YESNO DEFAULT 0,
  [GhiChu] MEMO,
  [MSChu] TEXT
);
CREATE TABLE [MucKeNoiDungThayDoi] (
  [SH_BD] DOUBLE,
  [Ma_thua] DOUBLE,
  [Ma_Xa] TEXT,
  [GhiChu] TEXT,
  [TrangMucKe] DOUBLE,
  [QuyenSoMucKe] DOUBLE,
  [CotGhiChuMucKe] DOUBLE,
  [Tach] DOUBLE,
  [ViTriDong] DOUBLE
);
CREATE TABLE [MucLuc] (
  [NoiCapGCN] TEXT(50),
  [codeten89] INT,
  [codeten9] TEXT(50),
  [codeten99] INT
);
CREATE TABLE [Nguoi] (
  [HoDem2] TEXT,
  [Ten2] TEXT,
  [NguoiID] DOUBLE,
  [trangThai] DOUBLE,
  [loaiDoiTuongId] TEXT,
  [HoTen2] TEXT,
  [HoGiaDinh] YESNO DEFAULT 0,
  [InHoOngBa] YESNO DEFAULT 0,
  [HoTen] TEXT,
  [namSinh] TEXT,
  [gioiTinh] YESNO DEFAULT 0,
  [diaChi] TEXT,
  [dantocID] TEXT,
  [namSinh2] TEXT,
  [gioiTinh2] TEXT,
  [diaChi2] TEXT,
  [dantocID2] TEXT,
  [Ten] TEXT,
  [HoDem] TEXT,
  [voChongDongSuDung] YESNO DEFAULT 0
);
CREATE TABLE [NguoiDonDangKy] (
  [NguoiID] INT,
  [donDangKyID] INT,
  [NguoiDonDangKyId] TEXT
);
CREATE TABLE [NguoiDung] (
  [MSNguoiDung] TEXT PRIMARY KEY,
  [HoTen] TEXT
);
CREATE TABLE [NguoiTruocBienDong] (
  [BienDongID] TEXT,
  [NguoiTruocBienDongID] TEXT,
  [NguoiId] TEXT
);
CREATE TABLE [NguonGoc] (
  [loaiNguonGocSuDungDatId] INT,
  [NguonGocTat] TEXT,
  [MSNguonGoc] DOUBLE NOT NULL,
  [NguonGoc] TEXT,
  [MDSuDungGCN] TEXT,
  [NguonGocID] TEXT,
  PRIMARY KEY ([MSNguonGoc])
);
CREATE TABLE [nguonGocGiaoDat] (
  [thuaDatID] INT,
  [ChiTiet] TEXT,
  [loaiNguonGocSuDungDatId] TEXT,
  [DaMucDichSuDungID] TEXT,
  [trangThai] DOUBLE,
  [NguonGocGiaoDatId] TEXT
);
CREATE TABLE [Paper] (
  [CapLichSu] DOUBLE,
  [LoaiGiayTo] TEXT(255),
  [LichSu] YESNO DEFAULT 0,
  [MSPaper] INTEGER PRIMARY KEY AUTOINCREMENT,
  [MSHoSoQuet] INT,
  [MSXa] TEXT(20),
  [Num] INT,
  [FileName] TEXT(255),
  [FilePath] TEXT(255),
  [GhiChu] TEXT(255)
);
CREATE TABLE [Paper1] (
  [FileName] TEXT,
  [GhiChu] TEXT,
  [HoSoQuetID] TEXT
);
CREATE TABLE [PaperPath] (
  [TheoSoPhatHanhMoi] INT,
  [SubFolder] INT,
  [MSPaperPath] INT,
  [MSXa] TEXT(20),
  [PaperPath] TEXT(255),
  PRIMARY KEY ([MSXa])
);
CREATE TABLE [SoDiaChinh] (
  [NamSinh] TEXT(20),
  [NamSinh2] TEXT(20),
  [MSSoDiaChinh] INTEGER PRIMARY KEY AUTOINCREMENT,
  [MSXa] TEXT(20),
  [MSChuSD] TEXT(20),
  [soToBanDo] INT,
  [soThua] INT,
  [diaChiThuaDat] TEXT(255),
  [dienTich] DOUBLE,
  [dienTichDatO] DOUBLE,
  [dientich2] DOUBLE,
  [DuDieuKienCapGiay] YESNO DEFAULT 0,
  [taiLieuDoDacSuDung] TEXT(255),
  [hinhThucSuDung] TEXT(255),
  [loaiDat] TEXT(255),
  [thoiHanSuDung] TEXT(255),
  [nguonGocSuDung] TEXT(255),
  [maNguonGocSuDung] TEXT(255),
  [MDSuDung] TEXT(50),
  [nghiaVuTaiChinh] MEMO,
  [hanCheSuDung] TEXT(255),
  [quyenSuDungHanCheThuaDatLienKe] TEXT(255),
  [OngBa] TEXT(50),
  [HoTen] TEXT(255),
  [SoCMND] TEXT(20),
  [DiaChi] TEXT(255),
  [OngBa2] TEXT(50),
  [HoTen2] TEXT(255),
  [SoCMND2] TEXT(20),
  [DiaChi2] TEXT(255),
  [soPhatHanhGCN] TEXT(50),
  [SoVaoSoGCN] TEXT(250),
  [thoiDiemKy] TEXT(255),
  [chuKySo] OLEOBJECT,
  [QuaTrinhThayDoi] MEMO,
  [fileType] TEXT(50),
  [fileName] TEXT(50),
  [filePath] TEXT(255),
  [GiayToVeNguonGoc] TEXT(250),
  [NgayDangKyLanDau] TEXT(20),
  [SH_BD] TEXT,
  [Ma_Thua] TEXT
);
CREATE TABLE [SoMucKe] (
  [Trang] TEXT,
  [a] TEXT,
  [TrangSoMucKe] TEXT,
  [b] TEXT,
  [loaidoituong] TEXT,
  [SH_BD] DOUBLE,
  [Ma_Thua] DOUBLE,
  [Ma_Xa] TEXT,
  [GhiChu] TEXT,
  [TrangMucKe] DOUBLE,
  [QuyenSoMucKe] DOUBLE,
  [CotGhiChuMucKe] DOUBLE,
  [MDSuDung] TEXT,
  [Ma_DTSD] TEXT,
  [Dien_Tich] DOUBLE,
  [MSSoMucKe] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DienTich] DOUBLE,
  [TachThua] DOUBLE,
  [MSCSDSH] TEXT,
  [HO_CSD] TEXT,
  [TEN_CSD] TEXT,
  [GIOI_TINH] TEXT,
  [SO_CMND] TEXT,
  [NGAY_CAP] TEXT,
  [CAP_TAI] TEXT,
  [NAM_SINH] TEXT,
  [SO_HOKHAU] TEXT,
  [DienTichTho] DOUBLE,
  [Dia_DanhO] TEXT,
  [DIA_CHI] TEXT,
  [HoTenVoChong] TEXT,
  [NamSinhVC] TEXT,
  [CMNDVC] TEXT,
  [NgayCapVC] TEXT,
  [CapTaiVC] TEXT,
  [DiaChiVC] TEXT,
  [TENTC] TEXT,
  [CHUHO] TEXT,
  [ThuaSo] TEXT,
  [ToSo] TEXT,
  [Dia_danh] TEXT,
  [DienTichPhapLy] DOUBLE,
  [MucDichSuDungGhep] TEXT,
  [SoHieuToBanDo] DOUBLE,
  [SoThuTuThua] TEXT,
  [MucDichSuDungGCN] TEXT,
  [Ma_CSD] TEXT,
  [MucDichChinh] TEXT,
  [DN] YESNO DEFAULT 0,
  [LoaiDon] DOUBLE
);
CREATE TABLE [SoSanhDuLieuBanDo] (
  [MSSoSanh] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ToBanDo] INT,
  [ThuaSo] INT,
  [DienTich] DOUBLE,
  [HoVaTenCSD] TEXT(250),
  [MaMDSD] TEXT(100),
  [Ma_Xa] TEXT(20),
  [LoaiDuLieu] TEXT(50),
  [ToBDCu] TEXT(250),
  [ThuaDatCu] TEXT(250),
  [DienTichCu] DOUBLE,
  [GhiChuTongHopTrinh] TEXT(250),
  [HoCSD] TEXT(150),
  [TenCSD] TEXT(150),
  [SoVaoSoGCN] TEXT(250),
  [DiaChiDat] TEXT(250),
  [SoPhatHanhGCN] TEXT(250),
  [DiaDanhO] TEXT(250),
  [DiaChiChuSD] TEXT(250),
  [NamSinh] TEXT(150),
  [SoCMND] TEXT(150),
  [DaDK] YESNO DEFAULT 0,
  [DuDKCG] YESNO DEFAULT 0,
  [MaDTSD] TEXT(250)
);
CREATE TABLE [TaiLieuDoDac] (
  [MSTaiLieuDoDac] INTEGER,
  [TaiLieuDoDac] TEXT(255),
  PRIMARY KEY ([MSTaiLieuDoDac])
);
CREATE TABLE [ThongTinBoSung] (
  [soGiayTo] TEXT,
  [NoiCap] TEXT,
  [laThongTinChinh] YESNO DEFAULT 0,
  [NguoiID] DOUBLE,
  [TrangThai] DOUBLE,
  [laThongTinCuaChuThe] DOUBLE,
  [ThongTinBoSungId] TEXT
);
CREATE TABLE [ThongTinHoSoQuet] (
  [HoSoQuetID] TEXT,
  [SoHieuToBanDo] TEXT,
  [SoThuTuThua] TEXT,
  [TrangThai] DOUBLE
);
CREATE TABLE [ThuaDat] (
  [DonViCap] INT,
  [NoiCapGCN] TEXT(50),
  [DienTichCu2] DOUBLE,
  [MSDotDangKy] INT,
  [HanCheQSDD] MEMO,
  [loaiNghiaVuTaiChinh] TEXT(100),
  [tongSoTien] TEXT(50),
  [tongSoTienMienGiam] TEXT(50),
  [hoanThanhNVTC] TEXT(3),
  [loaiHanChe] TEXT(100),
  [hanCheMotPhan] TEXT(50),
  [dienTichHanChe] TEXT(50),
  [noiDungHanChe] TEXT(500),
  [giayChungNhanID] TEXT(20),
  [MDSDDatO] TEXT(255),
  [ChuaDuDieuKien] TEXT(255),
  [NguonGocTat2] TEXT(50),
  [Ma_CSD] TEXT,
  [Ma_MDSD] TEXT,
  [SH_BD] DOUBLE,
  [Ma_Thua] DOUBLE,
  [NgayCapGCN] TEXT,
  [DienTichPhapLy] DOUBLE,
  [DienTichCu] DOUBLE,
  [DuDieuKienCapGiay] YESNO DEFAULT 0,
  [ToCu] TEXT,
  [ThuaCu] TEXT,
  [Dien_Tich] DOUBLE,
  [SoPhatHanhGCN] TEXT(255),
  [SoPhatHanhCu] TEXT(255),
  [DienTichTho] DOUBLE,
  [MDSDChiTiet] TEXT,
  [HanSuDung] TEXT(255),
  [NguonGocTat] TEXT,
  [Ma_Xa] TEXT,
  [KhuDanCu] YESNO DEFAULT 0,
  [Ma_LD] TEXT,
  [NguonGocDatO] TEXT(255),
  [NguonGoc] TEXT,
  [NgayThayDoiSuDungDat] TEXT(50),
  [SoTangHam] TEXT(20),
  [SoHieuBanDoGoc] TEXT(255),
  [NguonGocKhac] TEXT(255),
  [NgayGiaoGCN] TEXT(255),
  [ThongTinNhaThayDoi] TEXT(255),
  [TenCongTrinh] TEXT(255),
  [MDSDChiTiet2] TEXT(255),
  [ThoiDiemHinhThanhTaiSan] TEXT(255),
  [HanSuDungDatO] TEXT(255),
  [SuDungChung] TEXT(12),
  [MucDichChinh] TEXT(12),
  [UyQuyenKy] YESNO DEFAULT 0,
  [MSLoaiGCN] INT,
  [NghiaVuTaiChinh] MEMO,
  [DiaChiChuCu] TEXT(255),
  [Dia_Danh] TEXT(255),
  [DaDangKy] YESNO DEFAULT 0,
  [MaVachCu] TEXT(50),
  [LoaiDon] INT,
  [HinhThucSoHuu] DOUBLE,
  [SoHoSoGoc] TEXT(50),
  [KyHieuBienDong] TEXT(50),
  [HanCheQSDThuaLienKe] TEXT(255),
  [GiayToVeNguonGoc] TEXT(250),
  [NgayDangKyLanDau] TEXT(20),
  [NguoiKyGCN] TEXT(250),
  [NguoiKyGCNCu] TEXT(250),
  [DienTichXayDung] DOUBLE,
  [DienTichSan] DOUBLE,
  [HinhThucSoHuuChung] DOUBLE,
  [HinhThucSoHuuRieng] DOUBLE,
  [DienTichXayDungCu] DOUBLE,
  [DienTichSanCu] DOUBLE,
  [HinhThucSoHuuChungCu] DOUBLE,
  [HinhThucSoHuuRiengCu] DOUBLE,
  [DienTichRungRieng] DOUBLE,
  [DienTichRungChung] DOUBLE,
  [ThoiHanSoHuuRung] DOUBLE,
  [ChungGiayCN] MEMO,
  [DiaChiCu] TEXT(255),
  [DienTich2] DOUBLE,
  [TachHop] BYTE,
  [ThuaCuTach] BYTE,
  [ChuyenMotPhanDT] DOUBLE,
  [CungGiayCN] INT,
  [DotXetDuyet] INT,
  [NamThanhLapBDCu] TEXT(250),
  [CanCuPhapLy] MEMO,
  [SoVaoSoGCNCu] TEXT(255),
  [SoGCN] TEXT(150),
  [NgayVaoSoDiaChinh] TEXT(25),
  [DiaChiNhaCu] TEXT(255),
  [LoaiNha] TEXT(255),
  [LoaiNhaCu] TEXT(255),
  [KetCauCu] TEXT(255),
  [MaVach] TEXT(255),
  [DiaChiNha] TEXT(255),
  [ThoiDiemSuDungDat] TEXT(255),
  [CoQuanCapCu] TEXT(255),
  [ThongTinCayCoThayDoi] MEMO,
  [ThongTinCayTrenGCNCu] MEMO,
  [ThoiHanSoHuuCu] TEXT(255),
  [NamHoanThanhXayDungCu] TEXT(255),
  [CapHangCu] TEXT(255),
  [SoTangCu] INT,
  [NgayCapDatODiaPhuongKhac] TEXT(255),
  [SoGCNDatODiaPhuongKhacText(255)] TEXT,
  [DTDatODiaPhuongKhac] TEXT(255),
  [NgayCapDatODiaPhuong] TEXT(255),
  [SoGCNDatODiaPhuong] TEXT(255),
  [DTDatODiaPhuong] TEXT(255),
  [CapHang] TEXT(255),
  [NamHoanThanhXayDung] TEXT(255),
  [ThoiHanSoHuu] TEXT(255),
  [KetCau] TEXT(255),
  [NguonGocTaoLapCay] MEMO,
  [SoGCNDatODiaPhuongKhac] TEXT(255),
  [DienTichCoRung] DOUBLE,
  [HoSoGiaoRung] TEXT(255),
  [NguonVonTrongRung] TEXT(255),
  [ThongTinRungTrenGCNCu] TEXT(255),
  [ThongTinRungCoThayDoi] TEXT(255),
  [TuTrongRung] YESNO DEFAULT 0,
  [NhaNuocGiaoKTT] YESNO DEFAULT 0,
  [NhanChuyenQuyen] YESNO DEFAULT 0,
  [MSTrangThaiRung] INT,
  [MDSD1] TEXT(250),
  [MDSD2] TEXT(250),
  [DienTich3] DOUBLE,
  [DienTich1] DOUBLE,
  [MDSD3] TEXT(250),
  [HanSuDung3] TEXT(250),
  [NguonGocTat3] TEXT(250),
  [MDSDChiTiet3] TEXT(250),
  [DienTich4] DOUBLE,
  [MDSD4] TEXT(250),
  [HanSuDung4] TEXT(250),
  [NguonGocTat4] TEXT(250),
  [MDSDChiTiet4] TEXT(250),
  [DienTich5] DOUBLE,
  [MDSD5] TEXT(250),
  [HanSuDung5] TEXT(250),
  [NguonGocTat5] TEXT(250),
  [MDSDChiTiet5] TEXT(250),
  [HanSuDung2] TEXT,
  [HinhThucSuDungRieng] TEXT,
  [HinhThucSuDungChung] TEXT,
  [MDSDKiemKe] TEXT,
  [MDSDQuyHoach] TEXT,
  [MDSDCu] TEXT,
  [NguoiSDCu] TEXT,
  [ThuaSo] TEXT,
  [NgayCapCu] TEXT,
  [LyDo] TEXT,
  [GiayToKemTheo] TEXT,
  [QuaTrinhThayDoi] TEXT,
  [GhiChu] TEXT,
  [ThoiDiemBienDong] TEXT,
  [DienTichThoCu] DOUBLE,
  [HanSuDungCu] TEXT,
  [TrangMucKe] TEXT,
  [DienTichCoCay] DOUBLE,
  [TrangSoGCN] TEXT,
  [DienTichChuaCapGiay] DOUBLE,
  [SoTang] TEXT,
  [LoaiCayGanVoiDat] TEXT,
  [ToBD] DOUBLE,
  [TCT] DOUBLE,
  [TrangCDDKCG] DOUBLE,
  [ThuTuDSCDDKCG] DOUBLE,
  [ThuTuDSDDKCG] DOUBLE,
  [TrangDDKCG] DOUBLE,
  [thuaDatid] DOUBLE,
  [SoHieuToBanDoCu] TEXT,
  [SoThuTuThuaCu] TEXT,
  [DiaChi] TEXT,
  [InSoLieuCu] TEXT,
  [TrangThai] DOUBLE,
  [Xaid] TEXT,
  [DiaChiThuaDatID] TEXT,
  [ToBanDoID] TEXT,
  [NguonGocDon] MEMO,
  [LanDangKy] DOUBLE,
  [GhiChuTongHopTrinh] TEXT(250),
  [DaDKTongHopTrinh] YESNO DEFAULT 0,
  [LoaiHoSo] TEXT(250),
  [TenCongTrinhCu] TEXT,
  [DuDKCG] YESNO DEFAULT 0,
  [DienTichTruocCapNhapBD] DOUBLE,
  [DienTichBanDo] DOUBLE,
  [TenChu] TEXT,
  [NguonGocSuDungCu] TEXT(255),
  [SoDiaChinh] TEXT,
  [soToBanDo] DOUBLE,
  [soThua] DOUBLE,
  [LRD] TEXT,
  [XuDong] TEXT,
  [MaCSD] INT,
  [DangKy] YESNO DEFAULT 0,
  [CungGCN] INT,
  [MSLoaiGiayCN] INT,
  [NguonGocHinhThanh] TEXT,
  [qtsd] TEXT,
  [ChuaGiaoDat] DOUBLE,
  [ThoiDiemHinhThanh] TEXT,
  [hinhTheThuaDat] TEXT,
  [Tdsdd] TEXT,
  [donViChinhSua] TEXT,
  [MaMDSD] TEXT,
  [mucDichSuDungGhep] TEXT,
  [sotrang] DOUBLE,
  [TrangThongKe] DOUBLE,
  [ThuTuThongKe] TEXT,
  [DeNghiKhac] TEXT,
  [NoiDungKeKhaiSoVoiHienTrang] TEXT,
  [PhuHopQuyHoach] TEXT,
  [ThoiDiemSDDat] TEXT,
  [ThoiHanDeNghiSuDungDat] TEXT,
  [ThongTinTrenGCNCu] TEXT,
  [TinhTrangTranhChap] TEXT,
  [YKienCuaVPDKQSDD] TEXT,
  [ToSo] INT,
  [ChuyenNhuong] YESNO DEFAULT 0,
  [QuyenSoMucKe] TEXT,
  [maThua] TEXT,
  [dienTichDaMucDichSuDung] DOUBLE,
  [dienTichChuan] DOUBLE,
  PRIMARY KEY ([Ma_Xa], [SH_BD], [Ma_Thua])
);
CREATE TABLE [ThuaTrung] (
  [Ma_Xa] TEXT
);
CREATE TABLE [ThuaTruocBienDong] (
  [BienDongID] TEXT,
  [ThuaTruocBienDongID] TEXT,
  [ThuaDatID] TEXT
);
CREATE TABLE [TieuDeTongHopMucKe] (
  [QuyenSoMucKe] TEXT,
  [m2] TEXT,
  [m3] TEXT,
  [m4] TEXT,
  [m5] TEXT,
  [m6] TEXT,
  [m7] TEXT,
  [m8] TEXT,
  [m9] TEXT,
  [m10] TEXT,
  [m12] TEXT,
  [m13] TEXT,
  [m14] TEXT,
  [m15] TEXT,
  [m16] TEXT,
  [m17] TEXT,
  [m18] TEXT,
  [m19] TEXT,
  [m20] TEXT,
  [m22] TEXT,
  [m23] TEXT,
  [m24] TEXT,
  [m25] TEXT
);
CREATE TABLE [Tinh] (
  [DauSoCMND] TEXT(5),
  [MA_TINH] TEXT NOT NULL,
  [DauSoCCCD] TEXT(5),
  [TinhID] TEXT,
  [Ten_Tinh] TEXT,
  PRIMARY KEY ([Ma_TINH])
);
CREATE TABLE [TKChuSuDung] (
  [4] DOUBLE,
  [5] DOUBLE,
  [6] DOUBLE,
  [7] DOUBLE,
  [8] DOUBLE,
  [9] DOUBLE,
  [10] DOUBLE,
  [11] DOUBLE,
  [12] DOUBLE,
  [13] DOUBLE,
  [14] DOUBLE,
  [15] DOUBLE,
  [16] DOUBLE,
  [17] DOUBLE,
  [18] DOUBLE
);
CREATE TABLE [TKChuSuDung2] (
  [SoThuTu] INT,
  [MDSuDung] TEXT,
  [4] DOUBLE,
  [5] DOUBLE,
  [6] DOUBLE,
  [7] DOUBLE,
  [8] DOUBLE,
  [9] DOUBLE,
  [10] DOUBLE,
  [11] DOUBLE,
  [12] DOUBLE,
  [13] DOUBLE,
  [14] DOUBLE,
  [15] DOUBLE,
  [16] DOUBLE,
  [17] DOUBLE,
  [18] DOUBLE
);
CREATE TABLE [TKDatDai] (
  [MDSuDung] TEXT,
  [ThuTu] TEXT,
  [TenLoaiDat] TEXT,
  [4] DOUBLE,
  [5] DOUBLE,
  [6] DOUBLE,
  [7] DOUBLE,
  [8] DOUBLE,
  [9] DOUBLE,
  [10] DOUBLE,
  [11] DOUBLE,
  [12] DOUBLE,
  [13] DOUBLE,
  [14] DOUBLE,
  [15] DOUBLE,
  [16] DOUBLE,
  [17] DOUBLE,
  [18] DOUBLE,
  [19] DOUBLE,
  [20] DOUBLE,
  [21] DOUBLE,
  [22] DOUBLE
);
CREATE TABLE [TKDatNongNghiep] (
  [ThuTu] TEXT,
  [TenLoaiDat] TEXT(80),
  [MDSuDung] TEXT,
  [4] DOUBLE,
  [5] DOUBLE,
  [6] DOUBLE,
  [7] DOUBLE,
  [8] DOUBLE,
  [9] DOUBLE,
  [10] DOUBLE,
  [11] DOUBLE,
  [12] DOUBLE,
  [13] DOUBLE,
  [14] DOUBLE,
  [15] DOUBLE,
  [16] DOUBLE,
  [17] DOUBLE,
  [18] DOUBLE,
  [19] DOUBLE,
  [20] DOUBLE,
  [21] DOUBLE,
  [22] DOUBLE
);
CREATE TABLE [TKDatPhiNongNghiep] (
  [MDSuDung] TEXT,
  [ThuTu] TEXT,
  [TenLoaiDat] TEXT,
  [ThuTu2] INT,
  [4] DOUBLE,
  [5] DOUBLE,
  [6] DOUBLE,
  [7] DOUBLE,
  [8] DOUBLE,
  [9] DOUBLE,
  [10] DOUBLE,
  [11] DOUBLE,
  [12] DOUBLE,
  [13] DOUBLE,
  [14] DOUBLE,
  [15] DOUBLE,
  [16] DOUBLE,
  [17] DOUBLE,
  [18] DOUBLE,
  [19] DOUBLE,
  [20] DOUBLE,
  [21] DOUBLE,
  [22] DOUBLE
);
CREATE TABLE [ToBanDo] (
  [ToBDID] TEXT
);
CREATE TABLE [toDanPho] (
  [toDanPhoId] TEXT,
  [XaID] TEXT
);
CREATE TABLE [TongHopMucKe] (
  [QuyenSo] DOUBLE,
  [DoiTuongSuDung] TEXT,
  [TrangSo] DOUBLE,
  [ToBanDo] DOUBLE,
  [TrangTongHop] DOUBLE,
  [TachTrang] DOUBLE,
  [Dientich] DOUBLE,
  [TrangMucKe] TEXT,
  [QuyenSoMucKe] TEXT
);
CREATE TABLE [TrangCuoiDSCDDKCG] (
  [Ma_Xa] TEXT,
  [LoaiDon] TEXT,
  [SoThua] DOUBLE,
  [DienTich] DOUBLE,
  [Dia_DanhO] TEXT
);
CREATE TABLE [TrangCuoiDSCDDKCG2] (
  [LoaiDon] DOUBLE,
  [DienTich] DOUBLE,
  [SoThuTu] DOUBLE,
  [SoThua] DOUBLE,
  [Dia_Danh] TEXT,
  [SoChu] TEXT,
  [Ma_Xa] TEXT
);
CREATE TABLE [TrangCuoiDSDDKCG] (
  [LoaiDon] TEXT
);
CREATE TABLE [TrangCuoiDSDDKCG2] (
  [LoaiDon] DOUBLE,
  [DienTich] DOUBLE,
  [SoThuTu] DOUBLE,
  [SoThua] DOUBLE,
  [Dia_Danh] TEXT,
  [SoChu] TEXT,
  [Ma_Xa] TEXT
);
CREATE TABLE [TrangSoMucKe] (
  [Trang] DOUBLE,
  [QuyenSoMucKe] DOUBLE,
  [ToBanDo] DOUBLE
);
CREATE TABLE [TrangThaiRung] (
  [MSTrangThaiRung] TEXT NOT NULL,
  [TenTrangThaiRung] TEXT,
  PRIMARY KEY ([MSTrangThaiRung])
);
CREATE TABLE [Xa] (
  [XaID] TEXT,
  [HuyenID] TEXT,
  [MaXa] TEXT,
  [Ma_Huyen] TEXT,
  [Ma_Xa] TEXT NOT NULL,
  [TenXa] TEXT,
  [TongDienTich] DOUBLE,
  [TongThua] INT,
  [TongThuaDDK] INT,
  [TongChu] INT,
  [SoChuDDK] INT,
  [SoDonCapMoi] INT,
  [SoDonCapDoi] INT,
  [SoDonBienDong] INT,
  [CAP_HC] TEXT,
  [TEN_XA] TEXT,
  PRIMARY KEY ([Ma_Xa])
);
CREATE TABLE [CapHanhChinh] (
  [CapHanhChinh] TEXT,
  [CapHanhChinhID] INTEGER,
  PRIMARY KEY ([CapHanhChinhID])
);
CREATE TABLE [CongTrinh] (
  [MSCongTrinh] INTEGER,
  PRIMARY KEY ([MSCongTrinh])
);
BEGIN;
INSERT INTO CoQuanKiemDinh(MSCoQuanKiemDinh,TenCoQuanKiemDinh,DiaChi) VALUES(1,'Trung tâm Tư vấn và Thẩm định Trắc địa bản đồ','1 Example Street, Example City');
INSERT INTO DTSD(Ma_DTSD,TEN_DTSD,VietTat) VALUES('1','Hộ gia đình, cá nhân trong nước (GDC)','GDC');
INSERT INTO DTSD(Ma_DTSD,TEN_DTSD,VietTat) VALUES('2','Tổ chức kinh tế (TKT)','TKT');
INSERT INTO DTSD(Ma_DTSD,TEN_DTSD,VietTat) VALUES('3','Cơ quan, đơn vị của Nhà nước (TCN)','TCN');
INSERT INTO DTSD(Ma_DTSD,TEN_DTSD,VietTat) VALUES('4','Tổ chức sự nghiệp công lập (TSN)','TSN');
INSERT INTO DTSD(Ma_DTSD,TEN_DTSD,VietTat) VALUES('5','Tổ chức khác (TKH)','TKH');
INSERT INTO DTSD(Ma_DTSD,TEN_DTSD,VietTat) VALUES('6','Doanh nghiệp có vốn đầu tư nước ngoài (TVN)','TVN');
INSERT INTO DTSD(Ma_DTSD,TEN_DTSD,VietTat) VALUES('7','Tổ chức ngoại giao (TNG)','TNG');
INSERT INTO DTSD(Ma_DTSD,TEN_DTSD,VietTat) VALUES('8','Người Việt nam định cư ở nước ngoài (CNN)','CNN');
INSERT INTO DTSD(Ma_DTSD,TEN_DTSD,VietTat) VALUES('9','Cộng đồng dân cư và Cơ sở tôn giáo (CDS)','CDS');
INSERT INTO DTSD(Ma_DTSD,TEN_DTSD,VietTat) VALUES('10','UBND cấp xã (UBQ)','UBQ');
INSERT INTO DTSD(Ma_DTSD,TEN_DTSD,VietTat) VALUES('11','Tổ chức phát triển quỹ đất (TPQ)','TPQ');
INSERT INTO DTSD(Ma_DTSD,TEN_DTSD,VietTat) VALUES('12','Cộng đồng dân cư và tổ chức khác (TKQ)','TKQ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(1.0,'Kinh','Việt');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(2.0,'Tày','Thổ, Ngạn, Phén, Thù lao, Pa Dí');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(3.0,'Thái','Tày Khao, Tày Dăm, Tày Mười Tây Thanh,Màn Thanh ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(4.0,'Hoa','Hán, Triều Châu, Phúc Kiến, Quảng Đông, Hà Nam, Hạ, Xạ Phạng');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(5.0,'Khơ me','Cur, Cul, Thổ, Việt gốc Miên, Krôm');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(6.0,'Mường','Mol, Mual, Mọi, Mọi Bi, Ao Tá');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(7.0,'Nùng','Xuồng, Giang, Nùng An, Phàn Sinh, Nùng Cháo, Nùng Lòi');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(8.0,'Hmông','Mèo, Mẹo, Mèo Xanh, Mèo Dỏ, Mèo Đen, Ná Mèo, Mán Trắng');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(9.0,'Dao',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(10.0,'Gia rai',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(11.0,'Ngái',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(12.0,'Ê đê',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(13.0,'Ba na',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(14.0,'Xơ đăng',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(15.0,'Sán chay',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(16.0,'Cơ ho',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(17.0,'Chăm',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(18.0,'Sán dìu',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(19.0,'Hrê',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(20.0,'Mnông',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(21.0,'Ra glai',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(22.0,'XTiêng',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(23.0,'Bru Vân Kiều',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(24.0,'Thổ',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(25.0,'Giáy',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(26.0,'Cơ tu',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(27.0,'Gié triêng',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(28.0,'Mạ',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(29.0,'Khơ mú',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(30.0,'Co',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(31.0,'Tà ôi',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(32.0,'Chơ ro',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(33.0,'Kháng',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(34.0,'Xinh mun',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(35.0,'Hà nhì',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(36.0,'Chu ru',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(37.0,'Lào',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(38.0,'La chi',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(39.0,'La hạ',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(40.0,'Phù lá',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(41.0,'La hủá',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(42.0,'Lự',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(43.0,'Lồ ô',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(44.0,'Chút',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(45.0,'Màng',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(46.0,'Pà thèn',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(47.0,'Cơ lao',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(48.0,'Cống',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(49.0,'Bố y',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(50.0,'Si la',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(51.0,'Pu péo',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(52.0,'Brâu',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(53.0,'Ơ đu',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(54.0,'Rơ măm',' ');
INSERT INTO DanToc(MSDanToc,TenDanToc,TenGoiKhac) VALUES(55.0,'Chưa xác định',' ');
INSERT INTO DonViDoVe(MSDonViDoVe,TenDonViDoVe,DiaChi) VALUES(1,'Công ty Tài nguyền và Môi trường miền Nam','1 Example Street, Example City');
INSERT INTO DonViDoVe(MSDonViDoVe,TenDonViDoVe,DiaChi) VALUES(2,'Tổng công ty Tài nguyên và Môi trường Việt Nam','Hà Nội');
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(1.0,'CT','Cho thuê, cho thuê lại quyền sử dụng đất','Cho thuê, cho thuê lại quyền sử dụng đất (trừ trường hợp cho thuê, cho thuê lại quyền sử dụng đất trong khu công nghiệp, cụm công nghiệp, khu chế xuất, khu công nghệ cao, khu kinh tế), tài sản gắn liền với đất',18,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(2.0,'TL','Doanh nghiệp đầu tư hạ tầng cho thuê, cho thuê lại quyền sử dụng đất','Doanh nghiệp đầu tư hạ tầng trong khu công nghiệp, cụm công nghiệp, khu chế xuất, khu công nghệ cao, khu kinh tế cho thuê, cho thuê lại đất',19,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(3.0,'XT','Xoá đăng ký cho thuê, cho thuê lại','Xoá đăng ký cho thuê, cho thuê lại đất tài sản gắn liền với đất',20,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(4.0,'TC','Thế chấp hoặc thay đổi nội dung thế chấp bằng quyền sử dụng đất','Thế chấp hoặc thay đổi nội dung thế chấp bằng quyền sử dụng đất, tài sản gắn liền với đất, thế chấp tài sản gắn liền với đất hình thành trong t-ơng lai',21,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(5.0,'XC','Xoá đăng ký thế chấp','Xoá đăng ký thế chấp bằng quyền sử dụng đất, tài sản gắn liền với đất, thế chấp tài sản gắn liền với đất hình thành trong tơơng lai',22,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(6.0,'CD','Chuyển đổi quyền sử dụng đất','Chuyển đổi quyền sử dụng đất',2,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(7.0,'CN','Chuyển nhượng quyền sử dụng đất','Chuyển nhượng quyền sử dụng đất, quyền sở hữu tài sản gắn liền với đất',1,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(8.0,'TK','Thừa kế quyền sử dụng đất','Thừa kế quyền sử dụng đất, quyền sở hữu tài sản gắn liền với đất',3,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(9.0,'TA','Tặng cho quyền sử dụng đất','Tặng cho quyền sử dụng đất, quyền sở hữu tài sản gắn liền với đất',4,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(10.0,'GP','Góp vốn bằng quyền sử dụng đất','Góp vốn bằng quyền sử dụng đất, tài sản gắn liền với đất',23,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(11.0,'XV','Xoá đăng ký góp vốn bằng quyền sử dụng đất','Xoá đăng ký góp vốn bằng quyền sử dụng đất, tài sản gắn liền với đất',24,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(12.0,'XN','Chuyển quyền sử dụng đất theo thỏa thuận xử lý nợ thế chấp','Chuyển quyền sử dụng đất, tài sản gắn liền với đất theo thỏa thuận xử lý nợ thế chấp',5,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(13.0,'GT','Chuyển quyền theo kết quả giải quyết tranh chấp đất đai','Chuyển quyền sử dụng đất, tài sản gắn liền với đất theo kết quả giải quyết tranh chấp đất đai',6,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(14.0,'GK','Chuyển quyền sử dụng đất theo quyết định giải quyết khiếu nại, tố cáo về đất đai','Chuyển quyền sử dụng đất, tài sản gắn liền với đất theo quyết định giải quyết khiếu nại, tố cáo về đất đai',7,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(15.0,'GA','Chuyển quyền sử dụng cả thửa đất theo bản án, quyết định của toà án, cơ quan thi hành án','Chuyển quyền sử dụng cả thửa đất, tài sản gắn liền với đất theo bản án, quyết định của toà án, quyết định của cơ quan thi hành án',8,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(16.0,'DG','Chuyển quyền sử dụng đất theo kết quả đấu giá đất','Chuyển quyền sử dụng đất, tài sản gắn liền với đất theo kết quả đấu giá đất',9,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(17.0,'VC','Hợp nhất hoặc phân chia quyền sử dụng đất của vợ hoặc của chồng','Hợp nhất hoặc phân chia quyền sử dụng đất, quyền sở hữu nhà ở và tài sản khác gắn liền với đất của vợ hoặc của chồng thành của chung hai vợ, chồng',15,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(18.0,'TQ','Hợp nhất hoặc phân chia quyền sử dụng đất của hộ gia đình','Hợp nhất hoặc phân chia quyền sử dụng đất, tài sản gắn liền với đất của hộ gia đình cho thành viên hộ gia đình hoặc của nhóm ngơời cùng sở hữu, sử dụng cho thành viên nhóm ngơời đó theo thoả thuận hoặc theo quy định của pháp luật',16,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(19.0,'CP','Trường hợp chuyển đổi công ty; chia, tách, hợp nhất, sáp nhập doanh nghiệp','Trường hợp chuyển đổi công ty; chia, tách, hợp nhất, sáp nhập doanh nghiệp',25,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(20.0,'DT','Người sử dụng đất đổi tên, thay đổi thông tin','Người sử dụng đất, chủ sở hữu tài sản gắn liền với đất đổi tên, thay đổi thông tin về giấy tờ pháp nhân, nhân thân hoặc địa chỉ',13,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(21.0,'DC','Chuyển đổi hộ gia đình, cá nhân sử dụng đất thành tổ chức kinh tế','Chuyển đổi hộ gia đình, cá nhân sử dụng đất thành tổ chức kinh tế của hộ gia đình cá nhân đó mà không thuộc trơờng hợp chuyển nhơợng quyền sử dụng đất, quyền sở hữu tài sản gắn liền với đất',17,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(22.0,'BN','Chủ đầu tư xây dựng nhà chung cơ bán căn hộ và làm thủ tục đăng ký biến động đợt đầu','Chủ đầu tư xây dựng nhà chung cơ bán căn hộ và làm thủ tục đăng ký biến động đợt đầu',26,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(23.0,'LK','Xác lập hoặc thay đổi, chấm dứt quyền sử dụng hạn chế thửa đất liền kề','Xác lập hoặc thay đổi, chấm dứt quyền sử dụng hạn chế thửa đất liền kề',27,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(24.0,'SA','Thay đổi diện tích do sạt lở tự nhiên một phần thửa đất','Thay đổi diện tích do sạt lở tự nhiên một phần thửa đất',28,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(25.0,'CM','Chuyển mục đích sử dụng đất','Chuyển mục đích sử dụng đất',14,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(26.0,'GH','Gia hạn sử dụng đất','Gia hạn sử dụng đất (kể cả trường hợp tiếp tục sử dụng đất nông nghiệp của hộ gia đình, cá nhân)',29,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(27.0,'TG','Chuyển đổi hình thức thuê đất, giao đất','Chuyển từ hình thức thuê đất sang hình thức giao đất có thu tiền sử dụng đất hoặc chuyển từ hình thức thuê đất trả tiền hàng năm sang hình thức thuê đất trả tiền một lần hoặc chuyển tõ hình thức Nhà nước giao đất không thu tiền sang hình thức giao đất có thu tiền hay thuê đất',30,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(28.0,'TS','Thay đổi thông tin về tài sản gắn liền với đất','Thay đổi thông tin về tài sản gắn liền với đất đã ghi trên Giấy chứng nhận hoặc đã thể hiện trong cơ sở dữ liệu',31,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(29.0,'HC','Có thay đổi đối với những hạn chế về quyền sử dụng đất','Có thay đổi đối với những hạn chế về quyền sử dụng đất, tài sản gắn liền với đất',32,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(30.0,'SN','Phát hiện có sai sót, nhầm lẫn về nội dung thông tin','Phát hiện có sai sót, nhầm lẫn về nội dung thông tin trong hồ sơ địa chính và trên Giấy chứng nhận',33,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(31.0,'TH','Thu hồi quyền sử dụng đất','Thu hồi quyền sử dụng đất',34,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(32.0,'TN','Tách thửa hoặc hợp thửa đất','Tách thửa hoặc hợp thửa đất',10,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(33.0,'CL','Cấp đổi hoặc cấp lại Giấy chứng nhận bị mất','Cấp đổi hoặc cấp lại Giấy chứng nhận bị mất',11,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(34.0,'TD','Trường hợp đo đạc lại mà có thay đổi diện tích, số hiệu thửa, tờ bản đồ ','Trường hợp đo đạc lại thửa đất mà có thay đổi diện tích, số hiệu thửa đất, số hiệu tờ bản đồ ',32,NULL);
INSERT INTO LoaiBienDong(MSLoaiBienDong,KyHieuBienDong,TenLoaiBienDong,MoTa,ThuTu,loaiBienDongId) VALUES(35.0,'DH','Thay đổi tên đơn vị hành chính, điều chỉnh địa giới hành chính','Thay đổi tên đơn vị hành chính, điều chỉnh địa giới hành chính theo quyết định của cơ quan nhà nơớc có thẩm quyền',35,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(0,NULL,'DSN',NULL,'0','DSN','   Đất xây dựng công trình sự nghiệp','2.2.4','Lâu dài',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(1,'TKT','SKK',NULL,'66','SKK','      Đất khu công nghiệp','2.2.5.1','Lâu dài',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(1,'TKT','SKT',NULL,'63','SKT','      Đất khu chế xuất','2.2.5.3','Lâu dài',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(1,'TKT','SKN',NULL,'64','SKN','      Đất khu cụm công nghiệp','2.2.5.2','Lâu dài',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(1,'TNG','DNG',NULL,'70','DNG','      Đất xây dựng cơ sở ngoại giao','2.2.4.8','Lâu dài',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(1,'TSN','DSK',NULL,'75','DSK','      Đất xây dựng công trình sự nghiệp khác','2.2.4.9','Lâu dài',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(1,'TKT','TMD',NULL,'54','TMD','      Đất thương mại, dịch vụ','2.2.5.4','Lâu dài',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(1,'CDS','DSH',NULL,'60','DSH','      Đất sinh hoạt cộng đồng','2.2.6.5','Lâu dài',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(1,'TCN','DKV',NULL,'74','DKV','      Đất khu vui chơi, giải trí công cộng','2.2.6.6','Lâu dài',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(1,'TCN','DDL',NULL,'83','DDL','      Đất có danh lam thắng cảnh','2.2.6.4','Lâu dài',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(1,'TCN','DCK',NULL,'81','DCK','      Đất công trình công cộng khác','2.2.6.11','Lâu dài',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(0,NULL,'LUC+NTS',NULL,'276','LUC+NTS','           Đất chuyên trồng lúa nước và Đất nuôi trồng thuỷ sản ','1.1.1.1.1.1','50 năm',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(0,NULL,'LUK+NTS',NULL,'277','LUK+NTS','           Đất trồng lúa còn lại và Đất nuôi trồng thuỷ sản ','1.1.1.1.2.1','50 năm',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(0,NULL,'LUN+NTS',NULL,'2710','LUN+NTS','           Đất trồng lúa còn lại và Đất nuôi trồng thuỷ sản ','1.1.1.1.3.1','50 năm',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(1,NULL,'RSN',NULL,NULL,'RSX','     Đất có rừng sản xuất là rừng tự nhiên','1.2.1.1','50 năm',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(1,NULL,'RST',NULL,NULL,'RSX','     Đất có rừng sản xuất là rừng trồng','1.2.1.2','50 năm',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(1,NULL,'RSM',NULL,NULL,'RSX','     Đất đang được sử dụng để phát triển rừng sản xuất','1.2.1.3','50 năm',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(1,NULL,'RPN',NULL,NULL,'RPH','     Đất có rừng phòng hộ là rừng tự nhiên','1.2.2.1','50 năm',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(1,NULL,'RPT',NULL,NULL,'RPH','     Đất có rừng phòng hộ là rừng trồng','1.2.2.2','50 năm',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(1,NULL,'RPM',NULL,NULL,'RPH','     Đất đang được sử dụng để phát triển rừng phòng hộ','1.2.2.3','50 năm',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(1,NULL,'RDN',NULL,NULL,'RDD','     Đất có rừng đặc dụng là rừng tự nhiên','1.2.3.1','50 năm',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(1,NULL,'RDT',NULL,NULL,'RDD','     Đất có rừng đặc dụng là rừng trồng','1.2.3.2','50 năm',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,DoiTuongSDQL,MDSuDung,LoaiMucDichSuDungID,Ma_LD,MDSuDungGCN,Ten_LD,ThuTu,TH_Han,MaLoaiDat,Ky_Hieu) VALUES(1,NULL,'RDM',NULL,NULL,'RDD','     Đất đang được sử dụng để phát triển rừng đặc dụng','1.2.3.3','50 năm',NULL,NULL);
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(0,'NNP','NNP','Đất nông nghiệp','1');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(0,'SXN','SXN','Đất sản xuất nông nghiệp','1.1');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(0,'CHN','CHN','   Đất trồng cây hàng năm','1.1.1');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(0,'LUA','LUA','      Đất trồng lúa','1.1.1.1');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'LUC','LUC','         Đất chuyên trồng lúa nước','1.1.1.1.1');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'LUK','LUK','         Đất trồng lúa nước còn lại','1.1.1.1.2');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'LUN','LUN','         Đất trồng lúa nương','1.1.1.1.3');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(0,'HNK','HNK','      Đất trồng cây hàng năm khác','1.1.1.2');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'BHK','BHK','         Đất bằng trồng cây hàng năm khác','1.1.1.2.1');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'NHK','NHK','         Đất nương rẫy trồng cây hàng năm khác','1.1.1.2.2');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'CLN','CLN','   Đất trồng cây lâu năm','1.1.2');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(0,'LNP','LNP','Đất lâm nghiệp','1.2');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'RSX','RSX','   Đất rừng sản xuất','1.2.1');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'RPH','RPH','   Đất rừng phòng hộ','1.2.2');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'RDD','RDD','   Đất rừng đặc dụng','1.2.3');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'NTS','NTS','Đất nuôi trồng thủy sản','1.3');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'LMU','LMU','Đất làm muối','1.4');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'NKH','NKH','Đất nông nghiệp khác','1.5');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(0,'PNN','PNN','Đất phi nông nghiệp','2');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(0,'OCT','OCT','Đất ở','2.1');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'ONT','ONT','   Đất ở tại nông thôn','2.1.1');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'ODT','ODT','   Đất ở tại đô thị','2.1.2');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(0,'CDG','CDG','Đất chuyên dùng','2.2');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'TSC','TSC','   Đất xây dựng trụ sở cơ quan','2.2.1');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'CQP','CQP','   Đất quốc phòng','2.2.2');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'CAN','CAN','   Đất an ninh','2.2.3');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'DTS','DTS','      Đất xây dựng trụ sở của tổ chức sự nghiệp','2.2.4.1');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'DVH','DVH','      Đất xây dựng cơ sở văn hóa','2.2.4.2');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'DXH','DXH','      Đất xây dựng cơ sở dịch vụ xã hội','2.2.4.3');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'DYT','DYT','      Đất xây dựng cơ sở y tế','2.2.4.4');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'DGD','DGD','      Đất xây dựng cơ sở giáo dục và đào tạo','2.2.4.5');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'DTT','DTT','      Đất xây dựng cơ sở thể dục thể thao','2.2.4.6');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'DKH','DKH','      Đất xây dựng cơ sở khoa học và công nghệ','2.2.4.7');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(0,'CSK','CSK','   Đất sản xuất, kinh doanh phi nông nghiệp','2.2.5');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'SKC','SKC','      Đất cơ sở sản xuất phi nông nghiệp','2.2.5.5');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'SKS','SKS','      Đất sử dụng cho hoạt động khoáng sản','2.2.5.6');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'SKX','SKX','      Đất sản xuất vật liệu xây dựng, làm đồ gốm','2.2.5.7');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(0,'CCC','CCC','   Đất có mục đích công cộng','2.2.6');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'DGT','DGT','      Đất giao thông','2.2.6.1');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'DTL','DTL','      Đất thủy lợi','2.2.6.2');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'DDT','DDT','      Đất có di tích lịch sử - văn hóa','2.2.6.3');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'DNL','DNL','      Đất công trình năng lượng','2.2.6.7');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'DBV','DBV','      Đất công trình bưu chính, viễn thông','2.2.6.8');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'DCH','DCH','      Đất chợ','2.2.6.9');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'DRA','DRA','      Đất bãi thải, xử lý chất thải','2.2.6.10');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'TON','TON','Đất cơ sở tôn giáo','2.3');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'TIN','TIN','Đất cơ sở tín ngưỡng','2.4');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'NTD','NTD','Đất làm nghĩa trang, nghĩa địa, nhà tang lễ, nhà hỏa táng','2.5');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'SON','SON','Đất sông, ngòi, kênh, rạch, suối','2.6');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'MNC','MNC','Đất có mặt nước chuyên dùng','2.7');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'PNK','PNK','Đất phi nông nghiệp khác','2.8');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(0,'CSD','CSD','Đất chưa sử dụng','3');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'BCS','BCS','Đất bằng chưa sử dụng','3.1');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'DCS','DCS','Đất đồi núi chưa sử dụng','3.2');
INSERT INTO LoaiDat(ChiTiet,MDSuDung,MDSuDungGCN,Ten_LD,ThuTu) VALUES(1,'NCS','NCS','Núi đá không có rừng cây','3.3');
INSERT INTO LoaiDon(LoaiDon,TenLoaiDon) VALUES(0.0,'Cấp mới');
INSERT INTO LoaiDon(LoaiDon,TenLoaiDon) VALUES(1.0,'Cấp đổi');
INSERT INTO LoaiDon(LoaiDon,TenLoaiDon) VALUES(2.0,'Biến động');
INSERT INTO LoaiDon(LoaiDon,TenLoaiDon) VALUES(3.0,'Cấp mới Biến động');
INSERT INTO LoaiGiayCN(MSLoaiGCN,LoaiGCN,TenLoaiGCN,VietTatLoaiGCN,ThuTu) VALUES(6.0,'Giấy chứng nhận theo Nghị định 88/2009','Giấy chứng nhận quyền sử dụng đất, quyền sở hữu nhà và tài sản gắn liền với đất theo Nghị định 88/2009/NĐ-CP','88',2);
INSERT INTO LoaiGiayCN(MSLoaiGCN,LoaiGCN,TenLoaiGCN,VietTatLoaiGCN,ThuTu) VALUES(1.0,'Giấy chứng nhận 2003','Giấy chứng nhận Quyền sử dụng đất theo Nghị định 181/NĐ-CP Luật đất đai 2003','2003',3);
INSERT INTO LoaiGiayCN(MSLoaiGCN,LoaiGCN,TenLoaiGCN,VietTatLoaiGCN,ThuTu) VALUES(4.0,'Giấy chứng nhận theo Nghị định 90','Giấy chứng nhận quyền sở hữu nhà ở và Quyền sử dụng đất ở theo Nghị định 90/NĐ-CP','90',4);
INSERT INTO LoaiGiayCN(MSLoaiGCN,LoaiGCN,TenLoaiGCN,VietTatLoaiGCN,ThuTu) VALUES(5.0,'Giấy chứng nhận theo QĐ 95','Giấy chứng nhận sở hữu công trình theo Quy định 95','95',5);
INSERT INTO LoaiGiayCN(MSLoaiGCN,LoaiGCN,TenLoaiGCN,VietTatLoaiGCN,ThuTu) VALUES(3.0,'Giấy chứng nhận theo Nghị định 60','Giấy chứng nhận quyền sở hữu nhà ở và quyền sử dụng đất ở theo Nghị định 60/NĐ-CP','60',6);
INSERT INTO LoaiGiayCN(MSLoaiGCN,LoaiGCN,TenLoaiGCN,VietTatLoaiGCN,ThuTu) VALUES(2.0,'Giấy chứng nhận theo Luật đất đai 1993','Giấy chứng nhận quyền sử dụng đất theo Luật đất đai 1993','1993',7);
INSERT INTO LoaiGiayCN(MSLoaiGCN,LoaiGCN,TenLoaiGCN,VietTatLoaiGCN,ThuTu) VALUES(7.0,'Giấy hợp thức hóa','Giấy hợp thức hóa',NULL,8);
INSERT INTO LoaiGiayCN(MSLoaiGCN,LoaiGCN,TenLoaiGCN,VietTatLoaiGCN,ThuTu) VALUES(8.0,'Giấy chứng nhận khác','Giấy chứng nhận khác',NULL,9);
INSERT INTO LoaiGiayCN(MSLoaiGCN,LoaiGCN,TenLoaiGCN,VietTatLoaiGCN,ThuTu) VALUES(9.0,'Giấy phép xây dựng','Giấy phép xây dựng',NULL,10);
INSERT INTO LoaiGiayCN(MSLoaiGCN,LoaiGCN,TenLoaiGCN,VietTatLoaiGCN,ThuTu) VALUES(10.0,'Giấy phép mua bán, chuyển quyền','Giấy phép mua bán, chuyển quyền',NULL,11);
INSERT INTO LoaiGiayCN(MSLoaiGCN,LoaiGCN,TenLoaiGCN,VietTatLoaiGCN,ThuTu) VALUES(11.0,'GCN 2014 theo NĐ 43/NĐ-CP','GCN QSDĐ & QSHNƠ và TSKGLVĐ theo NĐ 43/NĐ-CP','2014',1);
INSERT INTO LoaiHinhThucSoHuu(MSLoaiHinhThucSoHuu,LoaiHinhThucSoHuu,ThuTu) VALUES(1.0,'Chủ sử dụng đất, sở hữu nhà và tài sản khác',3.0);
INSERT INTO LoaiHinhThucSoHuu(MSLoaiHinhThucSoHuu,LoaiHinhThucSoHuu,ThuTu) VALUES(2.0,'Chủ sử dụng đất, sở hữu nhà',2.0);
INSERT INTO LoaiHinhThucSoHuu(MSLoaiHinhThucSoHuu,LoaiHinhThucSoHuu,ThuTu) VALUES(3.0,'Chủ sử dụng đất, sở hữu công trình',4.0);
INSERT INTO LoaiHinhThucSoHuu(MSLoaiHinhThucSoHuu,LoaiHinhThucSoHuu,ThuTu) VALUES(4.0,'Chủ sử dụng đất, sở hữu rừng cây',5.0);
INSERT INTO LoaiHinhThucSoHuu(MSLoaiHinhThucSoHuu,LoaiHinhThucSoHuu,ThuTu) VALUES(5.0,'Chủ sử dụng đất',1.0);
INSERT INTO LoaiHinhThucSoHuu(MSLoaiHinhThucSoHuu,LoaiHinhThucSoHuu,ThuTu) VALUES(6.0,'Sở hữu nhà, công trình',7.0);
INSERT INTO LoaiHinhThucSoHuu(MSLoaiHinhThucSoHuu,LoaiHinhThucSoHuu,ThuTu) VALUES(7.0,'Sở hữu nhà ở',8.0);
INSERT INTO LoaiHinhThucSoHuu(MSLoaiHinhThucSoHuu,LoaiHinhThucSoHuu,ThuTu) VALUES(8.0,'Sở hữu rừng cây',9.0);
INSERT INTO LoaiHinhThucSoHuu(MSLoaiHinhThucSoHuu,LoaiHinhThucSoHuu,ThuTu) VALUES(9.0,'Sở hữu tài sản khác',10.0);
INSERT INTO LoaiHinhThucSoHuu(MSLoaiHinhThucSoHuu,LoaiHinhThucSoHuu,ThuTu) VALUES(10.0,'Chủ sử dụng đất, sở hữu tài sản khác',6.0);
INSERT INTO LoaiKetCau(MSLoaiKetCau,LoaiKetCau,KyHieuLoaiKetCau) VALUES(1,'Vách gạch, sàn BTCT, mái BTCT',NULL);
INSERT INTO LoaiKetCau(MSLoaiKetCau,LoaiKetCau,KyHieuLoaiKetCau) VALUES(2,'Vách gạch, sàn BTCT, máiI ngói',NULL);
INSERT INTO LoaiKetCau(MSLoaiKetCau,LoaiKetCau,KyHieuLoaiKetCau) VALUES(3,'Vách gạch, sàn BTCT, máiI tôn',NULL);
INSERT INTO LoaiKetCau(MSLoaiKetCau,LoaiKetCau,KyHieuLoaiKetCau) VALUES(4,'Vách gạch, sàn gỗ, mái tôn',NULL);
INSERT INTO LoaiKetCau(MSLoaiKetCau,LoaiKetCau,KyHieuLoaiKetCau) VALUES(5,'Vách gạch, mái tôn',NULL);
INSERT INTO LoaiKetCau(MSLoaiKetCau,LoaiKetCau,KyHieuLoaiKetCau) VALUES(6,'Vách ván, mái tôn',NULL);
INSERT INTO LoaiKetCau(MSLoaiKetCau,LoaiKetCau,KyHieuLoaiKetCau) VALUES(7,'Vách ván, mái lá',NULL);
INSERT INTO LoaiKetCau(MSLoaiKetCau,LoaiKetCau,KyHieuLoaiKetCau) VALUES(8,'Vách ván, sàn gạch, mái tôn',NULL);
INSERT INTO LoaiKetCau(MSLoaiKetCau,LoaiKetCau,KyHieuLoaiKetCau) VALUES(9,'Vách tôn, mái tôn',NULL);
INSERT INTO LoaiKetCau(MSLoaiKetCau,LoaiKetCau,KyHieuLoaiKetCau) VALUES(10,'Vách lá, mái lá',NULL);
INSERT INTO LoaiNha(MSLoaiNha,LoaiNha) VALUES(1,'Nhà ở');
INSERT INTO LoaiNha(MSLoaiNha,LoaiNha) VALUES(2,'Nhà tạm');
INSERT INTO LoaiNha(MSLoaiNha,LoaiNha) VALUES(3,'Nhà văn phòng');
INSERT INTO LoaiNha(MSLoaiNha,LoaiNha) VALUES(4,'Nhà xưởng');
INSERT INTO LoaiNha(MSLoaiNha,LoaiNha) VALUES(5,'Nhà kho');
INSERT INTO LoaiNha(MSLoaiNha,LoaiNha) VALUES(6,'Nhà kho tạm');
INSERT INTO LoaiNha(MSLoaiNha,LoaiNha) VALUES(7,'Chuồng trại');
INSERT INTO LoaiNha(MSLoaiNha,LoaiNha) VALUES(8,'Lán trại');
INSERT INTO LoaiQuyetDinh(MSLoaiQuyetDinh,TenLoaiQuyetDinh) VALUES(1,'Quyết định cấp giấy chứng nhận');
INSERT INTO LoaiQuyetDinh(MSLoaiQuyetDinh,TenLoaiQuyetDinh) VALUES(2,'Quyết định giao đất');
INSERT INTO LoaiQuyetDinh(MSLoaiQuyetDinh,TenLoaiQuyetDinh) VALUES(3,'Quyết định cho thuê đất');
INSERT INTO LoaiQuyetDinh(MSLoaiQuyetDinh,TenLoaiQuyetDinh) VALUES(4,'Quyết định biến động');
INSERT INTO LoaiQuyetDinh(MSLoaiQuyetDinh,TenLoaiQuyetDinh) VALUES(5,'Quyết định khác');
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'CNQ',1.0,'Công nhận quyền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'CNQ-KTT',2.0,'Công nhận QSDĐ như giao đất không thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'CNQ-CTT',3.0,'Công nhận QSDĐ như giao đất có thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'DG-KTT',5.0,'Nhà nước giao đất không thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'DG-CTT',6.0,'Nhà nước giao đất có thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'DT-TML',7.0,'Nhà nước cho thuê đất trả tiền một lần',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'DT-THN',8.0,'Nhà nước cho thuê đất trả tiền hằng năm',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NCQ-CNQ',9.0,'Nhận chuyển quyền được công nhận quyền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NCN-CNQ-KTT',10.0,'Nhận chuyển nhượng đất được công nhận QSDĐ như giao đất không thu tiền sử dụng đất ',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NCN-CNQ-CTT',11.0,'Nhận chuyển nhượng đất được công nhận QSDĐ như giao đất có thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NCN-DG-KTT',12.0,'Nhận chuyển nhượng đất được Nhà nước giao đất không thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NCN-DG-CTT',13.0,'Nhận chuyển nhượng đất được Nhà nước giao đất có thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NCQ-DT-TML',14.0,'Nhận chuyển quyền được Nhà nước cho thuê đất trả tiền một lần',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NCQ-DT-THN',15.0,'Nhận chuyển quyền được Nhà nước cho thuê đất trả tiền hằng năm',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'DT-KCN-TML',16.0,'Thuê đất khu công nghiệp (hoặc cụm công nghiệp, khu chế xuất ...) trả tiền một lần',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'DT-KCN-THN',17.0,'Thuê đất khu công nghiệp (hoặc cụm công nghiệp, khu chế xuất ...) trả tiền hàng năm',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'DG-QL',18.0,'Nhà nước giao đất để quản lý',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NCQ-CNQ-KTT',19.0,'Nhận chuyển quyền được công nhận QSDĐ như giao đất không thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NCQ-CNQ-CTT',20.0,'Nhận chuyển quyền được công nhận QSDĐ như giao đất có thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NCQ-DG-KTT',21.0,'Nhận chuyển quyền được Nhà nước giao đất không thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NCQ-DG-CTT',22.0,'Nhận chuyển quyền được Nhà nước giao đất có thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NTC-CNQ-CTT',23.0,'Nhận tặng cho đất được công nhận QSDĐ như giao đất có thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NTC-CNQ-KTT',24.0,'Nhận tặng cho đất được công nhận QSDĐ như giao đất không thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NTK-CNQ-CTT',25.0,'Nhận thừa kế đất được công nhận QSDĐ như giao đất có thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NTK-CNQ-KTT',26.0,'Nhận thừa kế đất được công nhận QSDĐ như giao đất không thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NTC-DG-CTT',27.0,'Nhận tặng cho đất được Nhà nước giao đất có thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NTC-DG-KTT',28.0,'Nhận tặng cho đất được Nhà nước giao đất không thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NTK-DG-CTT',29.0,'Nhận thừa kế đất được Nhà nước giao đất có thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NTK-DG-KTT',30.0,'Nhận thừa kế đất được Nhà nước giao đất không thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NCD-CNQ-KTT',31.0,'Nhận chuyển đổi đất được công nhận QSDĐ như giao đất không thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NCD-CNQ-CTT',32.0,'Nhận chuyển đổi đất được công nhận QSDĐ như giao đất có thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NCD-DG-KTT',33.0,'Nhận chuyển đổi đất được Nhà nước giao đất không thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NCD-DG-CTT',34.0,'Nhận chuyển đổi đất được Nhà nước giao đất có thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NCN-DT-TML',35.0,'Nhận chuyển nhượng đất được Nhà nước cho thuê đất trả tiền một lần',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NCN-DT-THN',36.0,'Nhận chuyển nhượng đất được Nhà nước cho thuê đất trả tiền hằng năm',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NCA-CNQ-KTT',37.0,'Nhận quyền theo quyết định thi hành án được Công nhận QSDĐ như giao đất không thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NTA-CNQ-KTT',38.0,'Nhận quyền theo bản án được công nhận QSDĐ như giao đất không thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NGV-CNQ-KTT',39.0,'Nhận góp vốn đất được công nhận QSDĐ như giao đất không thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NTB-CNQ-KTT',40.0,'Nhận quyền theo hợp đồng thế chấp, bảo lãnh xử lý nợ được công nhận QSDĐ như giao đất không thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NPC-CNQ-KTT',41.0,'Nhận quyền theo thỏa thuận phân chia tài sản được công nhận QSDĐ như giao đất không thu tiền sử dụng đất',NULL,NULL);
INSERT INTO NguonGoc(loaiNguonGocSuDungDatId,NguonGocTat,MSNguonGoc,NguonGoc,MDSuDungGCN,NguonGocID) VALUES(NULL,'NPC-CNQ-CTT',42.0,'Nhận quyền theo thỏa thuận phân chia tài sản được công nhận QSDĐ như giao đất có thu tiền sử dụng đất',NULL,NULL);
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('DSN','2.2.4','   Đất xây dựng công trình sự nghiệp');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('NNP','1','Đất nông nghiệp');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('SXN','1.1','Đất sản xuất nông nghiệp');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('CHN','1.1.1','   Đất trồng cây hàng năm');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('LUA','1.1.1.1','      Đất trồng lúa');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('LUC','1.1.1.1.1','         Đất chuyên trồng lúa nước');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('LUK','1.1.1.1.2','         Đất trồng lúa nước còn lại');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('LUN','1.1.1.1.3','         Đất trồng lúa nương');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('HNK','1.1.1.2','      Đất trồng cây hàng năm khác');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('BHK','1.1.1.2.1','         Đất bằng trồng cây hàng năm khác');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('NHK','1.1.1.2.2','         Đất nương rẫy trồng cây hàng năm khác');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('CLN','1.1.2','   Đất trồng cây lâu năm');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('LNP','1.2','Đất lâm nghiệp');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('RSX','1.2.1','   Đất rừng sản xuất');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('RPH','1.2.2','   Đất rừng phòng hộ');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('RDD','1.2.3','   Đất rừng đặc dụng');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('NTS','1.3','Đất nuôi trồng thủy sản');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('LMU','1.4','Đất làm muối');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('NKH','1.5','Đất nông nghiệp khác');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('PNN','2','Đất phi nông nghiệp');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('OCT','2.1','Đất ở');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('ONT','2.1.1','   Đất ở tại nông thôn');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('ODT','2.1.2','   Đất ở tại đô thị');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('CDG','2.2','Đất chuyên dùng');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('TSC','2.2.1','   Đất xây dựng trụ sở cơ quan');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('CQP','2.2.2','   Đất quốc phòng');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('CAN','2.2.3','   Đất an ninh');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('DTS','2.2.4.1','      Đất xây dựng trụ sở của tổ chức sự nghiệp');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('DVH','2.2.4.2','      Đất xây dựng cơ sở văn hóa');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('DXH','2.2.4.3','      Đất xây dựng cơ sở dịch vụ xã hội');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('DYT','2.2.4.4','      Đất xây dựng cơ sở y tế');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('DGD','2.2.4.5','      Đất xây dựng cơ sở giáo dục và đào tạo');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('DTT','2.2.4.6','      Đất xây dựng cơ sở thể dục thể thao');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('DKH','2.2.4.7','      Đất xây dựng cơ sở khoa học và công nghệ');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('DNG','2.2.4.8','      Đất xây dựng cơ sở ngoại giao');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('DSK','2.2.4.9','      Đất xây dựng công trình sự nghiệp khác');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('CSK','2.2.5','   Đất sản xuất, kinh doanh phi nông nghiệp');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('SKK','2.2.5.1','      Đất khu công nghiệp');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('SKN','2.2.5.2','      Đất cụm công nghiệp');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('SKT','2.2.5.3','      Đất khu chế xuất');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('TMD','2.2.5.4','      Đất thương mại, dịch vụ');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('SKC','2.2.5.5','      Đất cơ sở sản xuất phi nông nghiệp');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('SKS','2.2.5.6','      Đất sử dụng cho hoạt động khoáng sản');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('SKX','2.2.5.7','      Đất sản xuất vật liệu xây dựng, làm đồ gốm');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('CCC','2.2.6','   Đất có mục đích công cộng');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('DGT','2.2.6.1','      Đất giao thông');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('DTL','2.2.6.2','      Đất thủy lợi');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('DDT','2.2.6.3','      Đất có di tích lịch sử - văn hóa');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('DDL','2.2.6.4','      Đất danh lam thắng cảnh');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('DSH','2.2.6.5','      Đất sinh hoạt cộng đồng');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('DKV','2.2.6.6','      Đất khu vui chơi, giải trí công cộng');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('DNL','2.2.6.7','      Đất công trình năng lượng');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('DBV','2.2.6.8','      Đất công trình bưu chính, viễn thông');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('DCH','2.2.6.9','      Đất chợ');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('DRA','2.2.6.10','      Đất bãi thải, xử lý chất thải');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('DCK','2.2.6.11','      Đất công trình công cộng khác');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('TON','2.3','Đất cơ sở tôn giáo');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('TIN','2.4','Đất cơ sở tín ngưỡng');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('NTD','2.5','Đất làm nghĩa trang, nghĩa địa, nhà tang lễ, nhà hỏa táng');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('SON','2.6','Đất sông, ngòi, kênh, rạch, suối');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('MNC','2.7','Đất có mặt nước chuyên dùng');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('PNK','2.8','Đất phi nông nghiệp khác');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('CSD','3','Đất chưa sử dụng');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('BCS','3.1','Đất bằng chưa sử dụng');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('DCS','3.2','Đất đồi núi chưa sử dụng');
INSERT INTO TKDatDai(MDSuDung,ThuTu,TenLoaiDat) VALUES('NCS','3.3','Núi đá không có rừng cây');
INSERT INTO TKDatNongNghiep(ThuTu,TenLoaiDat,MDSuDung,"4","5","6","7","8","9","10","11","12","13","14","15","16","17") VALUES('1.2.1.1','     Đất có rừng sản xuất là rừng tự nhiên','RSN',NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL);
INSERT INTO TKDatNongNghiep(ThuTu,TenLoaiDat,MDSuDung,"4","5","6","7","8","9","10","11","12","13","14","15","16","17") VALUES('1.2.1.2','     Đất có rừng sản xuất là rừng trồng','RST',NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL);
INSERT INTO TKDatNongNghiep(ThuTu,TenLoaiDat,MDSuDung,"4","5","6","7","8","9","10","11","12","13","14","15","16","17") VALUES('1.2.1.3','     Đất đang được sử dụng để phát triển rừng sản xuất','RSM',NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL);
INSERT INTO TKDatNongNghiep(ThuTu,TenLoaiDat,MDSuDung,"4","5","6","7","8","9","10","11","12","13","14","15","16","17") VALUES('1.2.2.1','     Đất có rừng phòng hộ là rừng tự nhiên','RPN',NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL);
INSERT INTO TKDatNongNghiep(ThuTu,TenLoaiDat,MDSuDung,"4","5","6","7","8","9","10","11","12","13","14","15","16","17") VALUES('1.2.2.2','     Đất có rừng phòng hộ là rừng trồng','RPT',NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL);
INSERT INTO TKDatNongNghiep(ThuTu,TenLoaiDat,MDSuDung,"4","5","6","7","8","9","10","11","12","13","14","15","16","17") VALUES('1.2.2.3','     Đất đang được sử dụng để phát triển rừng phòng hộ','RPM',NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL);
INSERT INTO TKDatNongNghiep(ThuTu,TenLoaiDat,MDSuDung,"4","5","6","7","8","9","10","11","12","13","14","15","16","17") VALUES('1.2.3.1','     Đất có rừng đặc dụng là rừng tự nhiên','RDN',NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL);
INSERT INTO TKDatNongNghiep(ThuTu,TenLoaiDat,MDSuDung,"4","5","6","7","8","9","10","11","12","13","14","15","16","17") VALUES('1.2.3.2','     Đất có rừng đặc dụng là rừng trồng','RDT',NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL);
INSERT INTO TKDatNongNghiep(ThuTu,TenLoaiDat,MDSuDung,"4","5","6","7","8","9","10","11","12","13","14","15","16","17") VALUES('1.2.3.3','     Đất đang được sử dụng để phát triển rừng đặc dụng','RDM',NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL);
INSERT INTO TKDatNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('NNP','1','Đất nông nghiệp');
INSERT INTO TKDatNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('SXN','1.1','Đất sản xuất nông nghiệp');
INSERT INTO TKDatNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('CHN','1.1.1','   Đất trồng cây hàng năm');
INSERT INTO TKDatNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('LUA','1.1.1.1','      Đất trồng lúa');
INSERT INTO TKDatNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('LUC','1.1.1.1.1','         Đất chuyên trồng lúa nước');
INSERT INTO TKDatNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('LUK','1.1.1.1.2','         Đất trồng lúa nước còn lại');
INSERT INTO TKDatNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('LUN','1.1.1.1.3','         Đất trồng lúa nương');
INSERT INTO TKDatNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('HNK','1.1.1.2','      Đất trồng cây hàng năm khác');
INSERT INTO TKDatNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('BHK','1.1.1.2.1','         Đất bằng trồng cây hàng năm khác');
INSERT INTO TKDatNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('NHK','1.1.1.2.2','         Đất nương rẫy trồng cây hàng năm khác');
INSERT INTO TKDatNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('CLN','1.1.2','   Đất trồng cây lâu năm');
INSERT INTO TKDatNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('LNP','1.2','Đất lâm nghiệp');
INSERT INTO TKDatNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('RSX','1.2.1','   Đất rừng sản xuất');
INSERT INTO TKDatNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('RPH','1.2.2','   Đất rừng phòng hộ');
INSERT INTO TKDatNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('RDD','1.2.3','   Đất rừng đặc dụng');
INSERT INTO TKDatNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('NTS','1.3','Đất nuôi trồng thủy sản');
INSERT INTO TKDatNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('LMU','1.4','Đất làm muối');
INSERT INTO TKDatNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('NKH','1.5','Đất nông nghiệp khác');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat,ThuTu2) VALUES('DSN','2.2.4','   Đất xây dựng công trình sự nghiệp',1);
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat,ThuTu2) VALUES('DNG','2.2.4.8','      Đất xây dựng cơ sở ngoại giao',2);
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat,ThuTu2) VALUES('DSK','2.2.4.9','      Đất xây dựng công trình sự nghiệp khác',3);
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat,ThuTu2) VALUES('SKK','2.2.5.1','      Đất khu công nghiệp',4);
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat,ThuTu2) VALUES('SKN','2.2.5.2','      Đất khu cụm công nghiệp',5);
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat,ThuTu2) VALUES('SKT','2.2.5.3','      Đất khu chế xuất',6);
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat,ThuTu2) VALUES('TMD','2.2.5.4','      Đất thương mại, dịch vụ',7);
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat,ThuTu2) VALUES('DCK','2.2.6.11','      Đất công trình công cộng khác',38);
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat,ThuTu2) VALUES('DDL','2.2.6.4','      Đất có danh lam thắng cảnh',8);
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat,ThuTu2) VALUES('DSH','2.2.6.5','      Đất sinh hoạt cộng đồng',9);
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat,ThuTu2) VALUES('DKV','2.2.6.6','      Đất khu vui chơi, giải trí công cộng',10);
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('PNN','2','Đất phi nông nghiệp');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('OCT','2.1','Đất ở');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('ONT','2.1.1','   Đất ở tại nông thôn');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('ODT','2.1.2','   Đất ở tại đô thị');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('CDG','2.2','Đất chuyên dùng');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('TSC','2.2.1','   Đất xây dựng trụ sở cơ quan');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('CQP','2.2.2','   Đất quốc phòng');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('CAN','2.2.3','   Đất an ninh');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('DTS','2.2.4.1','      Đất xây dựng trụ sở của tổ chức sự nghiệp');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('DVH','2.2.4.2','      Đất xây dựng cơ sở văn hóa');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('DXH','2.2.4.3','      Đất xây dựng cơ sở dịch vụ xã hội');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('DYT','2.2.4.4','      Đất xây dựng cơ sở y tế');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('DGD','2.2.4.5','      Đất xây dựng cơ sở giáo dục và đào tạo');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('DTT','2.2.4.6','      Đất xây dựng cơ sở thể dục thể thao');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('DKH','2.2.4.7','      Đất xây dựng cơ sở khoa học và công nghệ');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('CSK','2.2.5','   Đất sản xuất, kinh doanh phi nông nghiệp');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('SKC','2.2.5.5','      Đất cơ sở sản xuất phi nông nghiệp');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('SKS','2.2.5.6','      Đất sử dụng cho hoạt động khoáng sản');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('SKX','2.2.5.7','      Đất sản xuất vật liệu xây dựng, làm đồ gốm');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('CCC','2.2.6','   Đất có mục đích công cộng');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('DGT','2.2.6.1','      Đất giao thông');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('DTL','2.2.6.2','      Đất thủy lợi');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('DDT','2.2.6.3','      Đất có di tích lịch sử - văn hóa');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('DNL','2.2.6.7','      Đất công trình năng lượng');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('DBV','2.2.6.8','      Đất công trình bưu chính, viễn thông');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('DCH','2.2.6.9','      Đất chợ');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('DRA','2.2.6.10','      Đất bãi thải, xử lý chất thải');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('TON','2.3','Đất cơ sở tôn giáo');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('TIN','2.4','Đất cơ sở tín ngưỡng');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('NTD','2.5','Đất làm nghĩa trang, nghĩa địa, nhà tang lễ, nhà hỏa táng');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('SON','2.6','Đất sông, ngòi, kênh, rạch, suối');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('MNC','2.7','Đất có mặt nước chuyên dùng');
INSERT INTO TKDatPhiNongNghiep(MDSuDung,ThuTu,TenLoaiDat) VALUES('PNK','2.8','Đất phi nông nghiệp khác');
INSERT INTO TaiLieuDoDac(MSTaiLieuDoDac,TaiLieuDoDac) VALUES(1,'Bản đồ địa chính chính quy');
INSERT INTO TaiLieuDoDac(MSTaiLieuDoDac,TaiLieuDoDac) VALUES(2,'Bản đồ giải thửa');
INSERT INTO TaiLieuDoDac(MSTaiLieuDoDac,TaiLieuDoDac) VALUES(3,'Trích đo địa chính');
INSERT INTO TaiLieuDoDac(MSTaiLieuDoDac,TaiLieuDoDac) VALUES(4,'Bình đồ ảnh chưa nắn');
INSERT INTO TaiLieuDoDac(MSTaiLieuDoDac,TaiLieuDoDac) VALUES(5,'Bản đồ hiện trạng');
INSERT INTO TaiLieuDoDac(MSTaiLieuDoDac,TaiLieuDoDac) VALUES(6,'Sơ đồ nền');
INSERT INTO TaiLieuDoDac(MSTaiLieuDoDac,TaiLieuDoDac) VALUES(7,'Bản đồ chỉnh lý');
INSERT INTO TaiLieuDoDac(MSTaiLieuDoDac,TaiLieuDoDac) VALUES(8,'Bản đồ 02');
INSERT INTO TaiLieuDoDac(MSTaiLieuDoDac,TaiLieuDoDac) VALUES(9,'Bản đồ 299');
COMMIT;
