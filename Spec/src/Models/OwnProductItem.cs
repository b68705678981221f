/*
 * Product row with row-level pricing fields; RowAddition is added into the summary's total cost
 * and add-on sums.
 */
namespace Spec.Models
{
    public class OwnProductItem : ProductItem
    {
        public bool PriceBasedOnLength { get; set; }
        public float RowPrice { get; set; }
        public float UnitPrice { get; set; }
        public int Quantity { get; set; }
        public float RowAddition { get; set; }
        public float RowAdditionPercent { get; set; }
    }
}
