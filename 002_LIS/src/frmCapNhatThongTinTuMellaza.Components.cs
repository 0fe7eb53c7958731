namespace LIS
{
    // Held by the screen that updates from another copy of the program's database; it calls no
    // member of them.
    public class Ctinh
    {
    }

    public class CheckStyle
    {
    }
}
