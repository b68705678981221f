namespace Spec.Importers.Tekla
{
    /// <summary>
    /// Possible fields that can be contained in a tekla export list
    /// </summary>
    public class TeklaItem
    {
        /// <summary>
        /// The tekla internal number of the part
        /// </summary>
        public string Littra = string.Empty;

        /// <summary>
        /// The item's profile type/name
        /// </summary>
        public string Profile;

        /// <summary>
        /// The raw additional profile info e.g. the size/width
        /// </summary>
        public string Dimension;

        /// <summary>
        /// The length of the item
        /// </summary>
        public string Length;

        /// <summary>
        /// The required amount of this item (total, not product specific)
        /// </summary>
        public string Amount;

        /// <summary>
        /// The requested steel quality
        /// </summary>
        public string Quality;

        /// <summary>
        /// The product specific overall weight of the item
        /// </summary>
        public string Weight;

        /// <summary>
        /// The product specific overall surface of the item
        /// </summary>
        public string Surface;

        /// <summary>
        /// The calculated weight, as it comes from tekla itself
        /// </summary>
        public string VelmeNixWeight;

        /// <summary>
        /// The calculated surface, as it comes from tekla itself
        /// </summary>
        public string VelmeNixSurface;
    }
}
