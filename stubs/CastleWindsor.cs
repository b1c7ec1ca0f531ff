// Stand-in for AllTypes and LifeStyle.PerWebRequest, which Castle.Windsor 6 dropped; both hand on to Windsor 6.
using Castle.MicroKernel.Registration.Lifestyle;

namespace Castle.MicroKernel.Registration
{
    public static class AllTypes
    {
        public static FromAssemblyDescriptor FromAssemblyNamed(string assemblyName)
        {
            return Classes.FromAssemblyNamed(assemblyName);
        }
    }

    public static class LifestyleGroupExtensions
    {
        extension<TService>(LifestyleGroup<TService> group) where TService : class
        {
            public ComponentRegistration<TService> PerWebRequest
            {
                // Lasts one BeginScope scope, not Windsor's per ASP.NET web request.
                get { return group.Scoped(); }
            }
        }
    }
}
