/*
 * Holds cutting, pricing, waste, painting and discount options as public auto-properties, with no
 * behavior of its own.
 */
using System;

namespace VelmeNix.StandardSpec
{
    [Serializable]
    public class StdSpec
    {
        public int     CutStandard     { get; set; }
        public bool    CuttingList     { get; set; }
        public bool    UseDegrees      { get; set; }
        public bool    PriceCalculation { get; set; }
        public bool    Montage         { get; set; }
        public int     PriceIndex      { get; set; }
        public int     WasteCalc       { get; set; }
        /// <summary>
        /// Percent, price and discount values are kept as strings, so any numeric parsing happens
        /// wherever they are read.
        /// </summary>
        public string  WastePercent    { get; set; }
        public string  WastePrice      { get; set; }
        public int     Painting        { get; set; }
        public bool    PaintingIndex   { get; set; }
        public string  Supplier        { get; set; }
        public bool    PricePerMeter   { get; set; }
        public string  Discount        { get; set; }

        /// <summary>
        /// The constructor sets nothing, so flags start false, integers 0 and strings null.
        /// </summary>
        public StdSpec() { }
    }

}
