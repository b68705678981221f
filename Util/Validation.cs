using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace Util
{
    /// <summary>
    /// Checks of the values typed into the specification.
    /// </summary>
    public static class Validation
    {
        private static readonly string[] PlateCutTypes = { "A", "PA", "R", "RX", "HR" };
        private static readonly string[] BeamCutTypes = { "A", "PA", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "P", "Q", "R", "T" };

        /// <summary>
        /// Digits only, and commas too when allowComma is set. Empty text is not numerical.
        /// </summary>
        public static bool IsNumerical(string text, bool allowComma)
        {
            return Regex.IsMatch(text ?? "", allowComma ? @"^[0-9,]+$" : @"^[0-9]+$");
        }

        /// <summary>
        /// An empty amount counts as "0".
        /// </summary>
        public static string CheckEmptyInt(string text)
        {
            return string.IsNullOrWhiteSpace(text) ? "0" : text.Trim();
        }

        public static bool IsValidFileName(string name)
        {
            return !string.IsNullOrWhiteSpace(name) && name.IndexOfAny(Path.GetInvalidFileNameChars()) == -1;
        }

        /// <summary>
        /// A length in millimetres, written with a decimal comma. A length that is no positive
        /// number gives an empty field.
        /// </summary>
        public static string ValidateLength(string length, NumberFormatInfo nfi)
        {
            float value;
            if (float.TryParse(length.Replace(".", ",").Trim(), NumberStyles.Float, nfi, out value) && value > 0)
                return value.ToString(nfi);
            return "";
        }

        /// <summary>
        /// The cut types of the cut figures: sheet (PLÅT…) is cut straight or round, the profiles
        /// by the lettered figures.
        /// </summary>
        public static bool ValidateCutType(string steelCategory, string cutType)
        {
            string[] allowed = (steelCategory ?? "").ToUpper().StartsWith("PLÅT") ? PlateCutTypes : BeamCutTypes;
            return Array.IndexOf(allowed, (cutType ?? "").Trim().ToUpper()) >= 0;
        }
    }
}
