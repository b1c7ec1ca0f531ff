/*
 * Process-wide container slot; it stays null until assigned, so callers set it first.
 */
namespace Sellazo.Infrastructure.Crosscutting.IoC
{
    public static class IoC
    {
        public static IContainer Container { get; set; }
    }
}
