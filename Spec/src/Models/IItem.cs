namespace Spec.Models
{
    /// <summary>
    /// A row of the summary report: a name and its cost.
    /// </summary>
    public interface IItem
    {
        string Name { get; }
        float Cost { get; }
    }
}
