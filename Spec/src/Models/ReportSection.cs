/*
 * Holds one typed list of rows and its extra charges, with an Index cursor and flags that track
 * how far printing has got. Cost totals are recomputed from the lists on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Spec.Models
{
    public class ReportSection<T> where T : IItem, new()
    {
        public ReportSection()
        {
            Items = new List<T>();
            Addons = new List<ProductExtra>();
        }
        public int Index { get; set; }
        public bool Printed
        {
            get
            {
                // Index counts the rows already printed, so an empty list counts as printed from
                // the start.
                return Index >= Items.Count;
            }
        }
        public string Name { get; set; }
        public List<T> Items { get; set; }
        public List<ProductExtra> Addons { get; set; }
        public bool AddonsPrinted { get; set; }
        public float ItemsSum
        {
            get
            {
                // If any extra is fixed-price, the items contribute 0, and TotalCost is then just
                // the sum of the extras.
                return FixedCost ? 0f : Items.Sum(x => x.Cost);
            }
        }
        public bool PriceBasedOnLength { get; internal set; }
        public float TotalCost
        {
            get
            {
                return ItemsSum
                    + Addons.Sum(x => x.Cost);
            }
        }
        public bool HeaderPrinted { get; internal set; }
        public bool FixedCost
        {
            get
            {
                return Addons.Any(x => x.FixedPrice);
            }
        }

        public void Sort()
        {
            Items = Items.OrderBy(x => x.Name).ToList();
        }
    }
}
