using System;

namespace ElmeLix.Apps
{
    /// <summary>
    /// System.Convert for database cells: DBNull and null give 0, "" or the given default instead
    /// of an exception.
    /// </summary>
    public static class ConvertDB
    {
        private static bool IsNull(object value)
        {
            return value == null || value == DBNull.Value;
        }

        public static float ToSingle(object value)
        {
            return IsNull(value) ? 0f : Convert.ToSingle(value);
        }

        public static long ToInt64(object value)
        {
            return IsNull(value) ? 0L : Convert.ToInt64(value);
        }

        public static double ToDouble(object value)
        {
            return IsNull(value) ? 0d : Convert.ToDouble(value);
        }

        public static string ToString(object value)
        {
            return IsNull(value) ? "" : Convert.ToString(value);
        }

        /// <summary>
        /// An empty value gives sDefault too, so a blank text box stores "0" in a number column.
        /// </summary>
        public static string ToString(object value, string sDefault)
        {
            string str = ToString(value);
            return str.Length == 0 ? sDefault : str;
        }
    }
}
