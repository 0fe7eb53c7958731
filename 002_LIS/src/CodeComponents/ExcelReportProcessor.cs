/*
 * Holds the shared state for one part of a partial class: a private reference field for each table
 * or query handler type from LIS.ExcelComponents, plus one LIS.Components.ProcessData object, one
 * ThongTinXa object, two strings and a Windows Forms binding manager. Nothing here creates or
 * calls these objects. Every field stays null, the default for reference types, until another
 * member of the class assigns it, and using one before then throws NullReferenceException. Because
 * the class is partial, every other part of it can read and replace these fields.
 */
using System.Windows.Forms;
using System.Windows;
using System.Data.OleDb;


namespace CodeComponents
{
    partial class ExcelReportProcessor
    {
        private LIS.ExcelComponents.clsTableSoMucKe soMucKeTable;
        private LIS.ExcelComponents.clXu_ly_bangDSThuaDaTach dsThuaDaTachTable;
        private LIS.ExcelComponents.CLSXuLyBangDatNongNghiep datNongNghiepTable;
        private LIS.ExcelComponents.clXu_lyBangTKDatPhiNongNghiep tkDatPhiNongNghiepTable;
        private LIS.ExcelComponents.clXu_lyBangTKDatDai tkDatDaiTable;
        private LIS.ExcelComponents.clXu_lyBangTKChuSuDung tkChuSuDungTable;
        private LIS.ExcelComponents.CLSXuLyBangQuerySoDiaChinhExcel querySoDiaChinhExcel;
        private LIS.ExcelComponents.clXu_lyQueryMucLucSoDiaChinhExcel queryMucLucSoDiaChinhExcel;
        private LIS.ExcelComponents.CLSXuLyBangQuerySoGiayChungNhanExcel querySoGiayChungNhanExcel;
        private LIS.ExcelComponents.CLSXuLyBangTongHopMucKe tongHopMucKeTable;
        private LIS.ExcelComponents.CLSXuLyBangTieuDeTongHopMucKe tieuDeTongHopMucKeTable;
        private LIS.ExcelComponents.CLSXuLyBangQueryThongKe13A queryThongKe13A;
        private LIS.ExcelComponents.CLSXuLyBangQueryTongDienTichToThuaTheoMDSD queryTongDienTichToThuaTheoMdsd;
        private LIS.ExcelComponents.CLSXuLyBangQueryTongThuaVaDienTichTo queryTongThuaVaDienTichTo;
        private LIS.ExcelComponents.CLSXuLyBangQueryDSNopDon queryDsNopDon;
        private LIS.ExcelComponents.CLSXuLyBangQueryDSChuaNopDonXN302 queryDsChuaNopDonXN302;
        private LIS.ExcelComponents.CLSXuLyBangChuaDangKy chuaDangKyTable;
        private LIS.ExcelComponents.CLSXuLyBangQueryDSDuDKCapGiay queryDsDuDKCapGiay;
        private LIS.ExcelComponents.CLSXuLyBangQueryTongDienTichThonAp queryTongDienTichThonAp;
        private LIS.ExcelComponents.CLSXuLyBangQueryTongDienTichThonApTheoMDSD queryTongDienTichThonApTheoMdsd;
        private LIS.ExcelComponents.CLSXuLyBangQueryDSChuaDuDKCapGiay queryDsChuaDuDKCapGiay;
        private LIS.ExcelComponents.CLSXuLyBangQueryTongDienTichThonApCDDKCG queryTongDienTichThonApCddkcg;
        private LIS.ExcelComponents.CLSXuLyBangQueryTongDienTichThonApTheoMDSDCDDKCG queryTongDienTichThonApTheoMdsdCddkcg;
        private LIS.ExcelComponents.CLSXuLyBangTrangCuoiDSDDKCG trangCuoiDsddkcgTable;
        private LIS.ExcelComponents.CLSXuLyBangQuery13B query13B;
        private LIS.ExcelComponents.CLSXuLyBangQuery13BTongChuSuDung query13BTongChuSuDung;
        private LIS.ExcelComponents.CLSXuLyBangQuerySoGiayChungNhanExcel2 querySoGiayChungNhanExcel2;
        private LIS.ExcelComponents.CLSXuLyBangQueryDSDuDKCapDoiGCN queryDsDuDKCapDoiGcn;
        private LIS.ExcelComponents.CLSXuLyBangThuaDat thuaDatTable;
        /// <summary>
        /// firstTable and secondTable share the type clXu_ly_bang but are two separate fields, so
        /// the object can hold two different instances of that type at the same time.
        /// </summary>
        private LIS.ExcelComponents.clXu_ly_bang firstTable;
        private LIS.ExcelComponents.clXu_ly_bang secondTable;
        private LIS.ExcelComponents.CLSXuLyBangQueryTongHopSoSanhTheoGCNCapHC queryTongHopSoSanhTheoGcnCapHC;
        /// <summary>
        /// Three fields of the same CLSXuLyBangQueryTongHopSoSanh type let three instances be held
        /// at once; only the numeric suffix tells them apart.
        /// </summary>
        private LIS.ExcelComponents.CLSXuLyBangQueryTongHopSoSanh queryTongHopSoSanh1;
        private LIS.ExcelComponents.CLSXuLyBangQueryTongHopSoSanh queryTongHopSoSanh2;
        private LIS.ExcelComponents.CLSXuLyBangQueryTongHopSoSanh queryTongHopSoSanh3;
        private LIS.ExcelComponents.CLSXuLyBangDiaDanh diaDanhTable;
        /// <summary>
        /// processData and dataHelper are per-instance fields, so every method of this object that
        /// uses them sees the same object and any state it carries between calls.
        /// </summary>
        private LIS.Components.ProcessData processData;
        private ThongTinXa dataHelper;
        /// <summary>
        /// Both strings are null until assigned, so calling string methods on them needs a null
        /// check first.
        /// </summary>
        private string firstValue;
        private string secondValue;
        /// <summary>
        /// A Windows Forms BindingManagerBase tracks the current position in a bound data source.
        /// While this field is null, reading its Position or Current throws.
        /// </summary>
        private BindingManagerBase bindingManager;
        private LIS.ExcelComponents.CLSXuLyBangTrangSoMucKe trangSoMucKeTable;
        private LIS.ExcelComponents.CLSXuLyBangQueryMucKeNoiDungThayDoi queryMucKeNoiDungThayDoi;
        private LIS.ExcelComponents.CLSXuLyBangQueryTrangTongHopMucKe queryTrangTongHopMucKe;
        private LIS.ExcelComponents.CLSXuLyBangQueryDienTichTrangTongHopMucKe queryDienTichTrangTongHopMucKe;
        private LIS.ExcelComponents.CLSXuLyBangQueryDienTichTrangTongHopMucKe2 queryDienTichTrangTongHopMucKe2;
        private LIS.ExcelComponents.CLSXuLyBangQueryTrangSoDiaChinh queryTrangSoDiaChinh;
        private LIS.ExcelComponents.CLSXuLyBangQueryGhiChu queryGhiChu;
        private LIS.ExcelComponents.CLSXuLyBangQueryTrangSoDiaChinhChuyenTiep queryTrangSoDiaChinhChuyenTiep;
        private LIS.ExcelComponents.CLSXuLyBangQueryTrangSoGiayChungNhan queryTrangSoGiayChungNhan;
        private LIS.ExcelComponents.CLSXuLyBangQueryGiayChungNhan queryGiayChungNhan;
    }
}
