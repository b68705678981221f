/*
 * Declares a single call that runs an SQL statement and returns nothing.
 */
namespace Util
{
    public interface IDB
    {
        void NonQuery(string sql);
    }
}
