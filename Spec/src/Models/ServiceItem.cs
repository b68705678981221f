/*
 * Service row with an operation time, a fee and a cost; the manufacturing, mounting and paint
 * sections use it.
 */
namespace Spec.Models
{
    public class ServiceItem : BaseItem, IItem
    {
        public float OperationTime { get; set; }
        public float OperationFee { get; set; }
        public float Cost { get; set; }
    }
}
