/*
 * Holds process-wide values as public static fields. These are the OLE DB connection string that
 * ProcessData opens, the caption for ProcessData's and Form1's message boxes, the CRLF pair, a
 * group of location and user strings, a few flags, and a long comma-joined list of numeric tokens.
 * All of them are built by static initializers when the type is first used, in the order they are
 * written. Any code can reassign any public field, and later readers anywhere in the process see
 * the change.
 */
using System.Windows.Forms;
using System;
namespace LIS.Components
{
	/// <summary>
	/// Summary description for GlobalDefining.
	/// </summary>
	public class GlobalDefining
	{
       /// <summary>
       /// Empty: every member is static, so an instance carries no state and is not needed to read
       /// them.
       /// </summary>
       public GlobalDefining()
		{
		}
        /// <summary>
        /// Evaluated once, when the class is first used. The Jet 4.0 OLE DB provider opens the .mdb
        /// file inside the Database folder next to the executable, so the path follows wherever the
        /// program is started from. The Jet 4.0 provider exists only for 32-bit processes, so the
        /// program must run as 32-bit to connect. Every ProcessData method that does not take its
        /// own connection string uses this one.
        /// </summary>
        public static string sConn = @"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + Application.StartupPath + @"\Database\qlrdvnTN.mdb; ";
        /// <summary>
        /// Caption passed to the message boxes in ProcessData and to Form1's font-conversion prompt
        /// and result box.
        /// </summary>
        public static string messCaption = "MELLAZA23 - Thông báo";
        public static string Build = "25/11/2022";
        /// <summary>
        /// Starts true; no logic is attached to this flag or the two fields below in this class, so
        /// their meaning comes only from the code that reads them.
        /// </summary>
        public static bool FREEKEY = true;
        public static string PRVLICENCE = string.Empty;
        public static bool VISA = false;
        /// <summary>
        /// These code fields and the name fields below start empty and are filled at run time;
        /// because they are static, one assignment is visible to every form and class in the
        /// process.
        /// </summary>
        public static string strMaXa = string.Empty;
        public static string strMaHuyen = string.Empty;
        public static string strMaTinh = string.Empty;
        public static string TenXa = string.Empty, TenHuyen = string.Empty, TenTinh = string.Empty;
        public static string strNguoiDangKy = string.Empty;
        /// <summary>
        /// Two chars, 13 then 10, which are the same carriage return and line feed that ConvertFont
        /// copies through without lookup.
        /// </summary>
        public static string CRLF = System.Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString();
        /// <summary>
        /// Must stay above LICENCE because static initializers run in the order they are written.
        /// If LICENCE ran first, COMMA would still be null, string concatenation would treat it as
        /// empty, and every token would run together into one long digit string.
        /// </summary>
        private static string COMMA = ",";
        /// <summary>
        /// One string of decimal tokens joined by COMMA; splitting on ',' recovers them in the
        /// order written. The doubled COMMA after the first token leaves an empty item between the
        /// first and second tokens. Several tokens occur more than once, and the first and last
        /// tokens are equal, so code that counts or indexes the items sees those empty and repeated
        /// entries. To add a token, append COMMA plus the token before the closing semicolon.
        /// </summary>
        public static string LICENCE = "697339931"
                                       + COMMA + COMMA
                                       + "503505909"
                                       + COMMA + "635006320" + COMMA + "625716972" + COMMA + "649449113" + COMMA + "692674718" + COMMA + "609709834" + COMMA + "638412690" + COMMA + "551369290" + COMMA + "646142608" + COMMA + "682769679"
                                       + COMMA + "551369290" + COMMA + "676277149" + COMMA + "679584808" + COMMA + "638412684" + COMMA + "634421746" + COMMA + "690320346" + COMMA + "624511675" + COMMA + "683369329" + COMMA + "634162478" + COMMA + "638412676" + COMMA + "695747748" + COMMA + "661805881" + COMMA + "525738921" + COMMA + "683524878"
                                       + COMMA + "620446019" + COMMA + "634162472" + COMMA + "663819636" + COMMA + "510825247" + COMMA + "623277643" + COMMA + "646142605" + COMMA + "681169807" + COMMA + "672524840" + COMMA + "663818710" + COMMA + "623276169"
                                       + COMMA + "687847055" + COMMA + "687958688" + COMMA + "687958011" + COMMA + "678694498" + COMMA + "617427767" + COMMA + "646151942" + COMMA + "634824840" + COMMA + "646151925" + COMMA + "646151926" + COMMA + "542260497" + COMMA + "658415300" + COMMA + "646145495" + COMMA + "691673806" + COMMA + "691673456" + COMMA + "679540907" + COMMA + "681041786" + COMMA + "663818420" + COMMA + "639546506" + COMMA + "623269389" + COMMA + "676277349" + COMMA + "623263347"
                                       + COMMA + "623277614" + COMMA + "623269264" + COMMA + "623277356" + COMMA + "650107177" + COMMA + "646142607" + COMMA + "666643290" + COMMA + "655130490" + COMMA + "623288666" + COMMA + "646151924" + COMMA + "652167720"
                                       + COMMA + "692674718" + COMMA + "609709834" + COMMA + "638412690" + COMMA + "551369290" + COMMA + "646142608" + COMMA + "682769679" + COMMA + "676277149" + COMMA + "679584808" + COMMA + "638412684" + COMMA + "634421746" + COMMA + "690320346" + COMMA + "624511675" + COMMA + "683369329" + COMMA + "634162478" + COMMA + "638412676" + COMMA + "695747748" + COMMA + "661805881" + COMMA + "525738921" + COMMA + "683412900"
                                       + COMMA + "551315943" + COMMA + "626817069" + COMMA + "674733884" + COMMA + "624483295" + COMMA + "638412675" + COMMA + "638412674" + COMMA + "646974426" + COMMA + "626712736" + COMMA + "628915079" + COMMA + "638412689" + COMMA + "646117455" + COMMA + "555260451" + COMMA + "683524878" + COMMA + "687952050" + COMMA + "555658583" + COMMA + "676277199"
                                       + COMMA + "695713600" + COMMA + "608774803" + COMMA + "663818975" + COMMA + "624512960" + COMMA + "609477667" + COMMA + "624443141" + COMMA + "693311543" + COMMA + "607012373" + COMMA + "682656868" + COMMA + "546184300" + COMMA + "530203140" + COMMA + "555658590" + COMMA + "555662514" + COMMA + "699645142" + COMMA + "555614334" + COMMA + "555658654" + COMMA + "555696980" + COMMA + "555570520" + COMMA + "555718463" + COMMA + "676269869"
                                       + COMMA + "445377769" + COMMA + "683234101" + COMMA + "555658700" + COMMA + "531338863" + COMMA + "508014810" + COMMA + "605788921" + COMMA + "683018402" + COMMA + "634806690" + COMMA + "672238864" + COMMA + "655923398" + COMMA + "687280854" + COMMA + "638412687" + COMMA + "646151927" + COMMA + "683412798"
                                       + COMMA + "687952050" + COMMA + "636131508" + COMMA + "617426029" + COMMA + "626713027" + COMMA + "600012345" + COMMA + "650133926" + COMMA + "682390268" + COMMA + "636112455" + COMMA + "626233392" + COMMA + "697555937" + COMMA + "646151928" + COMMA + "623269266" + COMMA + "639328267" + COMMA + "653100117"
                                       + COMMA + "653096788" + COMMA + "653100183" + COMMA + "606264343" + COMMA + "635612444" + COMMA + "619806194" + COMMA + "621602000" + COMMA + "693489370" + COMMA + "699746080" + COMMA + "608567504"
                                       + COMMA + "621602943" + COMMA + "621602321" + COMMA + "693493928" + COMMA + "693508163" + COMMA + "681189987" + COMMA + "698944888"
                                       + COMMA + "686184583" + COMMA + "683816295" + COMMA + "628524680" + COMMA + "686184583"
                                       + COMMA + "684816895" + COMMA + "686014422" + COMMA + "686014424" + COMMA + "686014430" + COMMA + "686014423"
                                       + COMMA + "686014427" + COMMA + "686014425" + COMMA + "686014428" + COMMA + "684817065" + COMMA + "686014426"
                                       + COMMA + "686014426" + COMMA + "686014429" + COMMA + "684079283" + COMMA + "686184503" + COMMA + "686184423" + COMMA + "600541604" + COMMA + "680614441"
                                       + COMMA + "686014428" + COMMA + "684816895" + COMMA + "686184423" + COMMA + "686014441" + COMMA + "676527154" + COMMA + "522193940" + COMMA + "686184423"
                                       + COMMA + "611712538" + COMMA + "611838909" + COMMA + "628939774" + COMMA + "635132925" + COMMA + "628736440" + COMMA + "539480191" + COMMA + "635132917" + COMMA + "628755162" + COMMA + "635026456"
                                       + COMMA + "621429416" + COMMA + "672357169" + COMMA + "689547690" + COMMA + "628736443" + COMMA + "628755293" + COMMA + "628939780" + COMMA + "628594095" + COMMA + "628632458"
                                       + COMMA + "628632450" + COMMA + "662167482" + COMMA + "628632453" + COMMA + "683398482" + COMMA + "633997232" + COMMA + "539357045" + COMMA + "635132915" + COMMA + "537913440"
                                       + COMMA + "635135932" + COMMA + "628632464" + COMMA + "628632448" + COMMA + "539375671" + COMMA + "649959577" + COMMA + "632582425" + COMMA + "652926471" + COMMA + "621418923"
                                       + COMMA + "628742949" + COMMA + "695300251" + COMMA + "634141731" + COMMA + "623594770" + COMMA + "611644364" + COMMA + "611615757" + COMMA + "539501029" + COMMA + "695312598" + COMMA + "611632007"
                                       + COMMA + "686504734" + COMMA + "641217727" + COMMA + "611644366" + COMMA + "601771563" + COMMA + "539873564" + COMMA + "661214024" + COMMA + "655316966" + COMMA + "641217734"
                                       + COMMA + "539306813" + COMMA + "539264693" + COMMA + "621465118" + COMMA + "674452608" + COMMA + "627100623" + COMMA + "695312597" + COMMA + "539221433" + COMMA + "611644350"
                                       + COMMA + "611644352" + COMMA + "635348403" + COMMA + "661914507" + COMMA + "625963257" + COMMA + "635151146"
                                       + COMMA + "681378785" + COMMA + "520289949" + COMMA + "649933647" + COMMA + "662334380" + COMMA + "618102735" + COMMA + "662335656" + COMMA + "520285775"
                                       + COMMA + "664730887" + COMMA + "687846034" + COMMA + "672161647" + COMMA + "687851941" + COMMA + "519828828" + COMMA + "687850240" + COMMA + "674730185"
                                       + COMMA + "697431689" + COMMA + "102141712" + COMMA + "683738060" + COMMA + "655912303" + COMMA + "633759077" + COMMA + "655912393"
                                       + COMMA + "614294881" + COMMA + "520289960" + COMMA + "618102735" + COMMA + "614248521"
                                       + COMMA + "687850826"
                                       + COMMA + "678047651"
                                       + COMMA + "687838777"
                                       + COMMA + "674476019"
                                       + COMMA + "677921480"
                                       + COMMA + "672386361"
                                       + COMMA + "677920947"
                                       + COMMA + "626312984"
                                       + COMMA + "679578623"
                                       + COMMA + "699943805"
                                       + COMMA + "645998771"
                                       + COMMA + "616137894"
                                       + COMMA + "699944915"
                                       + COMMA + "626142163"
                                       + COMMA + "646869489"
                                       + COMMA + "699943805"
                                       + COMMA + "645998771"
                                       + COMMA + "616137894"
                                       + COMMA + "687380643"
                                       + COMMA + "626142167"
                                       + COMMA + "626142159"
                                       + COMMA + "687813150"
                                       + COMMA + "632484937"
                                       + COMMA + "692426149"
                                       + COMMA + "639387716"
                                       + COMMA + "677921480"
                                       + COMMA + "672386361"
                                       + COMMA + "677920947"
                                       + COMMA + "626312984"
                                       + COMMA + "626812384"
                                       + COMMA + "412245121"
                                       + COMMA + "667503601"
                                       + COMMA + "479565588"
                                       + COMMA + "692400608"
                                       + COMMA + "626832646"
                                       + COMMA + "692400608"
                                       + COMMA + "653185247" + COMMA + "653185308" + COMMA + "653185244"
                                       + COMMA + "653185262" + COMMA + "653185278" + COMMA + "653185087"
                                       + COMMA + "653185680" + COMMA + "653185278" + COMMA + "653185289"
                                       + COMMA + "653185259" + COMMA + "653111794" + COMMA + "653111920"
                                       + COMMA + "682996698"
                                       + COMMA + "552588775" + COMMA + "525955165" + COMMA + "529429976"
                                       + COMMA + "520970755" + COMMA + "519145552" + COMMA + "621595854" + COMMA + "534381140" + COMMA + "621596161"
                                       + COMMA + "670125363" + COMMA + "526391679" + COMMA + "525955165"
                                       + COMMA + "672427370" + COMMA + "519132377"
                                      + COMMA + "609933534" + COMMA + "623553472" + COMMA + "609434124"
                                      + COMMA + "628921915" + COMMA + "631648897"
                                      + COMMA + "612586900" + COMMA + "529290245" + COMMA + "535756302"
                                      + COMMA + "648537844"
                                      + COMMA + "681248955" + COMMA + "688108592"
                                      + COMMA + "678092246" + COMMA + "688095017"
                                      + COMMA + "407368440" + COMMA + "664730758" + COMMA + "679548768" + COMMA + "685116051"
                                      + COMMA + "639220616" + COMMA + "645100684" + COMMA + "645113029" + COMMA + "636629505" + COMMA + "620289976"
                                      + COMMA + "619619572"
                                      + COMMA + "621447996"
                                      + COMMA + "648912818"
                                      + COMMA + "619633608"
                                      + COMMA + "624496668"
                                      + COMMA + "651915981"
                                      + COMMA + "683341604"
                                      + COMMA + "620274901"
                                      + COMMA + "621449599"
                                      + COMMA + "625716972" + COMMA + "649449113"
                                      + COMMA + "636701105" + COMMA + "632325557" + COMMA + "607936204"
                                      + COMMA + "635475022" + COMMA + "673726557" + COMMA + "635180957" + COMMA + "635314160"
                                      + COMMA + "635314155" + COMMA + "635475055"
                                      + COMMA + "697530009"
                                      + COMMA + "697530009"
                                      + COMMA + "681246754"

                                      + COMMA + "695323029" + COMMA + "677121720" + COMMA + "507727635"
                                      + COMMA + "623243460"
                                      + COMMA + "672456797" 
                                      + COMMA + "698544292" + COMMA + "683455091"
                                      + COMMA + "531602186" + COMMA + "608948392" + COMMA + "584068982" + COMMA + "603307472" + COMMA + "655029041"
                                      + COMMA + "621431268" 
                                      + COMMA + "698544292" + COMMA + "683455091"
                                      + COMMA + "610001183" + COMMA + "443084097" + COMMA + "549323949" + COMMA + "549310345"
                                      + COMMA + "626015359" + COMMA + "626003014"
                                      + COMMA + "697339931";

    }
}
