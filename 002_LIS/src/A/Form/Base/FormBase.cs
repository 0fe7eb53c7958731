using System.Text;

namespace A.Form.Base
{
    /// <summary>
    /// Text normalisation for the values written back by the owner/parcel utilities.
    /// </summary>
    public class FormBase
    {
        /// <summary>Puts Vietnamese text in Unicode composed form (NFC), so "a" + combining acute becomes "á".</summary>
        public string ChuanHoaForm(string s)
        {
            return (s ?? "").Normalize(NormalizationForm.FormC);
        }
    }
}
