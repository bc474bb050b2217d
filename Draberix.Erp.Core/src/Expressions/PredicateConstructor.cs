using System;
using System.Linq;
using System.Linq.Expressions;

namespace Draberix.Erp.Core.Expressions
{
    public static class PredicateConstructor
    {
        /// <summary>
        /// The always-true seed lets And calls be chained from a neutral start. An Or chain started
        /// here matches every row.
        /// </summary>
        public static Expression<Func<T, bool>> Criar<T>()
        {
            return f => true;
        }

        /// <summary>
        /// Second must have at least as many parameters as first, since they are paired by
        /// position.
        /// </summary>
        public static Expression<T> Composite<T>(
            this Expression<T> first,
            Expression<T> second,
            Func<Expression, Expression, Expression> merge)
        {
            // zip parameters (map from parameters of second to parameters of first)
            var map = first.Parameters.Select((f, i) => new { f, s = second.Parameters[i] }).ToDictionary(p => p.s, p => p.f);

            // replace parameters in the second lambda expression with parameters from the first
            var secondBody = ParameterConstructor.Substitute(map, second.Body);

            // apply composition of lambda expression bodies to parameters from the first expression 
            return Expression.Lambda<T>(merge(first.Body, secondBody), first.Parameters);
        }

        /// <summary>
        /// Uses short-circuit AndAlso, so second is evaluated only when first holds.
        /// </summary>
        public static Expression<Func<T, bool>> And<T>(
            this Expression<Func<T, bool>> first, 
            Expression<Func<T, bool>> second)
        {
            return first.Composite(second, Expression.AndAlso);
        }

        /// <summary>
        /// Uses short-circuit OrElse, so second is evaluated only when first fails.
        /// </summary>
        public static Expression<Func<T, bool>> Or<T>(
            this Expression<Func<T, bool>> first, 
            Expression<Func<T, bool>> second)
        {
            return first.Composite(second, Expression.OrElse);
        }
    }
}
