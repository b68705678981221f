/*
 * A base model type that holds one settable Name string.
 */
namespace Spec.Models
{
    public class BaseItem
    {
        public string Name { get; set; }
    }
}
