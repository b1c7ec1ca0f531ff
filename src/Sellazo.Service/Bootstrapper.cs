/*
 * Wires the service layer into the IoC container: the data layer's own initialiser runs first,
 * then each repository interface is mapped to its concrete class.
 */
using Sellazo.Data;
using Sellazo.Domain.Repositories;
using Sellazo.Infrastructure.Crosscutting.IoC;

namespace Sellazo.Service
{
    public class Bootstrapper
    {
        /// <summary>
        /// Must run before any service whose constructor needs one of these repositories is
        /// resolved.
        /// </summary>
        public static void Initialise()
        {
            //Sellazo.Data
            Sellazo.Data.Bootstrapper.Initialise();

            //Sellazo.Service
            IoC.Container.Register(typeof(IMenuRepository), typeof(Data.Repositories.MenuRepository));
            IoC.Container.Register(typeof(ICountryRepository), typeof(Data.Repositories.CountryRepository));
            IoC.Container.Register(typeof(IPersonRepository), typeof(Data.Repositories.PersonRepository));
        }
    }
}
