/*
 * Processing row whose set and operation cost parts are settable only inside the assembly, while
 * Cost is public.
 */
namespace Spec.Models
{
    public class ProcessingItem : BaseItem, IItem
    {
        public float SetCost { get; internal set; }
        public float OperationCost { get; internal set; }
        public float SetInOperationCost { get; internal set; }
        public float Cost { get; set; }
    }
}
