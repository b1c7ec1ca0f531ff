/*
 * Gives static code access to the Windsor container behind the global IoC container, so singletons
 * can be registered without holding an instance.
 */
using System;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Sellazo.Infrastructure.Crosscutting.IoC;

namespace Sellazo.Infrastructure.Crosscutting.Windsor
{
    public class WindsorRegistrar
    {

        public static void RegisterSingleton(Type interfaceType, Type implementationType)
        {
            Container().Register(Component.For(interfaceType).ImplementedBy(implementationType).LifeStyle.Singleton);
        }

        public static IWindsorContainer Container()
        {
            // Requires IoC.IoC.Container to hold this WindsorContainer type, otherwise the cast
            // yields null and the next line fails.
            WindsorContainer windsorContainer = IoC.IoC.Container as WindsorContainer;
            return windsorContainer.container;
        }
    }
}
