/*
 * Checks the expression helpers that join predicates with And and Or and that rebind lambda
 * parameters, by running the built filters through LINQ over an in-memory queryable of six
 * numbers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Draberix.Erp.Core.Expressions;
using Xunit;

namespace Draberix.Tests.Erp
{
    public class ExpressionTests
    {
        private static readonly int[] Numbers = { 1, 3, 5, 7, 9, 12 };

        [Fact]
        public void And_and_Or_build_filters_that_select_the_right_items()
        {
            // The seed from Criar must let every item through: Or on the same seed returns all six
            // numbers, and And with it keeps only what both conditions allow.
            var between = PredicateConstructor.Criar<int>().And(x => x > 2).And(y => y < 10);
            // Only 3, 5, 7 and 9 are above 2 and below 10.
            Assert.Equal(new[] { 3, 5, 7, 9 }, Numbers.AsQueryable().Where(between));

            Expression<System.Func<int, bool>> one = x => x == 1;
            Assert.Equal(new[] { 1, 7 }, Numbers.AsQueryable().Where(one.Or(z => z == 7)));
            Assert.Equal(Numbers, Numbers.AsQueryable().Where(PredicateConstructor.Criar<int>().Or(z => z == 7)));
        }

        [Fact]
        public void Substitute_rebinds_mapped_parameters_and_leaves_the_rest()
        {
            var x = Expression.Parameter(typeof(int), "x");
            var y = Expression.Parameter(typeof(int), "y");
            var body = Expression.Add(y, Expression.Constant(1));
            var map = new Dictionary<ParameterExpression, ParameterExpression> { { y, x } };

            Assert.Equal("(x + 1)", ParameterConstructor.Substitute(map, body).ToString());
            // A null map leaves the body unchanged.
            Assert.Equal("(y + 1)", ParameterConstructor.Substitute(null, body).ToString());
        }
    }
}
