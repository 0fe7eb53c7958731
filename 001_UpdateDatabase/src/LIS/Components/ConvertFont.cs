/*
 * Maps Vietnamese vowel characters between two tables that line up by position. readVoWels builds
 * both tables through uniRead from slash-separated lists of decimal codes. cVN and cUni walk the
 * input one character at a time and replace any character found in one table with the character at
 * the same index in the other. uniWrite produces the slash-separated form from any string. Both
 * converters rebuild the tables themselves, so no call order is needed.
 */
using System;
namespace LIS.Components
{
    /// <summary>
    /// Chuyển đổi mã font giữa TCVN3 &lt;&gt; Unicode Time News Roman
    /// </summary>	

    class ConvertFont
    {
        /// <summary>
        /// Built by readVoWels from codes that all fall in 0–255; position j here pairs with
        /// position j in UVowels.
        /// </summary>
        private string Vowels;
        /// <summary>
        /// Counterpart table whose codes include values far above 255, so its characters need full
        /// UTF-16 chars.
        /// </summary>
        private string UVowels;
        public void readVoWels()
        {
            Vowels = uniRead("184/181/182/183/185/168/190/187/188/189/198/169/202/199/200/201/203/208/204/206/207/209/170/213/210/211/212/214/221/215/216/220/222/227/223/225/226/228/171/232/229/230/231/233/172/237/234/235/236/238/243/239/241/242/244/173/248/245/246/247/249/253/250/251/252/254/174" +
               "/184/181/182/183/185/161/161/161/161/161/161/162/162/162/162/162/162/208/204/206/207/209/163/163/163/163/163/163/221/215/216/220/222/227/223/225/226/228/164/164/164/164/164/164/165/165/165/165/165/165/243/239/241/242/244/166/166/166/166/166/166/253" +
               "/250/251/252/254/167/");
            UVowels = uniRead("225/224/7843/227/7841/259/7855/7857/7859/7861/7863/226/7845/7847/7849/7851/7853/233/232/7867/7869/7865/234/7871/7873/7875/7877/7879/237/236/7881/297/7883/243/242/7887/245/7885/244/7889/7891/7893/7895/7897/417/7899/7901/7903/7905/7907/250/249/7911/361/7909/432/7913/7915/7917/7919/7921/253/7923/7927/7929/7925/273" +
               "/193/192/7842/195/7840/258/7854/7856/7858/7860/7862/194/7844/7846/7848/7850/7852/201/200/7866/7868/7864/202/7870/7872/7874/7876/7878/205/204/7880/296/7882/211/210/7886/213/7884/212/7888/7890/7892/7894/7896/416/7898/7900/7902/7904/7906/218/217/7910/360/7908/431/7912/7914/7916/7918/7920/221/7922/7926/7928/7924/272/");
        }
        /// <summary>
        /// Turns a slash list of decimal codes into a string, one char per non-empty token; for
        /// example "65/66/" splits into "65", "66" and "", which gives "AB". A leading slash makes
        /// the first token empty, and then the whole result is empty. A token that is not a number,
        /// or is outside 0–32767, makes Int16.Parse or Convert.ToChar throw.
        /// </summary>
        public string uniRead(string mText)
        {
            string sUnicode;

            string bText = "";
            int i = 0;

            string[] cText = mText.Split('/');
            if (cText[0] != "")
            {
                foreach (string cText1 in cText)
                {
                    if (cText1.Trim() != "")
                    {

                        // i counts every token, empty ones included, so cText[i] is always the
                        // same token as cText1.
                        sUnicode = cText[i];
                        bText = bText + Convert.ToChar(Int16.Parse(sUnicode));
                    }
                    i++;
                }
            }
            return bText;
        }
        /// <summary>
        /// Inverse of uniRead: each char becomes its decimal code followed by a slash, so "AB"
        /// gives "65/66/", which uniRead turns back into "AB".
        /// </summary>
        public string uniWrite(string mText)
        {
            char a;
            string bText = "";
            int i;

            char[] cText = mText.ToCharArray();
            for (i = 0; i < mText.Length; i++)
            {
                a = cText[i];
                bText = bText + Convert.ToInt32(a).ToString() + "/";
            }
            return bText;
        }
        /// <summary>
        /// Replaces each char found in UVowels with the Vowels char at the same index, and passes
        /// every other char through unchanged; cUni does the reverse lookup.
        /// </summary>
        public string cVN(string mText)
        {
            char a;
            string bText = "";
            // Rebuilds both tables on every call, so this works without a prior readVoWels.
            readVoWels();
            int i, j;
            char[] cText = mText.ToCharArray();
            for (i = 0; i < mText.Length; i++)
            {
                // Carriage return (13) and line feed (10) are copied straight through without a
                // table lookup.
                a = cText[i];
                // Xuống dòng    
                if (a == Convert.ToChar(13)) { bText = bText + Convert.ToChar(13); }
                // Xuống hàng    
                else if (a == Convert.ToChar(10)) { bText = bText + Convert.ToChar(10); }
                else
                {
                    // IndexOf returns the first match, so if a char occurs more than once in
                    // UVowels, its earliest position decides which Vowels char is used.
                    j = UVowels.IndexOf(a);
                    if (j < 0) { bText = bText + a; }
                    else { bText = bText + Vowels.Substring(j, 1); }
                }
            }
            return bText;
        }
        public string cUni(string mText)
        {
            char a;
            string bText = "";
            readVoWels();
            int i, j;
            char[] cText = mText.ToCharArray();
            for (i = 0; i < mText.Length; i++)
            {
                a = cText[i];
                // Xuống dòng    
                if (a == Convert.ToChar(13)) { bText = bText + Convert.ToChar(13); }
                // Xuống hàng    
                else if (a == Convert.ToChar(10)) { bText = bText + Convert.ToChar(10); }
                else
                {
                    // Vowels holds some codes at several positions; IndexOf takes the first, so
                    // each such code always maps back to the UVowels char at its earliest
                    // position.
                    j = Vowels.IndexOf(a);
                    if (j < 0) { bText = bText + a; }
                    else { bText = bText + UVowels.Substring(j, 1); }
                }
            }
            return bText;
        }
    }
}
