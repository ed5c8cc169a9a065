// Stand-in for the maker's WSA.Foundation service locator.
using System;
using System.Collections.Generic;

namespace WSA.Foundation.Locator.Basic
{
    public interface IBasicServiceCollection
    {
        void Register<TService, TImplementation>();
    }

    public interface IBasicLocator
    {
        TService Resolve<TService>();
    }

    public class BasicLocator : IBasicServiceCollection, IBasicLocator
    {
        private readonly Dictionary<Type, Type> registrations = new();

        public void Register<TService, TImplementation>() => registrations[typeof(TService)] = typeof(TImplementation);

        public TService Resolve<TService>() => (TService)Activator.CreateInstance(registrations[typeof(TService)]);
    }
}
