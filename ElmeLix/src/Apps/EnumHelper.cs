/*
 * Turns an enum type into a list of value and text pairs, where the text is the member's
 * DescriptionAttribute when it has one and its name otherwise. EnumToList walks Enum.GetValues and
 * asks GetDescription for the text of each value, so the two methods always agree on what a value
 * is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Globalization;

namespace ElmeLix.Apps
{
    /// <summary>
    /// 枚举帮助类
    /// </summary>
    public static class EnumHelper
    {
        #region 公共方法
        /// <summary>
        /// 枚举转为List
        /// </summary>
        public static IList<KeyValuePair<T, string>> EnumToList<T>()
        {
            Type type = typeof(T);

            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            // T has no enum constraint, so a type that is not an enum is rejected here at run time
            // with an ApplicationException.
            if (type.IsEnum == false)
            {
                throw new ApplicationException("Argument must be enum");
            }

            Array array = Enum.GetValues(type);
            // Entries come in the order Enum.GetValues returns them, and the list's capacity is
            // set to that count.
            List<KeyValuePair<T, string>> list = new List<KeyValuePair<T, string>>(array.GetLength(0));

            foreach (Enum value in array)
            {
                // Each value is handled as Enum for GetDescription and converted back to T for the
                // key, for example a member marked [Description("Red color")] yields the pair
                // (Red, "Red color").
                list.Add(new KeyValuePair<T, string>((T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture), GetDescription(value)));
            }
            return list;
        }
        /// <summary>
        /// 获取描述
        /// </summary>
        public static string GetDescription(Enum value)
        {
            string description = value.ToString();

            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            //描述集合
            FieldInfo fieldInfo = value.GetType().GetField(description);

            // Uses the DescriptionAttribute on the member when present. Otherwise, and for a
            // combined or undefined value that has no member, the text from ToString stays.
            DescriptionAttribute attribute = fieldInfo == null ? null : Attribute.GetCustomAttribute(fieldInfo, typeof(DescriptionAttribute)) as DescriptionAttribute;

            //匹配的话，取第一个匹配的描述
            if (attribute != null)
            {
                description = attribute.Description;
            }
            return description;
        } 
        #endregion
    }
}
