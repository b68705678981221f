namespace Spec.Importers.Tekla
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Imports an ASCII parts list from Tekla Structures
    /// </summary>
    public class TeklaPartsListImporter : ITeklaImporter
    {
        /// <summary>
        /// The failed-line dictionary belongs to the instance and is cleared at the start of each
        /// Convert call; each response receives its own copy.
        /// </summary>
        private readonly Dictionary<int, string> _failedLines = new Dictionary<int, string>();

        /// <summary>
        /// Converts the specified lines to a list of TeklaItems
        /// </summary>
        /// <param name="lines">The lines.</param>
        /// <returns>A list of converted items</returns>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public TeklaResponse Convert(string[] lines)
        {
            // Input of six or fewer lines is rejected because rows before index 6 are treated as
            // header.
            if (lines.Length <= 5)
            {
                throw new System.ArgumentOutOfRangeException("lines");
            }

            _failedLines.Clear();

            List<TeklaItem> items = new List<TeklaItem>();
            for (int i = 0; i < lines.Length; i++)
            {
                // TEKLA Structures - 16, 0  Parts List <date> <time> st: <model path>
                // mark          name        quality      quantity         length         weight        surface
                //
                // l	   "L 100 X 12    "   "2.4 S235JR"              5           2400           54.3       4666666
                // [...]
                if (i > 5)
                {
                    string line = lines[i];
                    if (line.Contains("------------"))
                    {
                        // --------------------------
                        //                       TEKLA Structures - 16, 0  Parts List <date> <time>
                        //                                               Total quantity of parts:        3079
                        //                                               Total weight of parts:      9,793.45
                        //
                        //  st: <model path>
                        if (i + 1 >= lines.Length - 1)
                        {
                            // A separator on one of the last two lines ends parsing and keeps the
                            // lookahead in range.
                            break;
                        }

                        string nextLine = lines[i + 1];
                        // Unlike the material list, an indented line after a separator advances
                        // only one extra line, so parsing resumes two lines after the separator.
                        if (nextLine.StartsWith("                      "))
                        {
                            // move drawings pointer
                            i++;
                        }
                        else if (nextLine.TrimStart().StartsWith("TEKLA") && i + 5 < lines.Length - 1)
                        {
                            // move drawings pointer
                            i += 5; // skip header content
                        }
                        else
                        {
                            // section end reached
                            break;
                        }
                    }
                    else
                    {
                        // collapse repeated spaces
                        line = TeklaHelper.ClearSpaces(line);
                        try
                        {
                            // Blank lines are not filtered here, so an empty row throws during
                            // splitting and lands in the failed lines.
                            items.Add(SplitLineAndHandleSegments(line.Trim()));
                        }
                        catch (Exception)
                        {
                            // Failures are keyed by zero-based line index and do not stop the
                            // import.
                            _failedLines.Add(i, line.Trim());
                        }
                    }
                }
            }

            return new TeklaResponse
            {
                TeklaItems = items,
                FailedLines = new Dictionary<int, string>(_failedLines)
            };
        }

        private static TeklaItem SplitLineAndHandleSegments(string line)
        {
            // | + |---------------------------------------------------------------------------------------------------+
            // |     1        selveg    sz alleluto Part        B073                               0      2.9        35      7980      2127 |
            // |     1        selveg  d cs szerk Part         L1                                 0      9.6        35      7980      2127 |
            // | + |---------------------------------------------------------------------------------------------------+
            string[] segments = line.Split(' ');
            // Segment 0 is the mark and segment 1 the profile with its dimension.
            string p = segments[1];
            string[] tempSplit = TeklaHelper.GetProfileAndDimension(p).Split(' ');
            string profile = tempSplit.First();
            profile = TeklaHelper.ReplaceProfiles(profile);
            string dim = TeklaHelper.GetDimension(tempSplit.Last().Replace(".", ",").Replace("X", "*").Replace("x", "*"), profile);

            // Segment order is mark, profile, quality, amount, length, weight, surface, as in the
            // report header; weight and surface are multiplied by the amount into row totals.
            return new TeklaItem
            {
                Littra = segments[0],
                Profile = profile,
                Dimension = dim,
                Length = segments[4],
                Amount = segments[3],
                Quality = segments[2],
                Weight = TeklaHelper.MultiplicateWeightAndSurface(segments[5].Replace(".", ","), segments[3]), //total item calc
                Surface = TeklaHelper.MultiplicateWeightAndSurface(segments[6].Replace(".", ","), segments[3]), // total item calc
            };
        }
    }
}
