/*
 * Maps an enum value to text taken from an attribute on its field, falling back to the value's
 * name. Each method finds the field by the value's ToString name, reads attributes of one type
 * without inheritance, and returns the first one's text.
 */
using System;
using CalsaDex.Annotations;

namespace CalsaDex.lang
{
    public class EnumUtils
    {

        public static String DBTypeDataTypeValueOf(Enum value)
        {
            // A combined flags value or an undefined number has no field of that name, so field is
            // null and the next line throws NullReferenceException.
            var field = value.GetType().GetField(value.ToString());
            var attribs = (DBTypeDataTypeAttribute[])field.GetCustomAttributes(typeof(DBTypeDataTypeAttribute), false);
            if (attribs.Length > 0) return attribs[0].Value;
            return value.ToString();
        }

        public static String DBFileNameValueOf(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribs = (DBFileNameAttribute[])field.GetCustomAttributes(typeof(DBFileNameAttribute), false);
            if (attribs.Length > 0) return attribs[0].Value;
            return value.ToString();
        }

        public static String TValueOf<T>(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            // T has no common attribute base here, so its Value property is read by reflection.
            var attribs = field.GetCustomAttributes(typeof(T), false);
            // T needs a public string Value property, or GetProperty returns null or the cast
            // fails; TValueOf<URLAttribute>(x) gives the same result as URLValueOf(x).
            if (attribs.Length > 0) return (String)attribs[0].GetType().GetProperty("Value").GetValue(attribs[0], null);
            return value.ToString();
        }

        public static String DBGeneralValueOf(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribs = (DBGeneralAttribute[])field.GetCustomAttributes(typeof(DBGeneralAttribute), false);
            if (attribs.Length > 0) return attribs[0].Value;
            return value.ToString();
        }

        public static String DescriptionValueOf(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribs = (System.ComponentModel.DescriptionAttribute[])field.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
            // DescriptionAttribute keeps its text in Description rather than Value.
            if (attribs.Length > 0) return attribs[0].Description;
            return value.ToString();
        }

        public static String URLValueOf(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribs = (URLAttribute[])field.GetCustomAttributes(typeof(URLAttribute), false);
            if (attribs.Length > 0) return attribs[0].Value;
            return value.ToString();
        }
    }
}
