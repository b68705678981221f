using System.Globalization;

namespace Util
{
    /// <summary>
    /// Number parsing in the program's Swedish form (comma decimals).
    /// </summary>
    public static class Parse
    {
        /// <summary>
        /// Parses a number written with a decimal comma ("12,5"; a point counts as a comma).
        /// Blank or unreadable text gives 0.
        /// </summary>
        public static float StringToFloat(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return 0;
            var nfi = new NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = " " };
            float value;
            return float.TryParse(text.Replace(".", ",").Replace("\u00a0", " ").Trim(), NumberStyles.Float | NumberStyles.AllowThousands, nfi, out value) ? value : 0;
        }

        /// <summary>
        /// A text that is a number in the current culture as that number; any other value as it
        /// is. The Excel exports write their cells through it, so no number turns into a date.
        /// </summary>
        public static object NumberOrText(object value)
        {
            return double.TryParse(value as string, NumberStyles.Number, CultureInfo.CurrentCulture, out double number) ? number : value;
        }
    }
}
