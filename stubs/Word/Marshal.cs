// Part of the Word stand-in (see Word.cs): System.Runtime.InteropServices.Marshal.ReleaseComObject, the only Marshal member
// the LIS code calls, always on its Word objects after Quit. The Word objects here are plain .NET objects, which the
// framework's ReleaseComObject rejects ("Value must be a Com object"), so this copy takes its place in LIS (CS0436, like
// stubs/Jet) and returns 0, the count of references left. Internal, so that assemblies referencing LIS still see the
// framework's Marshal only.
namespace System.Runtime.InteropServices
{
    internal static class Marshal
    {
        public static int ReleaseComObject(object o)
        {
            if (o == null) throw new ArgumentNullException(nameof(o));
            return 0;
        }
    }
}
