namespace LIS
{
    /// <summary>Helper object of the XML import screen; the screen creates it and calls nothing on it.</summary>
    public class B_LANDATA
    {
    }
}
