// Stand-in for XLabs.Ioc (not served): a small container that creates the registered implementation
// of a type on each Resolve, and the process-wide Resolver the app sets once.
using System;
using System.Collections.Generic;

namespace XLabs.Ioc
{
    public interface IResolver
    {
        T Resolve<T>() where T : class;
    }

    public class SimpleContainer : IResolver
    {
        private readonly Dictionary<Type, Func<object>> registrations = new Dictionary<Type, Func<object>>();

        public void Register<TInterface, TImplementation>() where TInterface : class where TImplementation : class, TInterface, new()
        {
            registrations[typeof(TInterface)] = () => new TImplementation();
        }

        public IResolver GetResolver()
        {
            return this;
        }

        /// <summary>
        /// A new instance each time; null when nothing is registered for T.
        /// </summary>
        public T Resolve<T>() where T : class
        {
            Func<object> create;
            return registrations.TryGetValue(typeof(T), out create) ? (T)create() : null;
        }
    }

    public static class Resolver
    {
        private static IResolver resolver;

        public static bool IsSet
        {
            get { return resolver != null; }
        }

        public static void SetResolver(IResolver value)
        {
            resolver = value;
        }

        public static T Resolve<T>() where T : class
        {
            if (resolver == null)
            {
                throw new InvalidOperationException("No resolver set");
            }
            return resolver.Resolve<T>();
        }
    }
}
