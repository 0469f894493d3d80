/*
 * Parses a text list of decimal or hex numbers into a caller-supplied byte array and returns how
 * many bytes were filled.
 */
using System;

namespace n_parse
{
    public class Cparse
    {

        public static Int32 StringToByte(String s, Byte[] b, char split = ' ')
        {
            Int32 index = 0;
            // Commas, semicolons and tabs become spaces, so mixed separators split alike under the
            // default split character.
            s = s.Replace(",", " ");
            s = s.Replace(";", " ");
            s = s.Replace("\t", " ");
            s = s.Replace("x", "X");
            foreach (string p in s.Split(split))
            {
                if (p.Length >= 1)
                {
                    if (p.IndexOf("0X") >= 0)
                    {
                        b[index] = unchecked((byte)Convert.ToUInt32(p, 16));
                    }
                    else
                    {
                        // Values above 255 keep only the low byte, so 300 becomes 44; any numbers
                        // past the array's length are ignored.
                        b[index] = unchecked((byte)Convert.ToUInt32(p));
                    }
                    if (++index >= b.Length)
                        break;
                }
            }
            return index;
        }
    }
}
