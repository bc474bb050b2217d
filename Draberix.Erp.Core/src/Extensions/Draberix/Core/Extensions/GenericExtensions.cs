/*
 * Copies same-named properties from any object into a new instance of a target type through
 * compiled expression setters. MapTo lists the source's property names, minus those to ignore, and
 * GetMapper builds or reuses a cached mapper for that type and name list. Each setter turns DBNull
 * into a default and sends other values through ConvertToType, which recurses into MapTo or
 * MapToListOf for nested objects and lists.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Draberix.Erp.Core.Extensions.Draberix.Core.Extensions
{
    public static class GenericExtensions
    {
        /// <summary>
        /// Keyed by target type and the underscore-joined name list, so each combination compiles
        /// its setters once and later calls reuse them.
        /// </summary>
        private static readonly ConcurrentDictionary<Tuple<Type, string>, Action<object, object>> Cache = new ConcurrentDictionary<Tuple<Type, string>, Action<object, object>>();

        public static IEnumerable<T> MapToList<T>(this IEnumerable<object> source, params string[] toIgnore)
        {
            return source.Select(row => row.MapTo<T>(toIgnore)).ToList();
        }

        public static T MapTo<T>(this object source, params string[] toIgnore)
        {
            // Source must be non-null, and T needs a public parameterless constructor for the
            // CreateInstance call below.
            var mapper = GetMapper<T>(source.GetType().GetProperties().Select(n => n.Name).Where(n => !toIgnore.Contains(n)).ToArray());

            var desiredInstance = Activator.CreateInstance<T>();
            mapper(source, desiredInstance);
            return desiredInstance;
        }

        public static bool IsEnumerable(this object value)
        {
            return value.GetType().GetInterfaces().Contains(typeof(IEnumerable));
        }

        private static Action<object, object> GetMapper<T>(string[] columns)
        {
            var columnsArrayText = string.Join("_", columns);

            // Only target properties whose names are in the list get a setter.
            return Cache.GetOrAdd(Tuple.Create(typeof(T), columnsArrayText), t =>
            {
                var actions = new List<Action<object, T>>();

                foreach (var p in typeof(T).GetProperties())
                    if (columns.Contains(p.Name))
                    {
                        var propertyName = p.Name;

                        var valTypeParam = Expression.Parameter(typeof(object));
                        var desiredInstanceTypeParam = Expression.Parameter(typeof(T));
                        // A double property is converted through decimal first: an int 3 becomes
                        // 3m through ConvertToType<decimal>, then the outer Convert turns it into
                        // 3.0. DBNull.Value yields the property type's default.
                        var convertCall = Expression.Condition(
                            Expression.Equal(valTypeParam, Expression.Constant(DBNull.Value)),
                            Expression.Default(p.PropertyType),
                            Expression.Convert(Expression.Call(typeof(GenericExtensions), nameof(ConvertToType),
                                new[] { p.PropertyType == typeof(double) ? typeof(decimal) : p.PropertyType },
                                valTypeParam), p.PropertyType));

                        var assignmentToProperty = Expression.Assign(Expression.Property(desiredInstanceTypeParam, p), convertCall);
                        var lambda = Expression.Lambda<Action<T, object>>(assignmentToProperty, desiredInstanceTypeParam, valTypeParam).Compile();

                        // The property is looked up by name on each row's runtime type; when it is
                        // missing or null, the target keeps its current value.
                        actions.Add((row, desiredInstance) =>
                        {
                            var rowProperty = row.GetType().GetProperty(propertyName);
                            if (rowProperty == null) return;

                            if (rowProperty.GetValue(row) != null) lambda(desiredInstance, rowProperty.GetValue(row));
                        });
                    }

                return (row, instance) =>
                {
                    var desiredInstance = (T)instance;
                    foreach (var action in actions) action(row, desiredInstance);
                };
            });
        }

        /// <summary>
        /// List form of MapTo that ConvertToType reaches by name for enumerable values.
        /// </summary>
        public static List<TTarget> MapToListOf<TTarget, TSource>(IEnumerable<TSource> source, params string[] toIgnore)
        {
            return source.Select(row => row.MapTo<TTarget>(toIgnore)).ToList();
        }

        public static T ConvertToType<T>(object value)
        {
            if (value is T variable)
                return variable;

            // TypeCode.Object excludes primitives, strings, decimals and dates, so only complex
            // values recurse: sequences go through MapToListOf with T's single generic argument as
            // element type, so T must be like List<X>, and other objects through MapTo<T>.
            if (Type.GetTypeCode(value.GetType()) == TypeCode.Object)
                return IsEnumerable(value)
                    ? (T)typeof(GenericExtensions)
                        .GetMethod("MapToListOf")?
                        .MakeGenericMethod(typeof(T).GetGenericArguments().Single(), typeof(object))
                        .Invoke(value, new[] { value, new string[] { } })
                    : (T)typeof(GenericExtensions)
                        .GetMethod(nameof(MapTo))?
                        .MakeGenericMethod(typeof(T))
                        .Invoke(value, new[] { value, new string[] { } });

            // Remaining scalars go through Convert.ChangeType, so the string "12" becomes 12 for
            // an int target.
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
