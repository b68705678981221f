/*
 * Data holder for a machine row: quantity, set and operation times with their fees and costs, plus
 * price, cost and notes.
 */
namespace Spec.Models
{
    public class MachineItem : BaseItem, IItem
    {
        public int Quantity { get; set; }
        public int SetTime { get; set; }
        public int OperationTime { get; set; }
        public float Price { get; set; }
        public float Cost { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// This fee and cost field and the ones below have internal setters, so only code in this
        /// assembly can fill them.
        /// </summary>
        public float SetFee { get; internal set; }
        public float SetCost { get; internal set; }
        public float OperationCost { get; internal set; }
        public float SetInOperationCost { get; internal set; }
        public int SetInOperationTime { get; internal set; }
        public float SetInOperationFee { get; internal set; }
        public float OperationFee { get; internal set; }
    }
}
