namespace LIS
{
    /// <summary>
    /// Shared helper object of the land-origin check; the screen creates it and calls nothing on it.
    /// </summary>
    public class MyPublic
    {
    }
}
