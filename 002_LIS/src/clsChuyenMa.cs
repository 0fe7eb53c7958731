using System.Text;

namespace LIS
{
    /// <summary>Turns text typed in the VNI encoding (VNI-Windows fonts) into Unicode.</summary>
    class clsChuyenMa
    {
        // VNI letters and marks, and what each stands for: a Unicode letter or combining marks
        // (U+0300 grave, 0301 acute, 0302 circumflex, 0303 tilde, 0306 breve, 0309 hook, 0323 dot).
        const string Vni = "ùøûõïâêáàåãäéèúüëôöñìíæóòÙØÛÕÏÂÊÁÀÅÃÄÉÈÚÜËÔÖÑÌÍÆÓÒ";
        static readonly string[] Uni = {
            "\u0301", "\u0300", "\u0309", "\u0303", "\u0323", "\u0302", "\u0306",
            "\u0302\u0301", "\u0302\u0300", "\u0302\u0309", "\u0302\u0303", "\u0302\u0323",
            "\u0306\u0301", "\u0306\u0300", "\u0306\u0309", "\u0306\u0303", "\u0306\u0323",
            "ơ", "ư", "đ", "ì", "í", "ỉ", "ĩ", "ị" };

        public string mChuyenMaVNI2Unicode(string s)
        {
            // Text already in Unicode comes out as it went in: VNI text holds marks (the first 17 letters) after vowels,
            // never a letter past Latin-1 (ă, ơ, ạ ...), a mark after another letter (the "â" of "Tây") or no mark at all.
            bool vni = false;
            for (int k = 0; k < s.Length; k++)
            {
                int i = Vni.IndexOf(s[k]) % Uni.Length;
                if (s[k] > 'ÿ' || i >= 0 && i < 17 && (k == 0 || "aeiouyôöAEIOUYÔÖ".IndexOf(s[k - 1]) < 0)) return s;
                vni |= i >= 0 && i < 17;
            }
            if (!vni) return s;
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                int i = Vni.IndexOf(c);
                sb.Append(i < 0 ? c.ToString() : i < Uni.Length ? Uni[i] : Uni[i - Uni.Length].ToUpper());
            }
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }
    }
}
