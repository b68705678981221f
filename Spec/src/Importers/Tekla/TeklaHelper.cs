/*
 * Static string helpers that normalize profile and dimension text and scale a per-piece weight or
 * surface by a count. GetDimension's plate rule only matches PLÅT, which ReplaceProfiles makes
 * from PL or PLATE.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Spec.Importers.Tekla
{
    public static class TeklaHelper
    {
        public static string ClearSpaces(string input)
        {
            // Only runs of two or more spaces shrink to one; tabs stay and nothing is trimmed.
            Regex reg = new Regex("[ ]{2,}", RegexOptions.None);
            return reg.Replace(input, " ");
        }

        public static string GetProfileAndDimension(string input)
        {
            char[] input_array = input.ToCharArray();
            int index = 0;

            for (int i = 0; i < input_array.Length; i++)
            {
                if (Char.IsNumber(input_array[i]))
                {
                    // The profile ends at the first numeric character, so "HEA200" gives "HEA
                    // 200"; with no digit, the result is a space before the whole input.
                    index = i;
                    break;
                }
            }

            string profile = input.Substring(0, index);
            string dimension = input.Substring(index);

            return profile + " " + dimension;
        }

        public static string GetDimension(string dimension, string profile)
        {
            if (profile == "VKR" || profile == "KKR" || profile == "CFRHS" || profile == "HFRHS")
            {
                // A single '*' means the side is given once, so it is repeated: "100*5" becomes
                // "100*100*5".
                if (dimension.Count(x => x == '*') == 1)
                {
                    var twice = dimension.Split(new[] { '*' }).First();
                    dimension = twice + "*" + dimension;
                }
            }

            if (profile == "PLÅT")
            {
                var splitted = dimension.Split(new[] { '*', 'ø', 'x', 'X' });
                // The shorter text goes first, by character count rather than value: "100x10"
                // becomes "10*100".
                if (splitted.Count() == 2 && splitted[0].Length > splitted[1].Length)
                {
                    dimension = splitted[1] + "*" + splitted[0];
                }
            }

            return dimension;
        }

        public static string MultiplicateWeightAndSurface(string input, string amt)
        {
            // The weight accepts a comma or a point as decimal separator; the amount uses the
            // current culture. Both parses throw on empty or malformed text; a fractional amount
            // also throws.
            var dinput = float.Parse(input.Replace(',', '.'), CultureInfo.InvariantCulture);
            var damt = int.Parse(amt);

            // N2 uses the current culture with two decimals, so "2,5" times "3" gives "7.50" under
            // en-US.
            return string.Format("{0:N2}", dinput*damt);
        }

        public static string ReplaceProfiles(string profile)
        {
            if (profile == "PL" || profile == "PLATE")
            {
                profile = "PLÅT";
            }

            if (profile == "PLT")
            {
                profile = "PLS";
            }

            return profile;
        }
    }
}
