using System.Data;

namespace LIS
{
    /// <summary>
    /// The data set of the registration screens; they add their DangKy table to it at run time.
    /// </summary>
    public class DsDangKy : DataSet
    {
    }
}
