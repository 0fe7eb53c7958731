namespace A
{
    /// <summary>Number helper of the appendix-15 statistics screen.</summary>
    class Xuly
    {
        /// <summary>The next number after the one given ("7" gives "8"); "1" when none is given.</summary>
        public string AddNumeric(string s)
        {
            long n;
            long.TryParse((s ?? "").Trim(), out n);
            return (n + 1).ToString();
        }
    }
}
