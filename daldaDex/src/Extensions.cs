/*
 * Extends byte arrays with a search that returns the index of the first occurrence of another byte
 * sequence, or -1 when there is none or the sequence is empty.
 */
using System.Drawing.Imaging;

namespace daldaDex
{
    internal static class Extensions
    {
        public static int Find(this byte[] buff, byte[] search)
        {
            if (search.Length == 0)
                return -1;

            // enumerate the buffer
            for (int start = 0; start <= buff.Length - search.Length; start++)
            {
                // check for the first byte of the search
                if (buff[start] == search[0])
                {
                    int next = 1;
                    for (; next < search.Length; next++)
                    {
                        if (buff[start + next] != search[next])
                            break;
                    }

                    if (next == search.Length)
                        return start;
                }
            }

            return -1;
        }
    }
}
