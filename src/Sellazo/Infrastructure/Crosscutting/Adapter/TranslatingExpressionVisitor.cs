/*
 * Rewrites an expression tree written against TFrom into one against TTo. Lambda delegate types
 * have their TFrom type arguments swapped for TTo, and every TFrom parameter becomes one new TTo
 * parameter with the same name. Member accesses are rebuilt by name on the rewritten object. For
 * example, (PersonDTO p) => p.Country.Name becomes (Person p) => p.Country.Name, with Country and
 * Name looked up on the entity types.
 */
using System.Linq;
using System.Linq.Expressions;

namespace Sellazo.Infrastructure.Crosscutting.Adapter
{
    public class TranslatingExpressionVisitor<TFrom, TTo> : ExpressionVisitor
    {
        /// <summary>
        /// One cached parameter is reused so that every reference in the body is the very object
        /// the new lambda declares. It stays cached across later Translate calls on the same
        /// visitor.
        /// </summary>
        private ParameterExpression parameter;

        public Expression Translate(Expression expression)
        {
            return Visit(expression);
        }

        protected override Expression VisitLambda<T>(Expression<T> node)
        {
            var arguments = typeof(T).GetGenericArguments().Select(a => a == typeof(TFrom) ? typeof(TTo) : a).ToArray();
            var delegateType = typeof(T).GetGenericTypeDefinition().MakeGenericType(arguments);
            return Expression.Lambda(delegateType, Visit(node.Body), node.Parameters.Select(p => (ParameterExpression)Visit(p)));
        }

        protected override Expression VisitParameter(ParameterExpression node)
        {
            if (node.Type != typeof(TFrom))
            {
                return node;
            }
            return this.parameter ??= Expression.Parameter(typeof(TTo), node.Name);
        }

        protected override Expression VisitMember(MemberExpression node)
        {
            var inner = Visit(node.Expression);
            // A null inner expression means a static member, which is kept as it is. A name that
            // the new type lacks makes PropertyOrField throw.
            return inner == null ? node : Expression.PropertyOrField(inner, node.Member.Name);
        }
    }
}
