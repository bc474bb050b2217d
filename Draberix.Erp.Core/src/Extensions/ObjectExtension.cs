using System;

namespace Draberix.Erp.Core.Extensions
{
    public static class ObjectExtension
    {
        /// <summary>
        /// Returns null, or the default of a value type, when the property does not exist.
        /// </summary>
        public static T GetPropertyValue<T>(this object obj, string propName)
        {
            var value = obj.GetType().GetProperty(propName)?.GetValue(obj);

            var type = typeof(T);
            // Types other than primitives, decimal and string are cast as they are, with no
            // conversion.
            if (!type.IsPrimitive && type != typeof(decimal) && type != typeof(string))
                return value == null ? default(T) : (T)value;

            if (value == null)
                return default(T);

            // Converts between simple types, e.g. an int property read as long.
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
