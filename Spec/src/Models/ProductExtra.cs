/*
 * Extra charge on a section: FixedPrice zeroes that section's item sum, and Addon counts the
 * charge in the summary's add-on total.
 */
namespace Spec.Models
{
    public class ProductExtra : BaseItem, IItem
    {
        public bool Addon { get; set; }
        public bool FixedPrice { get; set; }
        public float Percentage { get; set; }
        public int Discount { get; set; }
        public float OfValue { get; set; }
        public float Quantity { get; set; }
        public float Price { get; set; }
        public float Cost { get; set; }
    }
}
