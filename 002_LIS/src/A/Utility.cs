/*
 * Provides checks for numeric and integer text, and builds the Vietnamese owner prefix that goes
 * before a person's name. IsNumeric and IsInteger stand alone and are independent of the prefix
 * builder. GetOwnerPrefix works in three steps. It may first shift the order using the shared
 * province setting. It then picks a form from gender, order and colon style. Finally, the co-user
 * flag can override that choice entirely.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;

namespace A
{
    partial class Utility
    { 
        /// <summary>
        /// Accepts an optional sign, then optional digits and an optional dot, then at least one
        /// digit: "-3.5" and ".5" pass, while "5." and "1e3" fail.
        /// </summary>
        public bool IsNumeric(String input)
        {
            System.Text.RegularExpressions.Regex regex = null;
            // A null input makes IsMatch throw ArgumentNullException, which the catch turns into
            // false.
            try
            {
                regex = new System.Text.RegularExpressions.Regex("^[-+]?[0-9]*\\.?[0-9]+$");
                return regex.IsMatch(input);
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Relies on Convert.ToInt32 throwing, so any exception at all counts as "not an integer".
        /// </summary>
        public static bool IsInteger(string value)
        {
            try
            {
                // Convert.ToInt32 returns 0 for null, so null is reported as an integer.
                // "3000000000" overflows and "1.5" fails to parse, and both return false.
                Int32 number = System.Convert.ToInt32(value);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private string GetOwnerPrefix(int order, int gender, bool isCoUser, bool isChild, bool withColon, bool isSpouse)
        {
            string result = "";
            string prefix = "Ông ";
            // Reads global state. When strMaTinh is "72" and the owner is a spouse, order 1
            // becomes 2, so gender 0 with a colon yields "Và ông: " instead of "Ông: ".
            if (LIS.Components.GlobalDefining.strMaTinh == "72")
            {
                if (isSpouse)
                {
                    if (order == 1)
                        order = 2;
                }
            }
            // Only gender 0 selects the ông/chồng forms; every other value falls through to the
            // bà/vợ forms.
            if (gender == 0)
            {
                //Kiem tra kieu in , co dau 2 cham ay ko ?
                if (withColon)  // co 2 cham
                {
                    // Orders 1, 2, 3 and 5 have their own text. Order 4 or any other value takes
                    // the default, which is the same as order 1.
                    switch (order)
                    {
                        case 1:
                            prefix = "Ông: ";
                            break;
                        case 2:
                            prefix = "Và ông: ";
                            break;
                        case 3:
                            prefix = "Và chồng: ";
                            break;
                        case 5:
                            prefix = "Và chồng là ông: ";
                            break;
                        default:
                            prefix = "Ông: ";
                            break;
                    }
                }
                else  //khong co 2 cham, De nhu nhau
                {
                    switch (order)
                    {
                        case 1:
                            prefix = "Ông ";
                            break;
                        case 2:
                            prefix = "Và ông ";
                            break;
                        case 3:
                            prefix = "Và chồng ";
                            break;
                        case 5:
                            prefix = "Và chồng là ông ";
                            break;
                        default:
                            prefix = "Ông ";
                            break;
                    }
                }
            }
            else
            {
                // Mirrors the gender 0 branch with the bà/vợ words; withColon only decides whether
                // the prefix ends in ": " or a single space.
                if (withColon)//Co 2 cham
                {
                    switch (order)
                    {
                        case 1:
                            prefix = "Bà: ";
                            break;
                        case 2:
                            prefix = "Và bà: ";
                            break;
                        case 3:
                            prefix = "Và vợ: ";
                            break;
                        case 5:
                            prefix = "Và vợ là bà: ";
                            break;
                        default:
                            prefix = "Bà: ";
                            break;
                    }
                }
                else  //khong co 2 cham, De nhu nhau
                {
                    switch (order)
                    {
                        case 1:
                            prefix = "Bà ";
                            break;
                        case 2:
                            prefix = "Và bà ";
                            break;
                        case 3:
                            prefix = "Và vợ ";
                            break;
                        case 5:
                            prefix = "Và vợ là bà ";
                            break;
                        default:
                            prefix = "Bà ";
                            break;
                    }
                }
            }
            // The co-user flag replaces whatever the gender and order chose. isChild true gives
            // the "ông" wording and false gives the "bà" wording.
            if (isCoUser)//Dung ten dong SD
            {
                if (withColon)//Co hai cham
                {
                    if (isChild)//Tre em
                    {
                        prefix = "Đồng SD với ông: ";
                    }
                    else
                    {
                        prefix = "Đồng SD với bà: ";
                    }
                }
                else
                {
                    if (isChild)//Tre em
                    {
                        prefix = "Đồng SD với ông ";
                    }
                    else
                    {
                        prefix = "Đồng SD với bà ";
                    }
                }
            }
            // Every possible prefix ends in ": " or a space, so callers can append the name
            // directly.
            result = prefix;
            return result;
        }
    }
}
