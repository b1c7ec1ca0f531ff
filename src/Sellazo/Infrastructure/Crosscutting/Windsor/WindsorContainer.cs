/*
 * Adapts a Castle Windsor container to the application's IContainer interface, wrapping one
 * Windsor container created in the constructor. The Type-based lookups check for a registration
 * first and return null when none exists. Each registration method fixes a lifestyle: per web
 * request, transient for assembly scans, or singleton.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Sellazo.Infrastructure.Crosscutting.IoC;

namespace Sellazo.Infrastructure.Crosscutting.Windsor
{
    public class WindsorContainer : IContainer
    {
        /// <summary>
        /// Public so WindsorRegistrar can reach the underlying Windsor container for registrations.
        /// </summary>
        public readonly IWindsorContainer container;

        public WindsorContainer()
        {
            this.container = new global::Castle.Windsor.WindsorContainer();
        }

        public object Resolve(Type targetType)
        {
            if (this.container.Kernel.HasComponent(targetType))
            {
                return this.container.Resolve(targetType);
            }

            // Callers must handle null for unregistered types instead of catching a resolution
            // error.
            return null;
        }

        public IList<object> ResolveAll(Type serviceType)
        {
            if (this.container.Kernel.HasComponent(serviceType))
            {
                return new List<object>(this.container.ResolveAll(serviceType).Cast<object>());
            }

            // Returns null rather than an empty list when nothing is registered.
            return null;
        }

        public T Resolve<T>()
        {
            // No registration check here, so an unregistered T makes Windsor raise an error
            // instead of returning default.
            return this.container.Resolve<T>();
        }

        public void Register(Type interfaceType, Type implementationType)
        {
            this.container.Register(Component.For(interfaceType).ImplementedBy(implementationType).LifeStyle.PerWebRequest);
        }

        public void RegisterAllFromAssemblies(string assemblyName)
        {
            // Each type picked from the named assembly is registered under its first interface,
            // with a new instance per resolve.
            this.container.Register(AllTypes.FromAssemblyNamed(assemblyName).Pick().WithService.FirstInterface().LifestyleTransient());
        }

        public void RegisterSingleton(Type interfaceType, Type implementationType)
        {
            this.container.Register(Component.For(interfaceType).ImplementedBy(implementationType).LifeStyle.Singleton);
        }
    }
}
