/*
 * Builds an address string: a non-empty full address wins after trimming; otherwise the trimmed
 * place is used, preceded by the trimmed prefix and a space when a prefix is given, except that
 * the literal "Xâm canh" yields an empty result.
 */
using System;

namespace LANTETIX
{
    internal partial class CADBTNTN
    {
        private object BuildAddress(string prefix, string place, string fullAddress)
        {
            string address = "";
            // A full address of only spaces still passes this check and trims to an empty string.
            if (fullAddress != "")
            {
                address = fullAddress.Trim();
            }
            else
            {
                if (place != "")
                {
                    // The trimmed comparison also catches the literal padded with spaces, so " Xâm
                    // canh " gives an empty address.
                    if (place != "Xâm canh" && place.Trim() != "Xâm canh" && place.Trim() != "Xâm canh".Trim())
                    {
                        if (prefix != "")
                        {
                            // For example, prefix " A " and place "B " give "A B".
                            address = prefix.Trim() + " " + place.Trim();
                        }
                        else
                        {
                            address = place.Trim();
                        }
                    }
                    else
                    {
                        address = "";
                    }
                }
                else
                {
                    address = "";
                }
            }
            return address;
        }
    }
}
