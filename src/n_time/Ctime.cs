/*
 * Returns the current local time as text.
 */
using System;

namespace n_time
{
    class Ctime
    {
        public static string time_format = "yyyy-MM-dd_HH-mm-ss";
        /// <summary>
        /// The parameter shadows the static time_format field.
        /// </summary>
        public static string now(string time_format ="yyyy/MM/dd HH:mm:ss:fffffff")
        {
            return System.DateTime.Now.ToString(time_format);
        }

    }
}
