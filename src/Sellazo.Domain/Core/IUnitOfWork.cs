/*
 * Saves staged changes; SellazoContext does this by saving and then clearing its tracking.
 */
namespace Sellazo.Domain.Core
{
    public interface IUnitOfWork
    {
        void Commit();
    }
}
