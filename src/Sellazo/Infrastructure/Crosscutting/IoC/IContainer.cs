/*
 * Container abstraction that the program registers and resolves through. The tests check that
 * RegisterSingleton shares instances and that RegisterAllFromAssemblies does not.
 */
using System;
using System.Collections.Generic;

namespace Sellazo.Infrastructure.Crosscutting.IoC
{
    public interface IContainer
    {
        object Resolve(Type targetType);
        IList<object> ResolveAll(Type serviceType);
        T Resolve<T>();
        void Register(Type interfaceType, Type implementationType);
        void RegisterAllFromAssemblies(string assemblyName);
        void RegisterSingleton(Type interfaceType, Type implementationType);
    }
}
