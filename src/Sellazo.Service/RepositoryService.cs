/*
 * Generic bridge between DTO-facing callers and an entity repository. Each write projects the DTO
 * to an entity, passes it to the repository and commits the repository's unit of work at once, so
 * every call is its own commit. Reads translate DTO-typed filter and include expressions into
 * entity-typed ones with a type-adapter visitor, query the repository and project the results back
 * to DTOs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Sellazo.Application;
using Sellazo.Domain.Core;
using Sellazo.Infrastructure.Crosscutting.Adapter;
using Sellazo.Service.Core;

namespace Sellazo.Service
{
    public class RepositoryService<TEntity, TDTOEntity, TId> : IRepositoryService<TEntity, TDTOEntity, TId>
        where TEntity : class, IEntityWithTypedId<TId>, new()
        where TDTOEntity : class, IBaseObjectWithTypeId<TId>
    {
        /// <summary>
        /// Protected so that subclasses such as PersonService can query it directly.
        /// </summary>
        protected IRepository<TEntity, TId> Repository;

        public RepositoryService(IRepository<TEntity, TId> repository)
        {
            Repository = repository;
        }

        public virtual void Add(TDTOEntity item)
        {
            Repository.Add(item.ProjectedAs<TEntity, TId>());
            // The commit follows each single change, so no batching happens across calls.
            Repository.UnitOfWork.Commit();
        }

        public virtual void Delete(TDTOEntity item)
        {
            Repository.Remove(item.ProjectedAs<TEntity, TId>());
            Repository.UnitOfWork.Commit();
        }

        public virtual void Update(TDTOEntity item)
        {
            Repository.Modify(item.ProjectedAs<TEntity, TId>());
            Repository.UnitOfWork.Commit();
        }

        public virtual TDTOEntity Get(TId id, params Expression<Func<TDTOEntity, object>>[] includes)
        {
            // A null includes array, which a caller can pass explicitly, stays null and reaches
            // the repository as null.
            Expression<Func<TEntity, object>>[] newincludes = null;
            if (includes != null)
                newincludes = includes.Select(inc => TranslateInclude<Func<TEntity, object>>(inc)).ToArray();
            return Repository.Get(id, newincludes).ProjectedAs<TDTOEntity, TId>();
        }

        public virtual IList<TDTOEntity> GetAll(params Expression<Func<TDTOEntity, object>>[] includes)
        {
            Expression<Func<TEntity, object>>[] newincludes = null;
            if (includes != null)
                newincludes = includes.Select(inc => TranslateInclude<Func<TEntity, object>>(inc)).ToArray();
            return Repository.GetAll(newincludes).ProjectedAsCollection<TDTOEntity, TId>();
        }

        public virtual IList<TDTOEntity> GetFiltered(Expression<Func<TDTOEntity, bool>> filter, params Expression<Func<TDTOEntity, object>>[] includes)
        {
            // The visitor rewrites the filter from TDTOEntity to TEntity, and the cast in
            // Translate<T> throws if the result is not an Expression<Func<TEntity, bool>>.
            Expression<Func<TEntity, bool>> newfilter = Translate<Func<TEntity, bool>>(filter);
            // Unlike Get and GetAll, a null includes array here becomes an empty array rather than
            // null.
            Expression<Func<TEntity, object>>[] newincludes = new Expression<Func<TEntity, object>>[] { };
            if (includes != null)
                newincludes = includes.Select(inc => TranslateInclude<Func<TEntity, object>>(inc)).ToArray();
            return Repository.GetFiltered(newfilter, newincludes).ProjectedAsCollection<TDTOEntity, TId>();
        }

        protected Expression Translate(Expression expression)
        {
            // A new visitor is created on each call.
            var visitor = TypeAdapterFactory.CreateTranslatingExpressionVisitor<TDTOEntity, TEntity>();
            return visitor.Translate(expression);
        }

        protected Expression<T> Translate<T>(Expression expression)
        {
            return (Expression<T>)Translate(expression);
        }

        /// <summary>
        /// Does the same translation as Translate&lt;T&gt; with its own visitor, and is used for
        /// the include paths.
        /// </summary>
        protected Expression<T> TranslateInclude<T>(Expression expression)
        {
            var visitor = TypeAdapterFactory.CreateTranslatingExpressionVisitor<TDTOEntity, TEntity>();
            return (Expression<T>)visitor.Translate(expression);
        }
    }
}
