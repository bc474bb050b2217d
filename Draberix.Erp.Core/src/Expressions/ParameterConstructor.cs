/*
 * Expression visitor that rebuilds a tree, swapping each mapped parameter for its replacement;
 * PredicateConstructor.Composite uses it so a second lambda's body refers to the first lambda's
 * parameters.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Draberix.Erp.Core.Expressions
{
    public class ParameterConstructor : ExpressionVisitor
    {
        public ParameterConstructor(Dictionary<ParameterExpression, ParameterExpression> map)
        {
            _map = map ?? new Dictionary<ParameterExpression, ParameterExpression>();
        }

        private readonly Dictionary<ParameterExpression, ParameterExpression> _map;

        public static Expression Substitute(Dictionary<ParameterExpression, ParameterExpression> map, Expression exp)
        {
            return new ParameterConstructor(map).Visit(exp);
        }

        protected override Expression VisitParameter(ParameterExpression p)
        {
            ParameterExpression replacement;
            // Unmapped parameters are kept, so a null or empty map returns an equivalent tree.
            if (_map.TryGetValue(p, out replacement)) p = replacement;
            return base.VisitParameter(p);
        }
    }
}
