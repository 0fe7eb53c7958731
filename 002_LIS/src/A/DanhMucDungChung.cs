using LIS.Components;

namespace A
{
    /// <summary>Text helpers of the ViLis Excel export screen (frmViLisExcel).</summary>
    public class DanhMucDungChung
    {
        /// <summary>A land-term text kept in the TCVN3 font encoding, in Unicode as the sheet is written.</summary>
        public string AbsoluteMvList(string strTCVN3) { return new ConvertFont().cUni(strTCVN3); }
    }
}
