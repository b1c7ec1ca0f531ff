/*
 * Returns a new visitor on each call, so no parameter cached by an earlier translation carries
 * over.
 */
namespace Sellazo.Infrastructure.Crosscutting.Adapter
{
    public static class TypeAdapterFactory
    {
        public static TranslatingExpressionVisitor<TFrom, TTo> CreateTranslatingExpressionVisitor<TFrom, TTo>()
        {
            return new TranslatingExpressionVisitor<TFrom, TTo>();
        }
    }
}
