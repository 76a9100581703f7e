// Stand-in for the maker's Melvimex.ExtensionMethods library (also used under the name Componax.ExtensionMethods),
// which can't be had: only the extension methods that Zalnorex.Database calls, written from their callers.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace Melvimex.ExtensionMethods
{
    public static class ObjectExtenders
    {
        /// <summary>
        /// Copies the source's public readable and writable properties onto the target, except the excluded ones.
        /// </summary>
        public static void CopyPropertiesFrom(this object target, object source, params string[] excluded)
        {
            foreach (var property in ReadWriteProperties(source.GetType()).Where(p => !excluded.Contains(p.Name)))
            {
                var targetProperty = target.GetType().GetProperty(property.Name);
                if (targetProperty != null && targetProperty.CanWrite)
                    targetProperty.SetValue(target, property.GetValue(source, null), null);
            }
        }

        /// <summary>
        /// One string of the object's plain-valued readable and writable properties: equal objects give equal strings.
        /// Associations, collections and read-only (calculated) properties are left out.
        /// </summary>
        public static string ToPropertiesString(this object o)
        {
            var values = ReadWriteProperties(o.GetType())
                .Where(p => IsPlainValue(p.PropertyType))
                .Select(p => p.Name + "=" + Convert.ToString(p.GetValue(o, null), CultureInfo.InvariantCulture));

            return o.GetType().Name + ": " + string.Join(", ", values);
        }

        public static string ToXml(this object o)
        {
            using (var writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                new XmlSerializer(o.GetType()).Serialize(writer, o);
                return writer.ToString();
            }
        }

        static PropertyInfo[] ReadWriteProperties(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                .ToArray();
        }

        static bool IsPlainValue(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                || type == typeof(DateTime) || type == typeof(Guid);
        }
    }

    public static class StringExtenders
    {
        public static T ToObjectFromXml<T>(this string xml)
        {
            using (var reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }

    public static class DateTimeExtenders
    {
        public static DateTime DateOnly(this DateTime date)
        {
            return date.Date;
        }

        /// <summary>
        /// The last moment of the date's day
        /// </summary>
        public static DateTime GetEndOfDay(this DateTime date)
        {
            return date.Date.AddDays(1).AddTicks(-1);
        }

        /// <summary>
        /// The first day of the date's week, as the current culture counts weeks
        /// </summary>
        public static DateTime FirstDayOfWeek(this DateTime date)
        {
            int offset = (7 + date.DayOfWeek - CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek) % 7;
            return date.Date.AddDays(-offset);
        }

        public static DateTime FirstDayOfMonth(this DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        public static string ToString(this DateTime? date, string format, string textWhenNull)
        {
            return date.HasValue ? date.Value.ToString(format) : textWhenNull;
        }
    }
}
