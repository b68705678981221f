/*
 * Supplies the current local time through ITimeDate by returning DateTime.Now.
 */
using System;

namespace ObreTraFileControl
{
    public class TimeDate : ITimeDate
    {
        public DateTime Now()
        {
            return System.DateTime.Now;
        }
    }
}
