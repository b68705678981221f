namespace Spec.Importers.Tekla
{
    using System.Collections.Generic;

    public class TeklaResponse
    {
        /// <summary>
        /// Contains all successful result items
        /// </summary>
        public List<TeklaItem> TeklaItems;

        /// <summary>
        /// Contains all processed lines that could not be parsed to a TeklaItem (e.g.: because of spelling mistakes)
        /// The key contains the line number
        /// </summary>
        public Dictionary<int, string> FailedLines;

        /// <summary>
        /// Initializes a new instance of the <see cref="TeklaResponse"/> class.
        /// </summary>
        public TeklaResponse()
        {
            // Both collections start empty so callers can enumerate them without null checks, but
            // each importer replaces them with its own instances.
            TeklaItems = new List<TeklaItem>();
            FailedLines = new Dictionary<int, string>();
        }
    }
}
