/*
 * Product row data: dimension and quality text, length, weight, price and cost; OwnProductItem
 * builds on it.
 */
namespace Spec.Models
{
    public class ProductItem : BaseItem, IItem
    {
        public string Dimension { get; set; }
        public string Quality { get; set; }
        public float Length { get; set; }
        public float Weight { get; set; }
        public float Price { get; set; }
        public float Cost { get; set; }
    }
}
