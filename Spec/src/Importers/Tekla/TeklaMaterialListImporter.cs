namespace Spec.Importers.Tekla
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Imports an ASCII material list from Tekla Structures
    /// </summary>
    public class TeklaMaterialListImporter : ITeklaImporter
    {
        /// <summary>
        /// This dictionary lives on the instance and is cleared at the start of each conversion;
        /// each response receives its own copy.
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
            // Six or fewer lines cannot hold the header plus any data row, so such input is
            // rejected instead of returning an empty result.
            if (lines.Length <= 5)
            {
                throw new System.ArgumentOutOfRangeException("lines");
            }

            _failedLines.Clear();
            List<TeklaItem> items = new List<TeklaItem>();
            for (int i = 0; i < lines.Length; i++)
            {
                // TEKLA Structures - 16, 0  Material List <date> <time> <user> st: <model path>
                // project no.                <number>
                // project name               <name>
                // Drawing                    <drawing>
                // Assembly position          <position>
                // =========================================================================
                // ProfileType Profile      
                //      Class  Quality      
                //      Amount          
                //      Length   
                //      SurfaceArea   
                //      NetSurfaceArea   
                //      Weight         
                // =========================================================================
                // L 100 X 12      
                //      2.4  S235JR      
                //      5         
                //      2400    
                //      4.67
                //      4.67    
                //      54.30     
                // [...]
                if (i > 5)
                {
                    // Lines 0 to 5 are always skipped as the report header; only index 6 onward is
                    // parsed.
                    string line = lines[i];
                    if (line.Contains("------------"))
                    {
                        // ------------------------------------------------------------------------
                        //                       TEKLA Structures - 16, 0  Material List <date> <time> <user> st: <model path>
                        // -------------------------------------------------------------------------------
                        // Total length of parts:        13.4
                        // Total number of parts:           8
                        // Total weight of parts:         186.39
                        if (i + 1 >= lines.Length - 1)
                        {
                            // A separator on the last or second-to-last line ends parsing, which
                            // also keeps lines[i + 1] in range.
                            break;
                        }

                        string nextLine = lines[i + 1];
                        // An indented line after a separator starts a repeated page header;
                        // together with the loop increment, i += 2 resumes three lines after the
                        // separator.
                        if (nextLine.StartsWith("                      "))
                        {
                            // move drawings pointer
                            i += 2; //next after separator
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
                            // Blank lines are ignored here, not recorded as failures.
                            if (!string.IsNullOrWhiteSpace(line))
                            {
                                items.Add(SplitLineAndHandleSegments(line.Trim()));
                            }
                        }
                        catch (System.Exception)
                        {
                            // Any exception from splitting, such as a row with fewer than six
                            // segments, records the row under its zero-based index and parsing
                            // continues.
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
            // | + |-----------------------------------------------------------------------+
            // |     l	   "L 135 X 8 "	             0	             1	            13.5	            48.6	           21.54 |
            // | + |-----------------------------------------------------------------------+
            string[] segments = line.Split(' ');
            // Segment 0 holds profile and dimension, which GetProfileAndDimension splits;
            // tempSplit.First() is the profile and Last() the dimension, so a single token serves
            // as both.
            string p = segments[0];
            string[] tempSplit = TeklaHelper.GetProfileAndDimension(p).Split(' ');
            string profile = tempSplit.First();
            profile = TeklaHelper.ReplaceProfiles(profile);
            // Decimal points become commas and X or x becomes *, so "100 X 12" reaches
            // GetDimension as "12" after the split and "2.4" as "2,4".
            string dim = TeklaHelper.GetDimension(tempSplit.Last().Replace(".", ",").Replace("X", "*").Replace("x", "*"), profile);

            return new TeklaItem
            {
                Profile = profile,
                Dimension = dim,
                Length = segments[3],
                Amount = segments[2],
                Quality = segments[1],
                Weight = TeklaHelper.MultiplicateWeightAndSurface(segments[5].Replace(".", ","), segments[2]), //total item calc
                Surface = TeklaHelper.MultiplicateWeightAndSurface(segments[4].Replace(".", ","), segments[2]), // total item calc
            };
        }
    }
}
