/*
 * Creates the database schema if it is missing, then registers SellazoContext with the container
 * so repositories can receive one.
 */
using Sellazo.Infrastructure.Crosscutting.IoC;

namespace Sellazo.Data
{
    public class Bootstrapper
    {
        public static void Initialise()
        {
            using (var context = new SellazoContext())
            {
                context.Database.EnsureCreated();
            }

            IoC.Container.Register(typeof(SellazoContext), typeof(SellazoContext));
        }
    }
}
