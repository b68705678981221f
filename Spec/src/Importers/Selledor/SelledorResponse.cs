/*
 * Gathers parsed items and failed lines keyed by int; the constructor creates both collections, so
 * callers can add to them right away.
 */
using System.Collections.Generic;

namespace Spec.Importers.Selledor
{
    public class SelledorResponse
    {
        public List<SelledorItem> SelledorItems;
        public Dictionary<int, string> FailedLines; 

        public SelledorResponse()
        {
            SelledorItems = new List<SelledorItem>();
            FailedLines = new Dictionary<int, string>();
        }
    }
}
