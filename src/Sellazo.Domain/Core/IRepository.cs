/*
 * Persistence contract for each entity type. In Repository, the write methods stage changes that
 * only UnitOfWork.Commit saves. The reads take optional include expressions for navigations, and
 * AllMatching filters by a specification's predicate.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Sellazo.Domain.Core.Specification;

namespace Sellazo.Domain.Core
{
    public interface IRepository<TEntity, TId>
    {
        IUnitOfWork UnitOfWork { get; }
        void Add(TEntity item);
        void Remove(TEntity item);
        void Modify(TEntity item);
        TEntity Get(TId id, params Expression<Func<TEntity, object>>[] includes);
        IEnumerable<TEntity> GetAll(params Expression<Func<TEntity, object>>[] includes);
        IEnumerable<TEntity> GetFiltered(Expression<Func<TEntity, bool>> filter, params Expression<Func<TEntity, object>>[] includes);
        IEnumerable<TEntity> AllMatching(ISpecification<TEntity> specification);
    }
}
