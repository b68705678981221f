/*
 * Static string helpers that reformat profile and dimension text.
 */
using System;
using System.Linq;

namespace Spec.Importers.Selledor
{
    public static class SelledorHelper
    {
        public static string GetProfileAndDimension(string input)
        {
            var chars = input.ToCharArray();
            var firstNumberPos = 0;
            for (int i = 0; i < chars.Length; i++)
            {
                if (Char.IsNumber(chars[i]))
                { firstNumberPos = i; break; }
            }

            // With no digit in the input, firstNumberPos stays 0 and the result is a space
            // followed by the whole input; "HEA200" gives "HEA 200".
            return input.Substring(0, firstNumberPos) + " " + input.Substring(firstNumberPos);
        }

        public static string GetDimension(string dimension, string profile)
        {
            if (profile == "VKR" || profile == "KKR")
            {
                if (dimension.Count(x => x == '*') == 1)
                {
                    // Repeats the first factor only when there is exactly one star, so "50*3"
                    // becomes "50*50*3".
                    dimension = dimension.Split('*').First() + "*" + dimension;
                }
            }
            return dimension;
        }
    }
}
