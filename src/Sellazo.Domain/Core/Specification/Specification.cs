/*
 * Wraps filter predicates as expression trees so that EF Core can translate them, and lets them be
 * combined with & and |. Combine merges two specifications into a single lambda by substituting
 * the left lambda's parameter into the right body, so the result has one parameter rather than one
 * lambda calling another. DirectSpecification returns the predicate it was given.
 * TrueSpecification matches everything, which makes it a neutral start for a chain of &.
 */
using System;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore.Query;

namespace Sellazo.Domain.Core.Specification
{
    public interface ISpecification<T>
    {
        Expression<Func<T, bool>> SatisfiedBy();
    }

    public abstract class Specification<T> : ISpecification<T>
    {
        public abstract Expression<Func<T, bool>> SatisfiedBy();

        public static Specification<T> operator &(Specification<T> left, Specification<T> right)
        {
            return Combine(left, right, Expression.AndAlso);
        }

        public static Specification<T> operator |(Specification<T> left, Specification<T> right)
        {
            return Combine(left, right, Expression.OrElse);
        }

        private static Specification<T> Combine(Specification<T> left, Specification<T> right, Func<Expression, Expression, BinaryExpression> merge)
        {
            var leftExpression = left.SatisfiedBy();
            var rightExpression = right.SatisfiedBy();
            // For example, left x => x.A and right y => y.B give x => x.A && x.B once y is
            // replaced by x. Keeping y would leave a parameter the merged lambda does not declare.
            var rightBody = ReplacingExpressionVisitor.Replace(rightExpression.Parameters[0], leftExpression.Parameters[0], rightExpression.Body);
            return new DirectSpecification<T>(Expression.Lambda<Func<T, bool>>(merge(leftExpression.Body, rightBody), leftExpression.Parameters));
        }
    }

    public class DirectSpecification<T> : Specification<T>
    {
        private readonly Expression<Func<T, bool>> matchingCriteria;

        public DirectSpecification(Expression<Func<T, bool>> matchingCriteria)
        {
            this.matchingCriteria = matchingCriteria;
        }

        public override Expression<Func<T, bool>> SatisfiedBy()
        {
            return this.matchingCriteria;
        }
    }

    public class TrueSpecification<T> : DirectSpecification<T>
    {
        public TrueSpecification()
            : base(t => true)
        {
        }
    }
}
