using System;

namespace LIS
{
    /// <summary>
    /// Reads a number in Vietnamese words, for the area written out in the documents of the
    /// registration screen (FrmDangKy), e.g. "1205,5" gives "Một nghìn hai trăm linh năm phẩy năm".
    /// </summary>
    public class DocSo
    {
        private static readonly string[] ChuSo = { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
        private static readonly string[] Hang = { "", " nghìn", " triệu", " tỷ", " nghìn tỷ", " triệu tỷ", " tỷ tỷ" };

        public string DocSoThanhChu(string strSo)
        {
            strSo = (strSo ?? "").Trim().Replace(",", ".");
            string[] phan = strSo.Split('.');
            long nguyen;
            if (!long.TryParse(phan[0], out nguyen)) return "";
            string kq = DocNguyen(nguyen);
            if (phan.Length > 1 && phan[1].TrimEnd('0') != "")
            {
                kq += " phẩy";
                foreach (char c in phan[1].TrimEnd('0')) if (char.IsDigit(c)) kq += " " + ChuSo[c - '0'];
            }
            return kq.Length > 0 ? char.ToUpper(kq[0]) + kq.Substring(1) : kq;
        }

        private static string DocNguyen(long so)
        {
            if (so == 0) return ChuSo[0];
            string kq = "";
            for (int i = 0; so > 0; i++, so /= 1000)
            {
                int nhom = (int)(so % 1000);
                if (nhom > 0) kq = DocBaSo(nhom, so >= 1000) + Hang[i] + (kq == "" ? "" : " " + kq);
            }
            return kq.Trim();
        }

        /// <summary>Three digits; a group after a higher one also reads its hundreds ("không trăm").</summary>
        private static string DocBaSo(int so, bool coDangTruoc)
        {
            int tram = so / 100, chuc = so / 10 % 10, dv = so % 10;
            string kq = tram > 0 || coDangTruoc ? ChuSo[tram] + " trăm" : "";
            if (chuc == 0 && dv > 0 && kq != "") kq += " linh";
            else if (chuc == 1) kq += " mười";
            else if (chuc > 1) kq += " " + ChuSo[chuc] + " mươi";
            if (dv == 1 && chuc > 1) kq += " mốt";
            else if (dv == 5 && chuc > 0) kq += " lăm";
            else if (dv == 4 && chuc > 1) kq += " tư";
            else if (dv > 0) kq += " " + ChuSo[dv];
            return kq.Trim();
        }
    }
}
