using System.Data.OleDb;

namespace A
{
    /// <summary>
    /// The working commune's names and title for the gCadas export screen.
    /// </summary>
    public class AddItem
    {
        private readonly ThongTinXa xa = new ThongTinXa();
        public string GetTenTinh(OleDbConnection oConnect) { return xa.Ten7Tinh(oConnect); }
        public string GetTenHuyen(OleDbConnection oConnect) { return xa.Ten7Huyen(oConnect); }
        public string GetTenXa(OleDbConnection oConnect) { return xa.Ten7Xa(oConnect); }
        public string GetMaTinh(OleDbConnection oConnect) { return xa.Ma7Tinh(oConnect); }
        /// <summary>The screen's title: "Xã A - Huyện B - Tỉnh C".</summary>
        public string GetSoCSDL(OleDbConnection oConnect) { return xa.Ten7bang(oConnect); }
        public string GetTenTinhCSDL(OleDbConnection oConnect) { return xa.Ten7Tinh(oConnect); }
    }

    /// <summary>Helper object of the gCadas export screen; the screen creates it and calls nothing on it.</summary>
    public class ReadFile
    {
    }
}
