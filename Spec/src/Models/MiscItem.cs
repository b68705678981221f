/*
 * Plain data holder for a miscellaneous row with a fractional quantity, a price and a cost.
 */
namespace Spec.Models
{
    public class MiscItem : BaseItem, IItem
    {
        public float Quantity { get; set; }
        public float Price { get; set; }
        public float Cost { get; set; }
    }
}
