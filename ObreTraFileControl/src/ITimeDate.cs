using System;

namespace ObreTraFileControl
{
    /// <summary>
    /// Clock abstraction. TimeDate returns the local DateTime.Now.
    /// </summary>
    public interface ITimeDate
    {
        /// <summary>
        /// Wrapper for the system control clock
        /// </summary>
        /// <returns>datetime</returns>
        DateTime Now();
    }
}
