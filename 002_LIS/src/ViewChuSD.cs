namespace LIS
{
    /// <summary>
    /// The owner view that FrmChuaDangKy creates when it moves a parcel to another owner; the
    /// caller reads nothing from it.
    /// </summary>
    public class ViewChuSD
    {
    }
}
